/*
 * Outgoing invoice list built on TableList, with a toolbar for choosing the payment device,
 * fiscalisation and its status, storno, printing, sending e-invoices and checking their status,
 * attachments and the partner image. Load fills the device submenu with the current company's cash
 * registers joined to their business premises and selects the first one. SetBlagajna stores the
 * choice on SrcRac, and storno reads IDBlagajna from there. Single-invoice actions use the focused
 * row through FocusedID, while printing and e-invoice sending use all selected rows. Actions that
 * change data run through RunAndReload, which shows any error in a message box and reloads the
 * grid with the invoice's ID afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using CALNELIA.Utility;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.Processors;

namespace FenneLia.Forms
{
    /// <summary>
    /// Izlazni računi: popis s izborom naplatnog uređaja, fiskalizacijom, storniranjem, ispisom, e-računom i prilozima
    /// </summary>
    public class TableListRac : TableList
    {
        BarSubItem subBlagajna;
        BarButtonItem btnFiskalizacija;
        BarButtonItem btnFisStatus;
        BarButtonItem btnStorno;
        BarButtonItem btnIspis;
        BarButtonItem btnERacun;
        BarButtonItem btnERacunStatus;
        BarButtonItem btnPrilozi;
        BarButtonItem btnSlikaPartnera;

        public TableListRac()
            : base()
        {
            AddBarButtons();
            this.Load += TableListRac_Load;
        }

        /// <summary>
        /// Returns null if DataClass is not an SrcRac.
        /// </summary>
        SrcRac Src { get { return DataClass as SrcRac; } }

        void AddBarButtons()
        {
            subBlagajna = new BarSubItem(barMgr, "Naplatni uređaj");
            // The submenu shows only its caption and starts a new group, which separates it from
            // the earlier toolbar links.
            bar1.LinksPersistInfo.Add(new LinkPersistInfo(BarLinkUserDefines.PaintStyle, subBlagajna, BarItemPaintStyle.Caption) { BeginGroup = true });
            btnFiskalizacija = AddBarButton("Fiskaliziraj", "fiskalizacijanaknadna", BtnFiskalizacija_ItemClick);
            btnFisStatus = AddBarButton("Status fiskalizacije", "fiskalizacijastatus", BtnFisStatus_ItemClick);
            btnStorno = AddBarButton("Storno", "storno", BtnStorno_ItemClick);
            btnIspis = AddBarButton("Ispis", "view", BtnIspis_ItemClick);
            btnERacun = AddBarButton("Pošalji e-račun", "email", BtnERacun_ItemClick);
            btnERacunStatus = AddBarButton("Status e-računa", "recinfo", BtnERacunStatus_ItemClick);
            btnPrilozi = AddBarButton("Prilozi", "attach", BtnPrilozi_ItemClick);
            btnSlikaPartnera = AddBarButton("Slika partnera", "totcol", BtnSlikaPartnera_ItemClick);
        }

        BarButtonItem AddBarButton(string caption, string icon, ItemClickEventHandler handler)
        {
            BarButtonItem b = new BarButtonItem(barMgr, caption);
            // IndexOfKey returns -1 for an icon name that is not in the list.
            b.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey(icon);
            b.ItemClick += handler;
            bar1.LinksPersistInfo.Add(new LinkPersistInfo(BarLinkUserDefines.PaintStyle, b, BarItemPaintStyle.CaptionGlyph));
            return b;
        }

        private void TableListRac_Load(object sender, EventArgs e)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            // Only registers whose IDPod matches the current company are listed, ordered by
            // premises label and then by register number, so the first one becomes the default.
            var blagajne = (from b in ctx.Blagajna
                            join p in ctx.PProstor on b.IDPProstor equals p.ID
                            where b.IDPod == Cfg.Instance.IDPod
                            orderby p.Oznaka, b.BrojBlagajne
                            select new { b.ID, b.IDPProstor, p.Oznaka, b.BrojBlagajne }).ToList();
            foreach (var b in blagajne)
            {
                BarButtonItem item = new BarButtonItem(barMgr, b.Oznaka + " / " + b.BrojBlagajne);
                // Each lambda captures the b of its own iteration, so every menu item selects its
                // own register.
                item.ItemClick += (s, a) => SetBlagajna(b.IDPProstor, b.ID, a.Item.Caption);
                subBlagajna.LinksPersistInfo.Add(new LinkPersistInfo(item));
            }
            // With no registers, the source keeps its IDProstor and IDBlagajna values and the
            // caption stays without a chosen device.
            if (blagajne.Count > 0)
            {
                SetBlagajna(blagajne[0].IDPProstor, blagajne[0].ID, blagajne[0].Oznaka + " / " + blagajne[0].BrojBlagajne);
            }
        }

        void SetBlagajna(int idProstor, int idBlagajna, string caption)
        {
            Src.IDProstor = idProstor;
            Src.IDBlagajna = idBlagajna;
            subBlagajna.Caption = "Naplatni uređaj: " + caption;
        }

        int? FocusedID()
        {
            // A negative handle means there is no usable row. The message is shown here, so
            // callers only have to check for null.
            if (gv.FocusedRowHandle < 0)
            {
                Util.MBoxErr("Morate odabrati račun!");
                return null;
            }
            return Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
        }

        List<int> SelectedIDs()
        {
            // Negative handles are dropped, and IDs follow the order that GetSelectedRows returns.
            return gv.GetSelectedRows().Where(x => x >= 0).Select(x => Convert.ToInt32(gv.GetRowCellValue(x, "ID"))).ToList();
        }

        /// <summary>
        /// The cursor reset and the reload happen both after success and after an error has been
        /// shown, so the grid shows whatever the action saved before it failed.
        /// </summary>
        void RunAndReload(int id, Action action)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Util.MBoxErr(ex.Message);
            }
            Cursor = Cursors.Default;
            Reload(FormEditMode.Edit, id);
        }

        private void BtnFiskalizacija_ItemClick(object sender, ItemClickEventArgs e)
        {
            int? id = FocusedID();
            if (id == null)
            {
                return;
            }
            FenneLiaEntities ctx = new FenneLiaEntities();
            Rac r = ctx.Rac.Find(id);
            // Invoices that are already fiscalised or non-fiscal are only reported with their
            // fiscal number and status. Any other status is sent as a subsequent delivery.
            if (r.FISTS == (int)FisStatus.Fiskaliziran || r.FISTS == (int)FisStatus.NefiskalanRačun)
            {
                Util.MBoxInfo("Račun " + RacHelper.FisBr(r) + ": " + (FisStatus)r.FISTS);
                return;
            }
            // Passing ctx together with r lets the call work on the entity that this context
            // tracks.
            RunAndReload(r.ID, () => EditRac.Fiskaliziraj(ctx, r, FisDostava.Nakdnadna));
        }

        private void BtnFisStatus_ItemClick(object sender, ItemClickEventArgs e)
        {
            int? id = FocusedID();
            if (id == null)
            {
                return;
            }
            Rac r = new FenneLiaEntities().Rac.Find(id);
            MessageBox.Show(string.Format("Račun: {0}\r\nStatus: {1}\r\nJIR: {2}\r\nZKI: {3}\r\nBroj slanja: {4}\r\nZadnje slanje: {5:dd.MM.yyyy HH:mm:ss}\r\nGreška: {6}",
                RacHelper.FisBr(r), (FisStatus)r.FISTS, r.FisJIR, r.FisZKod, r.FisCnt, r.FisDatLast, r.FisErr),
                "Status fiskalizacije", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void BtnStorno_ItemClick(object sender, ItemClickEventArgs e)
        {
            int? id = FocusedID();
            if (id == null)
            {
                return;
            }
            FenneLiaEntities ctx = new FenneLiaEntities();
            Rac r = ctx.Rac.Find(id);
            // Only a regular invoice that is not already linked to a storno may be cancelled. This
            // blocks a second storno of the same invoice and also the storno of a storno document.
            if (r.VS != (int)VSDoc.Racun || r.Veza_VS == (int)VSDoc.RacunStorno)
            {
                Util.MBoxErr("Račun " + RacHelper.FisBr(r) + " se ne može stornirati!");
                return;
            }
            if (MessageBox.Show("Stornirati račun " + RacHelper.FisBr(r) + "?", "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // The storno copy is loaded with AsNoTracking, so changing its fields and lines leaves
            // r and its lines unchanged in ctx. The copy links back to r through Veza_VS and
            // Veza_IDDoc, drops the work order link and carries the OIBs of the current user and
            // company.
            Rac s = ctx.Rac.Include("RacDet").AsNoTracking().First(x => x.ID == r.ID);
            s.VS = (int)VSDoc.RacunStorno;
            s.RACSTS = (int)RacunStatus.Storno;
            s.ITO = (int)ITO.Storno;
            s.TIZ = (int)TIZ.StornoRacuna;
            s.Veza_VS = r.VS;
            s.Veza_IDDoc = r.ID;
            s.IDRadNal = null;
            s.FisOIB_Op = Cfg.Instance.OIBUsr;
            s.FisOIB_Pod = Cfg.Instance.OIBPod;
            // Quantities are negated, so 3 becomes -3, and the storno offsets the original lines.
            foreach (RacDet d in s.RacDet)
            {
                d.KolRac = -d.KolRac;
            }
            PonudaToRacun.NoviRacun(s);
            // The storno is issued first so that s has an ID, then r is marked StorniranRacun and
            // linked to it and saved, and only then is the storno fiscalised. If issuing throws, r
            // is left unchanged; if fiscalisation throws, the link has already been saved.
            RunAndReload(r.ID, () =>
            {
                PonudaToRacun.Izdaj(ctx, s, Src.IDBlagajna);
                r.RACSTS = (int)RacunStatus.StorniranRacun;
                r.Veza_VS = s.VS;
                r.Veza_IDDoc = s.ID;
                ctx.SaveChanges();
                PonudaToRacun.Fiskaliziraj(ctx, s);
            });
        }

        private void BtnIspis_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<int> ids = SelectedIDs();
            if (ids.Count == 0)
            {
                Util.MBoxErr("Nema odabranih redaka!");
                return;
            }
            Cursor = Cursors.WaitCursor;
            FenneLia.Reports.ReportSources rs = new FenneLia.Reports.ReportSources();
            rs.MainForm = this;
            string s = "";
            // The document kind comes from the focused row and is used for every selected ID. The
            // output is a PDF report.
            rs.Racun(ids, ReportOutput.Report, ref s, (VSDoc)Convert.ToInt32(gv.GetFocusedRowCellValue("VS")), ReportType.PDF);
            Cursor = Cursors.Default;
        }

        private void BtnERacun_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<int> ids = SelectedIDs();
            if (ids.Count == 0)
            {
                Util.MBoxErr("Nema odabranih redaka!");
                return;
            }
            // The reload targets the first selected ID. The completion message is inside the
            // action, so it appears only when sending does not throw.
            RunAndReload(ids[0], () =>
            {
                new ERac.InvoiceSender().Send(ids);
                Util.MBoxInfo("Slanje e-računa je završeno.");
            });
        }

        private void BtnERacunStatus_ItemClick(object sender, ItemClickEventArgs e)
        {
            int? id = FocusedID();
            if (id == null)
            {
                return;
            }
            RunAndReload(id.Value, () => new ERac.InvoiceSender().CheckRac(new FenneLiaEntities().Rac.Find(id)));
        }

        private void BtnPrilozi_ItemClick(object sender, ItemClickEventArgs e)
        {
            int? id = FocusedID();
            if (id == null)
            {
                return;
            }
            EditRacPrilog f = new EditRacPrilog();
            f.IDRac = id.Value;
            f.ShowDialog();
            // The grid is reloaded after the dialog closes, whatever was done in it.
            Reload(FormEditMode.Edit, id);
        }

        private void BtnSlikaPartnera_ItemClick(object sender, ItemClickEventArgs e)
        {
            int? id = FocusedID();
            if (id == null)
            {
                return;
            }
            SlikaPartnera slp = new SlikaPartnera();
            // The partner is the one in the invoice's IDPartner_Racun.
            slp.IDPartner = new FenneLiaEntities().Rac.Find(id).IDPartner_Racun;
            slp.ShowDialog();
        }
    }
}
