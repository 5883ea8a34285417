/*
 * Builds an open-items pivot by year and partner. ShowReport loads rows through FillSource, then
 * defines the row and filter fields. On the pivot control's UI thread it replaces the field list
 * and adds the data fields listed by InitDataFields. PostShowReport afterwards sorts years and
 * months in descending order, turns off subtotals and shows the currency column only while a
 * currency amount field is visible.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using FenneLia.Model;
using CALNELIA.Utility;
using FenneLia.Data.Pivot.DrillDown;

namespace FenneLia.Data.Pivot
{
    public class SrcNOOtvoreneStavke : SrcPivot
    {
        /// <summary>
        /// Field names looked up in PostShowReport; they must equal the Name of fields present in
        /// PV by then.
        /// </summary>
        private const string fldValuta = "fValuta";
        private const string fldSaldoVal = "fSaldoVal";
        private const string fldSaldoValDug = "fSaldoValDug";
        private const string fldSaldoValPot = "fSaldoValPot";


        public SrcNOOtvoreneStavke()
        {
            ID = 40;
            Name = "Otvorene stavke po godinama i partnerima";
            BindToChart = false;
            EnableTotalsOnGraph = true;


            DrillDownSources.Add(new DrillDownNOStv());
            DrillDownSources.Add(new DrillDownNOStvShow(Enums.DrillType.Form));

        }
 


        private void FillSource(RunArgs args)
        {
            FenneLiaEntities entities = new FenneLiaEntities();


            // Rows of the configured company with DatObveze inside the run range, both ends
            // inclusive, and IDOKST equal to 0; a To at midnight leaves out later times on that
            // day.
            var DA = entities.CreateDataAdapter(
                @"
            SELECT 
                * 
            FROM 
                vwPivotNO_Promet
            WHERE 
                IDPod=@IDPod AND 
                DatObveze>=@Od AND 
                DatObveze<=@Do AND
                IDOKST=0
        ");

            DA.SelectCommand.Parameters.AddWithValue("IDPod", Cfg.Instance.IDPod);
            DA.SelectCommand.Parameters.AddWithValue("Od", args.From);
            DA.SelectCommand.Parameters.AddWithValue("Do", args.To);

            // Filling runs on the calling thread; only the binding is marshalled through Invoke,
            // as the control must be touched on its UI thread.
            DataSet ds = new DataSet();
            DA.Fill(ds);

            ((Control)PV).Invoke(new Action(
             () =>
             {
                 PV.DataSource = ds.Tables[0];
             }));

            return;


        }


        public override void InitDataFields()
        {
            // Currency amounts start selected; primary-currency amounts, captioned with the
            // configured currency name, start unselected.
            DataFields.Add(new DataField(0, "Duguje u valuti ", "SaldoValDug", true, PivotArea.DataArea));
            DataFields.Add(new DataField(1, "Potražuje u valuti ", "SaldoValPot", true, PivotArea.DataArea));
            DataFields.Add(new DataField(2, "Saldo u valuti ", "SaldoVal", true, PivotArea.DataArea));

            DataFields.Add(new DataField(3, "Duguje " + Cfg.Instance.PrimValName, "SaldoPrimDug", false, PivotArea.DataArea));
            DataFields.Add(new DataField(4, "Potražuje " + Cfg.Instance.PrimValName, "SaldoPrimPot", false, PivotArea.DataArea));
            DataFields.Add(new DataField(5, "Saldo " + Cfg.Instance.PrimValName, "SaldoPrim", false, PivotArea.DataArea));
   
        }

        override public void ShowReport(RunArgs args)
        {
            FillSource( args);

            // Year and month both bind DatObveze, grouped by year in the row area and by month in
            // the filter area.
            PivotGridField fPartner = new PivotGridField("Naziv", PivotArea.RowArea);
            fPartner.Caption = "Partner";
            fPartner.Name = "fPartner";
            fPartner.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;

            PivotGridField fVal = new PivotGridField("Valuta", PivotArea.RowArea);
            fVal.Name = fldValuta;
            fVal.Caption = "Valuta";
            fVal.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;

            PivotGridField fDK = new PivotGridField("DKN", PivotArea.FilterArea);
            fDK.Name = "fDKN";
            fDK.Caption = "Vrsta partnera";
            fDK.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;

            PivotGridField fGodina = new PivotGridField("DatObveze", PivotArea.RowArea);
            fGodina.Caption = "Godina";
            fGodina.Name = "fGodina";
            fGodina.GroupInterval = PivotGroupInterval.DateYear;
            fGodina.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;

            PivotGridField fMjesec = new PivotGridField("DatObveze", PivotArea.FilterArea);
            fMjesec.Caption = "Mjesec";
            fMjesec.Name = "fMjesec";
            fMjesec.GroupInterval = PivotGroupInterval.DateMonth;
            fMjesec.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;




            ((Control)PV).Invoke(new Action(
              () =>
              {
                  // Clearing keeps a rerun from adding fields twice; AreaIndex 0 makes year the
                  // outermost row group whatever the AddRange order.
                  PV.Fields.Clear();
                  PV.Fields.AddRange(new PivotGridField[] { fVal, fGodina, fMjesec, fPartner, fDK });
                  AddDataFields();
                  fGodina.AreaIndex = 0;
                  fPartner.Width = 150;
              }));
        }


        override public void PostShowReport()
        {  
            // Puts year back in the row area and lists years and months newest first.
            PV.Fields.GetFieldByName("fGodina").Area =  PivotArea.RowArea;
            PV.Fields.GetFieldByName("fGodina").Area = PivotArea.RowArea;

            PV.Fields.GetFieldByName("fGodina").SortOrder= PivotSortOrder.Descending;
            PV.Fields.GetFieldByName("fMjesec").SortOrder = PivotSortOrder.Descending;

            PV.OptionsView.ShowColumnTotals = false;
            PV.OptionsView.ShowRowTotals = false; 

            // Valuta is shown only when at least one currency amount field is visible; otherwise
            // it would just split rows by currency.
            PV.Fields.GetFieldByName(fldValuta).Visible = PV.Fields.GetFieldByName(fldSaldoVal).Visible ||
                PV.Fields.GetFieldByName(fldSaldoValDug).Visible || PV.Fields.GetFieldByName(fldSaldoValPot).Visible;
        }



     
    }



}
