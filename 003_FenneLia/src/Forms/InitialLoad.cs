/*
 * Loads partners, goods and EAN codes from user-chosen CSV files, imports report definitions and
 * can create demo data, writing each step to a time-stamped log. The three file buttons share
 * UcitajDatoteku, which receives the import call as a delegate taking the ImportData instance, the
 * file path and a LoadInfo. LoadInfo is given MemLn, so the importer writes into the log while it
 * runs, and its counters supply the summary line.
 */
using System;
using System.Windows.Forms;
using CALNELIA.Utility;
using FenneLia.DataLoader;

namespace FenneLia.Forms
{
    /// <summary>
    /// Početno učitavanje podataka poduzeća iz datoteka (DataLoader.ImportData: partneri, roba, EAN kodovi),
    /// definicija izvještaja (ImportReport) i demo podataka (CreateFakeData)
    /// </summary>
    public partial class InitialLoad : DevExpress.XtraEditors.XtraForm, IModal
    {
        public InitialLoad()
        {
            InitializeComponent();
            SetEvents();
        }

        #region IModal
        public Form MainForm { get; set; }
        public ModelLocal.MenuItem Module { get; set; }
        #endregion

        private void SetEvents()
        {
            this.Load += InitialLoad_Load;
            this.Shown += InitialLoad_Shown;
            // The partner import passes false as its third argument; the goods and EAN imports
            // pass the current company ID.
            btnPartneri.ItemClick += (s, e) => UcitajDatoteku("Partneri", (d, f, i) => d.PartnerInternal_FromFile(f, i, false));
            btnRoba.ItemClick += (s, e) => UcitajDatoteku("Roba", (d, f, i) => d.RobaFromFile(f, i, Cfg.Instance.IDPod));
            btnEAN.ItemClick += (s, e) => UcitajDatoteku("EAN kodovi robe", (d, f, i) => d.RobaEANFromFile(f, i, Cfg.Instance.IDPod));
            btnIzvjestaji.ItemClick += BtnIzvjestaji_ItemClick;
            btnDemo.ItemClick += BtnDemo_ItemClick;
        }

        private void InitialLoad_Shown(object sender, EventArgs e)
        {
            if (MainForm != null)
                MainForm.Cursor = Cursors.Default;
        }

        private void InitialLoad_Load(object sender, EventArgs e)
        {
            barManager1.Images = Cfg.Instance.ButtonImages;
            btnPartneri.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("attach");
            btnRoba.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("attach");
            btnEAN.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("attach");
            btnIzvjestaji.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("reportpp");
            btnDemo.ImageIndex = Cfg.Instance.ButtonImages.Images.IndexOfKey("exec");
            MemLn("Poduzeće: " + Cfg.Instance.PodName + ", direktorij datoteka: " + ImportData.DataPath);
        }

        void MemLn(string msg)
        {
            memLog.Text += string.Format("{0:HH:mm:ss} - {1}\r\n", DateTime.Now, msg);
            // DoEvents repaints the log during long imports, since the importer also writes here
            // through LoadInfo.
            Application.DoEvents();
        }

        void UcitajDatoteku(string naziv, Action<ImportData, string, LoadInfo> ucitaj)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = naziv;
            ofd.InitialDirectory = ImportData.DataPath;
            ofd.Filter = "CSV (*.csv)|*.csv|Sve datoteke (*.*)|*.*";
            // Cancelling the file dialog leaves the log untouched.
            if (ofd.ShowDialog() != DialogResult.OK)
                return;

            MemLn(naziv + ": " + ofd.FileName);
            LoadInfo info = new LoadInfo(MemLn);
            Cursor = Cursors.WaitCursor;
            try
            {
                ucitaj(new ImportData(), ofd.FileName, info);
                // Summary from LoadInfo, e.g. "Roba: ispravno 120, preskočeno 3, grešaka 1" from
                // the Valid count and the sizes of the Skiped and Errors lists.
                MemLn(string.Format("{0}: ispravno {1}, preskočeno {2}, grešaka {3}", naziv, info.Valid, info.Skiped.Count, info.Errors.Count));
                Cfg.Log(Module, naziv + " učitano: " + info.Valid);
            }
            catch (Exception ex)
            {
                MemLn(ex.Message);
                Util.MBoxErr(ex.Message);
            }
            // The catch does not rethrow, so the cursor is reset after both success and failure.
            Cursor = Cursors.Default;
        }

        private void BtnIzvjestaji_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The logged number is the count of newly added report definitions returned by Import.
            int n = new ImportReport().Import();
            MemLn("Izvještaji: dodano novih definicija " + n);
        }

        private void BtnDemo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Declining the warning returns without creating anything.
            if (!Util.MBoxWarn_WithQuestion("Kreirati demo podatke (računi, radni nalozi, saldakonti, PDV) za testno poduzeće?"))
                return;

            Cursor = Cursors.WaitCursor;
            try
            {
                new CreateFakeData().All();
                MemLn("Demo podaci su kreirani.");
                Cfg.Log(Module, "Demo podaci");
            }
            catch (Exception ex)
            {
                MemLn(ex.Message);
                Util.MBoxErr(ex.Message);
            }
            Cursor = Cursors.Default;
        }
    }
}
