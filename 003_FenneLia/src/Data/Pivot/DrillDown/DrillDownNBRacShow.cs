/*
 * Opens a read-only view of the incoming invoice behind the focused row of a pivot drill-down
 * grid; the constructor only records the drill type.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Enums;
using FenneLia.Forms.Helper;
using FenneLia.Model;
using System;
using System.Windows.Forms;

namespace FenneLia.Data.Pivot.DrillDown

{
    class DrillDownNBRacShow : DrillDownMaster
    {
        public DrillDownNBRacShow(DrillType drillType)
        {
            DrillType = drillType;
        }

        public override void GetEditForm(GridView gv)
        {
            // The dialog is modal, so this call returns only after the viewer closes; a null IDRac
            // cell converts to 0.
            new Forms.EditRacUlazni()
            {
                EditMode = Forms.FormEditMode.Edit,
                IDRec = Convert.ToInt32(gv.GetFocusedRowCellValue("IDRac")),
                Module = new ModelLocal.MenuItem(),
                MainForm = new Form(),
                IsReadoOnly = true,
                Text = "Pregled",
                StartPosition = FormStartPosition.CenterScreen
            }.ShowDialog();
        }
    }
}
