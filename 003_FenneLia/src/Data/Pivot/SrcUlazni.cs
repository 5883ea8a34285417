/*
 * Builds a partner report of vwPivotNB_RacUlazni rows by year and month, plus a year-only variant.
 * FillSource queries the view for the configured IDPod and an inclusive DatIsporuke range and
 * assigns the table to the grid on its UI thread. ShowReport then rebuilds the fields, with year,
 * partner and currency as rows and month as columns, and appends the value fields from
 * InitDataFields. PostShowReport finds fields by name, so it needs ShowReport to have run first,
 * and the subclass only rearranges the grid there.
 */
using DevExpress.XtraPivotGrid;
using FenneLia.Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace FenneLia.Data.Pivot
{
    public class SrcNBRacPar : SrcPivot
    {
        /// <summary>
        /// Each of these must equal "f" plus a DbName from InitDataFields, the naming used by
        /// AddDataFields; "ValOsn" gives "fValOsn".
        /// </summary>
        const string fldValRac = "fValRac";
        const string fldValPor = "fValPor";
        const string fldValOsn = "fValOsn";
        const string fldValuta = "fValuta";


        public SrcNBRacPar()
        {
            ID = 10;
            Name = "Partneri po godinama i mjesecima";
            DrillDownSources.Add(new DrillDown.DrillDownNBRacUlazni());
            DrillDownSources.Add(new DrillDown.DrillDownNBRacShow(FenneLia.Enums.DrillType.Form));
        }

        void FillSource(RunArgs args)
        {
            FenneLiaEntities PMEntities = new FenneLiaEntities();
            var da = PMEntities.CreateDataAdapter(@"
            SELECT 
                * 
            FROM 
                vwPivotNB_RacUlazni
            WHERE 
                IDPod=@IDPod AND 
                DatIsporuke>=@Od AND 
                DatIsporuke<=@Do
        ");
            da.SelectCommand.Parameters.AddWithValue("IDPod", Cfg.Instance.IDPod);
            da.SelectCommand.Parameters.AddWithValue("Od", args.From);
            da.SelectCommand.Parameters.AddWithValue("Do", args.To);

            DataSet ds = new DataSet();
            // The query runs on the calling thread; Invoke blocks until the UI thread has set the
            // first result table as DataSource.
            da.Fill(ds);

            PV.Invoke(new Action(() =>
            {
                PV.DataSource = ds.Tables[0];
            }));
        }

        public override void InitDataFields()
        {
            // Seven value fields with no quantity column; only the primary-currency amount is
            // passed true, and the Cfg currency names are read once, during construction.
            DataFields.Add(new DataField(0, "Iznos " + Cfg.Instance.PrimValName, "PrimRac", true, PivotArea.DataArea));
            DataFields.Add(new DataField(1, "Iznos u valuti", "ValRac", false, PivotArea.DataArea));
            DataFields.Add(new DataField(2, "Iznos " + Cfg.Instance.SecValName, "SecRac", false, PivotArea.DataArea));
            DataFields.Add(new DataField(3, "Osnovica u valuti", "ValOsn", false, PivotArea.DataArea));
            DataFields.Add(new DataField(4, "Osnovica " + Cfg.Instance.PrimValName, "PrimOsn", false, PivotArea.DataArea));
            DataFields.Add(new DataField(5, "Porez u valuti", "ValPor", false, PivotArea.DataArea));
            DataFields.Add(new DataField(6, "Porez " + Cfg.Instance.PrimValName, "PrimPor", false, PivotArea.DataArea));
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

            PV.Invoke(new Action(() =>
            {
                // Clear removes the previous report's fields before this report's dimension and
                // value fields are added.
                PV.Fields.Clear();
                PV.Fields.AddRange(new PivotGridField[] { fPartner, fGodina, fMjesec, fVal });
                AddDataFields();
                // Row fields start as Naziv, year, Valuta in AddRange order; this puts year first.
                fGodina.AreaIndex = 0;
                fPartner.Width = 150;
            }));
        }

        public override void PostShowReport()
        { 
            // Valuta is shown only while ValRac, ValOsn or ValPor is visible.
            PV.Fields.GetFieldByName(fldValuta).Visible = PV.Fields.GetFieldByName(fldValRac).Visible
                || PV.Fields.GetFieldByName(fldValOsn).Visible || PV.Fields.GetFieldByName(fldValPor).Visible;
        }
    }

    /// <summary>
    /// With no access modifier this class is internal; the base constructor runs first, so ID and
    /// Name here replace the base values while the drill-downs and fields carry over.
    /// </summary>
    class SrcNBRacParGod : SrcNBRacPar
    {
        public SrcNBRacParGod()
        {
            ID = 20;
            Name = "Partner po godinama";
            BindToChart = true;
        }
        public override void PostShowReport()
        {
            base.PostShowReport();
            // After the base call sets Valuta visibility, hiding month and moving year to columns
            // gives partners in rows with one column per year.
            PV.Fields.GetFieldByName("fMjesec").Visible = false;
            PV.Fields.GetFieldByName("fGodina").Area = PivotArea.ColumnArea;
        }
    }
}
