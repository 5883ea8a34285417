/*
 * Opens a new warehouse stock state for one organisation unit (IDOrg), either initial or current
 * depending on tps. Load reads the unit's SklMod settings row and closes at once if there is none.
 * It then fills the checked list with the material classes SKLHelper allows for that kind of
 * warehouse; the list is visible only for an initial state. OK checks the date against the latest
 * SklInv, collects the checked classes, asks for confirmation and passes everything to
 * SKLHelper.OtvoriNovoStanje. Canceled stays true unless that call returns true, so the caller can
 * tell whether a state was opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Utility;
using DevExpress.XtraEditors;
using FenneLia.Enums;
using FenneLia.Helper;
using FenneLia.Model;

namespace FenneLia.Forms
{
    /// <summary>
    /// Otvaranje novog stanja skladišta: početno (roba izabranih vrsta klasa) ili tekuće (donos iz prethodnog stanja)
    /// </summary>
    public partial class SKLNovoStanje : XtraForm
    {
        /// <summary>
        /// This context is passed to SKLHelper in the constructor, so the settings row read here
        /// comes from the same context the helper receives.
        /// </summary>
        private FenneLiaEntities ctx = new FenneLiaEntities();
        private SKLHelper sklHlp;
        private SklMod sklMod;
        /// <summary>
        /// Holds class IDs in the same order as the items of clbVkl. BtnOK_Click maps checked item
        /// index i back to vkl[i], so the two must always be filled together.
        /// </summary>
        private List<int> vkl = new List<int>();

        public int IDOrg { get; set; }
        public SKL_TPS tps { private get; set; }
        public bool Canceled { get; set; }

        public SKLNovoStanje()
        {
            InitializeComponent();
            // This stays the result when the form is closed by Cancel, by the window box, or
            // because the settings row is missing.
            Canceled = true;
            sklHlp = new SKLHelper(ctx);
            Load += SKLNovoStanje_Load;
            btnOK.Click += BtnOK_Click;
            btnCancel.Click += BtnCancel_Click;
        }

        private void SKLNovoStanje_Load(object sender, EventArgs e)
        {
            // If several settings rows exist for IDOrg, only the first one returned is used.
            sklMod = ctx.SklMod.Where(x => x.IDOrg == IDOrg).FirstOrDefault();
            if (sklMod == null)
            {
                Util.MBoxErr("Nema podešavanja za ovo skladište!");
                Close();
                return;
            }

            Org org = ctx.Org.Find(IDOrg);
            lblSkl.Text = org.OJ + " " + org.Naziv;
            lblTip.Text = (tps == SKL_TPS.Pocetno) ? "Početno stanje" : "Tekuće stanje";
            dtDatum.DateTime = DateTime.Now.NullifyDate();

            // Every allowed class is added already checked, so by default all of them are
            // included.
            vkl = sklHlp.GetAllowedVKL((SKL_ISKL)sklMod.SKL_ISKL);
            foreach (int v in vkl)
            {
                clbVkl.Items.Add(Cfg.Instance.Cache.GetOzn("VKL", v), true);
            }
            // For a current state the list is hidden, but its items stay checked, so izabrane
            // still receives every allowed class.
            lblVkl.Visible = tps == SKL_TPS.Pocetno;
            clbVkl.Visible = tps == SKL_TPS.Pocetno;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            DateTime datum = dtDatum.DateTime.NullifyDate();
            // The latest state is the SklInv with the highest ID for this unit, not the one with
            // the latest date. The new date must be strictly later than it: with a last state on
            // 31.12., the date 31.12. is rejected and 1.1. is accepted.
            SklInv zadnje = ctx.SklInv.Where(x => x.IDOrg == IDOrg).OrderByDescending(x => x.ID).FirstOrDefault();
            if (zadnje != null && datum <= zadnje.DatStanja)
            {
                Util.MBoxErr(string.Format("Datum novog stanja mora biti nakon {0:d}!", zadnje.DatStanja));
                return;
            }

            List<int> izabrane = new List<int>();
            for (int i = 0; i < clbVkl.Items.Count; i++)
            {
                if (clbVkl.GetItemChecked(i))
                {
                    izabrane.Add(vkl[i]);
                }
            }

            string msg = string.Format("Otvoriti {0}?\r\nDatum stanja: {1:d}", lblTip.Text.ToLower(), datum);
            if (MessageBox.Show(msg, "Pozor", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                SKLHelper.TipOtvaranja tip = (tps == SKL_TPS.Pocetno) ? SKLHelper.TipOtvaranja.Pocetno : SKLHelper.TipOtvaranja.Tekuca;
                // If the helper returns false, or if it throws and the message is shown, the form
                // stays open and Canceled remains true.
                if (sklHlp.OtvoriNovoStanje(datum, IDOrg, izabrane, tip, sklMod))
                {
                    Canceled = false;
                    // Open SklDok screens are marked dirty so they refresh.
                    Cfg.Instance.DirtyScreen(typeof(SklDok));
                    Close();
                }
            }
            catch (Exception ex)
            {
                Util.MBoxErr(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
