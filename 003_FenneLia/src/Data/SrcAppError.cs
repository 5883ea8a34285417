/*
 * Feeds a master grid with AppErr rows. DataSource builds a server-mode LINQ query that joins each
 * error to its Usr row, keeps only rows for Cfg.Instance.IDPod and orders them newest first.
 * SetGridColumns then sizes, captions and formats the columns by the names that this projection
 * produces. RecInfo and Delete hand off to MasterSource.
 */
using DevExpress.Data.Linq;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Data {
    class SrcAppError : MasterSource {
        public SrcAppError() {
            SourceSet = typeof(Model.AppErr);
            EditableFormType = null;
        }

        public override LinqServerModeSource DataSource() {
            LinqServerModeSource ls = new LinqServerModeSource();
            // This is an inner join, so an error whose SysUser has no matching Usr row drops out
            // of the list. The user's Naziv replaces the raw id in the SysUser column.
            ls.QueryableSource = from i in ctx.AppErr
                                 join u in ctx.Usr on i.SysUser equals u.ID
                                 orderby i.ID descending
                                 where i.IDPod == Cfg.Instance.IDPod
                                 select new {
                                     i.ID,
                                     i.Module,
                                     i.Message,
                                     i.SysTime,
                                     SysUser = u.Naziv
                                 };

            // Names the projected field that identifies a row for the server-mode source. It must
            // match a property of the anonymous type above.
            ls.KeyExpression = "ID";

            return ls;
        }

        public override void RecInfo(object id) {
            base.RecInfoMaster(id, "AppErr");
        }

        public override int Delete(object id) {
            return base.Delete(id);
        }

        public override void SetGridColumns(GridView gv) {
            gv.OptionsView.ColumnAutoWidth = false;
            // The column names used here must equal the property names projected in DataSource.
            gv.Columns["Module"].Width = 200;
            gv.Columns["Message"].Width = 300;
            gv.Columns["SysTime"].Width = 120;
            gv.Columns["SysUser"].Width = 100;

            gv.Columns["Module"].Caption = "Program";
            gv.Columns["Message"].Caption = "Greška";
            gv.Columns["SysTime"].Caption = "Vrijeme";
            gv.Columns["SysUser"].Caption = "Korisnik";

            CALNELIA.Utility.DevEx.SetDateFormat(gv.Columns["SysTime"]);

            SetGridFilterOperators(gv);

            // Sorting on ID still applies although the column is hidden next, which keeps the grid
            // newest-first like the query.
            gv.Columns["ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

            gv.Columns["ID"].Visible = false;
        }
    }
}
