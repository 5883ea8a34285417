/*
 * Yearly variant of SrcPRRacPar: after the base post-processing it hides the month field and moves
 * year into the columns, so each partner row shows per-year amounts.
 */
using DevExpress.XtraPivotGrid;

namespace FenneLia.Data.Pivot
{
    internal class SrcPRRacParGod : SrcPRRacPar
    {
        public SrcPRRacParGod()
        {
            ID = 20;
            Name = "Partner po godinama";
            BindToChart = true;
        }

        public override void PostShowReport()
        {
            base.PostShowReport();
            PV.Fields.GetFieldByName("fMjesec").Visible = false;
            PV.Fields.GetFieldByName("fGodina").Area = PivotArea.ColumnArea;
        }
    }
}
