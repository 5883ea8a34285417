/*
 * Runs a database conversion, once the user confirms it, as a series of SQL scripts from an
 * embedded resource inside one transaction. Progress goes to the memo and to two log files in the
 * output directory: a summary log and a detailed log. SqlChunks splits the resource into titled
 * chunks at marker comments, and PerformConversion runs each chunk with the VarSql text in front
 * of it, then updates the currency entities and options. After commit, CopyOldFiles copies the old
 * directory tree and rewrites path options. MainForm must be set before the button is clicked,
 * because the handler's try and finally both set its cursor.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using FenneLia.Model;
using FenneLia.ModelLocal;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Forms
{
	public partial class EURConv : XtraForm, IModal
	{
		public Form MainForm { get; set; }
		public FenneLia.ModelLocal.MenuItem Module { get; set; }
		public EURConv()
		{
			InitializeComponent();
			SetEvents();
		}

		void SetEvents()
		{
			Load += EURConv_Load;
			btnConvert_EUR.ItemClick += BtnConvert_EUR_ItemClick;
		}


		/// <summary>
		/// Becomes true only after the transaction commits, and stays false on cancel or failure.
		/// </summary>
		public bool ConversionSusccessful;

		private void BtnConvert_EUR_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (MessageBox.Show("Izvesti konverziju?", "Pozor", MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
			{
				Util.MBoxInfo("Odustali ste od konverzije!");
				return;
			}
			// One context carries the transaction, every chunk command and the final SaveChanges
			// in PerformConversion, so the SQL and the entity changes commit or roll back
			// together.
			var ctx = new FenneLia.Model.FenneLiaEntities();
			System.IO.StreamWriter sw = null;
			System.IO.StreamWriter swdet = null;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				MainForm.Cursor = Cursors.WaitCursor;
				Application.UseWaitCursor = true;
				string outdir = AppSpecific.DefaultOutputDir();
				if (!System.IO.Directory.Exists(outdir)) System.IO.Directory.CreateDirectory(outdir);
				// The timestamp uses underscores instead of colons, because colons are not allowed
				// in Windows file names.
				string logdir = System.IO.Path.Combine(outdir, DateTime.Now.ToString("yyyy-MM-dd HH_mm_ss") + "EUR_Conversion_Log.txt");
				string logdirdet = System.IO.Path.Combine(outdir, DateTime.Now.ToString("yyyy-MM-dd HH_mm_ss") + "EUR_Conversion_Log_Detailed.txt");
				sw = new System.IO.StreamWriter(logdir);
				swdet = new System.IO.StreamWriter(logdirdet);
				ctx.Database.BeginTransaction();
				PerformConversion(ctx, sw, swdet);
				ctx.Database.CurrentTransaction.Commit();
				ConversionSusccessful = true;
				btnConvert_EUR.Enabled = false;
				sw.Flush();
				swdet.Flush();
				sw.Close();
				sw = null; // zatvoreni dnevnik se otvara ispod; greška nakon toga ide samo u detaljni dnevnik
				swdet.Close(); // otvoreni detaljni dnevnik u izlaznoj mapi ne bi se mogao kopirati
				swdet = null;
				Util.MBoxInfo("Konverzija je uspješno završena!");
				// Runs after the commit on its own context and catches its own errors, so a failed
				// copy cannot undo the conversion.
				CopyOldFiles();
				swdet = new System.IO.StreamWriter(logdirdet, true);

				System.Diagnostics.Process.Start(logdir);
			}
			catch (Exception ex)
			{
				sw?.WriteLine(ex.ToString());
				sw?.Flush();
				swdet?.WriteLine(ex.ToString());
				swdet?.Flush();
				// The null-conditional covers a failure that happens before BeginTransaction has
				// created a transaction.
				ctx.Database.CurrentTransaction?.Rollback();
				Util.DisplayErrorNoModule(ex, "Greška prilikom konverzije u EUR", "Konverzija u EUR");
			}
			finally
			{
				// Closes only the writers that are still open; writers already closed and set to
				// null are skipped.
				if (sw != null) { sw.Close(); sw.Dispose(); }
				if (swdet != null) { swdet.Close(); swdet.Dispose(); }
				Application.UseWaitCursor = false;
				this.Cursor = Cursors.Default;
				MainForm.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Takes the parent of the DefaultOutputDir path and replaces every "2.0" in it with "3.0"
		/// to get the target, e.g. "C:\App 2.0\Out" gives parent "C:\App 2.0" and target "C:\App
		/// 3.0". The tree is copied only when the replacement changed the path, and then each
		/// listed option containing "2.0" has both Val and Def rewritten the same way.
		/// </summary>
		void CopyOldFiles()
		{
			var opts = new List<string>() { "DefaultBackgroundImageDir", "DefaultOutputDir", "PR_RobaMultimedia", "SK_IzvodArchiveDir", "SK_IzvodLoadDir", "PD_EPoreznaDir" };
			var ctx = new FenneLia.Model.FenneLiaEntities();
			var po = ctx.Opc.Where(x => x.ID == "DefaultOutputDir").FirstOrDefault();
			if (po == null) return;
			var s = po.Val;
			var sd = "";
			try
			{
				if (!System.IO.Directory.Exists(s)) return;
				var parentdir = System.IO.Directory.GetParent(s);
				sd = parentdir.FullName.Replace("2.0", "3.0");
				if (sd != parentdir.FullName) CopyFilesRecursively(parentdir.FullName, sd);
				foreach (var option in opts)
				{
					var o = ctx.Opc.Where(x => x.ID == option).FirstOrDefault();
					if (o == null) continue;
					var str = o.Val;
					if (!str.Contains("2.0")) continue;
					var ss = str;
					ss = ss.Replace("2.0", "3.0");
					o.Val = ss;
					o.Def = ss;
				}
				ctx.SaveChanges();
			}
			catch (Exception ex)
			{
				// sd is still empty if the failure happened before the target path was computed.
				Util.MBoxErr("Kopiranje\r\niz:" + s + "\r\nu:" + sd + " nije uspjelo! Kopiranje morate napraviti ručno!\r\n\r\nGreška:" + ex.Message);
			}
		}

		void EURConv_Load(object sender, EventArgs e)
		{
			LoadIcons();
		}

		void LoadIcons()
		{
			ImageList il = Cfg.Instance.ButtonImages;
			barManager1.Images = il;
			btnConvert_EUR.ImageIndex = il.Images.IndexOfKey("exec");
		}

		/// <summary>
		/// Prepended to every chunk, because each chunk runs as its own command and must carry this
		/// text itself.
		/// </summary>
		string VarSql() { return FenneLia.Resources.TxtRes.EUR_Upgrade_Var_SQL; }
		void PerformConversion(FenneLia.Model.FenneLiaEntities ctx, System.IO.StreamWriter sw, System.IO.StreamWriter swDet)
		{
			swDet.WriteLine(VarSql() + Environment.NewLine);
			foreach (var c in SqlChunks())
			{
				string nowstr = String.Format("{0:dd.MM.yyyy ddd HH:mm:ss:fff}", DateTime.Now);
				sw.Write(nowstr);
				sw.Flush();
				// New lines go on top, so the latest step shows first; Refresh repaints because
				// the UI thread is busy running the SQL.
				memProgress.Text = nowstr + " " + c.Title + " / " + c.SubTitle + "\r\n" + memProgress.Text;
				memProgress.Refresh();
				System.Threading.Thread.Sleep(100);
				swDet.WriteLine(new string('-', 80));
				swDet.WriteLine("--Executing");
				swDet.WriteLine("/*" + c.SQL + "*/");
				ctx.Database.CommandTimeout = 3600;
				int recs = ctx.Database.ExecuteSqlCommand(VarSql() + Environment.NewLine + c.SQL);
				sw.WriteLine(String.Format("\tRecs:{0,8} {1} / {2}", recs, c.Title, c.SubTitle));
				// N8 prints the count with eight decimals, e.g. 12 becomes "12.00000000", while
				// the summary log right-aligns it in eight characters.
				swDet.WriteLine(string.Format("-- {0} Recs:{1:N8} {2} / {3}", nowstr, recs, c.Title, c.SubTitle));
				swDet.WriteLine("\r\n\r\n");
				sw.Flush();
			}

			// First throws if the configured primary currency or the "HR" country is missing, and
			// that exception rolls back the whole conversion in the click handler.
			var primval = ctx.Val.Where(x => x.ID == Cfg.Instance.PrimValID).First();
			ctx.Drz.Where(x => x.Kod2 == "HR").First().IDVal = primval.ID;
			memProgress.Text += "Valuta za državu Hrvatsku postavljena na EUR!";
			ctx.Opc.Find("PrimaryCurrency").Val = Cfg.Instance.PrimValNumKod.ToString();
			ctx.Opc.Find("PrimaryCurrency").Def = Cfg.Instance.PrimValNumKod.ToString();
			memProgress.Text += "Primarna valuta u opcijama postavljena na EUR!";
			ctx.Opc.Find("EUR_Conversion").Val = string.Format("Konverzija na EUR izvršena {0:G}", DateTime.Now);
			ctx.SaveChanges();
		}

		/// <summary>
		/// kao SQL upit kreira listu velikih cjelina koje se zasebno izvode te ih kod izvođenja loga u memoedit.
		/// </summary>
		List<SQLItem> SqlChunks()
		{
			// A line starting "--***" sets the title and clears the subtitle without starting a
			// chunk, and a line starting "--///" sets the subtitle and starts a new chunk. Lines
			// starting "--#######" are dropped, and all other lines are appended as SQL. Example:
			// "--***A", "--///x", "s1", "--///y", "s2" gives (A, x, "s1") and (A, y, "s2"). SQL
			// before the first "--///" goes into that first chunk, because cnt is 0 there and the
			// item is not replaced.
			string currentTitle = "", currentSubTitle = "";
			List<SQLItem> l = new List<SQLItem>();
			SQLItem s = new SQLItem();
			int cnt = 0;
			var chunks = FenneLia.Resources.TxtRes.EUR_Upgrade_SQL.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
			foreach (var line in chunks)
			{
				if (line.StartsWith("--#######")) continue;
				if (line.Trim().StartsWith("--***") || line.Trim().StartsWith("--///"))
				{
					if (line.Trim().StartsWith("--***"))
					{
						currentTitle = line.Replace("--***", "");
						currentSubTitle = "";
					}
					else
					{
						if (line.Trim().StartsWith("--///"))
						{
							currentSubTitle = line.Replace("--///", "");
						}
						if (cnt > 0)
						{
							l.Add(s);
							s = new SQLItem();
						}
						s.Title = currentTitle;
						s.SubTitle = currentSubTitle;
						cnt++;
					}
					continue;
				}

				s.SQL += line + Environment.NewLine;
			}
			// The last chunk is added even if it is empty; with no "--///" marker, the whole
			// script becomes one untitled chunk.
			l.Add(s);
			return l;
		}

		/// <summary>
		/// Creates every subdirectory first, then copies every file and overwrites existing ones;
		/// the target path is formed by replacing the source prefix text in each path.
		/// </summary>
		private static void CopyFilesRecursively(string sourcePath, string targetPath)
		{
			//Now Create all of the directories
			foreach (string dirPath in System.IO.Directory.GetDirectories(sourcePath, "*", System.IO.SearchOption.AllDirectories))
				System.IO.Directory.CreateDirectory(dirPath.Replace(sourcePath, targetPath));

			//Copy all the files & Replaces any files with the same name
			foreach (string newPath in System.IO.Directory.GetFiles(sourcePath, "*.*", System.IO.SearchOption.AllDirectories))
				System.IO.File.Copy(newPath, newPath.Replace(sourcePath, targetPath), true);
		}
	}
}
