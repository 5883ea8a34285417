/*
 * Builds a turnover report by year and partner from the vwPivotNO_Promet view, filtered by the
 * configured IDPod and an inclusive DatObveze range. FillSource loads the rows and hands the table
 * to the grid on its UI thread. ShowReport then rebuilds the grid fields, with year, currency and
 * partner as rows and month and DKN as filters, and appends the debit, credit and balance value
 * fields from InitDataFields. PostShowReport needs those fields to exist, because it looks them up
 * by name. It fixes the sort order, disables all totals and shows Valuta only alongside a
 * foreign-currency value field.
 */
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using System;
using FenneLia.Model;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace FenneLia.Data.Pivot
{
    public class SrcNOPromet : SrcPivot
    {
        /// <summary>
        /// Each value-field name is "f" plus a DbName from InitDataFields, since AddDataFields
        /// builds names that way; for example, "SaldoVal" becomes "fSaldoVal".
        /// </summary>
        const string fldValuta = "fValuta";
        const string fldValPot = "fIznValPot";
        const string fldValDug = "fIznValDug";
        const string fldValIzn = "fSaldoVal";

        public SrcNOPromet()
        {
            ID = 30;
            Name = "Promet po godinama i partnerima";
            BindToChart = false;
            EnableTotalsOnGraph = true;

            DrillDownSources.Add(new DrillDown.DrillDownNOStv());
            DrillDownSources.Add(new DrillDown.DrillDownNOStvShow(FenneLia.Enums.DrillType.Form));
        }

        void FillSource(RunArgs args)
        {
            FenneLiaEntities PMEntities = new FenneLiaEntities();
            var da = PMEntities.CreateDataAdapter(@"
            SELECT 
                * 
            FROM 
                vwPivotNO_Promet
            WHERE 
                IDPod=@IDPod AND 
                DatObveze>=@Od AND 
                DatObveze<=@Do 

        ");
            da.SelectCommand.Parameters.AddWithValue("IDPod", Cfg.Instance.IDPod);
            da.SelectCommand.Parameters.AddWithValue("Od", args.From);
            da.SelectCommand.Parameters.AddWithValue("Do", args.To);

            DataSet ds = new DataSet();
            // Fill runs on the calling thread; Invoke then blocks until the UI thread has set the
            // first result table as DataSource.
            da.Fill(ds);

            PV.Invoke(new Action(() =>
            {
                PV.DataSource = ds.Tables[0];
            }));
        }

        public override void InitDataFields()
        {
            // The three primary-currency columns are passed true and the three currency columns
            // false; captions use the currency name read from Cfg at construction time.
            DataFields.Add(new DataField(0, "Duguje " + Cfg.Instance.PrimValName, "IznPrimDug", true, PivotArea.DataArea));
            DataFields.Add(new DataField(1, "Potražuje " + Cfg.Instance.PrimValName, "IznPrimPot", true, PivotArea.DataArea));
            DataFields.Add(new DataField(2, "Saldo " + Cfg.Instance.PrimValName, "SaldoPrim", true, PivotArea.DataArea));
            DataFields.Add(new DataField(3, "Duguje u valuti", "IznValDug", false, PivotArea.DataArea));
            DataFields.Add(new DataField(4, "Potražuje u valuti", "IznValPot", false, PivotArea.DataArea));
            DataFields.Add(new DataField(5, "Saldo u valuti", "SaldoVal", false, PivotArea.DataArea));
        }

        public override void ShowReport(RunArgs args)
        {
            FillSource(args);

            PivotGridField fPartner = new PivotGridField("Naziv", PivotArea.RowArea);
            fPartner.Caption = "Partner";
            fPartner.Name = "fPartner";
            // Subtotals are switched off for every dimension field here, and PostShowReport also
            // turns off row, column and grand totals.
            fPartner.TotalsVisibility = PivotTotalsVisibility.None;

            PivotGridField fVal = new PivotGridField("Valuta", PivotArea.RowArea);
            fVal.Name = fldValuta;
            fVal.Caption = "Valuta";
            fVal.TotalsVisibility = PivotTotalsVisibility.None;

            PivotGridField fDK = new PivotGridField("DKN", PivotArea.FilterArea);
            fDK.Name = "fDKN";
            fDK.Caption = "Vrsta partnera";
            fDK.TotalsVisibility = PivotTotalsVisibility.None;

            PivotGridField fGodina = new PivotGridField("DatObveze", PivotArea.RowArea);
            fGodina.Caption = "Godina";
            fGodina.Name = "fGodina";
            fGodina.GroupInterval = PivotGroupInterval.DateYear;
            fGodina.TotalsVisibility = PivotTotalsVisibility.None;

            // Month uses the same DatObveze column as year but starts in the filter area, so by
            // default the rows are grouped by year and not by month.
            PivotGridField fMjesec = new PivotGridField("DatObveze", PivotArea.FilterArea);
            fMjesec.Caption = "Mjesec";
            fMjesec.Name = "fMjesec";
            fMjesec.GroupInterval = PivotGroupInterval.DateMonth;
            fMjesec.TotalsVisibility = PivotTotalsVisibility.None;

            PV.Invoke(new Action(() =>
            {
                PV.Fields.Clear();
                // Row fields start as Valuta, Godina, Naziv in this order; the AreaIndex line
                // below moves Godina to the front.
                PV.Fields.AddRange(new PivotGridField[] { fVal, fGodina, fMjesec, fPartner, fDK });
                AddDataFields();
                fGodina.AreaIndex = 0;
                fPartner.Width = 150;
            }));
        }

        public override void PostShowReport()
        {
            // This puts year back into the row area even if a user moved it, then sorts years and
            // months newest first.
            PV.Fields.GetFieldByName("fGodina").Area = PivotArea.RowArea;
            PV.Fields.GetFieldByName("fGodina").SortOrder = PivotSortOrder.Descending;
            PV.Fields.GetFieldByName("fMjesec").SortOrder = PivotSortOrder.Descending;
            PV.OptionsView.ShowColumnTotals = false;
            PV.OptionsView.ShowRowTotals = false;
            PV.OptionsView.ShowColumnGrandTotals = false;
            PV.OptionsView.ShowRowGrandTotals = false;

            // Valuta stays visible only if IznValDug, IznValPot or SaldoVal is visible; when only
            // primary-currency fields are shown, the currency rows are hidden.
            PV.Fields.GetFieldByName(fldValuta).Visible = PV.Fields.GetFieldByName(fldValDug).Visible
                || PV.Fields.GetFieldByName(fldValPot).Visible || PV.Fields.GetFieldByName(fldValIzn).Visible;
        }
    }
}
