/*
 * Pivot reports over vwPivotNO_Stv for the configured IDPod and a date range. SrcNOStvPar groups
 * rows by currency, year, month and partner, with VSN across the columns. SrcNOStvParGod reuses it
 * with the partner field hidden and BindToChart set. ShowReport loads the data first and then
 * replaces the pivot's fields on PV's thread. PostShowReport afterwards finds those fields by name
 * to set sort order and hide totals, so it depends on ShowReport having run.
 */
using DevExpress.XtraPivotGrid;
using System;
using System.Data;
using System.Data.SqlClient;
using FenneLia.Model;

namespace FenneLia.Data.Pivot
{
    internal class SrcNOStvParGod : SrcNOStvPar
    {
        public SrcNOStvParGod()
        {
            ID = 10;
            Name = "Stavke po godinama i mjesecima";
            BindToChart = true;
        }

        public override void PostShowReport()
        {
            // The base PostShowReport runs first, so sorting and totals are set before fPartner,
            // which the base ShowReport created, is hidden.
            base.PostShowReport();
            PV.Fields.GetFieldByName("fPartner").Visible = false;
        }
    }

    public class SrcNOStvPar : SrcPivot
    {
        #region fields
        /// <summary>
        /// Name given to the currency row field in ShowReport.
        /// </summary>
        const string fldValuta = "fValuta";
        #endregion

        public SrcNOStvPar()
        {
            ID = 20;
            Name = "Stavke po godinama, mjesecima i partnerima";
            BindToChart = false;
        }

        private void FillSource(RunArgs args)
        {
            FenneLiaEntities en = new FenneLiaEntities();

            // Both ends are inclusive here (>= @Od and <= @Do), unlike the half-open single-day
            // windows of the drill-down queries.
            string SQL = @"
            SELECT 
                * 
            FROM 
                vwPivotNO_Stv
            WHERE 
                IDPod=@IDPod AND 
                DatObveze>=@Od AND 
                DatObveze<=@Do
        ";

            var da = en.CreateDataAdapter(SQL);
            da.SelectCommand.Parameters.AddWithValue("IDPod", Cfg.Instance.IDPod);
            da.SelectCommand.Parameters.AddWithValue("Od", args.From);
            da.SelectCommand.Parameters.AddWithValue("Do", args.To);

            DataSet ds = new DataSet();
            da.Fill(ds);

            // The data source is set through PV.Invoke so the assignment runs on the thread that
            // owns PV, which lets FillSource itself run on another thread.
            PV.Invoke(new Action(() =>
            {
                PV.DataSource = ds.Tables[0];
            }));
        }

        public override void InitDataFields()
        {
            DataFields.Add(new DataField(0, "Iznos " + Cfg.Instance.PrimValName, "IznPrim", true, PivotArea.DataArea));
            DataFields.Add(new DataField(1, "Iznos u valuti", "IznVal", false, PivotArea.DataArea));
            DataFields.Add(new DataField(2, "Iznos " + Cfg.Instance.SecValName, "IznSec", false, PivotArea.DataArea));
        }

        public override void ShowReport(RunArgs args)
        {
            FillSource(args);

            PivotGridField fPartner = new PivotGridField("Naziv", PivotArea.RowArea);
            fPartner.Caption = "Partner";
            fPartner.Name = "fPartner";
            fPartner.TotalsVisibility = PivotTotalsVisibility.None;

            PivotGridField fVal = new PivotGridField("Valuta", PivotArea.RowArea);
            fVal.Name = fldValuta;
            fVal.Caption = "Valuta";
            fVal.TotalsVisibility = PivotTotalsVisibility.None;

            PivotGridField fVS = new PivotGridField("VSN", PivotArea.ColumnArea);
            fVS.Name = "fVSN";
            fVS.Caption = "Vrsta";
            fVS.TotalsVisibility = PivotTotalsVisibility.None;

            // fGodina and fMjesec both bind DatObveze, and GroupInterval splits that one date into
            // two levels: a value in the third month of a year lands under that year and then
            // under month 3.
            PivotGridField fGodina = new PivotGridField("DatObveze", PivotArea.RowArea);
            fGodina.Caption = "Godina";
            fGodina.Name = "fGodina";
            fGodina.GroupInterval = PivotGroupInterval.DateYear;
            fGodina.TotalsVisibility = PivotTotalsVisibility.None;

            PivotGridField fMjesec = new PivotGridField("DatObveze", PivotArea.RowArea);
            fMjesec.Caption = "Mjesec";
            fMjesec.Name = "fMjesec";
            fMjesec.GroupInterval = PivotGroupInterval.DateMonth;
            fMjesec.TotalsVisibility = PivotTotalsVisibility.None;

            PV.Invoke(new Action(() =>
            {
                PV.Fields.Clear();
                PV.Fields.AddRange(new PivotGridField[] { fVal, fGodina, fMjesec, fPartner, fVS });
                AddDataFields();

                // AreaIndex is set after AddRange, so year becomes the first row field, ahead of
                // currency, which was added first.
                fGodina.AreaIndex = 0;
                fPartner.Width = 150;
            }));
        }

        public override void PostShowReport()
        {
            // The fields are looked up by the names set in ShowReport. Year and month are sorted
            // newest first, and every total and grand total is hidden.
            PV.Fields.GetFieldByName("fGodina").Area = PivotArea.RowArea;
            PV.Fields.GetFieldByName("fGodina").SortOrder = PivotSortOrder.Descending;
            PV.Fields.GetFieldByName("fMjesec").SortOrder = PivotSortOrder.Descending;
            PV.OptionsView.ShowColumnTotals = false;
            PV.OptionsView.ShowRowTotals = false;
            PV.OptionsView.ShowColumnGrandTotals = false;
            PV.OptionsView.ShowRowGrandTotals = false;
        }
    }

}
