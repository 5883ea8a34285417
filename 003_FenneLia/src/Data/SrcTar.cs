/*
 * Supplies tariff records to a grid: the constructor registers the entity type and edit form with
 * the base source, and DataSource builds a server-mode query that joins each record to two lookup
 * rows to get display names. SetGridColumns shapes the columns that query yields, so its column
 * names must match the projection's property names. Delete and RecInfo act on one record by key.
 */
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Model;
using DevExpress.Data.Linq;
using DevExpress.Data.Async;


namespace FenneLia.Data
{
    class SrcTar:MasterSource 
    {
        public SrcTar()
        {
            SourceSet = typeof(Tar);
            EditableFormType = typeof(Forms.EditTarifa);
        }

        public override LinqServerModeSource DataSource()
        {
            LinqServerModeSource SourceTar = new LinqServerModeSource();
           
            // Both joins are inner joins on anonymous composite keys. A lookup row matches only
            // when its OZN is "RZU" (or "RZI" in the second join) and its Vri equals the record's
            // field, so records without both matches drop out of the result. The key members must
            // match by name and order on both sides.
            SourceTar.QueryableSource = from u in ctx.Tar
                                        join
                                        o in ctx.Ozv on new
                                                       {
                                                           Ozn = "RZU",
                                                           Vri = u.RZU
                                                       }
                                        equals new
                                                 {
                                                     Ozn = o.OZN,
                                                     o.Vri
                                                 }
                                        join
                                        o1 in ctx.Ozv on new
                                                        {
                                                            Ozn = "RZI",
                                                            Vri = u.RZI
                                                        }
                                        equals new
                                                 {
                                                     Ozn = o1.OZN,
                                                     o1.Vri
                                                 }
                                        select new
                                               {
                                                   ID =(int) u.ID,
                                                   u.Broj,
                                                   u.Oznaka,
                                                   u.Opis,
                                                   Uvoz = o.Naziv,
                                                   Izvoz = o1.Naziv
                                               }; 
     
            return SourceTar;
        }

        public override int Delete(object id)
        {
            // A fresh context is used here, so the removal is saved apart from the query's
            // context.
            FenneLiaEntities ctx = new FenneLiaEntities();
            var tar = ctx.Tar.Find(id);
            ctx.Tar.Remove(tar);
            ctx.SaveChanges();
            // Returns 0 whenever SaveChanges does not throw.
            return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id,"Tar");
        }

        public override void SetGridColumns(GridView gv)
        {
            // Auto width is off so the fixed widths below are kept instead of being stretched to
            // fit the view.
            gv.OptionsView.ColumnAutoWidth = false;
            // The key stays in each row's data but is not shown to users.
            gv.Columns["ID"].Visible = false;
            gv.Columns["Broj"].Width = 80;
            gv.Columns["Oznaka"].Width = 80;
            gv.Columns["Opis"].Width = 300;
            gv.Columns["Uvoz"].Width = 120;
            gv.Columns["Izvoz"].Width = 120;
            SetGridFilterOperators(gv);



        }
      


    }
}
