/*
 * Supplies the settlement grid. Each Naselje row is joined to its Posta and that post office's Drz
 * to show postal number, office name and country. Delete removes a settlement by ID through its
 * own context. SetGridColumns hides ID and sizes and captions the projected columns.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Linq;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using FenneLia.Model;
using FenneLia.Forms.Helper;
using FenneLia.Enums;

namespace FenneLia.Data
{
    class SrcNas : MasterSource
    {


        public SrcNas()
        {
            SourceSet = typeof(Naselje);
            EditableFormType = typeof(FenneLia.Forms.EditNaselje);

        }





        public override LinqServerModeSource DataSource()
        {
            var dl = new LinqServerModeSource();

            // Both joins are inner joins, so a settlement whose post office is missing, or a post
            // office without a matching country, is left out of the list.
            dl.QueryableSource = from k in ctx.Naselje
                                 join p in ctx.Posta
                                     on k.IDPosta equals p.ID
                                 join d in ctx.Drz on p.IDDrz equals d.ID

                                 select new { ID = k.ID, k.Naziv, PTT = p.PTT, Posta = p.Naziv, d.Kod3, Drzava = d.Naziv };
            return dl;

        }
        
        

        public override int Delete(object id)
        {
            // A fresh context performs Find, Remove and SaveChanges in that order, and the method
            // returns 0 after a successful delete.
            FenneLiaEntities ctx = new FenneLiaEntities();
            var ku = ctx.Naselje.Find(id);
            ctx.Naselje.Remove(ku);
            ctx.SaveChanges();
            return 0;

        }



        public override void RecInfo(object id)
        {


            // "Naselje" passes the table-name pattern in RecInfoMaster.
            RecInfoMaster(id, "Naselje");
        }

        /// <summary>
        /// Set additional columns for a grid column
        /// </summary>
        /// <param name="gv"></param>
        public override void SetGridColumns(GridView gv)
        {
            // Without turning auto width off, the widths set below would be overridden by the grid
            // fitting columns to its width.
            gv.OptionsView.ColumnAutoWidth = false;

            gv.Columns["ID"].Visible = false;

            gv.Columns["Kod3"].Width = 50;
            gv.Columns["Drzava"].Width = 200;
            gv.Columns["PTT"].Width = 100;
            gv.Columns["Posta"].Width = 200;

            gv.Columns["Naziv"].Width = 200;


            gv.Columns["Posta"].Caption = "Pošta";


            gv.Columns["PTT"].Caption = "Broj pošte";

            gv.Columns["Naziv"].Caption = "Naselje";

            

            SetGridFilterOperators(gv);

        }
    }



}
