/*
 * Transfers outgoing (IFA) and incoming (UFA) invoices in a date range into SK open items through
 * SKPreuzimanje. When the dialog is shown, the range is set from 1 January of the current year to
 * today. The transfer button validates the choices and counts each RecoredProcessed event into a
 * log. At the end it marks SrcStv screens dirty, logs the count and reports it.
 */
using System;
using System.Windows.Forms;
using CALNELIA.Utility;
using FenneLia.Data;
using FenneLia.Processors;

namespace FenneLia.Forms
{
    /// <summary>
    /// Preuzimanje izlaznih (IFA) i ulaznih (UFA) računa u otvorene stavke SK
    /// </summary>
    public partial class SKRacunZaprimanje : XtraFormDialog, IModal
    {
        public Form MainForm { get; set; }

        public SKRacunZaprimanje()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            this.Shown += SKRacunZaprimanje_Shown;
            btnPreuzmi.Click += btnPreuzmi_Click;
        }

        void SKRacunZaprimanje_Shown(object sender, EventArgs e)
        {
            dtFrom.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
            dtTo.DateTime = DateTime.Now.Date;
            // When an opener was given, this restores the default cursor on that form.
            if (MainForm != null)
                MainForm.Cursor = Cursors.Default;
        }

        void btnPreuzmi_Click(object sender, EventArgs e)
        {
            if (!chkIFA.Checked && !chkUFA.Checked)
            {
                MessageBox.Show("Izaberite izlazne ili ulazne račune!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (dtTo.DateTime < dtFrom.DateTime)
            {
                MessageBox.Show("Datum do mora biti veći od datuma od!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            int n = 0;
            memLog.Text = "";
            SKPreuzimanje prz = new SKPreuzimanje();
            // Each processed record adds one to n and one line to the log. DoEvents lets the memo
            // repaint while the transfer runs on the UI thread.
            prz.RecoredProcessed += (s, a) =>
            {
                n++;
                memLog.Text += a.ID + "\t" + a.Msg + "\r\n";
                Application.DoEvents();
            };

            Cursor = Cursors.WaitCursor;
            DateTime from = dtFrom.DateTime.Date;
            // The end is the last second of the To day, so 15.3. becomes 15.3. 23:59:59 and
            // records from that whole day are included.
            DateTime to = dtTo.DateTime.Date.AddDays(1).AddSeconds(-1);
            // IFA runs before UFA, and n totals records from both transfers.
            if (chkIFA.Checked)
                prz.TrfRacIFA(from, to);
            if (chkUFA.Checked)
                prz.TrfRacUFA(from, to);
            Cursor = Cursors.Default;

            Cfg.Instance.DirtyScreen(typeof(SrcStv));
            Cfg.Log(Module, "Preuzimanje računa u SK: " + n);
            Util.MBoxInfo("Preuzeto računa u SK: " + n);
        }
    }
}
