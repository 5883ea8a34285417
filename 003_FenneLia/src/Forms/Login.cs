/*
 * A login dialog checks a user name and password against the Usr table, requires a company from
 * the combo, and on success fills the shared Cfg.Instance with user, company, partner, VAT type
 * and certificate data, then closes with LoginAccepted set. On load it fills the combo from Pod
 * ordered by ID, preselects the saved last firm and restores the saved last user. Choosing the
 * entry with ID 9999 fills in fixed credentials. After a successful login, CheckCert reads the
 * certificate expiry and updates a status item on the main form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using MK.Utility;
using FenneLia.ModelLocal;
using FenneLia.Properties;
using FenneLia.Enums;

namespace FenneLia.Forms
{
    public partial class Login : XtraForm
    {
        /// <summary>
        /// Cancel exits the application only for AtStart, and the test auto-login runs only for
        /// AtStart.
        /// </summary>
        public enum LoginKind
        {
            AtStart, ChangeLogin
        }

        /// <summary>
        /// Set to true only at the end of a successful btnOK_Click, just before closing. Cancel and
        /// failed attempts leave it false.
        /// </summary>
        public bool LoginAccepted { get; set; }
        public LoginKind LoginType { get; set; }

        /// <summary>
        /// Used only by SetupCombo to load companies; btnOK_Click and CheckCert each create their
        /// own context.
        /// </summary>
        Model.FenneLiaEntities ctx = new Model.FenneLiaEntities();

        public Login()
        {
            InitializeComponent();
            SetEvents();
            // Default kind. Login_Load reads it, so a different kind must be set before the form
            // loads.
            LoginType = LoginKind.AtStart;
            LoginAccepted = false;
            chkShowLetters.Checked = false;
        }

        private void SetEvents()
        {
            btnCancel.Click += btnCancel_Click;
            btnOK.Click += btnOK_Click;
            this.Load += Login_Load;
            this.KeyDown += Login_KeyDown;
            chkShowLetters.CheckedChanged += chkShowLetters_CheckedChanged;
            cmbPod.SelectedIndexChanged += CmbPod_SelectedIndexChanged;
        }

        private void CmbPod_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFenneLiaAdmin();
        }

        private void chkShowLetters_CheckedChanged(object sender, EventArgs e)
        {
            // Resets to masked first, so unchecking hides the text again. The '\0' character shows
            // the text plainly.
            txtLOZ.Properties.PasswordChar = '*';
            if (chkShowLetters.Checked)
            {
                txtLOZ.Properties.PasswordChar = '\0';
            }
        }

        private void Login_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete stores empty strings for last user and firm. On the next load the user box
            // stays empty, so the first-database branch in Login_Load runs.
            if (e.KeyCode == Keys.Delete)
            {
                SaveSettings("", "");
            }
        }

        private void Login_Load(object sender, EventArgs e)
        {
            this.AcceptButton = btnOK;
            // The combo must be filled before the selected index and saved user are checked below.
            SetupCombo();
            txtUSR.Text = Settings.Default.LastUser;
            //for testing only
            if (Util.IsTest() && LoginType == LoginKind.AtStart)
            {
                txtUSR.Text = "admin";
                txtLOZ.Text = "admin";
                if (cmbPod.SelectedIndex == -1)
                {
                    this.cmbPod.SelectedIndex = 0;
                }

                // Submits the login straight from Load, without waiting for the user.
                btnOK.PerformClick();
            }

            if (txtUSR.Text == "")
            {
                //ovo treba za pripremu prve baze
                txtUSR.Text = "admin";
                txtLOZ.Text = "admin";
                // Picks the first company whose name contains the search text, or index 0 if none
                // does.
                this.cmbPod.SelectedIndex = GetFenneLiaIdx();
            }
            SetFenneLiaAdmin();
        }

        private int GetFenneLiaIdx()
        {
            int idx = 0;
            // Compares lowercased names, so for items "Alpha" and "Beta FENNELIA" the result is 1.
            foreach (ComboItem<int> item in cmbPod.Properties.Items)
            {
                if (item.Name.ToLower().Contains("fennelia"))
                {
                    return idx;
                }

                idx++;
            }
            return 0;
        }

        private void SetFenneLiaAdmin()
        {
            //FENNELIA admins
            if (cmbPod.SelectedItem != null && (cmbPod.SelectedItem as ComboItem<int>).ID == 9999)
            {
                txtUSR.Text = "admin";
                txtLOZ.Text = "admin";
                chkShowLetters.Checked = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Model.FenneLiaEntities ctx = new Model.FenneLiaEntities();

            // An empty password for "demo" is replaced before encryption, so that user can log in
            // without typing one.
            if (txtUSR.Text == "demo" && txtLOZ.Text == "")
                txtLOZ.Text = "demo";

            string lozinka = StringCipher.Encrypt(txtLOZ.Text);
            // The query is deferred and runs at Count and Single. Both the name and the encrypted
            // password are compared case-insensitively, so the stored Lozinka must match what
            // StringCipher.Encrypt produces.
            var q = ctx.Usr.Where(u => u.USR1.ToLower() == txtUSR.Text.ToLower() && u.Lozinka.ToLower() == lozinka.ToLower());
            // The company check comes before Count, so no database query runs without a selection.
            if (cmbPod.SelectedIndex < 0)
            {
                MessageBox.Show("Morate izabrati tvrtku!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbPod.Focus();
                return;
            }
            // Both zero and several matches are rejected, and the attempt is logged with the typed
            // user name.
            if (q.Count() != 1)
            {
                //nesupjesno logiranje
                Cfg.Log(new ModelLocal.MenuItem() { PrgCode = "FenneLia", PrgName = "Login" }, "Nesupješna prijava " + txtUSR.Text + "!");
                MessageBox.Show("Ne postoji korisnik ili korisničko ime nije ispravno!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            int firmID = 0;
            if (cmbPod.SelectedItem != null)
            {
                firmID = (cmbPod.SelectedItem as ComboItem<int>).ID;
                // Settings are saved before the demo check, so a rejected demo attempt still
                // stores the user and firm.
                SaveSettings(txtUSR.Text, firmID.ToString());
            }

            Model.Usr usr = q.Single();

            if (usr.USR1.ToLower() == "demo" && firmID != 9999)
            {
                Util.MBoxErr("Korisnik 'demo' može se prijaviti samo na testno poduzeće FenneLia d.o.o.");
                return;
            }

            Cfg.Instance.IDPod = firmID;
            Cfg.Instance.PodName = cmbPod.Text;

            Cfg.Instance.IDUsr = usr.ID;
            Cfg.Instance.UsrName = usr.Naziv;
            Cfg.Instance.TUSR = usr.TUSR;
            Cfg.Instance.OIBUsr = usr.OIB;

            // Pod is found by the ID just stored, and the company's Partner is found through
            // pod.IDPartner.
            Model.Pod pod = ctx.Pod.Find(Cfg.Instance.IDPod);
            Model.Partner p = ctx.Partner.Find(pod.IDPartner);
            Cfg.Instance.TIPPDV = (TIPPDV)p.TIPPDV;

            if (p == null && Util.IsTest())//test
                Cfg.Instance.OIBPod = "12345678903";
            else
                Cfg.Instance.OIBPod = p.OIB;
            Cfg.Instance.IDPartnerPod = p.ID;

            Cfg.Instance.CertType = (CertType)pod.DigCertType;
            // Cleared first so that a certificate from an earlier login does not remain when the
            // company has none.
            Cfg.Instance.Cert = null;
            if (pod.DigCert != null)
            {
                Cfg.Instance.Cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(pod.DigCert, StringCipher.Decrypt(pod.DigCertPass));
            }

            //log
            Cfg.Log(new ModelLocal.MenuItem() { PrgCode = "FenneLia", PrgName = "Login" }, "Prijava na sustav");

            // Must follow the Cfg.Instance.IDPod assignment, because CheckCert reloads Pod by that
            // ID.
            CheckCert();

            LoginAccepted = true;
            this.Close();

        }

        private void CheckCert()
        {
            Model.FenneLiaEntities ctx = new Model.FenneLiaEntities();
            Model.Pod pod = ctx.Pod.Find(Cfg.Instance.IDPod);

            // Only runs when a password is stored. The certificate is built outside the try, but
            // parsing and UI updates are inside it, and its catch discards any exception.
            if (pod.DigCertPass != null)
            {
                string pass = StringCipher.Decrypt(pod.DigCertPass);
                var cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(pod.DigCert, pass);
                string exdate = cert.GetExpirationDateString();
                try
                {
                    DateTime certdate = DateTime.Parse(exdate);
                    // ts.Days truncates toward zero. Expiry 10 days ahead warns "10 dana"; expiry
                    // 2 days past gives -2 with expired true; 12 hours past gives 0, still
                    // expired.
                    TimeSpan ts = (certdate - DateTime.Now);
                    bool expired = (certdate < DateTime.Now);
                    if (ts.Days < 30)
                    {
                        if (expired)
                        {
                            MessageBox.Show("Fiskalizacijski certifikat je ISTEKAO dana " + exdate + "!\r\n" +
                            "Obnovite certifikat!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("Fiskalizacijski certifikat ističe za " + ts.Days + " dana [" + exdate + "]!\r\n" +
                       "Obnovite certifikat", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // The cast requires Cfg.Instance.MainForm to be a Main.
                    BarButtonItem barCert = (Cfg.Instance.MainForm as Main).barCert;

                    // Expired certificates get a bold red caption; otherwise the caption shows the
                    // remaining days.
                    if (expired)
                    {
                        barCert.Caption = "Certifikat je istekao dana " + exdate;
                        barCert.Appearance.ForeColor = Color.Red;
                        barCert.Appearance.Font = new Font(barCert.Appearance.Font, FontStyle.Bold);
                    }
                    else
                    {
                        barCert.Caption = "Certifikat vrijedi još: " + ts.Days + " dana.";
                    }
                }
                catch { }
            }

        }

        private void SaveSettings(string user, string firm)
        {
            Settings settings = Settings.Default;
            settings.LastUser = user;
            settings.LastFirm = firm;
            // Persists both values together, so the saved user and firm always come from the same
            // call.
            settings.Save();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            // For ChangeLogin the dialog just closes and leaves LoginAccepted false.
            if (LoginType == LoginKind.AtStart)
            {
                Application.Exit();
            }
        }




        private void SetupCombo()
        {
            var q1 = ctx.Pod.OrderBy(p => p.ID);
            // Projects only ID and Naziv, so each combo item carries the company ID and display
            // name.
            var q = from p in q1 select new { ID = p.ID, Naziv = p.Naziv };

            int i = 0;
            foreach (var item in q)
            {
                cmbPod.Properties.Items.Add(new ComboItem<int>() { ID = item.ID, Name = item.Naziv });
                // The saved LastFirm is compared as a string. If several IDs match, the last match
                // stays selected.
                if (item.ID.ToString() == Settings.Default.LastFirm)
                {
                    cmbPod.SelectedIndex = i;
                }
                i++;
            }

        }




    }
}
