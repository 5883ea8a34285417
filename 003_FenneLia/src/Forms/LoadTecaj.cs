/*
 * Loads exchange rates for a date range through ExchangeRateLoader and lists each rate as the
 * loader reports it. On load, the start date is the day after the date stored in option
 * LastGARROBEXExchgRateDate, and the end date is today. Clicking load checks the range, subscribes
 * L_Progress and runs the loader synchronously on the UI thread. Because of that, the progress
 * handler pumps messages so the list repaints while the load is still running.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using FenneLia.Loaders;

namespace FenneLia.Forms
{
    /// <summary>
    /// Učitavanje tečajne liste za razdoblje (ExchangeRateLoader)
    /// </summary>
    public partial class LoadTecaj : XtraForm
    {
        public LoadTecaj()
        {
            InitializeComponent();
            this.Load += LoadTecaj_Load;
            btnLoad.Click += BtnLoad_Click;
            btnClose.Click += (s, e) => Close();
        }

        void LoadTecaj_Load(object sender, EventArgs e)
        {
            //od dana iza zadnje učitane tečajne liste
            DateTime zadnji;
            string opc = new Model.FenneLiaEntities().Opc.Find("LastGARROBEXExchgRateDate")?.Val;
            // The option is parsed with the invariant culture. If it is missing, unparsable, or
            // not earlier than today, the start is today. For example, a stored date three days
            // ago gives a start two days ago.
            dtOd.DateTime = DateTime.TryParse(opc, CultureInfo.InvariantCulture, DateTimeStyles.None, out zadnji) && zadnji < DateTime.Today
                ? zadnji.Date.AddDays(1) : DateTime.Today;
            dtDo.DateTime = DateTime.Today;
        }

        void BtnLoad_Click(object sender, EventArgs e)
        {
            // Equal dates are accepted and load a single day. A cleared editor has a null
            // EditValue and is rejected here.
            if (dtOd.EditValue == null || dtDo.EditValue == null || dtDo.DateTime < dtOd.DateTime)
            {
                Util.MBoxErr("Razdoblje nije ispravno!");
                return;
            }

            ExchangeRateLoader l = new ExchangeRateLoader();
            l.Progress += L_Progress;
            // The list is cleared before the run, so its count after Load tells whether L_Progress
            // was raised at all.
            lstTecaj.Items.Clear();
            Cursor = Cursors.WaitCursor;
            try
            {
                l.Load(dtOd.DateTime, dtDo.DateTime, chkForce.Checked);
                // Count 0 means no progress events were raised, so the list shows the "no new
                // rates" line instead of the success line.
                lstTecaj.Items.Add(lstTecaj.Items.Count == 0 ? "Nema novih tečajeva." : "Tečajna lista je učitana.");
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

        void L_Progress(DateTime datum, string val, string valn)
        {
            lstTecaj.Items.Add(string.Format("{0:dd.MM.yyyy} {1} - {2}", datum, val, valn));
            lstTecaj.SelectedIndex = lstTecaj.Items.Count - 1;
            // Load blocks the UI thread, so DoEvents lets the list redraw and scroll to each new
            // line.
            Application.DoEvents();
        }
    }
}
