/*
 * Supplies the message grid, which can be narrowed to a range of VTXT values. Callers set Od and
 * Do, which the query in DataSource compares against VTXT, and each row carries the Ozv name for
 * its VTXT code. SetGridColumns sorts the grid by VTXT and sizes the columns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using DevExpress.Data.Linq;
using FenneLia.Forms;
using FenneLia.Model;
using System.Data.Entity;

namespace FenneLia.Data
{
    class SrcPoruka: MasterSource
    {
        /// <summary>
        /// Lower bound of the VTXT range, inclusive; the constructor's Int32.MinValue leaves this
        /// end open.
        /// </summary>
        public int Od
        {
            get; set;
        }

        /// <summary>
        /// Inclusive upper bound; the Int32.MaxValue set by the constructor leaves this end open.
        /// </summary>
        public int Do
        {
            get;
            set;
        }

        public SrcPoruka()
        {
            SourceSet = typeof(Model.Poruka);
            EditableFormType = typeof(FenneLia.Forms.EditPoruka);
            // With the full int range every VTXT value passes, so a source whose bounds are never
            // changed shows all rows that have an Ozv match.
            Od = Int32.MinValue;
            Do = Int32.MaxValue;
        }

        public override LinqServerModeSource DataSource()
        {
            LinqServerModeSource ls = new LinqServerModeSource();
            // Both bounds are inclusive: with Od = 2 and Do = 3, only rows whose VTXT is 2 or 3
            // are kept.
            ls.QueryableSource =
                from u in ctx.Poruka
                join o in ctx.Ozv on new { Ozn = "VTXT", Vri = u.VTXT } equals new { Ozn = o.OZN, Vri = o.Vri }
                where u.VTXT >= Od && u.VTXT <= Do
                select new
                {
                    ID = u.ID,
                    Kod = u.Kod,
                    Poruka1 = u.Poruka1,
                    VTXT = u.VTXT,
                    Vrsta = o.Naziv
                };

            return ls;
        }

        public override int Delete(object id)
        {
            Model.FenneLiaEntities mdb = new FenneLiaEntities();
            mdb.Poruka.Remove(mdb.Poruka.Find(id));
            mdb.SaveChanges();
            return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Poruka");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Visible = false;

            // A single space makes the VTXT header look blank while the column itself stays
            // visible.
            gv.Columns["VTXT"].Caption = " ";
            gv.Columns["Kod"].Caption = "Oznaka";
            gv.Columns["Poruka1"].Caption = "Poruka";

            gv.Columns["VTXT"].Width = 50;
            gv.Columns["Kod"].Width = 100;
            gv.Columns["Poruka1"].Width = 400;
            gv.Columns["Vrsta"].Width = 200;

            gv.Columns["VTXT"].SortOrder = ColumnSortOrder.Ascending;

            SetGridFilterOperators(gv);
        }
    }
}
