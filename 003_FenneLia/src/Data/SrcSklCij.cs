/*
 * Lists warehouse prices (SklCij) with the goods' code, name, unit and price kind, filtered to the
 * current company through the goods row. It shows both currency price columns at four decimals.
 * Delete removes a single price row through the instance's shared context.
 */
using DevExpress.XtraGrid.Views.Grid;
using MK.Utility;
using FenneLia.Model;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace FenneLia.Data
{
    class SrcSklCij : MasterSource
    {

        public SrcSklCij()
        {
            SourceSet = typeof(SklCij);

            EditableFormType = typeof(FenneLia.Forms.SKLEditCij);
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            return new DevExpress.Data.Linq.LinqServerModeSource
            {
                QueryableSource = from c in ctx.SklCij
                                  join r in ctx.Roba on c.IDRoba equals r.ID
                                  join jm in ctx.Ozv on new { Ozn = "JM", Vri = r.JM } equals new { Ozn = jm.OZN, Vri = jm.Vri }
                                  join vrc in ctx.Ozv on new { Ozn = "SKL_VRC", Vri = c.SKL_VRC } equals new { Ozn = vrc.OZN, Vri = vrc.Vri }
                                  where r.IDPod == Cfg.Instance.IDPod
                                  select new
                                  {
                                      c.ID,
                                      c.DatCijene,
                                      r.IDENT,
                                      r.Naziv,
                                      JMN = jm.Naziv,
                                      VRC = c.SKL_VRC,
                                      VRCN = vrc.Naziv,
                                      c.PrimCij,
                                      c.SecCij
                                  }
            };
        }

        public override void RecInfo(object id)
        {
            base.RecInfoMaster(id, "SklCij");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;

            gv.Columns["ID"].Visible = false;
            gv.Columns["DatCijene"].Width = 80;
            gv.Columns["IDENT"].Width = 80;
            gv.Columns["Naziv"].Width = 150;
            gv.Columns["JMN"].Width = 40;
            gv.Columns["VRC"].Width = 40;
            gv.Columns["VRCN"].Width = 100;
            gv.Columns["PrimCij"].Width = 80;
            gv.Columns["SecCij"].Width = 80;

            gv.Columns["DatCijene"].Caption = "Datum";
            gv.Columns["IDENT"].Caption = "Šifra";
            gv.Columns["Naziv"].Caption = "Naziv";
            gv.Columns["JMN"].Caption = "JM";
            gv.Columns["VRC"].Caption = " ";
            gv.Columns["VRCN"].Caption = "Vrsta";
            // The captions of the two price columns come from the configured primary and secondary
            // currency names.
            gv.Columns["PrimCij"].Caption = Cfg.Instance.PrimValName;
            gv.Columns["SecCij"].Caption = Cfg.Instance.SecValName;

            // Both prices show four decimals, so 1.5 displays as 1.5000.
            DevEx.SetDecFormatSpecific(new List<string>()
            {
                "PrimCij",
                "SecCij"
            }, gv, "N4");
            this.SetGridFilterOperators(gv);
        }

        public override int Delete(object id)
        {
            // Unlike the other deletes here, this one uses the shared ctx instead of a new
            // FenneLiaEntities, and returns 0 after saving.
            SklCij cij = ctx.SklCij.Find(id);
            ctx.SklCij.Remove(cij);
            ctx.SaveChanges();
            return 0;
        }

    }
}
