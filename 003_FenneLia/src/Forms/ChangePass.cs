/*
 * Dialog that changes or resets the password of user IDUser. Load shows the user and hides the
 * old-password field in ResetPass mode. OK passes the three text boxes to Promijeni, which checks
 * them, stores the enciphered new password with audit fields, and writes a log entry. Only an
 * empty return closes the form with DialogResult.OK; any other text is shown as an error and the
 * dialog stays open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Utility;
using FenneLia.Model;

namespace FenneLia.Forms
{
    /// <summary>
    /// Promjena lozinke prijavljenog korisnika (uz staru lozinku) ili reset lozinke korisnika iz šifrarnika korisnika (bez stare)
    /// </summary>
    public partial class ChangePass : DevExpress.XtraEditors.XtraForm, IModal
    {
        public enum PassFormMode
        {
            ChangePass,
            ResetPass
        }

        /// <summary>
        /// Must be set before the form loads, since both Load and Promijeni look the user up by
        /// this ID.
        /// </summary>
        public int IDUser { get; set; }
        public PassFormMode PassEditMode { get; set; }

        #region IModal
        public Form MainForm { get; set; }
        public ModelLocal.MenuItem Module { get; set; }
        #endregion

        public ChangePass()
        {
            InitializeComponent();
            this.Load += ChangePass_Load;
            this.Shown += ChangePass_Shown;
            btnOK.Click += BtnOK_Click;
        }

        private void ChangePass_Shown(object sender, EventArgs e)
        {
            // MainForm is optional; when it is set, its cursor is put back to the default once the
            // dialog is visible.
            if (MainForm != null)
                MainForm.Cursor = Cursors.Default;
        }

        private void ChangePass_Load(object sender, EventArgs e)
        {
            Usr usr = new FenneLiaEntities().Usr.Find(IDUser);
            lblKorisnik.Text = usr.USR1 + " - " + usr.Naziv;
            bool reset = PassEditMode == PassFormMode.ResetPass;
            lblStara.Visible = !reset;
            txtStara.Visible = !reset;
            this.Text = reset ? "Reset lozinke" : "Promjena lozinke";
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            string msg = Promijeni(txtStara.Text, txtNova.Text, txtPonovo.Text);
            if (msg != "")
            {
                MessageBox.Show(msg, "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Lozinka je promijenjena.", "Informacija", MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Provjerava i sprema novu lozinku; vraća poruku o grešci ili "" kad je lozinka spremljena
        /// </summary>
        internal string Promijeni(string stara, string nova, string ponovo)
        {
            // Uses its own context, so the user row is read again here and SaveChanges stores only
            // this change.
            FenneLiaEntities ctx = new FenneLiaEntities();
            Usr usr = ctx.Usr.Find(IDUser);

            // stara lozinka provjerava se kao kod prijave
            if (PassEditMode == PassFormMode.ChangePass && usr.Lozinka.ToLower() != StringCipher.Encrypt(stara).ToLower())
                return "Stara lozinka nije ispravna!";
            // The checks run in a fixed order: old password, then empty, then mismatch, and the
            // first failure is returned. A new password made only of spaces counts as empty, but
            // other passwords are compared and stored untrimmed.
            if (nova.Trim().Length == 0)
                return "Nova lozinka ne može biti prazna!";
            if (nova != ponovo)
                return "Ponovljena lozinka nije jednaka novoj!";

            usr.Lozinka = StringCipher.Encrypt(nova);
            usr.SysUser = Cfg.Instance.IDUsr;
            usr.SysTime = DateTime.Now;
            ctx.SaveChanges();

            // When the dialog is opened without Module, the log entry uses a fixed
            // FenneLia/Lozinka item so the change is still recorded.
            Cfg.Log(Module ?? new ModelLocal.MenuItem() { PrgCode = "FenneLia", PrgName = "Lozinka" },
                (PassEditMode == PassFormMode.ResetPass ? "Reset lozinke " : "Promjena lozinke ") + usr.USR1);
            return "";
        }
    }
}
