/*
 * Shows entries in an upper grid, filtered by date range, statement number, partner, open/closed
 * state, customers/suppliers and three groups of VS codes, and lets the user close the focused
 * upper entry against entries of the same partner listed in the lower grid. Any filter change goes
 * through DisplayNaloziZaZatvaranje, which rebinds the upper grid and then calls
 * DisplayOtvoreniZaPartnera to fill the lower grid from the focused upper row. All queries run on
 * one shared FenneLiaEntities context, and the inLoad flag keeps FocusedRowChanged from reloading
 * the lower grid while the upper grid is being rebound. Closing (F2) checks the selections, asks
 * SKZatvaranjePotvrda for the closing list and passes it to SKHelper.Zatvori, while F3 and F4 open
 * the undo and history dialogs. Grid layouts are saved on closing and restored on Shown, and the
 * statement number is stored between sessions under the key "SKZatv_Izv".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraPrinting;
using System.Configuration;
using CALNELIA.Utility;
using FenneLia.Model;
using FenneLia.Helper;
using System.Management;
using FenneLia.Forms.Helper;
using FenneLia.Data;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using Microsoft.Reporting.WinForms;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using CALNELIA.Validation;
using FenneLia.Validation;
using FenneLia.ModelLocal;
using FenneLia.Processors;
using DevExpress.Xpo.DB.Helpers;
using static FenneLia.Forms.SKZatvaranjeBrisanje;

namespace FenneLia.Forms
{
    public partial class SKZatvaranje: XtraFormDialog, IModal
    {
        const string Msg = "...";
        List<IzvodItem> izvItm = new List<IzvodItem>();
        NalogHelper hlp = new NalogHelper();
        /// <summary>
        /// Wraps edtPar and lblParNaziv; its Rec is passed as the partner filter to FilterStvDisp
        /// and as the parameter of the partner validation rule.
        /// </summary>
        Helper.EditButtonHolder edtPar_;
        /// <summary>
        /// Date range used by the upper query; only GetDates and btnDisplay_ItemClick copy the date
        /// editors into it, so a checkbox change reloads with the last copied range, not with what
        /// the editors show.
        /// </summary>
        BwParams bwParam = new BwParams();
        /// <summary>
        /// While true, gv_FocusedRowChanged returns at once, so rebinding the upper grid does not
        /// reload the lower grid for every focus change.
        /// </summary>
        bool inLoad;
        bool inZatvaranje;
        FenneLiaVal valMax;
        SKHelper skHlp = new SKHelper();
        ValidationEngine val;
        /// <summary>
        /// VS codes allowed in the lower grid for the focused upper row's VS; recomputed on every
        /// DisplayOtvoreniZaPartnera call.
        /// </summary>
        List<int> vsUpperFilterStv = new List<int>();        

        public System.Windows.Forms.Form MainForm { get; set; }
        /// <summary>
        /// Shared by every query on the form and by the validator built in SetValidators;
        /// SetConnection turns off its automatic change detection.
        /// </summary>
        FenneLiaEntities ctx = new FenneLiaEntities();


        /// <summary>
        /// SetValidators must run after InitEditors, because the partner rule captures edtPar_ as
        /// its parameter when the rule is built.
        /// </summary>
        public SKZatvaranje()
        {
            InitializeComponent();
            SetEvents();
            InitEditors();
            SetValidators();
        }

        #region Form events

        private void SetEvents()
        {
            this.Shown += SKZatvaranje_Shown;
            this.Load += SKZatvaranje_Load;
            this.FormClosing += SKZatvaranje_FormClosing;

            // The CSV test-load button is shown only when Util.IsTest() is true; the designer
            // leaves it hidden.
            if (Util.IsTest())
                this.btnStv.Visible = true;

            btnZatvori.ItemClick += btnZatvori_ItemClick;
            btnZatvoriCancel.ItemClick += btnZatvoriCancel_ItemClick;
            btnZatvaranjeDetalji.ItemClick += btnZatvaranjeDetalji_ItemClick;
            this.btnDisplay.ItemClick += btnDisplay_ItemClick;
            this.btnStv.Click += btnStv_Click;
            this.btnAutomatskoZatvaranje.ItemClick += BtnAutomatskoZatvaranje_ItemClick;
            this.FormClosed += SKZatvaranje_FormClosed;
            this.edtPar.KeyDown += edtPar_KeyDown;
            gv.FocusedRowChanged += gv_FocusedRowChanged;
            gv.DoubleClick += gv_DoubleClick;
            gv.CustomDrawCell += CustomDrawCell;
            gv.SelectionChanged += gv_SelectionChanged;
            // Both grids share one selection handler, so the sum label covers the selections of
            // both grids.
            gvStvPar.SelectionChanged += gv_SelectionChanged;
            gvStvPar.DoubleClick += gvTrans_DoubleClick;
            gvStvPar.CustomDrawCell += CustomDrawCell;

            chkOtv.CheckedChanged += chkOtv_CheckedChanged;
            chkZat.CheckedChanged += chkOtv_CheckedChanged;
            chkKupci.CheckedChanged += chkKupci_CheckedChanged;
            chkDobavljaci.CheckedChanged += chkKupci_CheckedChanged;

            chkLowerZatvorene.CheckedChanged += chkLowerZatvorene_CheckedChanged;

            chkValShow.CheckedChanged += chkValShow_CheckedChanged;

            // All three VS checkboxes share one handler, which keeps at least one of them checked.
            chkVSOK.CheckedChanged += chkVSOK_CheckedChanged;
            chkVSPlacanje.CheckedChanged += chkVSOK_CheckedChanged;
            chkVSPlacanjeStorno.CheckedChanged += chkVSOK_CheckedChanged;
            chkFilterUpper.CheckedChanged += chkShowFilter_CheckedChanged;
            chkFilterLower.CheckedChanged += chkFilterLower_CheckedChanged;

            edtPar.Validated += edtPar_Validated;
            this.KeyDown += Zatvaranje_KeyDown;
        }

        private void SKZatvaranje_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The key is the form's type name plus a suffix per grid and must match the keys used
            // by RestoreLayout in SKZatvaranje_Shown.
            CALNELIA.Utility.DevEx.SaveLayout(gv, this.GetType().ToString() + "_1");
            CALNELIA.Utility.DevEx.SaveLayout(gvStvPar, this.GetType().ToString() + "_2");
        }

        private void SKZatvaranje_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Read back by SetDates the next time the form is shown.
            AppSpecific.SetAppVal("SKZatv_Izv", txtBrojIzvoda.Text);
        }

        /// <summary>
        /// Removes every Ztv row, sets SaldoPrim, SaldoSec and SaldoVal of each Stv row whose
        /// SaldoVal differs from IznVal back to its amounts with IDOKST 0, deletes Stv rows with VS
        /// 751 or 251, and then reloads the grids. It runs on its own context, not the shared ctx.
        /// </summary>
        void DeleteAllZatv(object sender, EventArgs e)
        {
            var ctx = new FenneLiaEntities();
            ctx.Database.ExecuteSqlCommand(@"

                delete from ztv

update Stv

set
    SaldoPrim = s.IznPrim,
    SaldoSec = s.IznSec,
    SaldoVal = s.IznVal,
    IDOKST = 0

from Stv s

where s.SaldoVal <> s.IznVal

delete from stv where vs in (751,251)

                ");

            DisplayNaloziZaZatvaranje();
        }

        private void BtnAutomatskoZatvaranje_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes the date editors directly, not bwParam, together with the statement number
            // text; the grids are reloaded after the dialog closes, whatever its result.
            var form = new SKAutomatskoZatvaranje()
            {
                From = this.dtFrom.DateTime,
                To = this.dtTo.DateTime,
                BrojIzvoda = this.txtBrojIzvoda.Text
            };

            form.ShowDialog();

            DisplayNaloziZaZatvaranje();
        }

        /// <summary>
        /// Empties Ztv and then Stv and imports Stv rows from the CSV path, so after it the grids
        /// show only the imported data.
        /// </summary>
        void btnStv_Click(object sender, EventArgs e)
        {
           var ctx = new FenneLiaEntities();
            ctx.Database.ExecuteSqlCommand("DELETE FROM Ztv");
            ctx.Database.ExecuteSqlCommand("DELETE FROM Stv");

            new FenneLia.DataLoader.ImportStv().Import("c:\\temp\\stv.csv", new FenneLia.DataLoader.LoadInfo(null));
            
            DisplayNaloziZaZatvaranje();
        }

        public void InitEditors()
        {
            // Every button on the partner editor except Find is hidden; the cast requires each
            // button's Tag to hold an EditButtonHolder.ButtonType value.
            edtPar_ = new FenneLia.Forms.Helper.EditButtonHolder(this, edtPar, lblParNaziv, new FenneLia.Data.SrcPartner());
            foreach (DevExpress.XtraEditors.Controls.EditorButton b in edtPar_.edt.Properties.Buttons)
                if ((Helper.EditButtonHolder.ButtonType)b.Tag != Helper.EditButtonHolder.ButtonType.Find) b.Visible = false;
        }

        void edtPar_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Down arrow sends Tab, so focus leaves the editor and edtPar_Validated runs.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down) SendKeys.Send("{TAB}");
        }

        void edtPar_Validated(object sender, EventArgs e)
        {
            // Without a Partner record the name label is cleared and the grids are not reloaded
            // here; the next reload passes the empty Rec to the filter.
            if (!(edtPar_.Rec is Partner))
            {
                lblParNaziv.Text = ""; return;
            }
            DisplayNaloziZaZatvaranje();
        }

        #endregion

        #region Events

        /// <summary>
        /// Hiding the filter row also clears column filters, so a filter the user can no longer see
        /// does not keep hiding rows.
        /// </summary>
        void chkFilterLower_CheckedChanged(object sender, EventArgs e)
        {
            gvStvPar.OptionsView.ShowAutoFilterRow = this.chkFilterLower.Checked;
            if (!this.chkFilterLower.Checked) gvStvPar.ClearColumnsFilter();
        }

        void chkShowFilter_CheckedChanged(object sender, EventArgs e)
        {
            gv.OptionsView.ShowAutoFilterRow = this.chkFilterUpper.Checked;
            if (!this.chkFilterUpper.Checked) gv.ClearColumnsFilter();
        }

        /// <summary>
        /// Setting chkVSPlacanje back to true raises CheckedChanged again, so this handler runs
        /// once more and the grids reload twice in that case.
        /// </summary>
        void chkVSOK_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkVSPlacanje.Checked && !chkVSOK.Checked && !chkVSPlacanjeStorno.Checked)
            {
                MessageBox.Show("Ne možete isključiti obje opcije OK/Plaćanja!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                chkVSPlacanje.Checked = true;
            }

            DisplayNaloziZaZatvaranje();
        }

        /// <summary>
        /// Same rule as for the VS boxes: if both customers and suppliers are cleared, customers is
        /// checked again before the reload.
        /// </summary>
        void chkKupci_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkKupci.Checked && !chkDobavljaci.Checked)
            {
                MessageBox.Show("Ne možete isključiti obje opcije kupci/dobavljači!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                chkKupci.Checked = true;
            }

            DisplayNaloziZaZatvaranje();
        }

        /// <summary>
        /// F2 to F4 run the same toolbar actions as their buttons.
        /// </summary>
        void Zatvaranje_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2: btnZatvori.PerformClick(); break;
                case Keys.F3: btnZatvoriCancel.PerformClick(); break;
                case Keys.F4: btnZatvaranjeDetalji.PerformClick(); break;
            }
        }

        void chkValShow_CheckedChanged(object sender, EventArgs e)
        {
            SKGui.ShowVal(gv, chkValShow.Checked);
            SKGui.ShowVal(gvStvPar, chkValShow.Checked);
        }

        void gv_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            UpdateSelSum();
        }

        void chkLowerZatvorene_CheckedChanged(object sender, EventArgs e)
        {
            DisplayOtvoreniZaPartnera();
        }

        /// <summary>
        /// Works on the lower grid when it has focus, otherwise on the upper one. The upper grid
        /// needs exactly one selected row, while in the lower grid the first selected row is used.
        /// A row whose SaldoVal equals IznVal has never been closed, so there is nothing to undo.
        /// The dialog gets mode 0 for the upper grid and DelMode.RemoveCheck for the lower one, and
        /// afterwards the display action runs again, so the date editors are copied into bwParam.
        /// </summary>
        void btnZatvoriCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridView gv = this.gv;

            if (gcStvPar.IsFocused)
                gv = this.gvStvPar;

            var izv = GetSelectedRows(gv);

            if (izv.Count() != 1 && gc.IsFocused)
            {
                MessageBox.Show("Dozvoljeno je selektirati samo jednu otvorenu stavku u gornjoj tablici!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            else if (izv.Count() == 0)
                return;
            else if(izv[0].SaldoVal == izv[0].IznVal)
            {
                MessageBox.Show("Stavka " + izv[0].ID + " nema povijest zatvaranja!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            var form = new SKZatvaranjeBrisanje() { Mode = (!this.gcStvPar.IsFocused) ? 0 : DelMode.RemoveCheck, IDStv = izv[0].ID };

            form.ShowDialog();

            btnDisplay_ItemClick(null, null);
            DirtyRacScreen();
        }


        /// <summary>
        /// Shared by both grids: first the saldo formatting, then the selected-row drawing.
        /// </summary>
        void CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            SKGui.SaldoDisplay(e);
            SKGui.CustomDrawCellSelectedRow(sender, e);
        }

        void btnZatvaranjeDetalji_ItemClick(object sender, ItemClickEventArgs e)
        {
            DisplayDetaljiZatvaranja();
        }

        /// <summary>
        /// Details open only when the double-click lands on a row or cell, not on headers or empty
        /// space.
        /// </summary>
        void gv_DoubleClick(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;
            Point pt = view.GridControl.PointToClient(Control.MousePosition);
            if (view.FocusedRowHandle < 0) return;
            GridHitInfo info = view.CalcHitInfo(pt);
            if (info.InRow || info.InRowCell)
                DisplayDetaljiZatvaranja();
        }

        /// <summary>
        /// Uses the lower grid when it has focus. Equal IznVal and SaldoVal means no closings, for
        /// example 100 and 100 shows a message, while 100 and 40 opens the history dialog for the
        /// focused row's ID.
        /// </summary>
        void DisplayDetaljiZatvaranja()
        {
            GridView gridView = this.gv;
            if (this.gcStvPar.IsFocused)
            {
                gridView = this.gvStvPar;
            }
            if (gridView.FocusedRowHandle < 0)
            {
                MessageBox.Show("Izberite redak stavke!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            decimal iznVal = Convert.ToDecimal(gridView.GetFocusedRowCellValue("IznVal"));
            decimal saldoVal = Convert.ToDecimal(gridView.GetFocusedRowCellValue("SaldoVal"));

            if (iznVal == saldoVal)
            {
                MessageBox.Show("Stavka " + (gridView.GetFocusedRowCellValue("ID"))?.ToString() +
                    " nema pripadajućih zatvaranja", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            SKZatvaranjePovijest frm = new SKZatvaranjePovijest { ParentMenu = Module, InboundIDStv = Convert.ToInt32(gridView.GetFocusedRowCellValue("ID")) };
            frm.ShowDialog();
        }

        /// <summary>
        /// If both open and closed are cleared, open is checked again before the reload.
        /// </summary>
        void chkOtv_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkOtv.Checked && !chkZat.Checked)
            {
                MessageBox.Show("Ne možete isključiti obje opcije otovreno/zatvoreno!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                chkOtv.Checked = true;
            }
            DisplayNaloziZaZatvaranje();
        }

        /// <summary>
        /// A double-click in the lower grid sends F4, the key Zatvaranje_KeyDown maps to the
        /// closing details action.
        /// </summary>
        void gvTrans_DoubleClick(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;
            Point pt = view.GridControl.PointToClient(Control.MousePosition);
            if (view.FocusedRowHandle < 0) return;
            GridHitInfo info = view.CalcHitInfo(pt);
            if (info.InRow || info.InRowCell)
                SendKeys.Send("{F4}");
        }

        /// <summary>
        /// ValidateChildren can raise edtPar_Validated, which reloads once with the old bwParam
        /// dates before the dates are copied here and the reload below runs. inLoad stays true for
        /// the whole reload, and bwParam dates go through NullifyDate.
        /// </summary>
        void btnDisplay_ItemClick(object sender, ItemClickEventArgs e)
        {
            ValidateChildren();

            inLoad = true;
            bwParam.GetInitial = false;
            bwParam.From = dtFrom.DateTime.NullifyDate();
            bwParam.To = dtTo.DateTime.NullifyDate();
            DisplayNaloziZaZatvaranje();
            gc.Focus();
            inLoad = false;
        }

        /// <summary>
        /// Reloads the lower grid first, because FindForAutoClosing reads the lower grid's data
        /// source to choose a row.
        /// </summary>
        void gv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (inLoad) return;
            DisplayOtvoreniZaPartnera();

            FindForAutoClosing();
        }

        /// <summary>
        /// Runs only when chkPredloziZatvaranje is checked. SKAutoZatvaranje.Eligible compares the
        /// focused upper row with all lower rows, and the returned row is found in the lower grid
        /// by ID and made the only selection.
        /// </summary>
        private void FindForAutoClosing()
        {
            if (!chkPredloziZatvaranje.Checked) return;

            SKAutoZatvaranje autoZat = new SKAutoZatvaranje();

            var upperRow = gv.GetFocusedRow() as StvDisp;

            var lowerRows = gcStvPar.DataSource as BindingList<StvDisp>;

            if (upperRow == null) return;
            if (lowerRows == null) return;

            var res = autoZat.Eligible(upperRow, lowerRows.ToList(), false);

            if (res == null) return;

            var focusRow = gvStvPar.LocateByValue("ID", res.ID);

            if (focusRow >= 0)
                SelectRow(focusRow);
        }

        /// <summary>
        /// Clearing before selecting leaves the proposed row as the only selected one, and the
        /// selection change updates the sum label.
        /// </summary>
        private void SelectRow(int rowId)
        {
            gvStvPar.FocusedRowHandle = rowId;
            gvStvPar.ClearSelection();
            gvStvPar.SelectRow(gvStvPar.FocusedRowHandle);
        }

        #endregion

        #region Display

        /// <summary>
        /// Empty lists are bound before the SKGui column setup, and saved layouts are restored
        /// after it, so a saved layout overrides the default columns. MainForm must be set by the
        /// caller before the form is shown, since its cursor is reset here.
        /// </summary>
        void SKZatvaranje_Shown(object sender, EventArgs e)
        {
            gc.DataSource = new BindingList<StvDisp>();
            gcStvPar.DataSource = new BindingList<StvDisp>();

            SetGridLower();
            SetGridUpper();


            Application.DoEvents();
            SetDates();
            bwShowInitial_DoWork(this, null);

            CALNELIA.Utility.DevEx.RestoreLayout(gv, this.GetType().ToString() + "_1");
            CALNELIA.Utility.DevEx.RestoreLayout(gvStvPar, this.GetType().ToString() + "_2");

            MainForm.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets the range to three months before today through today and restores the saved
        /// statement number. The fallback applies only to an editor whose text is still empty: in
        /// month M it gives the first day of month M-2 through the first day of month M+1.
        /// </summary>
        void SetDates()
        {
            this.dtFrom.DateTime = DateTime.Now.NullifyDate().AddMonths(-3);
            this.dtTo.DateTime = DateTime.Now.NullifyDate();

            this.txtBrojIzvoda.Text = AppSpecific.GetAppVal("SKZatv_Izv").ToString();

            var from = DateTime.Now.AddMonths(-2);
            DateTime fromDT = new DateTime(from.Year, from.Month, 1);
            DateTime dt = fromDT.AddMonths(3);

            if (dtFrom.Text == "")
                dtFrom.DateTime = fromDT;

            if (dtTo.Text == "")
                dtTo.DateTime = dt;
        }

        /// <summary>
        /// Called directly from SKZatvaranje_Shown with null arguments, not through a
        /// BackgroundWorker. The dates are copied again only when bwParam.GetInitial is true,
        /// otherwise the range copied in SKZatvaranje_Load is used.
        /// </summary>
        private void bwShowInitial_DoWork(object sender, DoWorkEventArgs e)
        {
            if (bwParam.GetInitial) GetDates();
            DisplayNaloziZaZatvaranje();
            inLoad = false;

        }

        /// <summary>
        /// The SrcRac screen is marked dirty after DoZatv returns, also when DoZatv stopped at a
        /// check or the dialog was cancelled.
        /// </summary>
        void btnZatvori_ItemClick(object sender, ItemClickEventArgs e)
        {
            inZatvaranje = true;
            DoZatv(GetSelectedRows(gv), GetSelectedRows(gvStvPar));
            inZatvaranje = false;

            DirtyRacScreen();
        }

        /// <summary>
        /// Flags screens of type SrcRac in the shared Cfg as needing a refresh.
        /// </summary>
        void DirtyRacScreen()
        {
            Cfg.Instance.DirtyScreen(typeof(SrcRac));
        }

        /// <summary>
        /// Collects rows in the order GetSelectedRows returns their handles; a row that is not a
        /// StvDisp is added as null.
        /// </summary>
        BindingList<StvDisp> GetSelectedRows(GridView gv)
        {
            BindingList<StvDisp> result = new BindingList<StvDisp>();
            foreach (int rowh in gv.GetSelectedRows())
            {
                result.Add(gv.GetRow(rowh) as StvDisp);
            }
            return result;
        }

        /// <summary>
        /// The checks run in order: exactly one upper row, upper SaldoVal not zero, at least one
        /// lower row, and no lower row that is the upper row itself or has zero SaldoVal. The first
        /// failing check shows a message and stops. ListaZatvaranja is read before Canceled is
        /// checked, and SKHelper.Zatvori returns whether the closing succeeded.
        /// </summary>
        void DoZatv(BindingList<StvDisp> izv, BindingList<StvDisp> stvList)
        {
            if (izv.Count() != 1)
            {
                MessageBox.Show("Dozvoljeno je selektirati samo jednu otvorenu stavku u gornjoj tablici!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (izv[0].SaldoVal == 0M)
            {
                MessageBox.Show("Stavka je ID = " + izv[0].ID + " iz gornje tablice već zatvorena!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }



            if (stvList.Count == 0)
            {
                MessageBox.Show("Nema izabranih stavaka za zatvaranje u donjoj tablici!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            foreach (StvDisp std in stvList)
            {
                if (std.ID == izv[0].ID)
                {
                    MessageBox.Show("ID " + std.ID + " izabran je i u gornjoj i u donjoj tablici što nije dozvoljeno!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                if (std.SaldoVal == 0)
                {
                    MessageBox.Show("Stavka ID = " + std.ID + " iz donje tablice je već zatvorena!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            var form = new SKZatvaranjePotvrda();
            form.ParentMenu = Module;
            form.Master = izv[0];
            form.Details = stvList;
            form.ShowDialog();

            var zatList = form.ListaZatvaranja;

            if (form.Canceled) return;
            if (skHlp.Zatvori(izv[0], stvList, zatList))
            {
                MessageBox.Show("Zatvoreno!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
                Util.MBoxErr("Greška prilikom zatvaranja!\r\nOsvježite ekran!");
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MessageBox.Show("Povezano");
        }

        /// <summary>
        /// Load runs before Shown, so SetDates later overwrites the dates set here. bwParam keeps
        /// the range copied here unless bwShowInitial_DoWork copies the editors again.
        /// </summary>
        void SKZatvaranje_Load(object sender, EventArgs e)
        {
            splitContainerControl1.SplitterPosition = splitContainerControl1.Height / 2;

            inLoad = true;
            SetConnection();
            LoadIcons();
            lblSelSum.Text = "";
            lblParNaziv.Text = "";

            dtFrom.DateTime = new DateTime(2014, 1, 1);
            dtTo.DateTime = DateTime.Now.NullifyDate();
            GetDates();
            ShowProgress(false);

            LoadImg("LoadIzv.png");
        }

        void GetDates()
        {
            bwParam.From = dtFrom.DateTime.NullifyDate();
            bwParam.To = dtTo.DateTime.NullifyDate();
        }

        /// <summary>
        /// The shared context is used here only for queries, so its changes are not detected
        /// automatically.
        /// </summary>
        void SetConnection()
        {
            ctx.Configuration.AutoDetectChangesEnabled = false;
        }


        /// <summary>
        /// Builds the VS list from the checked groups and filters GetStvDisp by bwParam dates,
        /// statement number text, partner record, open/closed and customer/supplier flags. inLoad
        /// is saved and restored around the rebind, so focus changes during it are ignored, and the
        /// lower grid is then reloaded once for the new focused row.
        /// </summary>
        void DisplayNaloziZaZatvaranje()
        {
            List<int> vs = new List<int>();
            if (chkVSPlacanje.Checked) vs.AddRange(SKHelper.VSPlacanje);
            if (chkVSPlacanjeStorno.Checked) vs.AddRange(SKHelper.VSPlacanjeStorno);
            if (chkVSOK.Checked) vs.AddRange(SKHelper.VSOK);

            var q = skHlp.FilterStvDisp(skHlp.GetStvDisp(ctx), bwParam.From, bwParam.To, txtBrojIzvoda.Text, edtPar_.Rec,
                chkOtv.Checked, chkZat.Checked, chkKupci.Checked, chkDobavljaci.Checked, vs);

            bool wasInLoad = inLoad;
            inLoad = true;
            gc.DataSource = new BindingList<StvDisp>(q.ToList());
            inLoad = wasInLoad;
            DisplayOtvoreniZaPartnera();
        }

        /// <summary>
        /// With no focused upper row the lower grid is emptied. Otherwise it lists the same
        /// partner's entries whose VS is in the filter list for the upper row's VS, only open ones
        /// unless chkLowerZatvorene is checked, sorted by due date then ID. Date range and
        /// statement number do not limit this grid.
        /// </summary>
        void DisplayOtvoreniZaPartnera()
        {
            var upper = gv.GetFocusedRow() as StvDisp;
            if (upper == null)
            {
                gcStvPar.DataSource = new BindingList<StvDisp>();
                UpdateSelSum();
                return;
            }
            vsUpperFilterStv = skHlp.GetFilterZatvaranja(upper.VS);
            var q = skHlp.GetStvDisp(ctx).Where(x => x.IDPartner == upper.IDPartner && vsUpperFilterStv.Contains(x.VS));
            if (!chkLowerZatvorene.Checked)
                q = q.Where(x => x.IDOKST == (int)Enums.StvStatus.Otvoreno);
            gcStvPar.DataSource = new BindingList<StvDisp>(q.OrderBy(x => x.DatDospijeca).ThenBy(x => x.ID).ToList());
            lblPartner.Text = "Otvorene stavke - " + upper.Naziv;
            UpdateSelSum();
        }

        /// <summary>
        /// Due and obligation date columns are hidden only in the upper grid.
        /// </summary>
        void SetGridUpper()
        {
            SKGui.SetGridUpper(gv);
            SKGui.SetIznColor(gv);
            SKGui.ShowVal(gv, chkValShow.Checked);
            CALNELIA.Utility.DevEx.HideGridCols(new List<string>() { "DatDospijeca", "DatObveze" }, gv);
        }

        void SetGridLower()
        {
            SKGui.SetGridLower(gvStvPar);
            SKGui.SetIznColor(gvStvPar);
            SKGui.ShowVal(gvStvPar, chkValShow.Checked);
        }

        /// <summary>
        /// Moves the label over the upper grid's IznVal column by adding the widths of the visible
        /// columns that come before it in gv.Columns order: with gc.Left 3 and columns 80 and 120
        /// wide, Left becomes 203. The text shows the upper sum, then the lower sum.
        /// </summary>
        void UpdateSelSum()
        {
            int pos = this.gc.Left;
            foreach (GridColumn col in this.gv.Columns)
            {
                if (col.Visible)
                {
                    if (col.FieldName == "IznVal") break;
                    pos += col.Width;
                }
            }
            lblSelSum.Left = pos;

            string upperSum = SumSelected(gv);
            string lowerSum = SumSelected(gvStvPar);

            lblSelSum.Text = $"{upperSum} / {lowerSum}";
        }

        /// <summary>
        /// Adds IznVal, not SaldoVal, of the selected rows and labels the total with the first
        /// row's VALN. The loop stops at the first row with a different IDVal, which gives the
        /// mixed-currency message. Two rows of 100 and 50.5 with the same IDVal give 150.50 plus
        /// VALN, in the current culture's N2 format. No selection returns an empty string.
        /// </summary>
        string SumSelected(GridView gv)
        {
            var rows = gv.GetSelectedRows();

            if (rows.Length == 0) return "";

            decimal sum = 0;
            string valn = gv.GetRowCellValue(rows[0], "VALN").ToString();
            int idval = Convert.ToInt32(gv.GetRowCellValue(rows[0], "IDVal"));
            int temp = 0;

            foreach (int rh in rows)
            {
                sum += Convert.ToDecimal(gv.GetRowCellValue(rh, "IznVal"));
                temp = Convert.ToInt32(gv.GetRowCellValue(rh, "IDVal"));

                if (temp != idval) break;
            };

            if (temp != idval) return "Različite valute!";

            return sum.ToString("N2") + " " + valn;
        }
        /// <summary>
        /// Indexes are looked up by lowercased key; a key not found gives -1, so that button shows
        /// no image.
        /// </summary>
        void LoadIcons()
        {
           
            Cfg cfg = Cfg.Instance;
            var imgList = cfg.ButtonImages;
            this.barMgr.Images = imgList;
            barMgr.Images = Cfg.Instance.ButtonImages;
            btnZatvori.ImageIndex = imgList.Images.IndexOfKey("Zatvori".ToLower());
            btnZatvoriCancel.ImageIndex = imgList.Images.IndexOfKey("Del".ToLower());
            btnZatvaranjeDetalji.ImageIndex = imgList.Images.IndexOfKey("ZatvaranjePovijest".ToLower());
            this.btnDisplay.ImageIndex = imgList.Images.IndexOfKey("View".ToLower());
            this.btnAutomatskoZatvaranje.ImageIndex = imgList.Images.IndexOfKey("FiskalizacijaNaknadna".ToLower());

        }

        void ShowProgress(bool show)
        {
            LoadImg("Loader.gif");
        }

        void LoadImg(string imgName)
        {
        }

        #endregion



        /// <summary>
        /// EnableAllowFocusChange lets focus leave a control that fails validation. The one rule on
        /// edtPar calls valMax.CheckPartnerAllowNull with edtPar_, and valMax reads through the
        /// shared ctx.
        /// </summary>
        void SetValidators()
        {
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            Dictionary<BaseEdit, List<ValItem>> collection = new Dictionary<BaseEdit, List<ValItem>>();

            valMax = new FenneLiaVal(ctx);
            var crul = new ValRules();

            collection.Add(edtPar, new List<ValItem>()
                {
                    new ValItem(crul.CheckFunc, "", new ValParamObject(){  CustomFunc = valMax.CheckPartnerAllowNull, Param = new object[]{ edtPar_ } } ),
                });


            val = new ValidationEngine(this, collection);
        }
    }
}
