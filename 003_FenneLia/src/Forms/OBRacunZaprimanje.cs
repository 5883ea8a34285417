/*
 * Transfers issued (IFA) and received (UFA) invoices of a date range into a chosen KPI book on a
 * BackgroundWorker. Choosing a book sets the range to that book's year. The click handler
 * validates the input and passes dates, book ID and flags as an object array to Bw_DoWork.
 * Bw_DoWork runs OBKPIPreuzimanje and relays each RecoredProcessed message through ReportProgress.
 * On the UI thread, Bw_ProgressChanged logs and counts the messages, and Bw_RunWorkerCompleted
 * restores the form and marks the affected screens dirty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALNELIA.Utility;
using FenneLia.Data;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.Processors;

namespace FenneLia.Forms
{
    /// <summary>
    /// Preuzimanje izlaznih i ulaznih računa razdoblja u knjigu primitaka i izdataka (KPI)
    /// </summary>
    public partial class OBRacunZaprimanje : XtraFormDialog
    {
        /// <summary>
        /// Serves the lookup and the Find calls on the UI thread. The worker uses its own
        /// OBKPIPreuzimanje, not this context.
        /// </summary>
        FenneLiaEntities ctx = new FenneLiaEntities();
        /// <summary>
        /// Counts invoice messages of the current run. It is reset on each click and shown when the
        /// run completes.
        /// </summary>
        int brojRacuna;

        public OBRacunZaprimanje()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            this.Load += OBRacunZaprimanje_Load;
            lkpKpi.EditValueChanged += LkpKpi_EditValueChanged;
            btnPreuzmi.Click += BtnPreuzmi_Click;
            bw.DoWork += Bw_DoWork;
            bw.ProgressChanged += Bw_ProgressChanged;
            bw.RunWorkerCompleted += Bw_RunWorkerCompleted;
        }

        private void OBRacunZaprimanje_Load(object sender, EventArgs e)
        {
            Editors.KPI(lkpKpi, ctx, false);
            // The book found for the current date is preselected if one exists; otherwise the
            // lookup stays empty.
            int? idKpi = new KPIHelper().FindKpi(DateTime.Now);
            if (idKpi != null)
            {
                lkpKpi.EditValue = idKpi.Value;
            }
            chkIFA.Checked = true;
            chkUFA.Checked = true;
            if (MainForm != null)
            {
                MainForm.Cursor = Cursors.Default;
            }
        }

        private void LkpKpi_EditValueChanged(object sender, EventArgs e)
        {
            Kpi kpi = lkpKpi.EditValue == null ? null : ctx.Kpi.Find(Convert.ToInt32(lkpKpi.EditValue));
            if (kpi == null) return;

            dtOd.DateTime = new DateTime(kpi.Godina, 1, 1);
            // A current-year book gets January 1 to today. Any other year gets January 1 to
            // December 31.
            dtDo.DateTime = kpi.Godina == DateTime.Now.Year ? DateTime.Now.Date : new DateTime(kpi.Godina, 12, 31);
        }

        private void BtnPreuzmi_Click(object sender, EventArgs e)
        {
            if (lkpKpi.EditValue == null)
            {
                Util.MBoxErr("Odaberite knjigu KPI!");
                return;
            }
            if (!chkIFA.Checked && !chkUFA.Checked)
            {
                Util.MBoxErr("Odaberite izlazne i/ili ulazne račune!");
                return;
            }
            Kpi kpi = ctx.Kpi.Find(Convert.ToInt32(lkpKpi.EditValue));
            // Both dates must fall in the book's year and be in order. The date parts are
            // compared, so time of day is ignored.
            if (dtOd.DateTime.Date > dtDo.DateTime.Date || dtOd.DateTime.Year != kpi.Godina || dtDo.DateTime.Year != kpi.Godina)
            {
                Util.MBoxErr($"Razdoblje mora biti unutar {kpi.Godina}. godine, datum od prije datuma do!");
                return;
            }

            memLog.Text = "";
            brojRacuna = 0;
            btnPreuzmi.Enabled = false;
            Cursor = Cursors.WaitCursor;
            // The end is the chosen day plus one day minus one second, i.e. 23:59:59, so records
            // timed during that day are included. The array order must match the indexes read in
            // Bw_DoWork.
            bw.RunWorkerAsync(new object[] { dtOd.DateTime.Date, dtDo.DateTime.Date.AddDays(1).AddSeconds(-1), kpi.ID, chkIFA.Checked, chkUFA.Checked });
        }

        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            var arg = (object[])e.Argument;
            var od = (DateTime)arg[0];
            var doDat = (DateTime)arg[1];
            var idKpi = (int)arg[2];

            var kp = new OBKPIPreuzimanje();
            // The event fires on the worker thread. ReportProgress hands the message to
            // Bw_ProgressChanged on the UI thread.
            kp.RecoredProcessed += (s, ev) => bw.ReportProgress(0, ev.Msg);
            if ((bool)arg[3])
            {
                // Section headers end with a colon, so Bw_ProgressChanged logs them without
                // counting them.
                bw.ReportProgress(0, "Izlazni računi:");
                kp.TrfRacIFAToKpi(od, doDat, idKpi);
            }
            if ((bool)arg[4])
            {
                bw.ReportProgress(0, "Ulazni računi:");
                kp.TrfRacUFAToKpi(od, doDat, idKpi);
            }
        }

        private void Bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string msg = e.UserState.ToString();
            // Any message not ending in a colon counts as one invoice and is indented under its
            // header.
            if (!msg.EndsWith(":"))
            {
                brojRacuna++;
                msg = "  " + msg;
            }
            memLog.Text += msg + Environment.NewLine;
            lblBroj.Text = $"Preuzeto računa: {brojRacuna}";
        }

        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor = Cursors.Default;
            btnPreuzmi.Enabled = true;
            // An exception thrown in Bw_DoWork arrives here as e.Error. In that case no screen is
            // marked dirty.
            if (e.Error != null)
            {
                Util.DisplayError(e.Error, "Preuzimanje računa u KPI", Module);
                return;
            }
            // Marks the KPI detail and both invoice lists so they reload with the transferred
            // rows.
            Cfg.Instance.DirtyScreen(typeof(SrcKpiDet));
            Cfg.Instance.DirtyScreen(typeof(SrcRac));
            Cfg.Instance.DirtyScreen(typeof(SrcRacUlazni));
            Util.MBoxInfo($"Preuzimanje je završeno! Preuzeto računa: {brojRacuna}");
        }
    }
}
