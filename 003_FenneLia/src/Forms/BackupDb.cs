/*
 * Backs up or restores the application's attached SQL Server database file from a form with two
 * toolbar buttons. Each button picks a file and passes a RunParams to DoInBackground, which shows
 * the progress panel and starts a BackgroundWorker that runs Archive off the UI thread. Archive
 * builds and runs a BACKUP or RESTORE statement, unzipping the chosen file first for a zipped
 * restore and zipping the result afterwards for a checked backup. Progress text reaches the memo
 * through Mem, which marshals to the UI thread. The inProgress flag allows only one operation at a
 * time.
 */
using CALNELIA.Utility;
using FenneLia.Enums;
using FenneLia.Model;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FenneLia.Forms
{
    public partial class BackupDb : DevExpress.XtraEditors.XtraForm, IModal
    {
        public BackupDb()
        {
            InitializeComponent();
            SetEvents();
        }
        /// <summary>
        /// Three dialog filter entries: zipped backups, plain .bak files, and all files.
        /// </summary>
        public const string filter = "Backup Files (*.bak.zip)|*.bak.zip|(*.bak)|*.bak|All Files (*.*)|*.*";

        #region IModal
        public Form MainForm { get; set; }
        public ModelLocal.MenuItem Module { get; set; }
        #endregion
        FenneLiaEntities ctx = new FenneLiaEntities();
        private void SetEvents()
        {
            this.Load += new EventHandler(EditOpcije_Load);
            this.Shown += BackupDb_Shown;
            btnBackup.ItemClick += BtnBackup_ItemClick;
            btnRestore.ItemClick += BtnRestore_ItemClick;
        }

        /// <summary>
        /// MainForm must be assigned before the form is shown, or this handler throws.
        /// </summary>
        private void BackupDb_Shown(object sender, EventArgs e)
        {
            MainForm.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Append text to memo zad sigurnu komunikaciju IZ threada sa UI threadom
        /// </summary>
        /// <param name="msg">Poruka</param>
        void Mem(string msg)
        {//samo da se nemoram ponavljati
            // Invoke runs the append on the UI thread and blocks the worker until it finishes, so
            // log lines keep their order. Each line is prefixed with the current time as HH:mm:ss.
            memLog.Invoke(new Action(() =>
            {
                memLog.Text += string.Format("{0:HH:mm:ss} - {1}", DateTime.Now, msg);
            }));
        }
       
        /// <summary>
        /// Append linije  (+\r\n)to memo zad sigurnu komunikaciju IZ threada sa UI threadom
        /// </summary>
        /// <param name="msg">Poruka</param>
        void MemLn(string msg)
        {
            Mem(msg+"\r\n");
        }
        private void BtnRestore_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            memLog.Text = "";
            OpenFileDialog d = new OpenFileDialog();
            d.Filter = filter;
            if (d.ShowDialog()== DialogResult.OK)
            {
                DoInBackground(new RunParams(d.FileName, ArchiveOp.Restore));
            }
        }

        private void BtnBackup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            memLog.Text = "";
            SaveFileDialog d = new SaveFileDialog();
            d.Filter = filter;
            // The timestamp format gives a sortable name that ends in .bak. A zipped backup later
            // gets .zip added to it.
            string defFileName = "FenneLia - " + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".bak";
            d.FileName = defFileName;
            if (d.ShowDialog() == DialogResult.OK)
            {
                DoInBackground(new RunParams(d.FileName,ArchiveOp.Backup));
            }
        }

        /// <summary>
        /// Pokreni operaciju u bakcgroundu
        /// </summary>
        /// <param name="p">Parametri operacije</param>
        void DoInBackground(RunParams p)
        {
            // Both this check and the flag's reset in Bw_RunWorkerCompleted run on the UI thread,
            // so a second click while a worker runs is refused here.
            if (inProgress)
            {
                MessageBox.Show("Prethodna operacija arhive nije završila!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            tmr.Start();
            if (p.Operation== ArchiveOp.Backup)
                lblCaption.Text = "Arhiviranje";
            else
                lblCaption.Text = "Vraćanje iz arhive";
            lblProgress.Text = p.FileName;
            MemLn(lblCaption.Text + " " + p.FileName);
            var bw = new BackgroundWorker();
            bw.DoWork += Bw_DoWork;
            bw.RunWorkerCompleted += Bw_RunWorkerCompleted;
            // Any exception thrown by Archive on the worker thread is caught by BackgroundWorker
            // and arrives in Bw_RunWorkerCompleted as e.Error.
            bw.RunWorkerAsync(p);
            Cursor = Cursors.WaitCursor;
            inProgress = true;
            pnlProgress.Visible = true;
            memLog.Visible = true;
        }

        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {//report result
            // Runs on the UI thread once the worker ends, whether or not it failed. It undoes the
            // UI state set in DoInBackground before reporting.
            tmr.Stop();
            pnlProgress.Visible = false;
            inProgress = false;
            Cursor = Cursors.Default;
            if (e.Error != null)
            {
                string m = Util.ExceptionMessage(e.Error);
                Cfg.Err(Module, m);
                MemLn(m);
                MessageBox.Show(Util.ExceptionMessage(e.Error), "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MemLn("Operacija završena");
                MessageBox.Show("Operacije uspješno završena", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Set in DoInBackground and cleared on completion. It guards against starting overlapping
        /// backup or restore runs.
        /// </summary>
        public bool inProgress;      
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Archive(e.Argument as RunParams);
        }
        void Archive(RunParams p)
        {
            var ctx = new FenneLiaEntities();
            using (SqlConnection con = new SqlConnection(ctx.Database.Connection.ConnectionString))
            {
                con.Open();
                string databaseName = "[FenneLia]";
                SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(ctx.Database.Connection.ConnectionString);
                // The database is addressed by its full .mdf path. For example,
                // |DataDirectory|\FenneLia.mdf with a data directory of C:\App\Data becomes
                // [C:\App\Data\FenneLia.mdf], replacing the initial [FenneLia].
                databaseName = b.AttachDBFilename.Replace("|DataDirectory|", AppDomain.CurrentDomain.GetData("DataDirectory").ToString());
                databaseName = "[" + databaseName + "]";

            // The same path without brackets, used as the target of the restored data file.
            string dbName = databaseName.Replace("[", "").Replace("]", "");
            string path;
            if (p.Operation == ArchiveOp.Restore && p.FileName.ToLower().EndsWith(".zip"))
            {//extrahiraj
                MemLn("Ekstrakcija");
                string zipToUnpack = p.FileName;
                string unpackDirectory = System.IO.Path.GetTempPath();
                using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(zipToUnpack))
                {
                    // A zipped backup must hold exactly one entry. Zero or several entries throw,
                    // which is reported through e.Error.
                    if (zip.Entries.Count != 1)
                        throw new Exception("Više od 1 datoteke u zip-u!");
                    foreach (Ionic.Zip.ZipEntry e in zip)
                    {
                        e.Extract(unpackDirectory, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                        MemLn("Unpack dir:" + unpackDirectory);
                        // The restore then reads the extracted .bak from the temp folder instead
                        // of the zip.
                        p.FileName = System.IO.Path.Combine(unpackDirectory, Path.GetFileName(e.FileName));
                    }
                }
                MemLn("Ekstrakcija završena.");
                MemLn("Datoteka sa backupom:" + p.FileName);
            }
            path = p.FileName;            
            // With compression off, a name chosen with the .bak.zip filter is cut back to .bak, so
            // the BACKUP target never carries .zip.
            if (!chkZip.Checked)
                path = path.Replace(".zip", "");
            // Doubling single quotes keeps the path a valid T-SQL string literal. For example,
            // x'y.bak is written as x''y.bak.
            string sqlCmmd = @"BACKUP DATABASE " + databaseName + " TO  DISK = '" + path.Replace("'", "''") + "'";
            if (p.Operation == ArchiveOp.Restore)
            {                
                // Switches to master and forces single-user mode, rolling back other sessions so
                // the database can be replaced. It then restores with REPLACE, moving the logical
                // files FenneLia and FenneLia_log onto the current .mdf path and a matching
                // _log.ldf, and finally returns the database to multi-user mode.
                sqlCmmd = @"

USE [master]
ALTER DATABASE " + databaseName + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE " + Environment.NewLine + @"" +
                " RESTORE DATABASE " + databaseName + " FROM  DISK = '" + p.FileName.Replace("'", "''") + "'" + Environment.NewLine + @"" +
                " WITH  FILE = 1, " + Environment.NewLine +
                " MOVE N'FenneLia' TO N'" + dbName.Replace("'", "''") + "'," + Environment.NewLine +
                " MOVE N'FenneLia_log' TO N'" + dbName.Replace(".mdf","_log.ldf").Replace("'", "''") + @"',  NOUNLOAD,  REPLACE,  STATS = 5 " + Environment.NewLine + @"ALTER DATABASE " + databaseName + " SET MULTI_USER " + Environment.NewLine;
            }
            MemLn(sqlCmmd);
            SqlCommand cmd = new SqlCommand(sqlCmmd, con);
            // A timeout of 0 makes the command wait without limit, since large backups or restores
            // can run long.
            cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();
                con.Close();
                
            // The zip is written next to the chosen name with .zip appended and holds the .bak at
            // its root. The uncompressed .bak is then deleted.
            if (p.Operation == ArchiveOp.Backup && chkZip.Checked)
            {
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                {
                    MemLn("Kompirmiranje");
                    string zipPath = p.FileName + ".zip";
                    zip.AddFile(path, "/");
                    zip.Save(zipPath);
                    File.Delete(path);//da ne ovisimo o gigabajtima
                    MemLn("Komprimiranje završeno.");
                    MemLn("Arhivska datoteka:" + zipPath);
                }
            }
            }
            // Reached only if every step above succeeded, since any exception skips this logging.
            Cfg.Log(Module, (p.Operation == ArchiveOp.Backup ? "Arhivirano " : "Vraćeno iz arhive ") + p.FileName);
        }
        void EditOpcije_Load(object sender, EventArgs e)
        {
            this.LoadIcons();
            this.InitEditors();
            // While an operation runs, the timer refreshes lblTmr with the clock time every 500
            // ms.
            tmr.Interval = 500;
            tmr.Tick += Tmr_Tick;
        }

        private void Tmr_Tick(object sender, EventArgs e)
        {
            lblTmr.Text = string.Format("{0:HH:mm:ss:fff}",DateTime.Now);
        }

        private void InitEditors()
        {
            memLog.Properties.ReadOnly = true;
            memLog.TabStop = false;
            // The memo and progress panel stay hidden until DoInBackground first shows them.
            memLog.Visible = false;
            pnlProgress.Visible = false;
        }

        private void LoadIcons()
        {
            ImageList icons = Cfg.Instance.ButtonImages;
            this.barManager1.Images = icons;
            btnRestore.ImageIndex = icons.Images.IndexOfKey("restore");
            btnBackup.ImageIndex = icons.Images.IndexOfKey("backup");
            picBoxProgress.Image = Image.FromFile(Path.Combine(AppSpecific.GraphicsDir("Loaders"), "Loader.gif"));
        }

    }
    /// <summary>
    /// Carries the chosen file and operation to the worker. FileName is replaced with the extracted
    /// file's path during a zipped restore.
    /// </summary>
    internal class RunParams
    {
        public string FileName { get; set; }
        public ArchiveOp Operation { get; set; }
        public bool Completed { get; set; }
        public RunParams(string fileName, ArchiveOp operation)
        {
            this.Operation = operation;
            this.FileName = fileName;
            this.Completed = false;
        }
    }//runParams
}//ns
