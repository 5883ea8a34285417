/*
 * Browses warehouse inventories in three linked grids: organisations (gvOrg), the inventories or
 * stock states of the focused organisation (gvInv), and the stock rows of the focused inventory
 * (gvZal). Focus changes cascade down the chain, so the organisation focus drives sklMod and the
 * inventory list, and the inventory focus drives the stock grid and the header label. Toolbar
 * actions create, edit, delete, recalculate or change the status of an inventory, then reload the
 * affected grids. All reads and writes go through one shared FenneLiaEntities context, which is
 * replaced when Cfg marks this screen dirty. The three check boxes show or hide the quantity, Prim
 * and Sec column groups, and colVis restores their original column order.
 */
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Forms
{
	/// <summary>
	/// Dialog form that also exposes a MainForm through the IModal interface.
	/// </summary>
	public class SKLPregled : XtraFormDialog, IModal
	{
		private FenneLia.Forms.Helper.SKLGui guiHlp = new FenneLia.Forms.Helper.SKLGui();

		private FenneLia.Helper.SKLHelper sklHlp;

		/// <summary>
		/// Shared entity context used by every query and save on this form; SKLPregled_Activated
		/// swaps in a new instance.
		/// </summary>
		private FenneLia.Model.FenneLiaEntities ctx = new FenneLia.Model.FenneLiaEntities();

		/// <summary>
		/// Settings row for the focused organisation, set by GetDefOrg. It is null when no SklMod
		/// row matches, and it keeps its old value when gvOrg has no focused row.
		/// </summary>
		private FenneLia.Model.SklMod sklMod;

		/// <summary>
		/// Maps each gvZal field name to its VisibleIndex when the grid is first bound, so the
		/// original column order can be restored after columns are hidden and shown again.
		/// </summary>
		private Dictionary<string, int> colVis = new Dictionary<string, int>();

		/// <summary>
		/// True while gvOrg is being rebound, so GvOrg_FocusedRowChanged does not start a cascade
		/// in the middle of the reload.
		/// </summary>
		private bool inLoadOrg;

		/// <summary>
		/// Same guard for gvInv; callers of LoadInv reload the stock grid themselves afterwards.
		/// </summary>
		private bool inLoadInv;

		private IContainer components;

		private DevExpress.XtraGrid.GridControl gcOrg;

		private DevExpress.XtraGrid.Views.Grid.GridView gvOrg;

		private DevExpress.XtraGrid.GridControl gcInv;

		private DevExpress.XtraGrid.Views.Grid.GridView gvInv;

		private DevExpress.XtraGrid.GridControl gcZal;

		private DevExpress.XtraGrid.Views.Grid.GridView gvZal;

		private CheckEdit chkKol;

		private CheckEdit chkHRK;

		private CheckEdit chkEUR;

		private LabelControl lblSkl;

		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;

		private DevExpress.XtraBars.BarManager barManager1;

		private DevExpress.XtraBars.Bar bar1;

		private DevExpress.XtraBars.BarButtonItem btnNew;

		private DevExpress.XtraBars.BarDockControl barDockControlTop;

		private DevExpress.XtraBars.BarDockControl barDockControlBottom;

		private DevExpress.XtraBars.BarDockControl barDockControlLeft;

		private DevExpress.XtraBars.BarDockControl barDockControlRight;

		private DevExpress.XtraBars.BarButtonItem btnEdit;

		private LabelControl lblInvName;

		private LabelControl lblSklList;

		private DevExpress.XtraBars.BarButtonItem btnDel;

		private DevExpress.XtraBars.BarButtonItem btnRefresh;

		private DevExpress.XtraBars.BarButtonItem barButtonItem1;

		private DevExpress.XtraBars.BarButtonItem barButtonItem2;

		private DevExpress.XtraBars.BarButtonItem btnInvStatus;

		private DevExpress.XtraBars.BarButtonItem btnExport;

		private DevExpress.XtraBars.BarButtonItem btnRecalc;

		Form IModal.MainForm { get; set; }

		public SKLPregled()
		{
			InitializeComponent();
			SetEvents();
			// The helper is built with the ctx instance that exists at construction time.
			sklHlp = new FenneLia.Helper.SKLHelper(ctx);
		}

		//	Events
		private void SetEvents()
		{
			base.Load += SKLPregled_Load;
			base.Shown += SKLPregled_Shown;
			base.Activated += SKLPregled_Activated;
			chkKol.CheckedChanged += ChkKol_CheckedChanged;
			chkHRK.CheckedChanged += ChkHRK_CheckedChanged;
			chkEUR.CheckedChanged += ChkEUR_CheckedChanged;
			btnNew.ItemClick += BtnNew_ItemClick;
			btnEdit.ItemClick += BtnEdit_ItemClick;
			btnDel.ItemClick += BtnDel_ItemClick;
			btnRefresh.ItemClick += BtnRefresh_ItemClick;
			btnInvStatus.ItemClick += BtnInvStatus_ItemClick;
			btnExport.ItemClick += BtnExport_ItemClick;
			btnRecalc.ItemClick += BtnRecalc_ItemClick;
			gvZal.RowCellStyle += GvZal_RowCellStyle;
			gvInv.CustomColumnDisplayText += GvInv_CustomColumnDisplayText;
			gvOrg.FocusedRowChanged += GvOrg_FocusedRowChanged;
			gvInv.FocusedRowChanged += GvInv_FocusedRowChanged;
			gvZal.CustomColumnDisplayText += GvZal_CustomColumnDisplayText;
		}

		private void BtnRecalc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!CALNELIA.Utility.DevEx.IsEligible(FenneLia.Forms.FormEditMode.Edit, gvInv))
			{
				return;
			}
			if (MessageBox.Show("Želite li sigurno ponovni izračun stanja za odabranu invenuru?", "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			int focusedRowHandle = gvInv.FocusedRowHandle;
			int id = System.Convert.ToInt32(gvInv.GetFocusedRowCellValue("ID"));
			FenneLia.Model.SklInv skl = ctx.SklInv.Find(id);
			if (skl == null)
			{
				return;
			}
			// Recalculation is refused for the Pocetno state; every other state goes on to
			// SKLHelperIzracunStanja.
			if (skl.SKL_TPS == (int)FenneLia.Enums.SKL_TPS.Pocetno)
			{
				Util.MBoxErr("Ponovni izračun stanja se ne može raditi za počento stanje!");
				return;
			}
			try
			{
				base.Cursor = Cursors.WaitCursor;
				FenneLia.Helper.SKLHelperIzracunStanja helperIzracunStanja = new FenneLia.Helper.SKLHelperIzracunStanja();
				helperIzracunStanja.IzracunStanja(skl);
				// Triggers BtnRefresh_ItemClick, so all three grids are reloaded from the context
				// after the recalculation. The cursor is reset on both the success and the
				// exception path.
				btnRefresh.PerformClick();
				base.Cursor = Cursors.Default;
			}
			catch (System.Exception ex)
			{
				base.Cursor = Cursors.Default;
				Util.MBoxErr(ex.ToString());
			}
		}

		private void BtnExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			new Export
			{
				Title = lblSkl.Text,
				AppName = Cfg.Instance.PodName + " - Stanje zaliha",
				IPrintableControl = gcZal
			}.ShowDialog();
		}

		private void GvZal_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
		{
			// Blanks zero decimal cells in data rows, except in Donos, Stanje and Predano. For
			// example, Ulaz = 0 shows an empty cell, while Stanje = 0 still shows its value.
			if (e.RowHandle >= 0 && !(e.Column.FieldName == "Donos") && !(e.Column.FieldName == "Stanje") && !(e.Column.FieldName == "Predano") && e.Value is decimal && System.Convert.ToDecimal(e.Value) == 0m)
			{
				e.DisplayText = "";
			}
		}

		private void BtnInvStatus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!CALNELIA.Utility.DevEx.IsEligible(FenneLia.Forms.FormEditMode.Edit, gvInv))
			{
				return;
			}
			int focusedRowHandle = gvInv.FocusedRowHandle;
			int id = System.Convert.ToInt32(gvInv.GetFocusedRowCellValue("ID"));
			FenneLia.Model.SklInv skl = ctx.SklInv.Find(id);
			if (skl == null)
			{
				return;
			}
			// Only the Proslo and ProsloZatvoreno states can be toggled; each click flips one into
			// the other.
			if (skl.SKL_TPS != (int)FenneLia.Enums.SKL_TPS.Proslo && skl.SKL_TPS != (int)FenneLia.Enums.SKL_TPS.ProsloZatvoreno)
			{
				Util.MBoxErr("Status se može mijenjati samo za prošlo i otvoreno stanje");
				return;
			}
			if (skl.SKL_TPS == (int)FenneLia.Enums.SKL_TPS.Proslo)
			{
				skl.SKL_TPS = (int)FenneLia.Enums.SKL_TPS.ProsloZatvoreno;
			}
			else if (skl.SKL_TPS == (int)FenneLia.Enums.SKL_TPS.ProsloZatvoreno)
			{
				skl.SKL_TPS = (int)FenneLia.Enums.SKL_TPS.Proslo;
			}
			// After saving, the list is reloaded and focus goes back to the same row position.
			// Screens bound to SklDok are marked dirty so they refresh on their next activation.
			ctx.SaveChanges();
			LoadInv();
			gvInv.FocusedRowHandle = focusedRowHandle;
			Cfg.Instance.DirtyScreen(typeof(FenneLia.Model.SklDok));
		}

		private void BtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			LoadAllData();
		}

		private void SKLPregled_Activated(object sender, System.EventArgs e)
		{
			// Reloads only when Cfg has flagged this screen as dirty. A new context is created
			// first, so entities that the old context cached are not reused.
			if (!Cfg.Instance.IsDirty(typeof(SKLPregled)))
			{
				return;
			}
			int focusedRowHandle = gvOrg.FocusedRowHandle;
			int focusedRowHandle2 = gvInv.FocusedRowHandle;
			ctx = new FenneLia.Model.FenneLiaEntities();
			LoadAllData();
			Cfg.Instance.ClearScreen(typeof(SKLPregled));
			// Focus is restored by row position, not by ID. If rows were added or removed, the
			// restored focus may land on a different record.
			if (focusedRowHandle >= 0)
			{
				gvOrg.FocusedRowHandle = focusedRowHandle;
			}
			if (focusedRowHandle2 >= 0)
			{
				gvInv.FocusedRowHandle = focusedRowHandle2;
			}
		}

		private void BtnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!CALNELIA.Utility.DevEx.IsEligible(FenneLia.Forms.FormEditMode.Edit, gvOrg))
			{
				return;
			}
			if (!CALNELIA.Utility.DevEx.IsEligible(FenneLia.Forms.FormEditMode.Edit, gvInv))
			{
				return;
			}
			int idOrg = System.Convert.ToInt32(gvOrg.GetFocusedRowCellValue("ID"));
			int id = System.Convert.ToInt32(gvInv.GetFocusedRowCellValue("ID"));
			string sz = "Obrisati inventuru za skladište \r\n" + gvOrg.GetFocusedRowCellDisplayText("OJ") + " " + gvOrg.GetFocusedRowCellDisplayText("NazivKratki") + "\r\n" + gvInv.GetFocusedRowCellDisplayText("DatStanja") + "?";
			FenneLia.Enums.SKL_TPS sKL_TPS = (FenneLia.Enums.SKL_TPS)gvInv.GetFocusedRowCellValue("SKL_TPS");
			// Checks the SKL_TPS rules before asking for confirmation.
			if (!IsEligibleForDelOrEdit(idOrg))
			{
				return;
			}
			if (MessageBox.Show(sz, "Pozor", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
			{
				return;
			}
			base.Cursor = Cursors.WaitCursor;
			// The grids and label are refreshed only when BrisiStanje reports success.
			if (sklHlp.BrisiStanje(idOrg, id))
			{
				LoadInv();
				LoadZal();
				DisplaySklLabel();
			}
			base.Cursor = Cursors.Default;
		}

		private void GvInv_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
		{
			guiHlp.GvInv_CustomColumnDisplayText(gvInv, e);
		}

		/// <summary>
		/// Colours any column whose lower-cased field name contains "manjak" (Manjak, PrimManjak,
		/// SecManjak). Negative values are red, positive values are green, and zero is left
		/// unchanged. For example, Predano 8 and Stanje 10 give Manjak -2, which is shown in red.
		/// </summary>
		public static void ManjakVisakRowColor(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			if (e.RowHandle >= 0 && e.Column.FieldName.ToLower().Contains("manjak"))
			{
				decimal num = System.Convert.ToDecimal(e.CellValue);
				if (num < 0m)
				{
					e.Appearance.ForeColor = Color.Red;
				}
				if (num > 0m)
				{
					e.Appearance.ForeColor = Color.Green;
				}
			}
		}

		private void GvZal_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			ManjakVisakRowColor(sender, e);
		}

		private bool IsEligibleForDelOrEdit(int idOrg)
		{
			// Allows edit and delete only for Tekuce and Pocetno. Pocetno is also blocked while
			// the organisation has more than one SklInv row; for example, a Pocetno row plus one
			// later inventory gives a count of 2, so the action is refused.
			FenneLia.Enums.SKL_TPS sKL_TPS = (FenneLia.Enums.SKL_TPS)System.Convert.ToInt32(gvInv.GetFocusedRowCellValue("SKL_TPS"));
			if (sKL_TPS != FenneLia.Enums.SKL_TPS.Pocetno && sKL_TPS != FenneLia.Enums.SKL_TPS.Tekuce)
			{
				Util.MBoxInfo("Ispravljati i brisati možete samo tekuće i početno stanje");
				return false;
			}
			if (sKL_TPS == FenneLia.Enums.SKL_TPS.Pocetno && ctx.SklInv.Where(x => x.IDOrg == idOrg).Count() > 1)
			{
				Util.MBoxInfo("Postoje inventure nakon početnog stanja!");
				return false;
			}
			return true;
		}

		private void BtnEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!CALNELIA.Utility.DevEx.IsEligible(FenneLia.Forms.FormEditMode.Edit, gvOrg))
			{
				return;
			}
			if (!CALNELIA.Utility.DevEx.IsEligible(FenneLia.Forms.FormEditMode.Edit, gvInv))
			{
				return;
			}
			int num = System.Convert.ToInt32(gvOrg.GetFocusedRowCellValue("ID"));
			System.DateTime date = Util.NullifyDate(System.Convert.ToDateTime(gvInv.GetFocusedRowCellValue("DatStanja")));
			if (!IsEligibleForDelOrEdit(num))
			{
				return;
			}
			new SKLEditZal
			{
				Title = lblSkl.Text,
				SklMod = sklMod,
				IDSklInv = System.Convert.ToInt32(gvInv.GetFocusedRowCellValue("ID")),
				IDOrg = num,
				DatStanja = date
			}.ShowDialog();
			// The stock grid is reloaded whenever the edit dialog closes, whatever the user did in
			// it.
			LoadZal();
		}

		private void BtnNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!CALNELIA.Utility.DevEx.IsEligible(FenneLia.Forms.FormEditMode.Edit, gvOrg))
			{
				return;
			}
			SKLNovoStanje sKLNovoStanje = new SKLNovoStanje();
			sKLNovoStanje.IDOrg = System.Convert.ToInt32(gvOrg.GetFocusedRowCellValue("ID"));
			// The first inventory of an organisation is created as Pocetno; once any SklInv row
			// exists for that IDOrg, new ones are created as Tekuce.
			sKLNovoStanje.tps = ((ctx.SklInv.Where(x => x.IDOrg == sKLNovoStanje.IDOrg).Count() != 0) ? FenneLia.Enums.SKL_TPS.Tekuce : FenneLia.Enums.SKL_TPS.Pocetno);
			sKLNovoStanje.ShowDialog();
			// A cancelled dialog leaves the grids untouched.
			if (sKLNovoStanje.Canceled)
			{
				return;
			}
			LoadInv();
			LoadZal();
			DisplaySklLabel();
		}

		private void ChkKol_CheckedChanged(object sender, System.EventArgs e)
		{
			// Layout is suspended around the toggle so hiding, showing and reordering columns are
			// applied as one step.
			gcZal.SuspendLayout();
			HideShowZalCols(gvZal, "", chkKol.Checked);
			gcZal.ResumeLayout();
		}

		private void ChkHRK_CheckedChanged(object sender, System.EventArgs e)
		{
			gcZal.SuspendLayout();
			// chkHRK controls the Prim-prefixed columns and chkEUR controls the Sec-prefixed ones.
			HideShowZalCols(gvZal, "Prim", chkHRK.Checked);
			gcZal.ResumeLayout();
		}

		private void ChkEUR_CheckedChanged(object sender, System.EventArgs e)
		{
			gcZal.SuspendLayout();
			HideShowZalCols(gvZal, "Sec", chkEUR.Checked);
			gcZal.ResumeLayout();
		}

		private void GvInv_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			// Skipped while LoadInv rebinds gvInv, so the stock grid is not reloaded for each
			// focus change made during the rebind.
			if (!inLoadInv)
			{
				LoadZal();
				DisplaySklLabel();
			}
		}

		private void GvOrg_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			if (!inLoadOrg)
			{
				// GetDefOrg runs first so that LoadZal sees the sklMod of the newly focused
				// organisation when it decides whether Pozicija is visible.
				GetDefOrg();
				LoadInv();
				LoadZal();
				DisplaySklLabel();
			}
		}

		private void SKLPregled_Shown(object sender, System.EventArgs e)
		{
			LoadIcons();
			// Load has already configured the grids, so data is loaded on Shown. FillInitialPos
			// runs after that load.
			LoadAllData();
			sklHlp.FillInitialPos();
		}

		//	Load
		private void LoadAllData()
		{
			// The order matters: each step reads the focus that the step before it set. LoadInv
			// uses the organisation focus, and LoadZal and DisplaySklLabel use the inventory
			// focus.
			LoadOrg();
			GetDefOrg();
			LoadInv();
			LoadZal();
			DisplaySklLabel();
		}

		private void SKLPregled_Load(object sender, System.EventArgs e)
		{
			lblSkl.Text = "";
			SetGrids();
		}

		private void SetGrids()
		{
			guiHlp.SetGrid(gvZal);
			guiHlp.SetGrid(gvOrg);
			guiHlp.SetGrid(gvInv);
			gvZal.OptionsView.ColumnAutoWidth = false;
			gvZal.GridControl.BackColor = Color.WhiteSmoke;
			gvZal.OptionsView.ShowAutoFilterRow = true;
		}

		private void LoadOrg()
		{
			inLoadOrg = true;
			guiHlp.LoadOrg(gcOrg, gvOrg, ctx);
			inLoadOrg = false;
		}

		private void GetDefOrg()
		{
			if (gvOrg.FocusedRowHandle >= 0)
			{
				int id = System.Convert.ToInt32(gvOrg.GetFocusedRowCellValue("ID"));
				sklMod = ctx.SklMod.Where(x => x.IDOrg == id).FirstOrDefault();
			}
		}

		private void LoadInv()
		{
			// With no focused organisation the inventory grid is cleared instead of queried.
			if (gvOrg.FocusedRowHandle < 0)
			{
				gcInv.DataSource = null;
				return;
			}
			int id = System.Convert.ToInt32(gvOrg.GetFocusedRowCellValue("ID"));
			inLoadInv = true;
			// This fixed list of four codes is passed unchanged to guiHlp.LoadInv as its filter.
			List<int> tpsFilter = new List<int> { 0, 1, 2, 9 };
			guiHlp.LoadInv(gcInv, gvInv, ctx, id, tpsFilter);
			inLoadInv = false;
		}

		private void LoadZal()
		{
			// With no focused inventory the stock grid is emptied.
			if (gvInv.FocusedRowHandle < 0)
			{
				gcZal.DataSource = null;
				return;
			}
			int id = System.Convert.ToInt32(gvInv.GetFocusedRowCellValue("ID"));
			// A server-mode source lets the grid run the query itself when it needs data. The Ozv
			// lookups are inner joins on the (OZN, Vri) pair, keyed by "JM" for the unit and
			// "VRSTA" for the type, so stock rows without a matching Roba, SklPoz or Ozv entry are
			// left out. Each Manjak column is computed as Predano minus Stanje.
			DevExpress.Data.Linq.LinqServerModeSource src = new DevExpress.Data.Linq.LinqServerModeSource();
			src.QueryableSource = from z in ctx.SklZal
								  join r in ctx.Roba on z.IDRoba equals r.ID
								  join p in ctx.SklPoz on z.IDSklPoz equals p.ID
								  join jm in ctx.Ozv on new { Ozn = "JM", Vri = r.JM } equals new { Ozn = jm.OZN, Vri = jm.Vri }
								  join v in ctx.Ozv on new { Ozn = "VRSTA", Vri = z.VRSTA } equals new { Ozn = v.OZN, Vri = v.Vri }
								  where z.IDSklInv == id
								  select new
								  {
									  z.ID,
									  r.IDENT,
									  r.Naziv,
									  JM = jm.Naziv,
									  Pozicija = p.Poz,
									  Vrsta = v.Naziv,
									  z.Donos,
									  z.Ulaz,
									  z.Izlaz,
									  z.Stanje,
									  z.Predano,
									  Manjak = z.Predano - z.Stanje,
									  z.PrimCijena,
									  z.PrimDonos,
									  z.PrimUlaz,
									  z.PrimIzlaz,
									  z.PrimStanje,
									  z.PrimPredano,
									  PrimManjak = z.PrimPredano - z.PrimStanje,
									  z.SecCijena,
									  z.SecDonos,
									  z.SecUlaz,
									  z.SecIzlaz,
									  z.SecStanje,
									  z.SecPredano,
									  SecManjak = z.SecPredano - z.SecStanje
								  };
			gcZal.SuspendLayout();
			gcZal.DataSource = src;
			// The snapshot is taken only on the first binding. Later reloads keep the order
			// recorded then.
			if (colVis.Count == 0)
			{
				foreach (DevExpress.XtraGrid.Columns.GridColumn column in gvZal.Columns)
				{
					colVis[column.FieldName] = column.VisibleIndex;
				}
			}
			gvZal.Columns["ID"].Visible = false;
			gvZal.Columns["IDENT"].Caption = "Šifra";
			// Pozicija is shown only when a SklMod row exists and its SKL_IPOZIC converts to true.
			gvZal.Columns["Pozicija"].Visible = sklMod != null && System.Convert.ToBoolean(sklMod.SKL_IPOZIC);
			foreach (string prefix in new List<string> { "", "Prim", "Sec" })
			{
				// Sets captions and formats per group. The unprefixed group gets no suffix, while
				// Prim and Sec get a space plus the configured currency name, so PrimStanje
				// becomes "Stanje " + PrimValName. Cijena uses N4 and the rest use N2. The null
				// check skips names such as plain "Cijena" that the query does not produce.
				string val = (prefix == "Prim") ? (" " + Cfg.Instance.PrimValName) : ((prefix == "Sec") ? (" " + Cfg.Instance.SecValName) : "");
				foreach (string col in new List<string> { "Cijena", "Donos", "Ulaz", "Izlaz", "Stanje", "Predano", "Manjak" })
				{
					if (gvZal.Columns[prefix + col] != null)
					{
						gvZal.Columns[prefix + col].Caption = col + val;
						CALNELIA.Utility.DevEx.SetDecFormat(new List<string> { prefix + col }, gvZal, (col == "Cijena") ? "N4" : "N2");
					}
				}
			}
			// Visibility is re-applied after every rebind so it matches the current check boxes.
			HideShowZalCols(gvZal, "", chkKol.Checked);
			HideShowZalCols(gvZal, "Prim", chkHRK.Checked);
			HideShowZalCols(gvZal, "Sec", chkEUR.Checked);
			gcZal.ResumeLayout();
		}

		private void HideManjak()
		{
			// Hides the three Manjak columns only when the first row of gvInv (handle 0) is
			// focused.
			if (gvInv.FocusedRowHandle == 0)
			{
				CALNELIA.Utility.DevEx.HideGridCols(new List<string> { "Manjak", "SecManjak", "PrimManjak" }, gvZal);
			}
		}

		private void DisplaySklLabel()
		{
			guiHlp.DisplaySklLabel(gvOrg, gvInv, lblSkl);
		}

		private void HideShowZalCols(DevExpress.XtraGrid.Views.Grid.GridView gv, string prefix, bool show)
		{
			List<string> source = new List<string> { "Cijena", "Donos", "Ulaz", "Izlaz", "Stanje", "Predano", "Manjak" };
			// The quantity group has no Cijena column, so the name is dropped for the empty
			// prefix. For "Prim", the list becomes PrimCijena through PrimManjak.
			if (prefix.ToLower() != "prim" && prefix.ToLower() != "sec")
			{
				source.Remove("Cijena");
			}
			List<string> lstCol = source.Select((string x) => prefix + x).ToList();
			if (show)
			{
				CALNELIA.Utility.DevEx.ShowGridCols(lstCol, gvZal);
			}
			else
			{
				CALNELIA.Utility.DevEx.HideGridCols(lstCol, gvZal);
			}
			// HideManjak runs after the show step, so a show cannot bring the Manjak columns back
			// for the first inventory row.
			HideManjak();
			// Only columns that are visible get their recorded index back; hidden columns keep
			// VisibleIndex as the hide left it.
			foreach (KeyValuePair<string, int> item in colVis)
			{
				if (gvZal.Columns[item.Key].Visible)
				{
					gvZal.Columns[item.Key].VisibleIndex = item.Value;
				}
			}
		}

		private void LoadIcons()
		{
			ImageList buttonImages = Cfg.Instance.ButtonImages;
			barManager1.Images = buttonImages;
			// IndexOfKey returns -1 for a missing key, so a button without a matching image is
			// shown without a glyph.
			btnNew.ImageIndex = buttonImages.Images.IndexOfKey("new".ToLower());
			btnEdit.ImageIndex = buttonImages.Images.IndexOfKey("edit".ToLower());
			btnDel.ImageIndex = buttonImages.Images.IndexOfKey("del".ToLower());
			btnRefresh.ImageIndex = buttonImages.Images.IndexOfKey("refresh".ToLower());
			btnInvStatus.ImageIndex = buttonImages.Images.IndexOfKey("nodechild".ToLower());
			btnExport.ImageIndex = buttonImages.Images.IndexOfKey("export".ToLower());
			btnRecalc.ImageIndex = buttonImages.Images.IndexOfKey("totals".ToLower());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//	Designer
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			gcOrg = new DevExpress.XtraGrid.GridControl();
			gvOrg = new DevExpress.XtraGrid.Views.Grid.GridView();
			gcInv = new DevExpress.XtraGrid.GridControl();
			gvInv = new DevExpress.XtraGrid.Views.Grid.GridView();
			gcZal = new DevExpress.XtraGrid.GridControl();
			gvZal = new DevExpress.XtraGrid.Views.Grid.GridView();
			chkKol = new DevExpress.XtraEditors.CheckEdit();
			chkHRK = new DevExpress.XtraEditors.CheckEdit();
			chkEUR = new DevExpress.XtraEditors.CheckEdit();
			lblSkl = new DevExpress.XtraEditors.LabelControl();
			standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
			barManager1 = new DevExpress.XtraBars.BarManager(components);
			bar1 = new DevExpress.XtraBars.Bar();
			btnRefresh = new DevExpress.XtraBars.BarButtonItem();
			btnNew = new DevExpress.XtraBars.BarButtonItem();
			btnEdit = new DevExpress.XtraBars.BarButtonItem();
			btnDel = new DevExpress.XtraBars.BarButtonItem();
			btnInvStatus = new DevExpress.XtraBars.BarButtonItem();
			btnExport = new DevExpress.XtraBars.BarButtonItem();
			btnRecalc = new DevExpress.XtraBars.BarButtonItem();
			barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			lblSklList = new DevExpress.XtraEditors.LabelControl();
			lblInvName = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)gcOrg).BeginInit();
			((System.ComponentModel.ISupportInitialize)gvOrg).BeginInit();
			((System.ComponentModel.ISupportInitialize)gcInv).BeginInit();
			((System.ComponentModel.ISupportInitialize)gvInv).BeginInit();
			((System.ComponentModel.ISupportInitialize)gcZal).BeginInit();
			((System.ComponentModel.ISupportInitialize)gvZal).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkKol.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkHRK.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkEUR.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
			base.SuspendLayout();
			gcOrg.Location = new System.Drawing.Point(29, 51);
			gcOrg.MainView = gvOrg;
			gcOrg.Name = "gcOrg";
			gcOrg.Size = new System.Drawing.Size(284, 191);
			gcOrg.TabIndex = 0;
			gcOrg.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
			{
				gvOrg
			});
			gvOrg.GridControl = gcOrg;
			gvOrg.Name = "gvOrg";
			gcInv.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			gcInv.Location = new System.Drawing.Point(29, 277);
			gcInv.MainView = gvInv;
			gcInv.Name = "gcInv";
			gcInv.Size = new System.Drawing.Size(284, 338);
			gcInv.TabIndex = 1;
			gcInv.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
			{
				gvInv
			});
			gvInv.GridControl = gcInv;
			gvInv.Name = "gvInv";
			gcZal.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			gcZal.Location = new System.Drawing.Point(337, 80);
			gcZal.MainView = gvZal;
			gcZal.Name = "gcZal";
			gcZal.Size = new System.Drawing.Size(786, 535);
			gcZal.TabIndex = 2;
			gcZal.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
			{
				gvZal
			});
			gvZal.GridControl = gcZal;
			gvZal.Name = "gvZal";
			chkKol.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			chkKol.EditValue = true;
			chkKol.Location = new System.Drawing.Point(954, 27);
			chkKol.Name = "chkKol";
			chkKol.Properties.Caption = "Količine";
			chkKol.Size = new System.Drawing.Size(79, 19);
			chkKol.TabIndex = 3;
			chkHRK.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			chkHRK.Location = new System.Drawing.Point(1020, 27);
			chkHRK.Name = "chkHRK";
			chkHRK.Properties.Caption = "EUR";
			chkHRK.Size = new System.Drawing.Size(62, 19);
			chkHRK.TabIndex = 4;
			chkEUR.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			chkEUR.Location = new System.Drawing.Point(1074, 27);
			chkEUR.Name = "chkEUR";
			chkEUR.Properties.Caption = "EUR";
			chkEUR.Size = new System.Drawing.Size(49, 19);
			chkEUR.TabIndex = 5;
			lblSkl.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			lblSkl.Appearance.BackColor = Color.Transparent;
			lblSkl.Appearance.Font = new System.Drawing.Font("Tahoma", 12f);
			lblSkl.Appearance.ForeColor = System.Drawing.Color.Black;
			lblSkl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			lblSkl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lblSkl.Location = new System.Drawing.Point(337, 27);
			lblSkl.Name = "lblSkl";
			lblSkl.Size = new System.Drawing.Size(786, 18);
			lblSkl.TabIndex = 6;
			lblSkl.Text = "lblSkl";
			standaloneBarDockControl1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			standaloneBarDockControl1.CausesValidation = false;
			standaloneBarDockControl1.Location = new System.Drawing.Point(337, 51);
			standaloneBarDockControl1.Name = "standaloneBarDockControl1";
			standaloneBarDockControl1.Size = new System.Drawing.Size(786, 29);
			standaloneBarDockControl1.Text = "standaloneBarDockControl1";
			barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[1]
			{
				bar1
			});
			barManager1.DockControls.Add(barDockControlTop);
			barManager1.DockControls.Add(barDockControlBottom);
			barManager1.DockControls.Add(barDockControlLeft);
			barManager1.DockControls.Add(barDockControlRight);
			barManager1.DockControls.Add(standaloneBarDockControl1);
			barManager1.Form = this;
			barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[9]
			{
				btnNew,
				btnEdit,
				btnDel,
				btnRefresh,
				barButtonItem1,
				barButtonItem2,
				btnInvStatus,
				btnExport,
				btnRecalc
			});
			barManager1.MaxItemId = 9;
			bar1.BarName = "Tools";
			bar1.DockCol = 0;
			bar1.DockRow = 0;
			bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[7]
			{
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnRefresh, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnNew, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnEdit, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnDel, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnInvStatus, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnExport, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				new DevExpress.XtraBars.LinkPersistInfo(btnRecalc, true)
			});
			bar1.OptionsBar.AllowQuickCustomization = false;
			bar1.OptionsBar.DisableCustomization = true;
			bar1.OptionsBar.DrawDragBorder = false;
			bar1.OptionsBar.UseWholeRow = true;
			bar1.StandaloneBarDockControl = standaloneBarDockControl1;
			bar1.Text = "Tools";
			btnRefresh.Caption = "Osvježi";
			btnRefresh.Id = 3;
			btnRefresh.Name = "btnRefresh";
			btnNew.Caption = "Nova inventura/stanje";
			btnNew.Id = 0;
			btnNew.Name = "btnNew";
			btnEdit.Caption = "Uredi stanje";
			btnEdit.Id = 1;
			btnEdit.Name = "btnEdit";
			btnDel.Caption = "Obriši inventuru";
			btnDel.Id = 2;
			btnDel.Name = "btnDel";
			btnInvStatus.Caption = "Promijeni status stanja";
			btnInvStatus.Id = 6;
			btnInvStatus.Name = "btnInvStatus";
			btnExport.Caption = "Ispis/Izvoz";
			btnExport.Id = 7;
			btnExport.Name = "btnExport";
			btnRecalc.Caption = "Ponovni izračnu stanja";
			btnRecalc.Id = 8;
			btnRecalc.Name = "btnRecalc";
			btnRecalc.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			barDockControlTop.Location = new System.Drawing.Point(0, 0);
			barDockControlTop.Size = new System.Drawing.Size(1135, 0);
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			barDockControlBottom.Location = new System.Drawing.Point(0, 627);
			barDockControlBottom.Size = new System.Drawing.Size(1135, 0);
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			barDockControlLeft.Size = new System.Drawing.Size(0, 627);
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			barDockControlRight.Location = new System.Drawing.Point(1135, 0);
			barDockControlRight.Size = new System.Drawing.Size(0, 627);
			barButtonItem1.Caption = "Zatvori stanje";
			barButtonItem1.Id = 4;
			barButtonItem1.Name = "barButtonItem1";
			barButtonItem2.Caption = "oTVORI STANJE";
			barButtonItem2.Id = 5;
			barButtonItem2.Name = "barButtonItem2";
			lblSklList.Location = new System.Drawing.Point(29, 33);
			lblSklList.Name = "lblSklList";
			lblSklList.Size = new System.Drawing.Size(42, 13);
			lblSklList.TabIndex = 11;
			lblSklList.Text = "Skladišta";
			lblInvName.Location = new System.Drawing.Point(29, 258);
			lblInvName.Name = "lblInvName";
			lblInvName.Size = new System.Drawing.Size(83, 13);
			lblInvName.TabIndex = 12;
			lblInvName.Text = "Inventure/Stanja";
			base.Appearance.BackColor = System.Drawing.Color.White;
			base.Appearance.Options.UseBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1135, 627);
			base.Controls.Add(lblInvName);
			base.Controls.Add(lblSklList);
			base.Controls.Add(standaloneBarDockControl1);
			base.Controls.Add(chkEUR);
			base.Controls.Add(chkHRK);
			base.Controls.Add(chkKol);
			base.Controls.Add(gcZal);
			base.Controls.Add(gcInv);
			base.Controls.Add(gcOrg);
			base.Controls.Add(lblSkl);
			base.Controls.Add(barDockControlLeft);
			base.Controls.Add(barDockControlRight);
			base.Controls.Add(barDockControlBottom);
			base.Controls.Add(barDockControlTop);
			base.Name = "SKLPregled";
			Text = "SKLPregled";
			((System.ComponentModel.ISupportInitialize)gcOrg).EndInit();
			((System.ComponentModel.ISupportInitialize)gvOrg).EndInit();
			((System.ComponentModel.ISupportInitialize)gcInv).EndInit();
			((System.ComponentModel.ISupportInitialize)gvInv).EndInit();
			((System.ComponentModel.ISupportInitialize)gcZal).EndInit();
			((System.ComponentModel.ISupportInitialize)gvZal).EndInit();
			((System.ComponentModel.ISupportInitialize)chkKol.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)chkHRK.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)chkEUR.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
