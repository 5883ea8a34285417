/*
 * Lets the user pick one export operation from an export configuration and a date range, then runs
 * that operation while its per-record progress messages stream into a log box. The Shown handler
 * fills the combo and a private list in the same order, so the combo's selected index is also the
 * list index in the click handler. The click handler subscribes a progress handler, runs the
 * export, logs it, and removes the handler in finally.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALNELIA.Utility;
using FenneLia.Export;

namespace FenneLia.Forms
{
    /// <summary>
    /// Izvoz računa razdoblja u datoteke za drugu knjigovodstvenu aplikaciju (Export: Pupilla eIRA/eURA)
    /// </summary>
    public partial class ExportData : XtraFormDialog, IModal
    {
        /// <summary>
        /// Kept parallel to cmbOperacija: item i of the combo describes operation i of this list.
        /// </summary>
        List<ExportOperation> operacije = new List<ExportOperation>();

        public ExportData()
        {
            InitializeComponent();
            this.Shown += ExportData_Shown;
            btnIzvoz.Click += btnIzvoz_Click;
        }

        void ExportData_Shown(object sender, EventArgs e)
        {
            ExportAppConfig app = new Pupilla();
            lblApp.Text = app.Description;
            foreach (ExportOperation op in app.ExportOperations)
            {
                operacije.Add(op);
                cmbOperacija.Properties.Items.Add(op.Description);
            }
            // Preselects the first operation, so SelectedIndex points into the list when the
            // button is clicked.
            cmbOperacija.SelectedIndex = 0;

            // Defaults to the whole previous month: the first of the current month is moved back
            // one month, and the end is that start plus one month minus one day, so a January run
            // gives 1 December to 31 December of the previous year.
            dtFrom.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1);
            dtTo.DateTime = dtFrom.DateTime.AddMonths(1).AddDays(-1);
            if (MainForm != null)
                MainForm.Cursor = Cursors.Default;
        }

        void btnIzvoz_Click(object sender, EventArgs e)
        {
            if (dtTo.DateTime < dtFrom.DateTime)
            {
                MessageBox.Show("Datum do mora biti veći od datuma od!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            ExportOperation op = operacije[cmbOperacija.SelectedIndex];
            memLog.Text = "";
            // Appends each message and pumps the message loop, so the log repaints while the
            // export runs on the UI thread.
            ExportOperation.ProcessEventHandler h = (s, a) =>
            {
                memLog.Text += a.Msg + "\r\n";
                Application.DoEvents();
            };
            op.RecoredProcessed += h;

            Cursor = Cursors.WaitCursor;
            try
            {
                // The end bound is stretched to the last second of the chosen day, so with dtTo on
                // the 31st, records up to 23:59:59 that day are included.
                op.ExecuteExport(dtFrom.DateTime.Date, dtTo.DateTime.Date.AddDays(1).AddSeconds(-1));
                Cfg.Log(Module, op.Description);
                Util.MBoxInfo("Izvoz je završen.\r\nDirektorij: " + AppSpecific.CreateDir("DefaultOutputDir"));
            }
            catch (Exception ex)
            {
                memLog.Text += ex.Message + "\r\n";
                Util.MBoxErr(ex.Message);
            }
            finally
            {
                // Removing the handler keeps repeated clicks from stacking handlers on the same
                // operation object, which would write every message once per earlier click.
                op.RecoredProcessed -= h;
                Cursor = Cursors.Default;
            }
        }
    }
}
