/*
 * Lists work orders (RadNal) for the current company and lets them be deleted. DataSource joins
 * each order to its partner, item and currency. It left-joins the partner class, the payment-mode
 * code, the worker, a linked order and an outgoing invoice, so missing optional data does not hide
 * an order. Delete refuses orders that carry any link and otherwise removes the details and the
 * header in a fresh context. SetGridColumns depends on the property names of the anonymous
 * projection.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using MK.Utility;
using FenneLia.Model;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Data
{
    class SrcRadNal : MasterSource
    {
        public int IDProstor { get; set; }

        public int IDBlagajna { get; set; }

        public SrcRadNal()
        {
            SourceSet = typeof(RadNal);

            EditableFormType = typeof(Forms.EditRadNal);
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            return new DevExpress.Data.Linq.LinqServerModeSource
            {
                QueryableSource =
                    from n in ctx.RadNal
                    join p in ctx.Partner on n.IDPartner_RadniNalog equals p.ID
                    join r in ctx.Roba on n.IDRoba equals r.ID
                    join v in ctx.Val on n.IDVal equals v.ID
                    join k in ctx.Klas on p.IDKlas equals k.ID into kl
                    from k in kl.DefaultIfEmpty()
                    join np in ctx.Ozv on new { Ozn = "NP", Vri = n.NP } equals new { Ozn = np.OZN, Vri = np.Vri } into npl
                    from np in npl.DefaultIfEmpty()
                    join rad in ctx.Rad on n.IDRad equals rad.ID into radl
                    from rad in radl.DefaultIfEmpty()
                    join vz in ctx.RadNal on n.Veza_IDDoc equals (int?)vz.ID into vzl
                    from vz in vzl.DefaultIfEmpty()
                    join rac in ctx.Rac on n.IDRac equals (int?)rac.ID into racl
                    from rac in racl.DefaultIfEmpty()
                    where n.IDPod == Cfg.Instance.IDPod
                    orderby n.ID descending
                    select new
                    {
                        n.ID,
                        n.Veza_IDDoc,
                        GrupaPartnera = k.Naziv,
                        n.VS,
                        n.Broj,
                        n.RnBrSer,
                        n.DatIsporuke,
                        n.DatDokumenta,
                        n.DatPrijava,
                        NazivPartnera = p.Naziv,
                        NazivRobe = r.Naziv,
                        Korisnik = rad.Naziv,
                        n.RNSTS,
                        NP = np.Naziv,
                        v.Kod,
                        Veza = vz == null ? "" : vz.Broj.ToString(),
                        Racun = rac == null ? "" : rac.Broj.ToString() + "/" + rac.Prostor + "/" + rac.Blagajna.ToString()
                    }
            };
        }

        public override int Delete(object id)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            RadNal opis = ctx.RadNal.Find(id);
            // A link to another document or to an invoice blocks deletion. The -1 result lets the
            // caller tell a refusal from the 0 of a completed delete.
            if (opis.Veza_VS != null || opis.Veza_IDDoc != null)
            {
                MessageBox.Show($"Brisanje nije dozvoljeno!\r\nNalog ima vezani dokument: {opis.Veza_VS} {opis.Veza_IDDoc}", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            if (opis.IDRac != null)
            {
                MessageBox.Show($"Brisanje nije dozvoljeno!\r\nPostoji vezani račun ID:{opis.IDRac}", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            // The details are taken from the order's navigation collection and marked for removal
            // together with the header, then saved in one call.
            ctx.RadNalDet.RemoveRange(opis.RadNalDet);

            ctx.RadNal.Remove(opis);
            ctx.SaveChanges();
            return 0;
        }

        public override void RecInfo(object id)
        {
            base.RecInfoMaster(id, "RadNal");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;

            gv.Columns["ID"].Visible = true;
            // These columns stay in the projection but are hidden from view.
            gv.Columns["Veza_IDDoc"].Visible = false;
            gv.Columns["GrupaPartnera"].Visible = false;

            gv.Columns["VS"].Width = 80;
            gv.Columns["RnBrSer"].Width = 100;
            gv.Columns["DatIsporuke"].Width = 80;
            gv.Columns["DatDokumenta"].Width = 80;
            gv.Columns["DatPrijava"].Width = 115;
            gv.Columns["NazivPartnera"].Width = 150;
            gv.Columns["NazivRobe"].Width = 150;
            gv.Columns["Korisnik"].Width = 100;
            gv.Columns["RNSTS"].Width = 110;
            gv.Columns["NP"].Width = 90;
            gv.Columns["Veza"].Width = 70;
            gv.Columns["Racun"].Width = 80;

            gv.Columns["DatIsporuke"].Caption = "Isporuka";
            gv.Columns["DatDokumenta"].Caption = "Dokument";
            gv.Columns["DatPrijava"].Caption = "Prijava";
            gv.Columns["NP"].Caption = "Plaćanje";
            gv.Columns["RNSTS"].Caption = "Status";
            gv.Columns["Kod"].Caption = "Valuta";
            gv.Columns["NazivRobe"].Caption = "Predmet";
            gv.Columns["Korisnik"].Caption = "Serviser";
            gv.Columns["GrupaPartnera"].Caption = "Grupa partnera";
            gv.Columns["Veza"].Caption = "Veza";
            gv.Columns["Racun"].Caption = "Račun";
            gv.Columns["RnBrSer"].Caption = "Broj RN servisa";

            // Status and type values are shown through image combo box editors supplied by
            // Editors.
            gv.Columns["RNSTS"].ColumnEdit = Editors.RadniNalogStatus(new RepositoryItemImageComboBox());
            gv.Columns["VS"].ColumnEdit = Editors.RadniNalogType(new RepositoryItemImageComboBox());
            DevEx.SetDateShort(gv.Columns["DatIsporuke"]);
            DevEx.SetDateShort(gv.Columns["DatDokumenta"]);
            // DatPrijava gets the full date format, while the two columns above get the short one.
            DevEx.SetDateFormat(gv.Columns["DatPrijava"]);

            // Kod and NP are hidden after they get their captions and widths.
            gv.Columns["Kod"].Visible = false;
            gv.Columns["NP"].Visible = false;
            this.SetGridFilterOperators(gv);
            gv.Columns["ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
        }
    }
}
