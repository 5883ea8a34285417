/*
 * Builds ePorezna VAT forms for a chosen period. Load lists the company's periods newest first,
 * preselects one, checks PDV and URA, sets the five amount fields to 0 and shows the company's VAT
 * data. Build collects the checked forms, parses the five amounts into MetaData and calls
 * PDVCalc.CreatePDV, then shows meta.Direktorij. Copy and save both update the stored PdvPodaci
 * fields and redisplay them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using FenneLia.Enums;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.PDVData;
using FenneLia.PDVData.Data;

namespace FenneLia.Forms
{
    /// <summary>
    /// Obrasci za ePoreznu (PDV, PDV-ZP, PDV-S, URA, PPO) za period; XML datoteke u direktorij opcije PD_EPoreznaDir
    /// </summary>
    public partial class PDVEPrijava : XtraFormDialog, IModal
    {
        /// <summary>
        /// Load dereferences MainForm without a null check, so it must be set before the form
        /// loads.
        /// </summary>
        public System.Windows.Forms.Form MainForm { get; set; }
        /// <summary>
        /// Filled in Load. The build handler finds the selected period in this list rather than in
        /// the database.
        /// </summary>
        List<PdvPerItem> periodi = new List<PdvPerItem>();
        PDVPrijava prijava = new PDVPrijava();

        public PDVEPrijava()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            this.Load += PDVEPrijava_Load;
            btnIzradi.ItemClick += btnIzradi_ItemClick;
            btnKopiraj.ItemClick += btnKopiraj_ItemClick;
            btnSpremi.ItemClick += btnSpremi_ItemClick;
        }

        private void PDVEPrijava_Load(object sender, EventArgs e)
        {
            var imgList = Cfg.Instance.ButtonImages;
            barMgr.Images = imgList;
            btnIzradi.ImageIndex = imgList.Images.IndexOfKey("export");
            btnKopiraj.ImageIndex = imgList.Images.IndexOfKey("copy");
            btnSpremi.ImageIndex = imgList.Images.IndexOfKey("save");

            FenneLiaEntities ctx = new FenneLiaEntities();
            // ToList runs the query first, so PdvPerItem is built in memory from the loaded rows.
            periodi = ctx.PdvPer.Where(x => x.IDPod == Cfg.Instance.IDPod).OrderByDescending(x => x.DatPoc).ToList()
                .Select(x => new PdvPerItem(x.ID, x.DatPoc, x.DatZav, x.PER)).ToList();
            lkpPer.Properties.DataSource = periodi;
            lkpPer.Properties.ValueMember = "ID";
            lkpPer.Properties.DisplayMember = "Name";
            // predlaže se zadnji period koji više nije otvoren
            PdvPerItem per = periodi.Where(x => x.PER != (int)FlagZatvorenosti.Otvoren).FirstOrDefault() ?? periodi.FirstOrDefault();
            lkpPer.EditValue = per == null ? null : (object)per.ID;

            chkPDV.Checked = true;
            chkURA.Checked = true;
            foreach (TextEdit t in Iznosi())
                t.Text = "0";

            DisplayPodaci();
            MainForm.Cursor = Cursors.Default;
        }

        private List<TextEdit> Iznosi()
        {
            // The list order maps to iznosi indexes 0 to 4, and from there to ViseUplaceno,
            // OdbitakPretporeza, Povrat, Predujam and Ustup.
            return new List<TextEdit>() { txtViseUplaceno, txtOdbitakPretporeza, txtPovrat, txtPredujam, txtUstup };
        }

        private void DisplayPodaci()
        {
            lblPodaci.Text = prijava.DisplayPdvPodaci();
            // Uses a fresh context so values just saved or copied are read back from the database.
            PdvPodaci pp = new FenneLiaEntities().PdvPodaci.Find(Cfg.Instance.IDPod);
            txtIspostava.Text = pp.Ispostava;
            txtPodrucjeDjelatnosti.Text = pp.PodrucjeDjelatnosti;
            txtSifraDjelatnosti.Text = pp.SifraDjelatnosti;
        }

        private void btnKopiraj_ItemClick(object sender, ItemClickEventArgs e)
        {
            prijava.KopirajIzPod();
            DisplayPodaci();
        }

        private void btnSpremi_ItemClick(object sender, ItemClickEventArgs e)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            PdvPodaci pp = ctx.PdvPodaci.Find(Cfg.Instance.IDPod);
            // Each field is trimmed of spaces and cut to at most 20 characters before saving.
            pp.Ispostava = Util.TrimToLen(txtIspostava.Text.Trim(), 20);
            pp.PodrucjeDjelatnosti = Util.TrimToLen(txtPodrucjeDjelatnosti.Text.Trim(), 20);
            pp.SifraDjelatnosti = Util.TrimToLen(txtSifraDjelatnosti.Text.Trim(), 20);
            pp.SysTime = DateTime.Now;
            pp.SysUser = Cfg.Instance.IDUsr;
            ctx.SaveChanges();
            DisplayPodaci();
        }

        private void btnIzradi_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A cleared lookup matches no item and falls into the "choose a period" message.
            PdvPerItem per = periodi.Where(x => lkpPer.EditValue != null && x.ID == Convert.ToInt32(lkpPer.EditValue)).FirstOrDefault();
            if (per == null)
            {
                Util.MBoxErr("Izaberite period!");
                return;
            }

            List<PDVTipDok> docs = new List<PDVTipDok>();
            if (chkPDV.Checked) docs.Add(PDVTipDok.PDV);
            if (chkZP.Checked) docs.Add(PDVTipDok.PDV_ZP);
            if (chkPDVS.Checked) docs.Add(PDVTipDok.PDV_S);
            if (chkURA.Checked) docs.Add(PDVTipDok.URA);
            if (chkPPO.Checked) docs.Add(PDVTipDok.PPO);
            if (docs.Count == 0)
            {
                Util.MBoxErr("Izaberite barem jedan obrazac!");
                return;
            }

            decimal[] iznosi = new decimal[5];
            for (int i = 0; i < iznosi.Length; i++)
            {
                // decimal.TryParse uses the current culture, which decides the accepted decimal
                // separator. The first field that fails gets focus.
                if (!decimal.TryParse(Iznosi()[i].Text, out iznosi[i]))
                {
                    Util.MBoxErr("Očekujem decimalni broj!");
                    Iznosi()[i].Focus();
                    return;
                }
            }

            MetaData meta = new MetaData("PDV", per.DatPoc, per.DatZav)
            {
                ViseUplaceno = iznosi[0],
                OdbitakPretporeza = iznosi[1],
                Povrat = iznosi[2],
                Predujam = iznosi[3],
                Ustup = iznosi[4]
            };

            this.Cursor = Cursors.WaitCursor;
            try
            {
                new PDVCalc().CreatePDV(meta, docs);
            }
            catch (Exception ex)
            {
                // The cursor is reset in both branches, before the error dialog and before the
                // completion message.
                this.Cursor = Cursors.Default;
                Util.DisplayError(ex, "Izrada obrazaca za ePoreznu", Module);
                return;
            }
            this.Cursor = Cursors.Default;

            MessageBox.Show("Izrada obrazaca je završena.\r\nDirektorij: " + meta.Direktorij, "Informacija", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
