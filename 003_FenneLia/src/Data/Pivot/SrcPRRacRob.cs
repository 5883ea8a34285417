/*
 * Two pivot reports for the configured IDPod and an inclusive date range: SrcPRRacRob reads
 * vwPivotPR_RacRob with Naziv captioned Roba, and SrcPRRacPar reads vwPivotPR_Rac with Naziv
 * captioned Partner. Both follow the same sequence. ShowReport fills PV's data source, then on
 * PV's thread replaces the fields with Naziv, year, month and currency and adds the data fields
 * listed by InitDataFields. PostShowReport then shows or hides the currency field by name. Both
 * register DrillDownPRRac and a form-type DrillDownPRRacShow as drill-down sources.
 */
using DevExpress.XtraPivotGrid;
using FenneLia.Data.Pivot.DrillDown;
using FenneLia.Enums;
using FenneLia.Model;
using System;
using System.Data;
using System.Data.SqlClient;


namespace FenneLia.Data.Pivot
{
    public class SrcPRRacRob : SrcPivot
    {
        #region fields
        /// <summary>
        /// These field names are looked up in PostShowReport; only fldValuta is assigned to a field
        /// in this class.
        /// </summary>
        const string fldValRac = "fValRac";
        const string fldValPor = "fValPor";
        const string fldValRab = "fValRab";
        const string fldValuta = "fValuta";
        #endregion

        public SrcPRRacRob()
        {
            ID = 30;
            Name = "Roba/usluge po godinama i mjesecima";
            // Two drill-downs are registered: a grid query keyed by IDPod, IDVal, IDPartner_Racun
            // and the DatIsporuke day, and a form-type source.
            DrillDownSources.Add(new DrillDownPRRac());
            DrillDownSources.Add(new DrillDownPRRacShow(DrillType.Form));
        }

        void FillSource(RunArgs args)
        {
            FenneLiaEntities en = new FenneLiaEntities();

            string SQL = @"
            SELECT 
                * 
            FROM 
                vwPivotPR_RacRob 
            WHERE 
                IDPod=@IDPod AND 
                DatIsporuke>=@Od AND 
                DatIsporuke<=@Do
        ";

            var da = en.CreateDataAdapter(SQL);
            // Cfg.Instance.IDPod is read at fill time, so each run uses the value configured at
            // that moment.
            da.SelectCommand.Parameters.AddWithValue("IDPod", Cfg.Instance.IDPod);
            da.SelectCommand.Parameters.AddWithValue("Od", args.From);
            da.SelectCommand.Parameters.AddWithValue("Do", args.To);

            DataSet ds = new DataSet();
            da.Fill(ds);

            // DataSource is assigned on PV's thread through Invoke; ds.Tables[0] is the single
            // result set of the SELECT.
            PV.Invoke(new Action(() =>
            {
                PV.DataSource = ds.Tables[0];
            }));
        }

        public override void InitDataFields()
        {
            // Captions are built from the Cfg.Instance currency names when InitDataFields runs.
            // KolRac appears only in this list; SrcPRRacPar's list has no KolRac and no index 3.
            DataFields.Add(new DataField(0, "Iznos " + Cfg.Instance.PrimValName, "PrimRac", true, PivotArea.DataArea));
            DataFields.Add(new DataField(1, "Količina", "KolRac", true, PivotArea.DataArea));
            DataFields.Add(new DataField(2, "Iznos u valuti", "ValRac", false, PivotArea.DataArea));
            DataFields.Add(new DataField(3, "Iznos " + Cfg.Instance.SecValName, "SecRac", false, PivotArea.DataArea));
            DataFields.Add(new DataField(4, "Rabat u valuti", "ValRab", false, PivotArea.DataArea));
            DataFields.Add(new DataField(5, "Rabat " + Cfg.Instance.PrimValName, "PrimRab", false, PivotArea.DataArea));
            DataFields.Add(new DataField(6, "Rabat " + Cfg.Instance.SecValName, "SecRab", false, PivotArea.DataArea));
            DataFields.Add(new DataField(7, "Porez u valuti", "ValPor", false, PivotArea.DataArea));
            DataFields.Add(new DataField(8, "Porez " + Cfg.Instance.PrimValName, "PrimPor", false, PivotArea.DataArea));
            DataFields.Add(new DataField(9, "Porez " + Cfg.Instance.SecValName, "SecPor", false, PivotArea.DataArea));
        }

        public override void ShowReport(RunArgs args)
        {
            FillSource(args);

            // Naziv rows are captioned Roba here and Partner in SrcPRRacPar. TotalsVisibility is
            // not set on these fields, so they keep the pivot's default totals.
            PivotGridField fPartner = new PivotGridField("Naziv", PivotArea.RowArea);
            fPartner.Caption = "Roba";

            PivotGridField fVal = new PivotGridField("Valuta", PivotArea.RowArea);
            fVal.Name = fldValuta;
            fVal.Caption = "Valuta";

            // Year and month both group DatIsporuke. Month is placed in the column area, so each
            // year row shows one column per month.
            PivotGridField fGodina = new PivotGridField("DatIsporuke", PivotArea.RowArea);
            fGodina.Caption = "Godina";
            fGodina.Name = "fGodina";
            fGodina.GroupInterval = PivotGroupInterval.DateYear;

            PivotGridField fMjesec = new PivotGridField("DatIsporuke", PivotArea.ColumnArea);
            fMjesec.Caption = "Mjesec";
            fMjesec.Name = "fMjesec";
            fMjesec.GroupInterval = PivotGroupInterval.DateMonth;

            PV.Invoke(new Action(() =>
            {
                PV.Fields.Clear();
                PV.Fields.AddRange(new PivotGridField[] { fPartner, fGodina, fMjesec, fVal });
                AddDataFields();

                // Setting AreaIndex to 0 after AddRange moves year ahead of Naziv, which was added
                // first, in the row area.
                fGodina.AreaIndex = 0;
                fPartner.Width = 150;
            }));
        }

        public override void PostShowReport()
        {
            // The currency row field is shown only when at least one of the three named fields is
            // visible. For example, fValRac visible with the other two hidden gives true; all
            // three hidden gives false, and rows are then not split by currency.
            PV.Fields.GetFieldByName(fldValuta).Visible =
                PV.Fields.GetFieldByName(fldValRac).Visible
                || PV.Fields.GetFieldByName(fldValRab).Visible
                || PV.Fields.GetFieldByName(fldValPor).Visible;
        }
    }

    /// <summary>
    /// Partner variant with ID 10. It differs from SrcPRRacRob only in the view read, the Naziv
    /// caption and the absence of KolRac.
    /// </summary>
    public class SrcPRRacPar : SrcPivot
    {
        #region fields
        const string fldValRac = "fValRac";
        const string fldValPor = "fValPor";
        const string fldValRab = "fValRab";
        const string fldValuta = "fValuta";
        #endregion

        public SrcPRRacPar()
        {
            ID = 10;
            Name = "Partneri po godinama i mjesecima";
            DrillDownSources.Add(new DrillDownPRRac());
            DrillDownSources.Add(new DrillDownPRRacShow(DrillType.Form));
        }

        void FillSource(RunArgs args)
        {
            FenneLiaEntities en = new FenneLiaEntities();

            // Uses the same inclusive range as SrcPRRacRob, against vwPivotPR_Rac.
            string SQL = @"
            SELECT 
                * 
            FROM 
                vwPivotPR_Rac 
            WHERE 
                IDPod=@IDPod AND 
                DatIsporuke>=@Od AND 
                DatIsporuke<=@Do
        ";

            var da = en.CreateDataAdapter(SQL);
            da.SelectCommand.Parameters.AddWithValue("IDPod", Cfg.Instance.IDPod);
            da.SelectCommand.Parameters.AddWithValue("Od", args.From);
            da.SelectCommand.Parameters.AddWithValue("Do", args.To);

            DataSet ds = new DataSet();
            da.Fill(ds);

            PV.Invoke(new Action(() =>
            {
                PV.DataSource = ds.Tables[0];
            }));
        }

        public override void InitDataFields()
        {
            DataFields.Add(new DataField(0, "Iznos " + Cfg.Instance.PrimValName, "PrimRac", true, PivotArea.DataArea));
            DataFields.Add(new DataField(1, "Iznos u valuti", "ValRac", false, PivotArea.DataArea));
            DataFields.Add(new DataField(2, "Iznos " + Cfg.Instance.SecValName, "SecRac", false, PivotArea.DataArea));
            // Index 3 is skipped, so the indices here run from 0 to 2 and then from 4 to 9.
            DataFields.Add(new DataField(4, "Rabat u valuti", "ValRab", false, PivotArea.DataArea));
            DataFields.Add(new DataField(5, "Rabat " + Cfg.Instance.PrimValName, "PrimRab", false, PivotArea.DataArea));
            DataFields.Add(new DataField(6, "Rabat " + Cfg.Instance.SecValName, "SecRab", false, PivotArea.DataArea));
            DataFields.Add(new DataField(7, "Porez u valuti", "ValPor", false, PivotArea.DataArea));
            DataFields.Add(new DataField(8, "Porez " + Cfg.Instance.PrimValName, "PrimPor", false, PivotArea.DataArea));
            DataFields.Add(new DataField(9, "Porez " + Cfg.Instance.SecValName, "SecPor", false, PivotArea.DataArea));
        }

        public override void ShowReport(RunArgs args)
        {
            FillSource(args);

            PivotGridField fPartner = new PivotGridField("Naziv", PivotArea.RowArea);
            fPartner.Caption = "Partner";

            PivotGridField fVal = new PivotGridField("Valuta", PivotArea.RowArea);
            fVal.Name = fldValuta;
            fVal.Caption = "Valuta";

            PivotGridField fGodina = new PivotGridField("DatIsporuke", PivotArea.RowArea);
            fGodina.Caption = "Godina";
            fGodina.Name = "fGodina";
            fGodina.GroupInterval = PivotGroupInterval.DateYear;

            PivotGridField fMjesec = new PivotGridField("DatIsporuke", PivotArea.ColumnArea);
            fMjesec.Caption = "Mjesec";
            fMjesec.Name = "fMjesec";
            fMjesec.GroupInterval = PivotGroupInterval.DateMonth;

            // Fields and data fields are replaced together on PV's thread; year then moves to the
            // first row position.
            PV.Invoke(new Action(() =>
            {
                PV.Fields.Clear();
                PV.Fields.AddRange(new PivotGridField[] { fPartner, fGodina, fMjesec, fVal });
                AddDataFields();

                fGodina.AreaIndex = 0;
                fPartner.Width = 150;
            }));
        }

        /// <summary>
        /// Applies the same currency-visibility rule as SrcPRRacRob.PostShowReport; SrcPRRacParGod
        /// calls it before hiding the month.
        /// </summary>
        public override void PostShowReport()
        {
            PV.Fields.GetFieldByName(fldValuta).Visible =
                PV.Fields.GetFieldByName(fldValRac).Visible
                || PV.Fields.GetFieldByName(fldValRab).Visible
                || PV.Fields.GetFieldByName(fldValPor).Visible;
        }

    }
}
