/*
 * Supplies the cash-register grid, limited to registers of the configured IDPod. Each register is
 * joined to its Ozv entry whose code is "VKK" to show its kind. ProvideData copies a Kasa record
 * into an edit-button holder. Delete removes a register by ID. SetGridColumns hides ID and sets
 * captions and widths.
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
    class SrcKasa : MasterSource
    {


        public SrcKasa()
        {
            SourceSet = typeof(Kasa);
            EditableFormType = typeof(FenneLia.Forms.EditKasa);

        }





        public override LinqServerModeSource DataSource()
        {
            var dl = new LinqServerModeSource();
            // Inner join on a composite key, with results filtered to k.IDPod equal to
            // Cfg.Instance.IDPod. Registers of other IDPod values, or without a matching "VKK"
            // entry, are not listed.
            dl.QueryableSource = from k in ctx.Kasa
                                 join ot in ctx.Ozv
                                     on new { Ozn = "VKK", Vri = k.VKK } equals new { Ozn = ot.OZN, Vri = ot.Vri }
                                 where k.IDPod == Cfg.Instance.IDPod

                                 select new { k.ID, k.Kod,k.Naziv,Vrsta= ot.Naziv };
            return dl;

        }
        
        public override void ProvideData(object row, EditButtonHolder edt)
        {
            // The row must be a Kasa entity, not the grid's anonymous projection; with any other
            // type the cast yields null.
            var k = row as Kasa;
            // The holder shows Kod as its value, keeps ID and the whole record for later use, and
            // puts Naziv in its label.
            edt.SetEditValue(k.Kod);
            edt.IDRec = k.ID;
            edt.Rec = row;
            edt.Label.Text = k.Naziv;
        }

        public override int Delete(object id)
        {
            // Uses its own context for Find, Remove and SaveChanges, and returns 0 afterwards.
            FenneLiaEntities ctx = new FenneLiaEntities();
            var ku = ctx.Kasa.Find(id);
            ctx.Kasa.Remove(ku);
            ctx.SaveChanges();
            return 0;

        }



        public override void RecInfo(object id)
        {


            // "Kasa" passes the table-name pattern in RecInfoMaster.
            RecInfoMaster(id, "Kasa");
        }

        /// <summary>
        /// Set additional columns for a grid column
        /// </summary>
        /// <param name="gv"></param>
        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;

            gv.Columns["ID"].Visible = false;

            // Kod is shown under a different caption; its 100-pixel width applies only because
            // auto width is off above.
            gv.Columns["Kod"].Caption = "Oznaka";
            gv.Columns["Kod"].Width = 100;

            gv.Columns["Naziv"].Width = 200;

            gv.Columns["Vrsta"].Width = 300;


            SetGridFilterOperators(gv);

        }
    }



}
