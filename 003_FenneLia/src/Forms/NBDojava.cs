/*
 * Shows a dialog that asks whether to report an invoice and whether to make its total equal the
 * sum of its items. On load it compares the text of the public lblIznos and lblStavke labels as
 * strings. It colours both labels by the result and, when they match, fixes the total choice to
 * leave. OK checks both radio groups and stores the answers in ActionDojava and ActionIznos.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALNELIA.Utility;

namespace FenneLia.Forms
{
    public partial class NBDojava : DevExpress.XtraEditors.XtraForm
    {

        public enum Iznos
        {
            Ostavi,
            Ispravi
        }

        public NBDojava()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            this.Load += NBDojava_Load;
            btnCancel.Click += BtnCancel_Click;
            btnOK.Click += BtnOK_Click;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (rbDojava.SelectedIndex < 0)
            {
                Util.MBoxErr("Morate izabrati ili odustati od dojave!");
                rbDojava.Focus();
                return;
            }
            if (rbIznos.SelectedIndex < 0)
            {
                Util.MBoxErr("Morate odabrati što napraviti s iznosom!");
                rbIznos.Focus();
                return;
            }
          
            ActionDojava = Convert.ToBoolean(rbDojava.EditValue);
            // The group's EditValue is the string "Ispravi" or "Ostavi", which Enum.Parse matches
            // by enum name, so the order of the enum members does not matter.
            ActionIznos = (Iznos)Enum.Parse(typeof(Iznos), rbIznos.EditValue.ToString());

            // If the totals read "100,00" and "99,50" and Ostavi is chosen, a report is refused
            // and the dialog stays open.
            if (ActionDojava && lblIznos.Text != lblStavke.Text && ActionIznos == Iznos.Ostavi)
            {
                Util.MBoxErr("Dojava nije dozvoljene ako ukupni iznos ne želite izjednačiti sa iznosom stavaka");
                return;
            }

            Canceled = false;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void NBDojava_Load(object sender, EventArgs e)
        {
            // Canceled starts true, so closing by any route other than a valid OK reports a
            // cancel.
            Canceled = true;

            Color ccolor = Color.Red;
            if (lblIznos.Text == lblStavke.Text)
            {
                rbIznos.EditValue = Iznos.Ostavi.ToString();
                rbIznos.Enabled = false;
                ccolor = Color.Green;
            }
            lblIznos.ForeColor = ccolor;
            lblStavke.ForeColor = ccolor;

        }

        public Iznos ActionIznos { get; set; }

        public bool ActionDojava { get; set; }

        public bool Canceled { get; set; }
    }
}
