/*
 * Lets the user attach a password-protected certificate file to the configured company record,
 * view it, remove it, or launch an external checker program. On load the form fetches the company
 * record and its partner through one shared entity context, fills the password box with the
 * decrypted stored password and paints the status label. Loading reads a file, opens it with the
 * typed password, requires the partner's OIB to appear in the certificate text, marks it as test
 * or production, stores the bytes and the encrypted password, and saves. Clearing resets those
 * fields and saves; both paths repaint the status label afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using FenneLia.Model;
using System.Security.Cryptography.X509Certificates;
using Environment = System.Environment;

namespace FenneLia.Forms
{
    public partial class EditDigCert : XtraFormDialog, IModal
    {
        #region --- Declarations ---

        /// <summary>
        /// rec is replaced by the record found in LoadRec, and ctx is the one context used for
        /// every read and for Save, so edits to rec are what SaveChanges writes.
        /// </summary>
        private Pod rec = new Pod();
        private FenneLiaEntities ctx = new FenneLiaEntities();

        #endregion

        #region --- Constructor and Events ---

        public EditDigCert(): base()
        {
            // The designer controls must exist before SetEvents attaches handlers to them.
            InitializeComponent();
            SetEvents();
        }

        void SetEvents()
        {
            this.Load += new EventHandler(EditDigCert_Load);
            // The Shown handler dereferences MainForm, so the caller has to assign it before
            // showing the form.
            this.Shown += EditDigCert_Shown;

            this.barBtnDel.ItemClick += new ItemClickEventHandler(barBtnDel_ItemClick);
            this.barBtnLoad.ItemClick += new ItemClickEventHandler(barBtnLoad_ItemClick);
            this.barBtnView.ItemClick += new ItemClickEventHandler(barBtnView_ItemClick);
            this.btnCheckRoot.ItemClick += BtnCheckRoot_ItemClick;
            this.chkShowLetters.CheckedChanged += new EventHandler(chkShowLetters_CheckedChanged);
        }

        private void BtnCheckRoot_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The checker is looked up in the application's startup folder; if found it is started
            // without waiting, otherwise an error box names the full path.
            string appName = Path.Combine(Application.StartupPath, "Bakom_FINACert.exe");
            if (File.Exists(appName))
            {
                System.Diagnostics.Process.Start(appName);
                return;
            }
            Util.MBoxErr($"Ne postoji datoteka {appName} za provjeru certifikata!");
        }

        private void EditDigCert_Shown(object sender, EventArgs e)
        {
            MainForm.Cursor = System.Windows.Forms.Cursors.Default;
        }

        void barBtnView_ItemClick(object sender, ItemClickEventArgs e)
        {
            ViewCert();
        }

        void barBtnLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            CertLoad();
        }

        void barBtnDel_ItemClick(object sender, ItemClickEventArgs e)
        {
            CertClear();
        }

        private void ViewCert()
        {
            if (rec.DigCert == null)
            {
                MessageBox.Show("Certifikat nije instaliran", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The typed password only has to open the stored bytes; the displayed certificate is
            // then opened with the stored password after decryption.
            if (CertIsValid(rec.DigCert, txtLoz.Text))
            {
                var cert = new X509Certificate2(rec.DigCert, StringCipher.Decrypt(rec.DigCertPass));
                MessageBox.Show(cert.ToString());
            }
        }

        #endregion --- Events ---

        public Form MainForm { get; set; }

        void chkShowLetters_CheckedChanged(object sender, EventArgs e)
        {
            // Masking is set first and only removed when the box is checked, since a PasswordChar
            // of '\0' shows plain text.
            txtLoz.Properties.PasswordChar = '*';
            if (chkShowLetters.Checked)
            {
                txtLoz.Properties.PasswordChar = '\0';
            }
        }

        void EditDigCert_Load(object sender, EventArgs e)
        {
            chkShowLetters.Checked = false;
            // Called directly because setting Checked to false raises no event when it is already
            // false, and the box still has to start masked.
            chkShowLetters_CheckedChanged(null, null);

            ImageList il = new ImageList();
            var pth = AppSpecific.GraphicsDir("Buttons");
            AppSpecific.LoadImages(pth, il);
            this.barManager1.Images = il;

            // IndexOfKey returns -1 for a missing image key, which leaves that button without a
            // glyph.
            barBtnLoad.ImageIndex = il.Images.IndexOfKey("login");
            barBtnDel.ImageIndex = il.Images.IndexOfKey("del");
            barBtnView.ImageIndex = il.Images.IndexOfKey("view");
            btnCheckRoot.ImageIndex = il.Images.IndexOfKey("FiskalizacijaNaknadna".ToLower());
            this.Text = "Učitavanje digitalnog certifikata";

            LoadRec();
        }

        void LoadRec()
        {
            // Cfg.Instance.IDPod decides which company record is edited.
            rec = ctx.Pod.Find(Cfg.Instance.IDPod);
            Partner partner = ctx.Partner.Find(rec.IDPartner);

            if (rec.DigCertPass != null)
            {
                txtLoz.Text = StringCipher.Decrypt(rec.DigCertPass);
            }

            // With no partner found, the ?. operator leaves the place and OIB text empty.
            lblFirma.Text = rec.Naziv + ", " + partner?.Mjesto;
            lblOIB.Text = partner?.OIB;

            CertStatus();
        }

        void CertStatus()
        {
            if (rec.DigCert == null)
            {
                lblDigExists.BackColor = Color.Red;
                lblDigExists.ForeColor = Color.White;
                lblDigExists.Text = " Certifikat nije učitan!";
            }
            else
            {
                // DigCertType 1 is shown as production in green; any other value with a
                // certificate present is shown as test in yellow.
                if (rec.DigCertType == 1)
                {
                    lblDigExists.BackColor = Color.Green;
                    lblDigExists.ForeColor = Color.White;
                    lblDigExists.Text = " PRODUKCIJSKI certifikat je učitan.";
                }
                else
                {
                    lblDigExists.BackColor = Color.Yellow;
                    lblDigExists.ForeColor = Color.Green;
                    lblDigExists.Text = " TESTNI certifikat je učitan.";
                }
            }
        }

        void CertLoad()
        {
            try
            {
                // Any exception from reading the file, decryption or the checks is shown in a box
                // instead of leaving the click handler.
                CertLoadInternal();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Greška ... " + exc.ToString());
            }
        }

        bool Save()
        {
            try
            {
                // Returns false after showing the exception, and the callers pick their success or
                // failure message from that result.
                ctx.SaveChanges();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
                return false;
            }
            return true;
        }

        void CertLoadInternal()
        {
            // A blank or whitespace-only password stops before the file dialog opens.
            if (txtLoz.Text.Trim().Length == 0)
            {
                MessageBox.Show("Morate unijeti lozinku digitalnog certifikata!", 
                    "Pozor!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtLoz.Focus();
                return;
            }

            OpenFileDialog ofd = new OpenFileDialog();

            // Cancelling the dialog leaves the record unchanged and shows no message.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                var cert = File.ReadAllBytes(ofd.FileName);

                if (CertIsValid(cert, txtLoz.Text))
                {
                    rec.DigCert = cert;
                    // The password is stored encrypted and decrypted straight back to open the
                    // certificate, so the encrypt and decrypt round trip must give back the typed
                    // text.
                    rec.DigCertPass = StringCipher.Encrypt(txtLoz.Text);

                    X509Certificate2 cer = new X509Certificate2(rec.DigCert, StringCipher.Decrypt(rec.DigCertPass));

                    // CheckCertOib reads rec.DigCert and rec.DigCertPass, so they are assigned
                    // first; on false it has already shown its own message, and nothing is saved
                    // or reset here.
                    if (!CheckCertOib()) return;

                    // The check is a substring search: if the certificate's text form contains
                    // "OU=DEMO" it becomes type 0 (test), otherwise type 1 (production).
                    if (cer.ToString().Contains("OU=DEMO"))
                    {
                        rec.DigCertType = 0;
                    }
                    else
                    {
                        rec.DigCertType = 1;
                    }

                    if (Save())
                    {
                        MessageBox.Show("Certifikat je uspješno pohranjen",
                            "Informacija", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CertStatus();
                        return;
                    }
                }

                // Reached when the file does not open with the password or Save fails; the reset
                // clears the record only in memory.
                CertReset();
                CertStatus();
                MessageBox.Show("Certifikat nije pohranjen!\r\nOtklonite greške!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        bool CertIsValid(byte[] cert, string pass)
        {
            try
            {
                // The constructor throws on a wrong password or unreadable data; the object is
                // discarded because only success matters, and the error box here spares callers a
                // message of their own.
                X509Certificate2 cer = new X509Certificate2(cert, pass);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show("Greška prilikom učitavanja certifikata!\r\n\r\n" + exc.Message, "Pozor!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return false;
        }

        void CertReset()
        {
            rec.DigCert = null;
            // -1 marks a record with no certificate, and the cached Cfg.Instance.Cert is cleared
            // along with the stored fields.
            rec.DigCertType = -1;
            rec.DigCertPass = null;
            Cfg.Instance.Cert = null;
        }

        void CertClear()
        {
            // The record is reset before saving, and the status is repainted whether or not the
            // save succeeds.
            CertReset();

            if (Save())
            {
                MessageBox.Show("Certifikat je uspješno uklonjen!",
                    "Informacija", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CertStatus();
                return;
            }
            
            CertStatus();
            MessageBox.Show("Certifikat nije uklonjen!\r\nOtklonite greške!", 
                "Greška", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        bool CheckCertOib()
        {
            X509Certificate2 cer = new X509Certificate2(rec.DigCert, StringCipher.Decrypt(rec.DigCertPass));
            // The partner is fetched again through ctx, so the check uses the partner data that
            // context currently holds.
            Partner partner = ctx.Partner.Find(rec.IDPartner);

            if (partner == null)
            {
                MessageBox.Show("Nije odabran partner!", "Greška", 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // An OIB that trims to nothing is rejected; a null OIB throws here instead, and during
            // a load CertLoad catches that exception.
            if (partner.OIB.Trim().Length == 0)
            {
                MessageBox.Show("Partner nema upisan OIB u podacima o partneru!\r\nUpišite OIB!", "Greška",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // The match is a plain substring search over the certificate's whole text form, so the
            // OIB counts if it appears anywhere in that text.
            if (!cer.ToString().Contains(partner.OIB))
            {
                MessageBox.Show("Upisani OIB poduzeća i OIB certifikata nisu isti!", "Greška", 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }
    }
}
