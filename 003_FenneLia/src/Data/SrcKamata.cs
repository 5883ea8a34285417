/*
 * Supplies the interest-rate grid: the constructor registers the Kamata entity and its edit form
 * with the MasterSource base, DataSource builds a query that turns two code columns into names
 * from Ozv, and SetGridColumns lays out the columns that query produces. Delete and RecInfo each
 * act on a single row, found by its key.
 */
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
    class SrcKamata: MasterSource
    {
        public SrcKamata()
        {
            SourceSet = typeof(Model.Kamata);
            EditableFormType = typeof(FenneLia.Forms.EditKamata);
        }

        public override LinqServerModeSource DataSource()
        {
            LinqServerModeSource ls = new LinqServerModeSource();
            // The query is kept as an IQueryable for LinqServerModeSource, so the grid's sorting
            // and filtering run in the database. Both joins are inner joins on a (code name,
            // value) pair, so a row whose KAMV or KAMGM value has no Ozv match is left out of the
            // grid.
            ls.QueryableSource =
                    from k in ctx.Kamata
                    join o in ctx.Ozv on new { Ozn = "KAMV", Vri = k.KAMV } equals new { Ozn = o.OZN, Vri = o.Vri }
                    join o1 in ctx.Ozv on new { Ozn = "KAMGM", Vri = k.KAMGM } equals new { Ozn = o1.OZN, Vri = o1.Vri }
                    select new
                    {
                        // SetGridColumns looks columns up by these property names, so renaming one
                        // here needs the same change there.
                        ID = k.ID,
                        OdDatuma = k.OdDatuma,
                        Stopa = k.Stopa,
                        Vrsta = o.Naziv,
                        Obracun = o1.Naziv,
                        PROM = k.PROM,
                    };
            return ls;
        }

        public override int Delete(object id)
        {
            // A fresh context loads the row by its key, removes it and saves the change; the
            // method returns 0 in every case.
            Model.FenneLiaEntities mdb = new FenneLiaEntities();
            mdb.Kamata.Remove(mdb.Kamata.Find(id));
            mdb.SaveChanges();
            return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Kamata");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Visible = false;
            gv.Columns["PROM"].Visible = false;

            gv.Columns["OdDatuma"].Width = 80;
            gv.Columns["Stopa"].Width = 120;
            gv.Columns["Vrsta"].Width = 200;
            gv.Columns["Obracun"].Width = 200;

            gv.Columns["OdDatuma"].Caption = "Od datuma";
            gv.Columns["Stopa"].Caption = "Kamatna stopa %";
            gv.Columns["Vrsta"].Caption = "Vrsta kamate";
            gv.Columns["Obracun"].Caption = "Period ukamaćivanja";

            gv.Columns["Stopa"].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;

            SetGridFilterOperators(gv);
        }

        public override void AfterReload(GridView gv)
        {
        }
    }
}
