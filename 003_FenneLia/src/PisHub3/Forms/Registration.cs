/*
 * Shows this machine's identification key and control number, tracks the demo and grace periods in
 * RegData, and imports license files. The constructor wires the handlers. Load fills the key
 * labels, writes the first-start record if needed, and either spends one demo start or moves an
 * expired registration into its grace period. Importing a .lic file decrypts it, copies its
 * company and user limits into Cfg, and compares its key with this machine. On a match it stores
 * the new validity and closes with OK. Callers tell Demo (DialogResult OK) from Kraj (EndPressed)
 * after the dialog closes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MK.Utility;
using FenneLia.Enums;
using FenneLia;
using FenneLia.Model;
using System.IO;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.Management;
using PisHub3.Registration;

namespace PisHub3.Forms
{
    public partial class Registration : XtraForm
    {
        /// <summary>
        /// Extend changes the layout on activation and makes Load stop once the key labels are
        /// filled.
        /// </summary>
        public enum RegFormMode
        {
            Register,
            Extend
        }

        public RegFormMode FormMode;

        const string AppCtrlId = "0";

        /// <summary>
        /// Set only by the Kraj button. That path does not set DialogResult to OK, so callers can
        /// tell it from Demo.
        /// </summary>
        public bool EndPressed;

        RegAlgorithm ra = new RegAlgorithm();
        IDCollector collector = new IDCollector();

        /// <summary>
        /// Shared by the branches of Load and rebuilt in each, so a value left from an earlier use
        /// is never shown.
        /// </summary>
        string warning = "";

        public RegStatus RegistrationStatus { get; set; }

        public Registration()
        {
            InitializeComponent();

            SetEvents();

            this.BringToFront();
        }

        private void SetEvents()
        {
            this.KeyDown += Registration_KeyDown;
            this.Activated += Registration_Activated;

            btnEnd.Click += btnEnd_Click;
            btnRegMail.Click += btnRegMail_Click;
            btnDemo.Click += btnDemo_Click;
            this.btnDoReg.Click += btnDoReg_Click;
        }

        /// <summary>
        /// HelpInfo is marked dirty even when the file dialog is cancelled or the key is rejected.
        /// </summary>
        void btnDoReg_Click(object sender, EventArgs e)
        {
            CheckRegOnLicFile();
            FenneLia.Cfg.Instance.DirtyScreen(typeof(FenneLia.Forms.HelpInfo));
        }

        /// <summary>
        /// Ctrl+H shows the raw hardware ID text next to the stored registration record.
        /// </summary>
        void Registration_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.H)
            {
                var rd = new RegData();
                rd = rd.GetReg();

                MessageBox.Show(ra.GetHwIdText() + "\r\n\r\n" + rd.ToString(), "Reg Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Load disables this button once the demo or grace period has run out.
        /// </summary>
        private void btnDemo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Asks for a license type, then opens the default mail client with a prefilled request.
        /// Osnovna maps to 1 user and 1 company, Standardna to 5 users and 2 companies, Napredna to
        /// unlimited. Any other value leaves both counts empty.
        /// </summary>
        private void btnRegMail_Click(object sender, EventArgs e)
        {
            var f = new FenneLia.Forms.RegistrationLicType();
            f.ShowDialog();

            if (f.Canceled)
                return;

            LicenseType lt = f.LicType;
            var usr = "";
            var pod = "";
            var lic = lt.ToString();
            switch (f.LicType)
            {
                case LicenseType.Osnovna:
                    usr = "1";
                    pod = "1";
                    break;
                case LicenseType.Standardna:
                    usr = "5";
                    pod = "2";
                    break;
                case LicenseType.Napredna:
                    usr = "neograničeno";
                    pod = "neograničeno";
                    break;
            }

            // Line breaks are written as %0D%0A because the text goes into the body of a mailto
            // URI.
            string text = "Naziv tvrtke ili ime i prezime:%0D%0A" +
"Mjesto: %0D%0A" +

"Ulica i broj:%0D%0A" +
"OIB:%0D%0A" +
"Telefon, fax, mobitel:%0D%0A%0D%0A" +

"Vrsta licence: " + lic + "%0D%0A" +
"Broj godina: 1%0D%0A" +
"Broj poduzeća: " + pod + "%0D%0A" +
"Broj korisnika: " + usr + "%0D%0A%0D%0A" +

"Identifikacijski ključ:" + lblHwId.Text + "%0D%0A" +
"Kontrolni broj:" + lblCtrlNum.Text + "%0D%0A%0D%0A" +
"U licencu je uključeno:%0D%0A-pravo na budući razvoj programa FenneLia,%0D%0A" +
"-usklađivanje programa sa zakonskim promjenama,%0D%0A" +
"-pomoć u korištenju programa.%0D%0A%0D%0A" +
"Pošaljite upit. %0D%0AZa Vaš upit poslati ćemo ponudu.%0D%0ASlanjem upita ne preuzimate nikakvu obvezu.%0D%0A";

            System.Diagnostics.Process.Start(@"mailto:licenca@prodaja.example?subject=Zahtjev%20za%20FenneLia%20licencu&body=" + text);
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            EndPressed = true;
            this.Close();
        }

        /// <summary>
        /// Runs on every activation; it only sets properties, so repeating it changes nothing. The
        /// Extend layout hides Kraj, Demo and the border and restores the control box.
        /// </summary>
        void Registration_Activated(object sender, EventArgs e)
        {
            if (this.FormMode == RegFormMode.Extend)
            {
                this.ControlBox = true;
                btnEnd.Visible = false;
                btnDemo.Visible = false;
                lblBorder.Visible = false;

                lblInfoTxt.AllowHtmlString = true;

                var pre = "Ako želite proširiti licencu za program, potrebno je " +
                    "kliknuti <b>Traženje licence mailom</b> te popuniti podatke ili nazvati <b>01 555-0100</b> / <b>099 555 01 99</b> ili poslati mailom identifikacijski ključ s crvenim kontrolnim brojem na <b>licenca@prodaja.example</b>.";

                pre = pre.Trim();

                var msg = "U zahtijevu navedite broj poduzeća i korisnika za koji tražite licencu.";
                lblInfoTxt.Text = pre + msg;
            }
        }

        private bool inEntry = false;
        private void txtEntry_KeyUp(object sender, KeyEventArgs e)
        {
            if (inEntry) return;
        }

        private void Registration_Load(object sender, EventArgs e)
        {
            this.Text = "Registracija - FenneLia 3.1";
            lblHwId.Text = ra.GetHwIdForClientDisplay();
            // A literal "0" is appended to the computed control number. The mail request sends
            // this label text as it is shown.
            lblCtrlNum.Text = ra.GetControlNum(lblHwId.Text) + "0";

            // Extend mode stops here, so opening the form to extend a license never spends a demo
            // start or changes RegData.
            if (FormMode == RegFormMode.Extend)
                return;
            var pre = "kliknuti <b>Traženje licence mailom</b> te popuniti podatke ili nazvati <b>01 555-0100</b> / <b>099 555 01 99</b> ili poslati mailom identifikacijski ključ s crvenim kontrolnim brojem na <b>licenca@prodaja.example</b>";

            lblInfoTxt.AllowHtmlString = true;
            lblInfoTxt.Text = "Ako želite registrirati program za trajan rad, potrebno je " + pre.Trim();

            
            var rd = new RegData();
            rd = rd.GetReg();

            //Registration parameters are not present before first start of application
            if (rd.StartCountDown == 100)
            {
                rd.HwId = lblHwId.Text;
                rd.FirstStartDate = Util.NullifyDate(DateTime.Now);
                rd.ValidFrom = Util.NullifyDate(DateTime.Now);
                rd.ValidTo = Util.NullifyDate(rd.FirstStartDate.AddDays(31));
                rd.ExtendedPeriod = rd.ValidTo;
                rd.RegistrationStatus = RegStatus.Demo;
                rd.HwIds = collector.GetHwIdList();
                rd.SetReg();
            }

            // diff.Days counts whole days and drops any fraction, e.g. 10.6 days left shows 10,
            // and under one day left counts as expired. Each load that stays inside both limits
            // uses up one start and saves the lower count.
            if (rd.RegistrationStatus == RegStatus.Demo)
            {
                TimeSpan diff = (rd.ValidTo) - DateTime.Now;

                warning = string.Format("Pritiskom na gumb <b>DEMO</b> program će još raditi <b><color='red'>{0}</b></color> dana ili <b><color='red'>{1}</color></b> pokretanja. ", diff.Days, rd.StartCountDown);
                if (diff.Days <= 0 || rd.StartCountDown <= 0)
                {
                    btnDemo.Enabled = false;
                    warning = " <b><color='red'>Demo period je istekao. Za daljnje korištenje aplikaciju je potrebno registrirati!</color></b>";
                    lblInfoTxt.Text = lblInfoTxt.Text + warning;
                }
                else
                {
                    lblInfoTxt.Text = warning + lblInfoTxt.Text;
                    rd.StartCountDown--;
                    rd.SetReg();
                }
            }
            else if (rd.RegistrationStatus == RegStatus.Registrated && rd.ValidTo < DateTime.Now)
            {
                lblInfoTxt.Text = RegExpiredText(rd, pre, RegWarning(rd));

                rd.RegistrationStatus = RegStatus.Expired;
                rd.ExtendedPeriod = rd.ValidTo.AddDays(31);
                rd.SetReg();
            }
            else if (rd.RegistrationStatus == RegStatus.Expired)
            {
                TimeSpan diff = GetRegSpan(rd);
                warning = "";
                if (diff.Days > 0)
                {
                    warning = RegWarning(rd);
                }
                else
                {
                    btnDemo.Enabled = false;
                }

                lblInfoTxt.Text = RegExpiredText(rd, pre, warning);
            }
        }

        /// <summary>
        /// Days between ExtendedPeriod and the current time after Util.NullifyDate; RegWarning and
        /// the Expired branch of Load use this.
        /// </summary>
        TimeSpan GetRegSpan(RegData rd)
        {
            return (rd.ExtendedPeriod) - Util.NullifyDate(DateTime.Now);
        }

        string RegWarning(RegData rd)
        {
            TimeSpan diff = GetRegSpan(rd);
            return string.Format(" Pritiskom na gumb <b>DEMO</b> program će još raditi <b><color='red'>{0}</b></color> dana.", diff.Days);
        }

        /// <summary>
        /// ValidTo uses the current culture's short date pattern ("d").
        /// </summary>
        string RegExpiredText(RegData rd, string msg, string warning)
        {
            return "Registracija je istekla " + rd.ValidTo.ToString("d") + " Za produženje registracije potrebno je " + msg + warning;
        }

        /// <summary>
        /// Reads text such as {Pod:2;Usr:5;Lic:Standardna}, which gives MaxNumPod 2, MaxNumUsr 5
        /// and Lic "Standardna". With no match, or with either number empty, both limits drop to 0
        /// and Lic becomes "Nije licenciran".
        /// </summary>
        void ExtractUserPod(string other)
        {
            Regex rInfo = new Regex(@"\{Pod:(?<Pod>\d*);Usr:(?<Usr>\d*);Lic:(?<Lic>.*)\}", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            Match mInfo = rInfo.Match(other);

            var pod = mInfo.Groups["Pod"].Value;
            var usr = mInfo.Groups["Usr"].Value;
            var lic = mInfo.Groups["Lic"].Value;

            if (usr.Length > 0 && pod.Length > 0)
            {
                Cfg.Instance.MaxNumPod = Convert.ToInt32(pod);
                Cfg.Instance.MaxNumUsr = Convert.ToInt32(usr);
                Cfg.Instance.Lic = lic;
            }
            else
            {
                Cfg.Instance.MaxNumPod = 0;
                Cfg.Instance.MaxNumUsr = 0;
                Cfg.Instance.Lic = "Nije licenciran";
            }
        }

        /// <summary>
        /// Reads the chosen file as UTF-16 text, decrypts and deserializes it into a RegEntry, and
        /// shows its summary before any check.
        /// </summary>
        private void CheckRegOnLicFile()
        {
            //pick lic file
            var fd = new OpenFileDialog();
            fd.Filter = ".lic files (*.lic)|*.lic|All files (*.*)|*.*";
            if (fd.ShowDialog() == DialogResult.Cancel)
                return;

            this.Cursor = Cursors.WaitCursor;

            var reg = PisReg.Utility.Crypt.DeserializeObject<PisReg.EF.RegEntry>(PisReg.Utility.Crypt.DecryptAndDecode(File.ReadAllText(fd.FileName, Encoding.Unicode)));

            RegAlgorithm ra = new RegAlgorithm();

            // The cursor is reset around each message box so the dialog is not shown with the wait
            // cursor.
            this.Cursor = Cursors.Default;
            MessageBox.Show(reg.ToString(ra.GetControlNum(reg.SourceKey)), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.Cursor = Cursors.WaitCursor;


            // Runs before the key comparison, so Cfg holds this file's limits whichever way the
            // check goes.
            ExtractUserPod(reg.Other);

            RegData rd = new RegData();
            rd = rd.GetReg();


            var s = ra.GetHwIdForClientDisplay();
            // The key is accepted if either decoding of RegKey equals this machine's displayed
            // hardware ID.
            if (s == ra.CheckKey(reg.RegKey) || s == ra.CheckKeyWithoutPadLeft(reg.RegKey))
            {
                // A license file whose ValidTo is already past is refused, and RegData is left
                // unchanged.
                if (reg.ValidTo < Util.NullifyDate(DateTime.Now))
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Registracija i naknadni period su istekli " + rd.ValidTo.ToString("d") + "!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                rd.HwId = s;
                rd.HwIds = collector.GetHwIdList();


                rd.RegistrationStatus = RegStatus.Registrated;
                rd.ValidTo = reg.ValidTo;
                rd.ValidFrom = reg.ValidFrom;
                // Uses the same 31-day grace as the expiry branch of Load.
                rd.ExtendedPeriod = rd.ValidTo.AddDays(31);
                rd.AppUserName = reg.AppUserName;


                // Copies the limits that ExtractUserPod just placed in Cfg, so they are stored
                // with the registration.
                rd.NumPod = Cfg.Instance.MaxNumPod;
                rd.NumUsr = Cfg.Instance.MaxNumUsr;
                rd.Lic = Cfg.Instance.Lic;

                rd.SetReg();

                this.Cursor = Cursors.Default;
                MessageBox.Show("Aplikacija je uspješno registrirana do " + reg.ValidTo.ToString() + "!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Krivi ključ!");
            }
        }
    }
}
