/*
 * Supplies the user list grid. The query joins each Usr row to its Ozv entry whose code is "TUSR"
 * to show the user type name. Delete refuses four reserved login names. RecInfo reads change info
 * from the Usr table. SetGridColumns hides ID and sets captions and widths for the projected
 * columns.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Linq;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Data.SqlClient;
using CALNELIA.Utility;
using FenneLia.Model;
using FenneLia.Forms.Helper;
using System.ComponentModel.DataAnnotations;
using FenneLia.Enums;




namespace FenneLia.Data
{
    class SrcUsr : MasterSource
    {



        public SrcUsr()
        {
            // The base exception text and callers opening the edit form rely on these two types.
            SourceSet = typeof(Usr);
            EditableFormType = typeof(FenneLia.Forms.EditKorisnik);

        }
        
        

        public override LinqServerModeSource DataSource()
        {
            var dl = new LinqServerModeSource();
            // The anonymous join keys must match in property names and types. This is an inner
            // join, so a user whose TUSR value has no Ozv row with OZN "TUSR" does not appear.
            // USR1 is projected as Usr, the name SetGridColumns uses.
            dl.QueryableSource = from u in ctx.Usr
                                 join ot in ctx.Ozv on new { Ozn = "TUSR", Vri = u.TUSR } equals new { Ozn = ot.OZN, Vri = ot.Vri }
                    select new { u.ID, Usr = u.USR1,  u.Naziv, Tip = ot.Naziv };
            return dl;

        }
        


        


       


        public override int Delete(object id)
        {

            // A separate context is used for the delete; Find looks the user up by primary key.
            FenneLiaEntities ctx = new FenneLiaEntities();
            var u = ctx.Usr.Find(id);

            // These reserved accounts are never removed. The method returns 0 whether it refuses
            // or deletes.
            if ((u.USR1 == "9999") || (u.USR1 == "demo") || (u.USR1 == "App") || (u.USR1 == "admin"))
            {
                Util.MBoxErr("Brisanje korisnika sustava nije dozvoljeno!");
                return 0;

            }

            ctx.Usr.Remove(u);
            ctx.SaveChanges();
            return 0;

        }



        public override void RecInfo(object id)
        {


            // "Usr" passes the table-name pattern in RecInfoMaster.
            RecInfoMaster(id, "Usr");
        }

        /// <summary>
        /// Set additional columns for a grid column
        /// </summary>
        /// <param name="gv"></param>
        public override void SetGridColumns(GridView gv)
        {
            // Auto width is turned off so the fixed 300-pixel widths below take effect.
            gv.OptionsView.ColumnAutoWidth = false;

            gv.Columns["ID"].Visible = false;

            gv.Columns["Usr"].Caption = "Korisničko ime";
            gv.Columns["Naziv"].Caption = "Prezime i ime";

            gv.Columns["Tip"].Caption = "Tip korisnika";

            gv.Columns["Usr"].Width = 300;
            gv.Columns["Naziv"].Width = 300;
            gv.Columns["Tip"].Width = 300;

            SetGridFilterOperators(gv);

        }
    }

}
