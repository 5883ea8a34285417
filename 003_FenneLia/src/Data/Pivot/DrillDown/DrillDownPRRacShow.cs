/*
 * Shows a read-only view of the invoice (EditRac) whose IDRac sits in the focused drill-down grid
 * row; the drill type passed in is the only state kept.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Enums;
using FenneLia.Forms;
using FenneLia.Model;
using System;

namespace FenneLia.Data.Pivot.DrillDown
{
    class DrillDownPRRacShow : DrillDownMaster
    {
        public DrillDownPRRacShow(DrillType drillType)
        {
            DrillType = drillType;
        }

        public override void GetEditForm(GridView gv)
        {
            var frm = new EditRac()
            {
                EditMode = FormEditMode.Edit,
                IDRec = Convert.ToInt32(gv.GetFocusedRowCellValue("IDRac")),
                Module = new ModelLocal.MenuItem(),
                MainForm = new System.Windows.Forms.Form(),
                IsReadoOnly = true,
                Text = "Pregled",
                StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen
            };
            // ShowDialog blocks until the viewer closes, so the drill-down waits for it.
            frm.ShowDialog();

        }
    }
}
