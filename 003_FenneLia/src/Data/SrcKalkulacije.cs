/*
 * Lists calculations (Kalk) for the current company and deletes them. DataSource builds a
 * server-mode query on the inherited ctx. The query joins each calculation to its partner and its
 * incoming invoice, newest first. Delete works in its own fresh context: it clears the links that
 * point at the calculation from the invoice and from the invoice's warehouse document, removes the
 * detail rows and the header, saves once, and marks the dependent screens dirty. SetGridColumns
 * lays out the columns that DataSource projects, by the names used there.
 */
using DevExpress.XtraGrid.Views.Grid;
using MK.Utility;
using FenneLia.Model;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace FenneLia.Data
{
    class SrcKalkulacije : MasterSource
    {
        public SrcKalkulacije()
        {
            SourceSet = typeof(Kalk);

            EditableFormType = typeof(Forms.EditCalc);
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            // Both joins are inner joins, so a calculation whose partner or incoming invoice row
            // is missing does not appear in the list at all.
            return new DevExpress.Data.Linq.LinqServerModeSource
            {
                QueryableSource = from k in ctx.Kalk
                                  join p in ctx.Partner on k.IDPartner equals p.ID
                                  join r in ctx.RacUlazni on k.IDRacUlazni equals r.ID
                                  where k.IDPod == Cfg.Instance.IDPod
                                  orderby k.ID descending
                                  select new
                                  {
                                      k.ID, k.Broj, k.DatIsporuke, k.DatIzrade, Partner = p.Naziv, k.Napomena,
                                      IDRacuna = r.ID, BrojRacuna = r.Broj, DatumRacuna = r.DatIzrade, IznosRacuna = r.ValRac
                                  }
            };
        }

        public override int Delete(object id)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            Kalk opis = ctx.Kalk.Find(id);
            // An unknown id shows a message and returns 0, the same value a successful delete
            // returns.
            if (opis == null)
            {
                Util.MBoxErr(string.Format("Ne postoji kalkulacija s ID={0}", id));
                return 0;
            }
            // The invoice's back link to the calculation is cleared, so the invoice no longer
            // points at a row about to be deleted.
            RacUlazni ri = ctx.RacUlazni.Find(opis.IDRacUlazni);
            if (ri != null)
            {
                if (ri.Veza_IDKalk != null)
                {
                    ri.Veza_IDKalk = null;
                }
            }
            if (ri != null && ri.Veza_IDDoc != null)
            {
                SklDok doc = ctx.SklDok.Find(ri.Veza_IDDoc);
                if (doc != null)
                {
                    // The document's link is cleared only when it points at this calculation. The
                    // (int) cast requires id to arrive as a boxed int.
                    if (doc.Veza_IDKalk != null&&doc.Veza_IDKalk==(int)id)
                        doc.Veza_IDKalk = null;
                }
            }
            // The details are queried by IDKalk and marked for removal with the header, so one
            // SaveChanges deletes everything together.
            ctx.KalkDet.RemoveRange( ctx.KalkDet.Where(x=>x.IDKalk==opis.ID).ToList());
            ctx.Kalk.Remove(opis);
            ctx.SaveChanges();
            // The warehouse document and incoming invoice screens are flagged dirty because their
            // link fields may have changed.
            Cfg.Instance.DirtyScreen(typeof(SklDok));
            Cfg.Instance.DirtyScreen(typeof(SrcRacUlazni));
            return 0;
        }

        public override void RecInfo(object id)
        {
            base.RecInfoMaster(id, "Kalk");
        }

        public override void SetGridColumns(GridView gv)
        {
            // Auto width is turned off so that the fixed widths below take effect.
            gv.OptionsView.ColumnAutoWidth = false;


            gv.Columns["ID"].Width = 80;
            gv.Columns["Broj"].Width = 100;
            gv.Columns["DatIsporuke"].Width = 80;
            gv.Columns["DatIzrade"].Width = 80;
            gv.Columns["Partner"].Width = 200;
            gv.Columns["Napomena"].Width = 200;
            gv.Columns["IDRacuna"].Width = 80;
            gv.Columns["BrojRacuna"].Width = 80;
            gv.Columns["DatumRacuna"].Width = 80;
            gv.Columns["IznosRacuna"].Width = 80;
            gv.Columns["IDRacuna"].Caption = "ID Računa";
            gv.Columns["BrojRacuna"].Caption = "Broj računa";
            gv.Columns["DatumRacuna"].Caption = "Datum računa";
            gv.Columns["IznosRacuna"].Caption = "Iznos računa";
            // The invoice amount shows with two decimals, for example 1234.5 as 1,234.50 in the
            // invariant culture.
            DevEx.SetDecFormat(new List<string>() { "IznosRacuna" }, gv, "N2");

            this.SetGridFilterOperators(gv);
            // Descending ID sort in the grid matches the orderby in the query.
            gv.Columns["ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
        }
    }
}
