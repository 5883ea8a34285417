/*
 * Opens a read-only VAT entry editor for the record behind the focused drill-down grid row, keyed
 * by its IDPdv cell; the constructor only stores the drill type.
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
    class DrillDownPDPdvShow : DrillDownMaster
    {
        public DrillDownPDPdvShow(DrillType drillType)
        {
            DrillType = drillType;
        }

        public override void GetEditForm(GridView gv)
        {
            // Module and MainForm receive newly created objects rather than ones tied to a menu
            // entry or the main window; a null IDPdv cell converts to 0.
            var pdveditfrm = new PDVEditStavke()
            {
                EditMode = FormEditMode.Edit,
                IDRec = Convert.ToInt32(gv.GetFocusedRowCellValue("IDPdv")),
                Module = new ModelLocal.MenuItem(),
                MainForm = new System.Windows.Forms.Form(),
                IsReadoOnly = true,
                Text = "Pregled",
                StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen
            };
            pdveditfrm.ShowDialog();
        }
    }
}
