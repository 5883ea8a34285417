/*
 * Backs the currency list grid and edit form. The server-mode query joins each currency to its Ozv
 * lookup row of kind VALPRIKAZ to show the display type name. SetGridColumns addresses columns by
 * the names of that query's result, hides ID and PROM and sorts by SortOrder.
 */
using System.Collections.Generic;
using System.Linq;
using CALNELIA.Utility;
using FenneLia.Model;
using FenneLia.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using FenneLia.Enums;

namespace FenneLia.Data
{
    class SrcVal : MasterSource
    {
        public SrcVal()
        {
            SourceSet = typeof(Val);
            EditableFormType = typeof(EditValuta);
        }

        override public DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            return new DevExpress.Data.Linq.LinqServerModeSource()
            {
                QueryableSource =
                (from i in ctx.Val
                 join o in ctx.Ozv on (new { Ozn = "VALPRIKAZ", Vri = i.VALPRIKAZ }) equals(new { Ozn = o.OZN, Vri = o.Vri })
                 select new
                 {
                     i.ID,
                     i.Kod,
                     i.KodNum,
                     i.Naziv,
                     i.NazivEng,
                     i.PROM,
                     i.SortOrder,
                     TipPrikaza = o.Naziv
                 }
                 )
            };
        }

        public override int Delete(object id)
        {
            // Removes the currency through a fresh context and saves at once; the method returns 0
            // on every path.
            FenneLiaEntities entities = new FenneLiaEntities();

            Val del = (Val)entities.Val.Find(id);
            entities.Val.Remove( del);
            entities.SaveChanges();
            return 0;
     
           }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Val");
        }

        public override void SetGridColumns(GridView gv)
        {
            // Auto width is off so the fixed widths below take effect.
            gv.OptionsView.ColumnAutoWidth = false;

            gv.Columns["ID"].Visible = false;
            gv.Columns["PROM"].Visible = false;

            gv.Columns["Kod"].Width = 60;
            gv.Columns["KodNum"].Width = 60;
            gv.Columns["Naziv"].Width = 200;
            gv.Columns["NazivEng"].Width = 200;
            gv.Columns["SortOrder"].Width = 100;
            gv.Columns["TipPrikaza"].Width = 150;

            gv.Columns["Kod"].Caption = "Kod";
            gv.Columns["KodNum"].Caption = "Num";
            gv.Columns["Naziv"].Caption = "Naziv";
            gv.Columns["NazivEng"].Caption = "Naziv engleski";
            gv.Columns["SortOrder"].Caption = "Redoslijed";
            gv.Columns["TipPrikaza"].Caption = "Tip prikaza";

            // Rows are ordered by the configured SortOrder ascending, not by code or name.
            gv.Columns["SortOrder"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            SetGridFilterOperators(gv);
        }

    }
}
