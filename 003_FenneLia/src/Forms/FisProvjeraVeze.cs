/*
 * Shows whether the company certificate is loaded and whether the root certificates are installed,
 * in a time-stamped log, and lets the user test the connection to the tax administration service
 * or run the root certificate check. One FiskalizacijaSetup instance serves both the status
 * display and the root certificate button. PrikaziStatus clears and rewrites the log, so the
 * button handler calls it first and then appends its own confirmation after the fresh status.
 */
using System;
using System.Windows.Forms;
using CALNELIA.Utility;
using FenneLia.Helper;

namespace FenneLia.Forms
{
    /// <summary>
    /// Provjera veze prema poreznoj upravi (CIS): certifikat poduzeća, root certifikati i poruka "echo"
    /// </summary>
    public partial class FisProvjeraVeze : DevExpress.XtraEditors.XtraForm, IModal
    {
        public FisProvjeraVeze()
        {
            InitializeComponent();
            SetEvents();
        }

        #region IModal
        public Form MainForm { get; set; }
        public ModelLocal.MenuItem Module { get; set; }
        #endregion

        FiskalizacijaSetup fs = new FiskalizacijaSetup();

        private void SetEvents()
        {
            this.Load += FisProvjeraVeze_Load;
            this.Shown += FisProvjeraVeze_Shown;
            btnProvjera.ItemClick += BtnProvjera_ItemClick;
            btnRootCert.ItemClick += BtnRootCert_ItemClick;
        }

        private void FisProvjeraVeze_Shown(object sender, EventArgs e)
        {
            MainForm.Cursor = Cursors.Default;
        }

        private void FisProvjeraVeze_Load(object sender, EventArgs e)
        {
            barManager1.Images = Cfg.Instance.ButtonImages;
            btnProvjera.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("fiskalizacijastatus");
            btnRootCert.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("fiskalizacijanaknadna");
            PrikaziStatus();
        }

        void MemLn(string msg)
        {
            // Each line is prefixed with the time, in the form "HH:mm:ss - message".
            memLog.Text += string.Format("{0:HH:mm:ss} - {1}\r\n", DateTime.Now, msg);
        }

        void PrikaziStatus()
        {
            memLog.Text = "";
            var cert = Cfg.Instance.Cert;
            // A certificate type of NoCert is reported like a missing certificate, even when a
            // certificate object is present.
            if (cert == null || Cfg.Instance.CertType == Enums.CertType.NoCert)
            {
                MemLn("Certifikat poduzeća nije učitan (Digitalni certifikat)!");
            }
            else
            {
                MemLn((Cfg.Instance.CertType == Enums.CertType.Test ? "TESTNI" : "PRODUKCIJSKI") + " certifikat: " + cert.Subject);
                MemLn("Certifikat vrijedi do: " + cert.NotAfter.ToString("dd.MM.yyyy."));
            }
            string msg = "";
            // The root certificate report comes back through msg by reference; the boolean result
            // is not used here.
            fs.AreRootCertsInstalled(ref msg);
            // The "HH:mm:ss - " prefix is 8 + 3 = 11 characters, so indenting continuation lines
            // by 11 spaces lines multi-line reports up under the first line's text.
            MemLn(msg.Replace("\r\n", "\r\n" + new string(' ', 11)));
        }

        private void BtnProvjera_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // A false result and an exception are both written to the log; an exception also
                // raises a message box.
                bool ok = new Fiskalizacija().ProvjeraVeze();
                MemLn(ok ? "Veza prema poreznoj upravi je ispravna." : "Veza prema poreznoj upravi je u grešci!");
                Cfg.Log(Module, "Provjera veze: " + (ok ? "OK" : "greška"));
            }
            catch (Exception ex)
            {
                MemLn(ex.Message);
                Util.MBoxErr(ex.Message);
            }
            // The catch does not rethrow, so this reset runs after both success and failure.
            Cursor = Cursors.Default;
        }

        private void BtnRootCert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The status is rewritten after the check so it reflects the state afterwards; the
            // confirmation line is added only when the check returned true.
            bool ok = fs.CheckIfCertInstalled();
            Cursor = Cursors.Default;
            PrikaziStatus();
            if (ok)
            {
                MemLn("Root certifikati su instalirani.");
            }
        }
    }
}
