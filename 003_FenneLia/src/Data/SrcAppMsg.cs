/*
 * Lists AppMsg rows in a server-mode grid and uses Forms.AppMsg as the edit form type. DataSource
 * projects four fields: ID, DateTime, Desc and SysTime. SetGridColumns addresses the columns by
 * exactly these names, so renaming a projected field requires the same change there. RecInfo
 * passes the "AppMsg" name to the shared MasterSource helper.
 */
using DevExpress.Data.Linq;
using DevExpress.XtraGrid.Views.Grid;
using CALNELIA.Utility;
using System;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Data {
    class SrcAppMsg : MasterSource {

        public SrcAppMsg() {
            SourceSet = typeof(Model.AppMsg);
            EditableFormType = typeof(Forms.AppMsg);
        }

        public override LinqServerModeSource DataSource() {
            LinqServerModeSource ls = new LinqServerModeSource();
            // No filter is applied, so every AppMsg row is offered to the grid.
            ls.QueryableSource = from m in ctx.AppMsg
                                 select new {
                                     m.ID,
                                     m.DateTime,
                                     m.Desc,
                                     m.SysTime
                                 };
            return ls;
        }

        public override int Delete(object id) {
            MessageBox.Show("Not implemented!");
            return 0;
        }

        public override void RecInfo(object id) {
            base.RecInfoMaster(id, "AppMsg");
        }

        public override void SetGridColumns(GridView gv) {
            gv.OptionsView.ColumnAutoWidth = false;
            // Auto width is turned off first so the fixed widths below are kept.
            gv.Columns["ID"].Width = 50;
            gv.Columns["DateTime"].Width = 80;
            gv.Columns["SysTime"].Width = 120;
            gv.Columns["Desc"].Width = 400;

            gv.Columns["ID"].Caption = "ID";
            gv.Columns["DateTime"].Caption = "Datum poruke";
            gv.Columns["SysTime"].Caption = "Poruka pregledana";
            gv.Columns["Desc"].Caption = "Opis";

            // SysTime uses the full date format, while DateTime shows only the short date.
            DevEx.SetDateFormat(gv.Columns["SysTime"]);
            DevEx.SetDateShort(gv.Columns["DateTime"]);

            // The header and the cells are both centred so the short date lines up under its
            // caption.
            gv.Columns["DateTime"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gv.Columns["DateTime"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            gv.Columns["ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

            // Filter operators are set last, after all columns are configured.
            base.SetGridFilterOperators(gv);
        }
    }
}
