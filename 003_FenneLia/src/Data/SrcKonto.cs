/*
 * Supplies the account grid from an in-memory snapshot: DataSource reads every Konto row, copies
 * each into a KontoTmp and hands that list to LinqServerModeSource as a queryable. The list does
 * not follow later database changes, so AfterReload builds a new one and rebinds the grid.
 * SetGridColumns and AfterReload address columns by KontoTmp's property names.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FenneLia.Forms;
using FenneLia.Model;
using DevExpress.Data.Linq;
using System.Collections.Generic;

namespace FenneLia.Data
{
    class SrcKonto: MasterSource
    {
        public SrcKonto()
        {
            SourceSet = typeof(Model.Konto);
            EditableFormType = typeof(FenneLia.Forms.EditKonto);
        }

        public override LinqServerModeSource DataSource()
        {

            LinqServerModeSource ls = new LinqServerModeSource();
            // ToList runs the query once, so the grid's later sorting and filtering work on
            // objects in memory, not in the database.
            var lm = ctx.Konto.Select(i => i).ToList();

            List<KontoTmp> ltmp = new List<KontoTmp>();

            foreach (var l in lm)
            {
                // Konto1 is exposed under the name Konto, which is the column name SetGridColumns
                // and AfterReload refer to.
                KontoTmp kt = new KontoTmp { ID = l.ID, Konto = l.Konto1, Naziv = l.Naziv, NazivKratki = l.NazivKratki };
                ltmp.Add(kt);
            }

            ls.QueryableSource = ltmp.AsQueryable();
            
            return ls;
        }

        public static void KontoFromString(string konto, Konto knt)
        {
        }

        public static string KontoToString(Konto k)
        {
            return "";
        }

        /// <summary>
        /// Turns a nullable number into text and gives an empty string for null: 5 gives "5", while
        /// null gives "".
        /// </summary>
        private static string AddNull(int? k)
        {
            if (k.HasValue)
                return k.ToString();
            return "";
        }

        public override int Delete(object id)
        {
            Model.FenneLiaEntities mdb = new FenneLiaEntities();
            mdb.Konto.Remove(mdb.Konto.Find(id));
            mdb.SaveChanges();
            return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Konto");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Visible = false;

            gv.Columns["Konto"].Width = 80;
            gv.Columns["Naziv"].Width = 400;
            gv.Columns["NazivKratki"].Width = 200;

            gv.Columns["NazivKratki"].Caption = "Kratki naziv";

            SetGridFilterOperators(gv);
        }

        public override void AfterReload(GridView gv)
        {
            // Clearing the source first makes the grid drop the old snapshot before a freshly
            // loaded list is bound; the grid is then sorted by Konto in ascending order.
            gv.GridControl.DataSource = null;
            gv.GridControl.DataSource = DataSource();
            gv.Columns["Konto"].SortOrder = ColumnSortOrder.Ascending;
        }
    }

    internal class KontoTmp
    {
        public int ID { get; set; }
        public string Konto { get; set; }
        public string Naziv { get; set; }
        public string NazivKratki { get; set; }
    }

}
