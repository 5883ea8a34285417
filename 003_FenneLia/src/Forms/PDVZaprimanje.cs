/*
 * Lists outgoing (Rac) and incoming (RacUlazni) invoices delivered within a date range, and enters
 * them into the VAT books of a period that is not fully closed through PDVPreuzimanje. Choosing a
 * period copies its start and end dates into the range and refreshes the list. The IFA and UFA
 * check boxes decide which invoices are both listed and received. Each row shows whether the
 * invoice already has a VAT item (Pdv) and, if so, that item's data. After receiving, SrcPdv is
 * flagged dirty so PDVPregled requeries on its next activation; this form reloads its periods when
 * PdvPer is flagged dirty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using CALNELIA.Utility;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Processors;

namespace FenneLia.Forms
{
    /// <summary>
    /// Zaprimanje izlaznih i ulaznih računa u knjige PDV-a nezaključenog perioda
    /// </summary>
    public partial class PDVZaprimanje : XtraFormDialog, IModal
    {
        /// <summary>
        /// Must be set before Load, which resets its cursor.
        /// </summary>
        public System.Windows.Forms.Form MainForm { get; set; }
        /// <summary>
        /// A new context is created for every load and refresh, so each list is read from a new
        /// context.
        /// </summary>
        FenneLiaEntities ctx = new FenneLiaEntities();
        /// <summary>
        /// Holds only periods that are not fully closed; Period looks the lookup's ID up here.
        /// </summary>
        List<PdvPerItem> periodi = new List<PdvPerItem>();
        /// <summary>
        /// Makes column setup run only on the first Prikazi that binds data.
        /// </summary>
        bool gridPostavljen;

        public PDVZaprimanje()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            this.Load += PDVZaprimanje_Load;
            this.Activated += PDVZaprimanje_Activated;
            // Refreshes with the range currently in the date editors. The periods are not
            // reloaded, so dates edited by hand are kept.
            btnPrikazi.ItemClick += (s, e) => Prikazi();
            btnZaprimi.ItemClick += btnZaprimi_ItemClick;
            lkpPer.EditValueChanged += lkpPer_EditValueChanged;
        }

        private void PDVZaprimanje_Load(object sender, EventArgs e)
        {
            var imgList = Cfg.Instance.ButtonImages;
            barMgr.Images = imgList;
            btnPrikazi.ImageIndex = imgList.Images.IndexOfKey("refresh");
            btnZaprimi.ImageIndex = imgList.Images.IndexOfKey("accept");

            // Both boxes are checked before LoadPeriodi, because setting the period triggers the
            // first Prikazi, which reads them.
            chkIFA.Checked = true;
            chkUFA.Checked = true;
            LoadPeriodi();
            MainForm.Cursor = Cursors.Default;
        }

        private void PDVZaprimanje_Activated(object sender, EventArgs e)
        {
            // Reloads only when periods were flagged dirty, then clears the flag so the next
            // activation does not reload again. The reload also resets the selection to the open
            // period.
            if (!Cfg.Instance.IsDirty(typeof(PdvPer)))
                return;
            LoadPeriodi();
            Cfg.Instance.ClearScreen(typeof(PdvPer));
        }

        /// <summary>
        /// Nezaključeni periodi; predlaže se otvoreni
        /// </summary>
        private void LoadPeriodi()
        {
            ctx = new FenneLiaEntities();
            // Fully closed periods are left out, ordered newest first. ToList runs before the
            // PdvPerItem constructor, which LINQ to Entities cannot translate.
            periodi = ctx.PdvPer.Where(x => x.IDPod == Cfg.Instance.IDPod && x.PER != (int)FlagZatvorenosti.ZatvorenPotpuno)
                .OrderByDescending(x => x.DatPoc).ToList()
                .Select(x => new PdvPerItem(x.ID, x.DatPoc, x.DatZav, x.PER)).ToList();
            lkpPer.Properties.DataSource = periodi;
            lkpPer.Properties.ValueMember = "ID";
            lkpPer.Properties.DisplayMember = "Name";

            // The open period is preferred over newer ones. For example, with March not closed and
            // February open, February is chosen. With no open period the newest listed one is
            // used, and with none at all the lookup is cleared.
            PdvPerItem otvoren = periodi.Where(x => x.PER == (int)FlagZatvorenosti.Otvoren).FirstOrDefault() ?? periodi.FirstOrDefault();
            lkpPer.EditValue = otvoren == null ? null : (object)otvoren.ID;
        }

        private PdvPerItem Period()
        {
            // Returns null when nothing is selected or the selected ID is not in the loaded list.
            return periodi.Where(x => lkpPer.EditValue != null && x.ID == Convert.ToInt32(lkpPer.EditValue)).FirstOrDefault();
        }

        private void lkpPer_EditValueChanged(object sender, EventArgs e)
        {
            PdvPerItem per = Period();
            if (per == null)
                return;
            // The range starts as the whole period but can be edited afterwards; Prikazi and
            // receiving both read the editors, not the period.
            dtOd.EditValue = per.DatPoc;
            dtDo.EditValue = per.DatZav;
            Prikazi();
        }

        private void btnZaprimi_ItemClick(object sender, ItemClickEventArgs e)
        {
            PdvPerItem item = Period();
            if (item == null)
            {
                Util.MBoxErr("Nema tekućeg perioda!\r\nOtvorite PDV period.");
                return;
            }
            // The period's state is read again through a new context, because periodi may be stale
            // if the period was closed elsewhere after it was loaded.
            PdvPer per = new FenneLiaEntities().PdvPer.Find(item.ID);
            if (per.PER == (int)FlagZatvorenosti.ZatvorenPotpuno)
            {
                MessageBox.Show("Period je zaključen, zaprimanje nije dozvoljeno!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DateTime od = dtOd.DateTime.Date;
            // Extends the end date to the last second of that day. For example, a "to" date of
            // 31.3. becomes 31.3. 23:59:59, so invoices delivered during that day count.
            DateTime @do = dtDo.DateTime.Date.AddDays(1).AddSeconds(-1);
            int broj = 0;

            PDVPreuzimanje pp = new PDVPreuzimanje();
            // Counts each record the processor reports and shows its message. DoEvents lets the
            // label repaint while receiving runs on the UI thread.
            pp.RecoredProcessed += (s, a) =>
            {
                broj++;
                lblStatus.Text = a.Msg;
                Application.DoEvents();
            };

            this.Cursor = Cursors.WaitCursor;
            // Each check box runs its own pass over the same range, into the same period, starting
            // at the period's start date.
            if (chkIFA.Checked)
                pp.ZaprimiIFA(od, @do, per.DatPoc, Module, per.ID, PDVZaprimanjeNacin.OtvoriPeriod);
            if (chkUFA.Checked)
                pp.ZaprimiUFA(od, @do, per.DatPoc, Module, per.ID, PDVZaprimanjeNacin.OtvoriPeriod);
            this.Cursor = Cursors.Default;

            // Flags the VAT overview so that PDVPregled requeries when it is next activated.
            Cfg.Instance.DirtyScreen(typeof(SrcPdv));
            lblStatus.Text = "Zaprimljeno dokumenata: " + broj;
            Prikazi();
        }

        /// <summary>
        /// Računi iz raspona datuma isporuke: zaprimljeni s podacima stavke PDV-a, nezaprimljeni označeni za zaprimanje
        /// </summary>
        private void Prikazi()
        {
            PdvPerItem per = Period();
            // Without a period or both dates the grid is bound to an empty list, so rows from an
            // earlier period are not left on screen.
            if (per == null || dtOd.EditValue == null || dtDo.EditValue == null)
            {
                gc.DataSource = new List<PDVZaprimiItem>();
                return;
            }

            DateTime od = dtOd.DateTime.Date;
            DateTime @do = dtDo.DateTime.Date.AddDays(1).AddSeconds(-1);
            ctx = new FenneLiaEntities();
            // The PD, VPD and VS code names are loaded once, so Item looks names up in memory
            // instead of querying for each row.
            var ozv = ctx.Ozv.Where(x => x.OZN == "PD" || x.OZN == "VPD" || x.OZN == "VS").ToList();
            List<PDVZaprimiItem> items = new List<PDVZaprimiItem>();

            if (chkIFA.Checked)
            {
                // Outgoing invoices and storno invoices delivered in the range. The left join to
                // Pdv leaves p null for invoices not yet received. Tax is summed from the invoice
                // lines as a nullable value, so an invoice with no lines gives null, which later
                // becomes 0. Paid is IznPrim minus SaldoPrim of the linked Stv row; for example
                // 100 and 40 give 60, and no Stv row gives 0.
                var q = from r in ctx.Rac
                        join par in ctx.Partner on r.IDPartner_Racun equals par.ID
                        join p in ctx.Pdv on r.IDPdv equals (int?)p.ID into pl
                        from p in pl.DefaultIfEmpty()
                        join stv in ctx.Stv on r.IDStv equals (int?)stv.ID into stvl
                        from stv in stvl.DefaultIfEmpty()
                        where r.IDPod == Cfg.Instance.IDPod && (r.VS == (int)VSDoc.Racun || r.VS == (int)VSDoc.RacunStorno)
                              && r.DatIsporuke >= od && r.DatIsporuke <= @do
                        select new
                        {
                            r,
                            p,
                            Partner = par.Naziv,
                            PrimPor = ctx.RacDet.Where(d => d.IDRac == r.ID).Sum(d => (decimal?)d.PrimPor),
                            Placeno = (decimal?)(stv.IznPrim - stv.SaldoPrim)
                        };
                foreach (var x in q.ToList())
                    items.Add(Item(x.p, per, ozv, "IRA", x.r.ID, x.r.VS, x.Partner, RacHelper.FisBr(x.r), x.r.DatIsporuke,
                        x.r.PrimRac, x.PrimPor.GetValueOrDefault(), x.Placeno.GetValueOrDefault()));
            }

            if (chkUFA.Checked)
            {
                // Incoming invoices of every VS in the range. Tax comes from the invoice header,
                // and paid and received are worked out as for outgoing invoices.
                var q = from r in ctx.RacUlazni
                        join par in ctx.Partner on r.IDPartner equals par.ID
                        join p in ctx.Pdv on r.IDPdv equals (int?)p.ID into pl
                        from p in pl.DefaultIfEmpty()
                        join stv in ctx.Stv on r.IDStv equals (int?)stv.ID into stvl
                        from stv in stvl.DefaultIfEmpty()
                        where r.IDPod == Cfg.Instance.IDPod && r.DatIsporuke >= od && r.DatIsporuke <= @do
                        select new { r, p, Partner = par.Naziv, Placeno = (decimal?)(stv.IznPrim - stv.SaldoPrim) };
                foreach (var x in q.ToList())
                    items.Add(Item(x.p, per, ozv, "URA", x.r.ID, x.r.VS, x.Partner, x.r.Broj, x.r.DatIsporuke,
                        x.r.PrimRac, x.r.PrimPor, x.Placeno.GetValueOrDefault()));
            }

            // Knjiga is "IRA" or "URA" for invoices not yet received but "PD - name" for received
            // ones, so sorting by it separates the two kinds before ordering by date.
            gc.DataSource = items.OrderBy(x => x.Knjiga).ThenBy(x => x.DatDok).ToList();
            if (!gridPostavljen)
            {
                SetGridColumns(gv);
                gridPostavljen = true;
            }
        }

        /// <summary>
        /// Builds one grid row from an invoice and its VAT item, which may be null. Unreceived rows
        /// show the invoice amounts, with the period start as both entry and report date.
        /// IdeUZaprimanje is true only when there is no VAT item. Basis is amount minus tax; for
        /// example 125 and 25 give 100.
        /// </summary>
        private PDVZaprimiItem Item(Pdv p, PdvPerItem per, List<Ozv> ozv, string knjiga, int idDoc, int vs, string partner, string brdk,
            DateTime datDok, decimal primIzn, decimal primPor, decimal placeno)
        {
            // Looks a code name up in the preloaded list and returns null when the code is
            // missing.
            Func<string, int, string> naziv = (ozn, vri) => ozv.Where(o => o.OZN == ozn && o.Vri == vri).Select(o => o.Naziv).FirstOrDefault();
            PDVZaprimiItem it = new PDVZaprimiItem()
            {
                IdeUZaprimanje = p == null,
                IDDoc = idDoc,
                Knjiga = knjiga,
                Partner = partner,
                VS = vs,
                VSN = naziv("VS", vs),
                BRDK = brdk,
                PrimIzn = primIzn,
                PrimPor = primPor,
                PrimOsn = primIzn - primPor,
                Placeno = placeno,
                DatDok = datDok,
                DatUpis = per.DatPoc,
                DatPerDojava = per.DatPoc
            };
            // Received rows take their book, type, amounts, dates and report status from the VAT
            // item instead of from the invoice.
            if (p != null)
            {
                it.ID = p.ID;
                it.PD = p.PD;
                it.Knjiga = p.PD + " - " + naziv("PD", p.PD);
                it.VPD = p.VPD;
                it.Vrsta = naziv("VPD", p.VPD);
                it.PrimIzn = p.PrimIzn;
                it.PrimPor = p.PrimPor;
                it.PrimOsn = p.PrimOsn;
                it.DatUpis = p.DatUpis;
                it.DatPerDojava = p.DatPerDojava;
                it.DojavaBr = p.DojavaBr;
                it.DojavaDat = p.DojavaDat;
                it.IPD = p.IPD;
                // Any IPD value other than Dojavljen is shown as not reported.
                it.IPDN = p.IPD == (int)IPD.Dojavljen ? "Dojavljen" : "Nije dojavljen";
            }
            return it;
        }

        private void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ColumnAutoWidth = false;
            gv.OptionsView.ShowFooter = true;
            gv.OptionsBehavior.Editable = false;

            // Code and ID columns are hidden; their values still sit in each row.
            DevEx.HideGridCols(new List<string>() { "ID", "IDDoc", "PD", "VS", "VPD", "IPDN" }, gv);

            gv.Columns["IdeUZaprimanje"].Caption = "Za zaprimanje";
            gv.Columns["Knjiga"].Caption = "Knjiga";
            gv.Columns["Partner"].Caption = "Partner";
            gv.Columns["VSN"].Caption = "Vrsta";
            gv.Columns["BRDK"].Caption = "Dokument";
            gv.Columns["PrimOsn"].Caption = "Osnovica";
            gv.Columns["PrimPor"].Caption = "Porez";
            gv.Columns["PrimIzn"].Caption = "Iznos";
            gv.Columns["Placeno"].Caption = "Plaćeno";
            gv.Columns["DatDok"].Caption = "Datum isporuke";
            gv.Columns["DatUpis"].Caption = "Period upisa";
            gv.Columns["DatPerDojava"].Caption = "Period dojave";
            gv.Columns["DojavaBr"].Caption = "Broj dojave";
            gv.Columns["DojavaDat"].Caption = "Dojava";
            gv.Columns["IPD"].Caption = "Status";
            gv.Columns["Vrsta"].Caption = "Vrsta poreza";

            gv.Columns["Knjiga"].Width = 200;
            gv.Columns["Partner"].Width = 200;
            gv.Columns["BRDK"].Width = 110;

            gv.Columns["IPD"].ColumnEdit = Editors.IPDStatus(new RepositoryItemImageComboBox());
            foreach (string c in new[] { "PrimOsn", "PrimPor", "PrimIzn" })
            {
                gv.Columns[c].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gv.Columns[c].SummaryItem.DisplayFormat = "{0:N2}";
            }
            // Placeno gets decimal formatting but, unlike the three amount columns, no footer sum.
            DevEx.SetDecFormat(new List<string>() { "PrimOsn", "PrimPor", "PrimIzn", "Placeno" }, gv);
        }
    }
}
