/*
 * Builds a VAT book report by year and month from the vwPivotPD_Pdv view, restricted to the
 * configured IDPod and an inclusive DojavaDat range. FillSource loads the rows and passes the
 * table to the grid on its UI thread. ShowReport then replaces the grid fields, with the PDN book,
 * year and currency as rows, month as columns and IPDN as a filter, and appends the amount, base
 * and tax value fields from InitDataFields. PostShowReport depends on those fields already
 * existing, because it looks them up by name.
 */
using DevExpress.XtraPivotGrid;
using FenneLia.Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace FenneLia.Data.Pivot
{
    public class SrcPDPdv : SrcPivot
    {
        /// <summary>
        /// The value-field constants must match "f" plus a DbName from InitDataFields, so "ValIzn"
        /// becomes "fValIzn"; fKnjiga and fIpd are the names given to the PDN and IPDN fields in
        /// ShowReport.
        /// </summary>
        const string fldValIzn = "fValIzn";
        const string fldValOsn = "fValOsn";
        const string fldValPor = "fValPor";
        const string fldValuta = "fValuta";
        const string fldKnjiga = "fKnjiga";
        const string fldStatusPrijave = "fIpd";


        public SrcPDPdv()
        {
            ID = 10;
            Name = "PDV knjige po godinama i mjesecima";
            DrillDownSources.Add(new DrillDown.DrillDownPDPdv());
            DrillDownSources.Add(new DrillDown.DrillDownPDPdvShow(FenneLia.Enums.DrillType.Form));
        }

        void FillSource(RunArgs args)
        {
            FenneLiaEntities PMEntities = new FenneLiaEntities();
            var da = PMEntities.CreateDataAdapter(@"
            SELECT 
                * 
            FROM 
                vwPivotPD_Pdv 
            WHERE 
                IDPod=@IDPod AND 
                DojavaDat>=@Od AND 
                DojavaDat<=@Do
        ");
            // Od and Do both bound DojavaDat inclusively.
            da.SelectCommand.Parameters.AddWithValue("IDPod", Cfg.Instance.IDPod);
            da.SelectCommand.Parameters.AddWithValue("Od", args.From);
            da.SelectCommand.Parameters.AddWithValue("Do", args.To);

            DataSet ds = new DataSet();
            // The query runs on the calling thread; Invoke below blocks until the UI thread has
            // assigned the first result table.
            da.Fill(ds);

            PV.Invoke(new Action(() =>
            {
                PV.DataSource = ds.Tables[0];
            }));
        }

        public override void InitDataFields()
        {
            // Only the primary-currency amount is passed true; captions take the currency name
            // from Cfg when the SrcPivot constructor runs.
            DataFields.Add(new DataField(0, "Iznos " + Cfg.Instance.PrimValName, "PrimIzn", true, PivotArea.DataArea));
            DataFields.Add(new DataField(1, "Iznos u valuti", "ValIzn", false, PivotArea.DataArea));
            DataFields.Add(new DataField(2, "Osnovica u valuti", "ValOsn", false, PivotArea.DataArea));
            DataFields.Add(new DataField(3, "Osnovica " + Cfg.Instance.PrimValName, "PrimOsn", false, PivotArea.DataArea));
            DataFields.Add(new DataField(4, "Porez u valuti", "ValPor", false, PivotArea.DataArea));
            DataFields.Add(new DataField(5, "Porez " + Cfg.Instance.PrimValName, "PrimPor", false, PivotArea.DataArea));
        }
        public override void ShowReport(RunArgs args)
        {
            FillSource(args);

            PivotGridField fPartner = new PivotGridField("Naziv", PivotArea.RowArea);
            fPartner.Caption = "Partner";

            PivotGridField fVal = new PivotGridField("Valuta", PivotArea.RowArea);
            fVal.Name = fldValuta;
            fVal.Caption = "Valuta";

            // The PDN and IPDN fields get fixed names from the constants above, so they can be
            // found with GetFieldByName.
            PivotGridField fPdn = new PivotGridField("PDN", PivotArea.RowArea);
            fPdn.Name = fldKnjiga;
            fPdn.Caption = "PDV Knjiga";

            PivotGridField fIpd = new PivotGridField("IPDN", PivotArea.FilterArea);
            fIpd.Name = fldStatusPrijave;
            fIpd.Caption = "Dojava poreza";

            PivotGridField fGodina = new PivotGridField("DojavaDat", PivotArea.RowArea);
            fGodina.Caption = "Godina";
            fGodina.Name = "fGodina";
            fGodina.GroupInterval = PivotGroupInterval.DateYear;

            // Same DojavaDat column as the year field, grouped by month and placed in columns.
            PivotGridField fMjesec = new PivotGridField("DojavaDat", PivotArea.ColumnArea);
            fMjesec.Caption = "Mjesec";
            fMjesec.Name = "fMjesec";
            fMjesec.GroupInterval = PivotGroupInterval.DateMonth;

            PV.Invoke(new Action(() =>
            {
                PV.Fields.Clear();
                // Rows start as PDN, year, currency; setting AreaIndex to 0 below puts year first,
                // and the fixed width goes to the PDN field.
                PV.Fields.AddRange(new PivotGridField[] { fPdn, fIpd, fGodina, fMjesec, fVal });
                AddDataFields();
                fGodina.AreaIndex = 0;
                fPdn.Width = 150;
            }));
        }

        public override void PostShowReport()
        {
            // Valuta is visible only while ValIzn, ValPor or ValOsn is visible.
            PV.Fields.GetFieldByName(fldValuta).Visible = PV.Fields.GetFieldByName(fldValIzn).Visible
                || PV.Fields.GetFieldByName(fldValPor).Visible || PV.Fields.GetFieldByName(fldValOsn).Visible;
        }
    }
}
