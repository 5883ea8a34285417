/*
 * Yearly variant of SrcPRRacRob with ID 40 and BindToChart set. After the base post-processing it
 * hides the month field and moves year into the columns, so each item row shows per-year amounts.
 */
using DevExpress.XtraPivotGrid;

namespace FenneLia.Data.Pivot
{
    public class SrcPRRacRobGod : SrcPRRacRob
    {
        public SrcPRRacRobGod()
        {
            ID = 40;
            Name = "Roba/usluge po godinama";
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
