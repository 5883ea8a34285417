/*
 * Narrows the open-items pivot to a default range from the first of the current year to now,
 * reusing the base report's loading and field setup. Its PostShowReport replaces the base one
 * without calling it, so the base sort order and currency-column rule do not apply here.
 */
using System;
using System.Data.SqlClient;
using DevExpress.XtraPivotGrid;
using FenneLia.Model;
using CALNELIA.Utility;

namespace FenneLia.Data.Pivot
{
    public class SrcNOOtvoreneStavkeOveGodine : SrcNOOtvoreneStavke
    {


   
        public SrcNOOtvoreneStavkeOveGodine()
        {
            ID = 50;
            Name = "Otvorene stavke ove godine";
            BindToChart = false;
            EnableTotalsOnGraph = false;

            InitialParams.UseParams = true;

            // Company 9999 gets a fixed, earlier starting date instead.
            if (Cfg.Instance.IDPod == 9999)
            {
                InitialParams.From = new DateTime(2010, 1 , 1);
                InitialParams.To = DateTime.Now;
            }
            else
            {
                InitialParams.From = new DateTime(DateTime.Now.Year , 1, 1);
                InitialParams.To = DateTime.Now; ;
            }

        }

        override public void PostShowReport()
        {

            PV.Fields.GetFieldByName("fSaldoValDug").Visible = false;
            PV.Fields.GetFieldByName("fSaldoValPot").Visible = false;

            PV.Fields.GetFieldByName("fMjesec").Area = PivotArea.ColumnArea;


            PV.OptionsView.ShowColumnTotals = false;
            PV.OptionsView.ShowRowTotals = false;

            PV.OptionsView.ShowColumnGrandTotals = false;
            PV.OptionsView.ShowRowGrandTotals = false;

        }







     
    }



}
