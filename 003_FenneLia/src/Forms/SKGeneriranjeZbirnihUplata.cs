/*
 * Lets the user split an aggregate payment into individual payments against open items and undo
 * that split. The upper grid lists aggregate payments (StvGot) filtered by date range, statement
 * number, partner and checkbox options. For the focused aggregate payment, the lower grid lists
 * open items with the same payment method (NP) and currency, dated up to that payment. Generation
 * creates one VS 100 payment per selected lower row, linked back through IDVeza, and lowers the
 * aggregate balance in one transaction. Deletion reverses this for generated payments that are
 * still open. The visibility of pnlLower records which of the two lower-grid modes is active.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Reporting.WinForms;
using CALNELIA.Utility;
using FenneLia.Data;
using FenneLia.Forms.Helper;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Processors;
using FenneLia.Reports;
using FenneLia.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Validation;


namespace FenneLia.Forms
{
    public partial class SKGeneriranjeZbirnihUplata : XtraFormDialog, IModal
    {
        #region *********************************************  fields  *********************************************

        private const string Msg = "...";

        /// <summary>
        /// Wraps the edtPar partner editor. Its Rec is passed to the upper-grid filter and to the
        /// partner validator, so it must exist before SetValidators runs.
        /// </summary>
        private EditButtonHolder edtPar_;
        /// <summary>
        /// While true, focus changes in the upper grid do not reload the lower grid. This prevents
        /// a reload for each row handle set during rebinding or initial load.
        /// </summary>
        private bool inLoad;
        private bool inZatvaranje;
        /// <summary>
        /// Created in SetValidators over the shared context; supplies CheckPartnerAllowNull for the
        /// partner editor.
        /// </summary>
        private FenneLiaVal valMax;
        private ValidationEngine val;
        public Form MainForm { get; set; }
        List<IzvodItem> izvItm = new List<IzvodItem>();


        // helper and data loading classes
        NalogHelper hlp = new NalogHelper();
        /// <summary>
        /// Holds the date range used by the upper-grid query and the default start date of the
        /// lower grid. It is refreshed only by GetDates and btnDisplay, not on every edit of
        /// dtFrom/dtTo.
        /// </summary>
        BwParams bwParam = new BwParams();
        SKHelper skHlp = new SKHelper();
        /// <summary>
        /// Voucher types allowed in the lower grid; reloaded from skHlp.GetFilterZatvaranja(100) on
        /// every lower-grid refresh.
        /// </summary>
        List<int> vsUpperFilterStv = new List<int>();
        /// <summary>
        /// Shared read context for grid queries. Generation and deletion open their own contexts,
        /// so their Find calls read from the database rather than from entities cached here.
        /// </summary>
        FenneLiaEntities ctx = new FenneLiaEntities();

        #endregion

        #region ************************************************  ctor and setup   ************************************************

        /// <summary>
        /// InitEditors must precede SetValidators, because the validator rule captures edtPar_,
        /// which InitEditors creates.
        /// </summary>
        public SKGeneriranjeZbirnihUplata()
        {
            InitializeComponent();
            SetEvents();
            InitEditors();
            SetValidators();
        }

        private void SetEvents()
        {
            Shown += SKGeneriranjeZbirnihUplata_Shown;
            Load += SKGeneriranjeZbirnihUplata_Load;
            FormClosing += SKGeneriranjeZbirnihUplata_FormClosing;

            // The test-only button is shown only when Util.IsTest() reports a test environment.
            if (Util.IsTest())
                btnStv.Visible = true;

            btnGeneriranjeDelete.ItemClick += btnBrisiGenerirane_ItemClick;
            btnGeneriranjeDisplay.ItemClick += btnDisplayGeneriranihUplata_ItemClick;
            btnDisplay.ItemClick += btnDisplay_ItemClick;
            btnStv.Click += btnStv_Click;
            btnAutomatskoZatvaranje.ItemClick += BtnAutomatskoZatvaranje_ItemClick;
            btnGeneriranjeZbirnihUplata.ItemClick += BtnGeneriranjeZbirnihUplata_ItemClick;

            btnRefreshStv.Click += BtnRefreshStv_Click;
            FormClosed += SKGeneriranjeZbirnihUplata_FormClosed;
           


            edtPar.KeyDown += edtPar_KeyDown;

            gv.FocusedRowChanged += gv_FocusedRowChanged;
            gv.DoubleClick += gv_DoubleClick;
            gv.CustomDrawCell += CustomDrawCell;

            // Both grids share one selection handler because the sum label shows the upper and
            // lower selections together.
            gv.SelectionChanged += gv_SelectionChanged;
            gvStvPar.SelectionChanged += gv_SelectionChanged;

            gvStvPar.DoubleClick += gvTrans_DoubleClick;
            gvStvPar.CustomDrawCell += CustomDrawCell;

            // Paired checkboxes share one handler, which enforces that at least one of the pair
            // stays checked.
            chkOtv.CheckedChanged += chkOtv_CheckedChanged;
            chkZat.CheckedChanged += chkOtv_CheckedChanged;
            chkKupci.CheckedChanged += chkKupci_CheckedChanged;
            chkDobavljaci.CheckedChanged += chkKupci_CheckedChanged;
            chkLowerZatvorene.CheckedChanged += chkLowerZatvorene_CheckedChanged;
            chkValShow.CheckedChanged += chkValShow_CheckedChanged;
            chkVSOK.CheckedChanged += chkVSOK_CheckedChanged;
            chkVSPlacanje.CheckedChanged += chkVSOK_CheckedChanged;
            chkVSPlacanjeStorno.CheckedChanged += chkVSOK_CheckedChanged;
            chkFilterUpper.CheckedChanged += chkShowFilter_CheckedChanged;
            chkFilterLower.CheckedChanged += chkFilterLower_CheckedChanged;
            edtPar.Validated += edtPar_Validated;
            KeyDown += Zatvaranje_KeyDown;

        }

        private void BtnGeneriranjeZbirnihUplata_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GenerirajZbirneUplate();
        }

        private void BtnRefreshStv_Click(object sender, EventArgs e)
        {
            // Passing false keeps dates the user typed into dtStvOd/dtStvDo instead of resetting
            // them to the focused payment's range.
            DisplayOtvoreniZaPartnera(false);
        }

        /// <summary>
        /// Layouts are saved under the type name plus _1/_2; the Shown handler restores them with
        /// the same keys.
        /// </summary>
        private void SKGeneriranjeZbirnihUplata_FormClosing(object sender, FormClosingEventArgs e)
        {
            DevEx.SaveLayout(gv, GetType().ToString() + "_1");
            DevEx.SaveLayout(gvStvPar, GetType().ToString() + "_2");
        }

        private void SKGeneriranjeZbirnihUplata_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Persists the statement number so SetDates can prefill txtBrojIzvoda the next time
            // the form opens.
            AppSpecific.SetAppVal("SKZatv_Izv", txtBrojIzvoda.Text);
        }

        private void DeleteAllZatv(object sender, EventArgs e)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();

            int cnt = ctx.Database.ExecuteSqlCommand(
                    @"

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


        private void BtnAutomatskoZatvaranje_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the automatic closing dialog with the current upper-grid range and statement
            // number, flagged to work on aggregate orders.
            SKAutomatskoZatvaranje frm = new SKAutomatskoZatvaranje();
            frm.From = dtFrom.DateTime;
            frm.To = dtTo.DateTime;
            frm.BrojIzvoda = txtBrojIzvoda.Text;
            frm.IsZatvaranjeZbirnihNaloga = true;
            frm.ShowDialog();
        }

        private void btnStv_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Not implemented!");
        }

        /// <summary>
        /// Shows only the partner editor's buttons whose ButtonType tag casts to 0 and hides every
        /// other button.
        /// </summary>
        public void InitEditors()
        {
            
           
            edtPar_ = new EditButtonHolder(this, edtPar, lblParNaziv, new SrcPartner());
            foreach (EditorButton b in edtPar_.edt.Properties.Buttons)
            {
                if ((int)(EditButtonHolder.ButtonType)b.Tag != 0)
                    b.Visible = false;
            }
        }

        private void edtPar_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Down arrow move focus with a Tab keystroke. Leaving the editor then
            // triggers validation and edtPar_Validated.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
                SendKeys.Send("{TAB}");
        }

        private void edtPar_Validated(object sender, EventArgs e)
        {
            // Anything other than a Partner record, including an empty editor, clears the name
            // label and leaves the grids as they are.
            if (!(edtPar_.Rec is Partner))
            {
                lblParNaziv.Text = "";
                return;
            }
            DisplayNaloziZaZatvaranje();

        }

        private void chkFilterLower_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the filter row off also clears any column filters typed into it, so hidden
            // filters do not keep restricting the rows.
            gvStvPar.OptionsView.ShowAutoFilterRow = chkFilterLower.Checked;
            if (!chkFilterLower.Checked)
            {
                gvStvPar.ClearColumnsFilter();
            }
        }

        private void chkShowFilter_CheckedChanged(object sender, EventArgs e)
        {
            gv.OptionsView.ShowAutoFilterRow = chkFilterUpper.Checked;
            if (!chkFilterUpper.Checked)
            {
                gv.ClearColumnsFilter();
            }
        }

        private void chkVSOK_CheckedChanged(object sender, EventArgs e)
        {
            // At least one of the three voucher options must stay checked. Re-checking
            // chkVSPlacanje raises CheckedChanged again, so this handler reloads twice in that
            // case.
            if (!chkVSPlacanje.Checked && !chkVSOK.Checked && !chkVSPlacanjeStorno.Checked)
            {
                MessageBox.Show("Ne možete isključiti obje opcije OK/Plaćanja!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                chkVSPlacanje.Checked = true;
            }
            DisplayNaloziZaZatvaranje();
        }

        private void chkKupci_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for customers/suppliers: turning both off re-checks chkKupci, which
            // re-enters this handler.
            if (!chkKupci.Checked && !chkDobavljaci.Checked)
            {
                MessageBox.Show("Ne možete isključiti obje opcije kupci/dobavljači!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                chkKupci.Checked = true;
            }
            DisplayNaloziZaZatvaranje();
        }

        private void Zatvaranje_KeyDown(object sender, KeyEventArgs e)
        {
            // Function keys map to toolbar buttons: F2 generates, F3 deletes, F4 shows generated
            // payments.
            switch (e.KeyCode)
            {
                case Keys.F2:
                    {
                        btnGeneriranjeZbirnihUplata.PerformClick();
                        break;
                    }
                case Keys.F3:
                    {
                        btnGeneriranjeDelete.PerformClick();
                        break;
                    }
                case Keys.F4:
                    {
                        btnGeneriranjeDisplay.PerformClick();
                        break;
                    }
            }
        }

        private void chkValShow_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the checkbox state to SKGuiZbirneUplate.ShowVal for both grids so they stay
            // consistent.
            SKGuiZbirneUplate.ShowVal(gv, chkValShow.Checked);
            SKGuiZbirneUplate.ShowVal(gvStvPar, chkValShow.Checked);
        }

        private void gv_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            UpdateSelSum();
        }

        private void chkLowerZatvorene_CheckedChanged(object sender, EventArgs e)
        {
            DisplayOtvoreniZaPartnera(true);
        }

        private void btnBrisiGenerirane_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A visible pnlLower means the lower grid lists open items, not generated payments, so
            // deletion is refused until F4 has switched the mode.
            if (pnlLower.Visible)
            {
                Util.MBoxInfo("Nema prikazanih generiranih uplata! Izaberite prikaži generirane uplate (F4) i odaberite one koje želite brisati!");
                return;
            }

            var stvs = GetSelectedRows(gvStvPar);

            // The count shown includes every selected row. BrisiZbirneUplate removes only those
            // still open, so its final message may report fewer.
            if (MessageBox.Show($"Da li želite obrisati uplate generirane po odabranoj zbirinoj uplati?\r\n" +
                $"Obrisat će se samo uplate koje već nisu zatvorene!\r\n" +
                $"Broj odabranih uplata za brisanje: {stvs.Count}", "Pozor", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            BrisiZbirneUplate();

        }


        private void CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            SKGuiZbirneUplate.SaldoDisplay(e);
            SKGuiZbirneUplate.CustomDrawCellSelectedRow(sender, e);
        }

        private void btnDisplayGeneriranihUplata_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DisplayGeneriranihUplata();


        }

        private void gv_DoubleClick(object sender, EventArgs e)
        {
            // The grid comes from sender, so this handler works for whichever view raised the
            // event. The hit test ignores double-clicks on headers, the filter row or empty space.
            GridView gv = (GridView)sender;
            Point pt = gv.GridControl.PointToClient(Control.MousePosition);
            if (gv.FocusedRowHandle < 0)
                return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gv.CalcHitInfo(pt);
            if (info.InRow || info.InRowCell)
            {
                DisplayDetaljiZatvaranja();
            }
        }

        private void DisplayDetaljiZatvaranja()
        {

            // Uses the lower grid when its control has focus, otherwise the upper one.
            GridView g = gv;
            if (gcStvPar.IsFocused)
            {
                g = gvStvPar;
            }

            if (g.FocusedRowHandle < 0)
            {
                MessageBox.Show("Izberite redak stavke!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            decimal izn = Convert.ToDecimal(g.GetFocusedRowCellValue("IznVal"));
            decimal sal = Convert.ToDecimal(g.GetFocusedRowCellValue("SaldoVal"));
            // An item whose balance still equals its amount has had nothing closed against it, so
            // there is no history to show.
            if (izn == sal)
            {
                MessageBox.Show("Stavka " + g.GetFocusedRowCellValue("ID")?.ToString() + " nema pripadajućih zatvaranja", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            SKZatvaranjePovijest frm = new SKZatvaranjePovijest();
            frm.ParentMenu = Module;
            frm.InboundIDStv = Convert.ToInt32(g.GetFocusedRowCellValue("ID"));


            frm.ShowDialog();

        }


        private void chkOtv_CheckedChanged(object sender, EventArgs e)
        {
            // At least one of open/closed must remain checked; re-checking chkOtv re-enters this
            // handler.
            if (!chkOtv.Checked && !chkZat.Checked)
            {
                MessageBox.Show("Ne možete isključiti obje opcije otovreno/zatvoreno!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                chkOtv.Checked = true;
            }
            DisplayNaloziZaZatvaranje();

        }

        private void gvTrans_DoubleClick(object sender, EventArgs e)
        {
            GridView gv = (GridView)sender;
            Point pt = gv.GridControl.PointToClient(Control.MousePosition);
            if (gv.FocusedRowHandle < 0)
                return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gv.CalcHitInfo(pt);
            if (info.InRow || info.InRowCell)
            {
                // On the lower grid, a double-click on a row sends F4, the key Zatvaranje_KeyDown
                // maps to showing generated payments, if the form receives it.
                SendKeys.Send("{F4}");
            }
        }

        private void btnDisplay_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // ValidateChildren commits pending editor input, such as the partner, before the date
            // range is copied into bwParam.
            ValidateChildren();
            // inLoad suppresses the per-row reload during rebinding; DisplayNaloziZaZatvaranje
            // already reloads the lower grid once at its end.
            inLoad = true;
            bwParam.GetInitial = false;
            bwParam.From = Util.NullifyDate(dtFrom.DateTime);
            bwParam.To = Util.NullifyDate(dtTo.DateTime);
            DisplayNaloziZaZatvaranje();
            gc.Focus();
            inLoad = false;

        }

        private void gv_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (inLoad)
                return;

            // Refreshing with setDates true resets the lower range to the newly focused payment.
            // FindForAutoClosing must run after this, since it searches the new lower list.
            DisplayOtvoreniZaPartnera(true);
            FindForAutoClosing();

        }

        /// <summary>
        /// When suggestions are enabled, asks SKAutoZatvaranje.Eligible for one lower row matching
        /// the focused aggregate payment and selects it. It returns without action if any input or
        /// the match is null.
        /// </summary>
        private void FindForAutoClosing()
        {
            if (!chkPredloziZatvaranje.Checked)
                return;

            SKAutoZatvaranje az = new SKAutoZatvaranje();

            StvDisp ins = gv.GetFocusedRow() as StvDisp;
            BindingList<StvDisp> bl = gcStvPar.DataSource as BindingList<StvDisp>;

            if (ins == null)
                return;
            if (bl == null)
                return;

            StvDisp match = az.Eligible(ins, bl.ToList(), false);

            if (match == null)
                return;

            // LocateByValue returns a negative handle when the matched ID is not among the lower
            // grid's rows, and nothing is then selected.
            int rowId = gvStvPar.LocateByValue("ID",  match.ID);

            if (rowId >= 0)
                SelectRow(rowId);

        }

        private void SelectRow(int rowId)
        {
            gvStvPar.FocusedRowHandle = rowId;
            // Clearing first leaves the suggested row as the only selected one, so the sum label
            // and generation act on it alone.
            gvStvPar.ClearSelection();
            gvStvPar.SelectRow(gvStvPar.FocusedRowHandle);
        }

        private void SKGeneriranjeZbirnihUplata_Shown(object sender, EventArgs e)
        {
            // Empty bound lists let the column setup and layout restore run before any data
            // arrives.
            gc.DataSource = new BindingList<StvDisp>();
            gcStvPar.DataSource = new BindingList<StvDisp>();

            SetGridLower();
            SetGridUpper();
            DevEx.RestoreLayout(gv, GetType().ToString() + "_1");
            DevEx.RestoreLayout(gvStvPar, GetType().ToString() + "_2");
            // Lets the form paint before the initial query runs.
            Application.DoEvents();
            SetDates();
            // Called directly, not through a BackgroundWorker, so the initial load runs on the UI
            // thread.
            bwShowInitial_DoWork(this, null);
            // The caller must assign MainForm before showing the form, because it is dereferenced
            // here.
            MainForm.Cursor = Cursors.Default;

        }

        private void SetDates()
        {
            // Default range: three months back up to today. The lines below apply only when an
            // editor still shows empty text.
            dtFrom.DateTime = Util.NullifyDate(DateTime.Now).AddMonths(-3);
            dtTo.DateTime = Util.NullifyDate(DateTime.Now);
            txtBrojIzvoda.Text = AppSpecific.GetAppVal("SKZatv_Izv").ToString();


            DateTime tmp = DateTime.Now.AddMonths(-2);
            // Fallback range starts on the first day of the month two months back and ends three
            // months later.
            DateTime start = new DateTime(tmp.Year, tmp.Month, 1);
            DateTime end = start.AddMonths(3);
            if (dtFrom.Text == "")
                dtFrom.DateTime = start;
            if (dtTo.Text == "")
                dtTo.DateTime = end;
        }

        private void bwShowInitial_DoWork(object sender, DoWorkEventArgs e)
        {
            // bwParam is re-read from the date editors only when GetInitial is set; otherwise it
            // keeps the range captured in the Load handler.
            if (bwParam.GetInitial)
            {
                GetDates();
            }

            DisplayNaloziZaZatvaranje();
            inLoad = false;

        }

        private void DirtyRacScreen()
        {
            Cfg.Instance.DirtyScreen(typeof(SrcRac));
        }


        /// <summary>
        /// Returns selected rows in the order GetSelectedRows reports them. Generation consumes the
        /// aggregate balance in that order.
        /// </summary>
        private BindingList<StvDisp> GetSelectedRows(GridView gv)
        {
            BindingList<StvDisp> racs = new BindingList<StvDisp>();

            int[] sel = gv.GetSelectedRows();
            foreach (var n in sel)
            {
                racs.Add(gv.GetRow(n) as StvDisp);
            }

            return racs;
        }


        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MessageBox.Show("Povezano");
        }

        private void SKGeneriranjeZbirnihUplata_Load(object sender, EventArgs e)
        {
            // Splits the form evenly between the upper and lower grids.
            splitContainerControl1.SplitterPosition = splitContainerControl1.Height / 2;


            // Stays true until bwShowInitial_DoWork finishes the first load, so early focus events
            // do not query the lower grid.
            inLoad = true;
            SetConnection();
            LoadIcons();
            lblSelSum.Text = "";
            lblParNaziv.Text = "";

            // The Shown handler overwrites these editor values, but GetDates copies them into
            // bwParam first.
            dtFrom.DateTime = new DateTime(2014, 1, 1);
            dtTo.DateTime = Util.NullifyDate(DateTime.Now);

            GetDates();

            ShowProgress(false);
            LoadImg("LoadIzv.png");


        }

        private void GetDates()
        {
            bwParam.From = Util.NullifyDate(dtFrom.DateTime);
            bwParam.To = Util.NullifyDate(dtTo.DateTime);
        }

        private void SetConnection()
        {
            // Disabling automatic change detection speeds up the read-only grid queries on the
            // shared context. Writes go through separate contexts with default settings.
            ctx.Configuration.AutoDetectChangesEnabled = false;
        }


        private void SetGridUpper()
        {
            SKGuiZbirneUplate.SetGridUpper(gv);
            SKGuiZbirneUplate.SetIznColor(gv);
            SKGuiZbirneUplate.ShowVal(gv, chkValShow.Checked);

            // The upper grid hides due and obligation dates; KreirajStv copies them from the
            // aggregate payment into generated payments.
            DevEx.HideGridCols(new List<string>() { "DatDospijeca", "DatObveze" }, gv);
        }

        private void SetGridLower()
        {
            SKGuiZbirneUplate.SetGridLower(gvStvPar);
            SKGuiZbirneUplate.SetIznColor(gvStvPar);
            SKGuiZbirneUplate.ShowVal(gvStvPar, chkValShow.Checked);

        }

        private void SetLowerGridControlVisibility(bool visible)
        {
            pnlLower.Visible = visible;
        }

        /// <summary>
        /// Zbirne uplate (StvGot) u gornjoj tablici
        /// </summary>
        private void DisplayNaloziZaZatvaranje()
        {
            // skHlp.GetStvGotDisp supplies the aggregate payments, which skHlp.FilterStvDisp
            // narrows by bwParam range, statement number, partner and the open/closed and
            // customer/supplier checkboxes.
            var q = skHlp.FilterStvDisp(skHlp.GetStvGotDisp(ctx), bwParam.From, bwParam.To, txtBrojIzvoda.Text, edtPar_.Rec,
                chkOtv.Checked, chkZat.Checked, chkKupci.Checked, chkDobavljaci.Checked, null);

            // Saves and restores inLoad rather than clearing it, so a caller that set it, such as
            // the load path, keeps its flag.
            bool wasInLoad = inLoad;
            inLoad = true;
            gc.DataSource = new BindingList<StvDisp>(q.ToList());
            inLoad = wasInLoad;
            // Reloads the lower grid explicitly once, because FocusedRowChanged was suppressed
            // while rebinding.
            DisplayOtvoreniZaPartnera(true);
        }

        /// <summary>
        /// Otvoreni računi plaćeni načinom plaćanja zbirne uplate, za generiranje uplata.
        /// setDates: razdoblje računa do datuma zbirne uplate, inače razdoblje upisano u donjem dijelu
        /// </summary>
        private void DisplayOtvoreniZaPartnera(bool setDates)
        {
            // Showing pnlLower marks the lower grid as being in open-items mode. Generation
            // requires that mode and deletion refuses it.
            SetLowerGridControlVisibility(true);
            var upper = gv.GetFocusedRow() as StvDisp;
            if (upper == null)
            {
                gcStvPar.DataSource = new BindingList<StvDisp>();
                UpdateSelSum();
                return;
            }
            // The range is reset when asked or when either editor is empty. It runs from
            // bwParam.From to the aggregate payment's date, so only items dated no later than the
            // payment are offered.
            if (setDates || dtStvOd.Text == "" || dtStvDo.Text == "")
            {
                dtStvOd.DateTime = bwParam.From;
                dtStvDo.DateTime = upper.DatStavke;
            }
            DateTime od = Util.NullifyDate(dtStvOd.DateTime);
            // The exclusive upper bound is one day past the end date, so items dated on the end
            // date itself pass the < test.
            DateTime doNext = Util.NullifyDate(dtStvDo.DateTime).AddDays(1);

            vsUpperFilterStv = skHlp.GetFilterZatvaranja(100);
            // Candidates must share the aggregate payment's payment method (NP) and currency
            // (IDVal) and have a voucher type from the VS 100 filter list.
            var q = skHlp.GetStvDisp(ctx).Where(x => x.NP == upper.NP && x.IDVal == upper.IDVal && vsUpperFilterStv.Contains(x.VS)
                && x.DatStavke >= od && x.DatStavke < doNext);
            // Unless closed items are requested, only items with status Otvoreno are listed.
            if (!chkLowerZatvorene.Checked)
                q = q.Where(x => x.IDOKST == (int)Enums.StvStatus.Otvoreno);
            // Ordering by date then ID fixes the order in which generation consumes the aggregate
            // balance when all rows are selected.
            gcStvPar.DataSource = new BindingList<StvDisp>(q.OrderBy(x => x.DatStavke).ThenBy(x => x.ID).ToList());
            UpdateSelSum();
        }

        /// <summary>
        /// Uplate generirane iz zbirne uplate (VS 100, veza na zbirnu uplatu)
        /// </summary>
        private void DisplayGeneriranihUplata()
        {
            var upper = gv.GetFocusedRow() as StvDisp;
            // Hiding pnlLower marks the lower grid as listing generated payments, which is the
            // mode deletion requires.
            SetLowerGridControlVisibility(false);
            if (upper == null)
            {
                gcStvPar.DataSource = new BindingList<StvDisp>();
                return;
            }
            // Generated payments are exactly those KreirajStv creates: VS 100 with IDVeza pointing
            // at the aggregate payment's ID.
            var q = skHlp.GetStvDisp(ctx).Where(x => x.VS == 100 && x.IDVeza == upper.ID);
            gcStvPar.DataSource = new BindingList<StvDisp>(q.OrderBy(x => x.ID).ToList());
            UpdateSelSum();
        }

        private void UpdateSelSum()
        {
            // Positions the label under the IznVal column by adding the widths of visible columns
            // that precede it in the Columns collection.
            int l = gc.Left;

            foreach (GridColumn col in gv.Columns)
            {
                if (col.Visible)
                {
                    if (col.FieldName == "IznVal")
                        break;

                    l += col.Width;
                }
            }
            lblSelSum.Left = l;

            string sumIn = SumSelected(gv);
            string sumLower = SumSelected(gvStvPar);

            // Shows the upper and lower selection sums as "upper / lower"; either side is empty
            // when that grid has no selection.
            lblSelSum.Text = $"{sumIn} / {sumLower}";

        }

        string SumSelected(GridView gv)
        {
            int[] sel = gv.GetSelectedRows();
            // No selection gives an empty string, not a zero sum.
            if (sel.Length == 0)
                return "";

            decimal sum = 0;
            string valn = (gv.GetRowCellValue(sel[0], "VALN")).ToString();

            int valId1 = Convert.ToInt32(gv.GetRowCellValue(sel[0], "IDVal"));
            int valId2 = 0;

            // Stops at the first row in another currency. For example, 100 and 50 in the first
            // row's currency give "150.00" plus its code, with N2 formatted in the current
            // culture.
            foreach (var n in sel)
            {
                sum += Convert.ToDecimal(gv.GetRowCellValue(n, "IznVal"));
                valId2 = Convert.ToInt32(gv.GetRowCellValue(n, "IDVal"));
                if (valId2 != valId1)
                    break;
            }

            if (valId2 != valId1)
                return "Različite valute!";

            return sum.ToString("N2") + " " + valn;
        }


        private void LoadIcons()
        {
            ImageList il = Cfg.Instance.ButtonImages;

            barMgr.Images = il;
            barMgr.Images = Cfg.Instance.ButtonImages;
          

            // Image keys are looked up in lower case; IndexOfKey yields -1 when the key is
            // missing, leaving the button without an icon.
            btnGeneriranjeDelete.ImageIndex = il.Images.IndexOfKey("Del".ToLower());
            btnGeneriranjeDisplay.ImageIndex = il.Images.IndexOfKey("ZatvaranjePovijest".ToLower());
            btnDisplay.ImageIndex = il.Images.IndexOfKey("View".ToLower());
            btnAutomatskoZatvaranje.ImageIndex = il.Images.IndexOfKey("FiskalizacijaNaknadna".ToLower());
            btnGeneriranjeZbirnihUplata.ImageIndex = il.Images.IndexOfKey("SelectAll".ToLower());


        }

        private void ShowProgress(bool show)
        {
            LoadImg(@"Loader.gif");
        }

        private void LoadImg(string imgName)
        {
        }

        #endregion


        #region *****************************************  validation ******************************************************

        void SetValidators()
        {
            // EnableAllowFocusChange validates on leaving an editor but still lets focus move away
            // from an invalid one.
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            var dict = new Dictionary<BaseEdit, List<ValItem>>();

            valMax = new FenneLiaVal(ctx);
            var vr = new ValRules();
            // The partner editor's only rule calls valMax.CheckPartnerAllowNull with edtPar_ as
            // its parameter, so the editor may be left empty.
            dict.Add(edtPar, new List<ValItem>() {new ValItem(vr.CheckFunc, "", new ValParamObject(){CustomFunc = valMax.CheckPartnerAllowNull, Param = new object[]{edtPar_} })});

            val = new ValidationEngine(this, dict);

        }

        #endregion

        private void GenerirajZbirneUplate()
        {
            // Generation needs open-items mode; after F4 the lower grid holds generated payments,
            // which must not be used as targets.
            if (!pnlLower.Visible)
            {
                CALNELIA.Utility.Util.MBoxErr("Izaberite otvorene stavke za generiranje na gumb Prikaži!");
                return;
            }
            var stvIns = GetSelectedRows(gv);
            var stvVal = GetSelectedRows(gvStvPar);
            if (stvIns.Count != 1)
            {
                CALNELIA.Utility.Util.MBoxErr("Morate odabrati samo jedan redak u gornjoj tablici!");
                return;
            }
            if (stvVal.Count == 0)
            {
                CALNELIA.Utility.Util.MBoxErr("Morate odabrati barem jedan redak u donjoj tablici!");
                return;
            }

            // Selecting fewer than all lower rows is allowed, but only after the user confirms.
            if (stvVal.Count != gvStvPar.RowCount)
            {
                if (MessageBox.Show(string.Format("Odabrali ste samo {0} stavku(i) za generiranje od mogućih {1}!\r\nDa li je to u redu?", stvVal.Count, gvStvPar.RowCount), "Pozor", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    return;

            }

            // The focused row index is kept so the same aggregate payment can be focused again
            // after the grids reload.
            int focRow = gv.FocusedRowHandle;

            // A fresh context and transaction cover all inserts and balance changes, so
            // SaveChanges either stores them together or they are rolled back.
            FenneLiaEntities ctx = new FenneLiaEntities();
            RacHelper rh = new RacHelper(null, null, ctx, null);

            var tr = ctx.Database.BeginTransaction();

            int i = 0;
            foreach (var dui in stvIns)
            {
                StvGot stvInsSaved = ctx.StvGot.Find(dui.ID);

                foreach (var duv in stvVal)
                {
                    // Once the aggregate balance reaches zero, the remaining selected items get no
                    // payment.
                    if (stvInsSaved.SaldoVal == 0)
                        break;

                    Stv stvValSaved = ctx.Stv.Find(duv.ID);

                    //provjera saldo

                    decimal iznosUplate = stvValSaved.SaldoVal;
                    if (iznosUplate == 0)
                        continue;
                    // Each payment is the item's open balance, capped at the aggregate payment's
                    // remaining balance. Example: balance 500 and items of 300 and 300 give
                    // payments of 300 and 200, leaving balance 0; a third item is skipped.
                    if (stvInsSaved.SaldoVal - iznosUplate < 0)
                        iznosUplate = stvInsSaved.SaldoVal;

                    stvInsSaved.SaldoVal -= iznosUplate;
                    // Primary and secondary balances are recomputed from the currency balance at
                    // the aggregate payment's stored rates. For example, 200 at rate 7.5 gives
                    // 1500.00.
                    stvInsSaved.SaldoPrim = Math.Round(stvInsSaved.SaldoVal * stvInsSaved.TecValIzn, 2);
                    stvInsSaved.SaldoSec = Math.Round(stvInsSaved.SaldoPrim / stvInsSaved.TecSecIzn, 2);

                    if (stvInsSaved.SaldoVal == 0)
                        stvInsSaved.IDOKST = 1;

                    Stv stvNew = new Stv();
                    ctx.Stv.Add(stvNew);
                    KreirajStv(stvNew, stvValSaved, stvInsSaved, rh, iznosUplate);
                    i++;
                }
            }
            try
            {
                // On failure the error is shown, the transaction is rolled back and the grids are
                // not refreshed. The shared ctx never received these changes.
                ctx.SaveChanges();
                tr.Commit();
            }
            catch (Exception ex)
            {
                Util.DisplayErrorNoModule(ex, ex.Message, "Generiranje uplata iz zbirne uplate!");
                tr.Rollback();
                return;
            }

            // Passes SrcStv to DirtyScreen so other screens listing items know to reload.
            Cfg.Instance.DirtyScreen(typeof(SrcStv));
            ShowGridsAfterGeneratrionDeletion(focRow);

            MessageBox.Show(string.Format("Kreirano {0} novih uplata iz zbirne uplate!", i));

        }

        /// <summary>
        /// Reverses generation for the selected generated payments of the one focused aggregate
        /// payment. It relies on the caller having checked that the lower grid shows generated
        /// payments.
        /// </summary>
        private void BrisiZbirneUplate()
        {
            var stvIns = GetSelectedRows(gv);
            var stvVal = GetSelectedRows(gvStvPar);
            if (stvIns.Count != 1)
            {
                CALNELIA.Utility.Util.MBoxErr("Morate odabrati samo jedan redak u gornjoj tablici!");
                return;
            }
            if (stvVal.Count == 0)
            {
                CALNELIA.Utility.Util.MBoxErr("Morate odabrati barem jedan redak u donjoj tablici!");
                return;
            }

            int focRow = gv.FocusedRowHandle;

            FenneLiaEntities ctx = new FenneLiaEntities();
            RacHelper rh = new RacHelper(null, null, ctx, null);

            var tr = ctx.Database.BeginTransaction();

            int i = 0;
            foreach (var dui in stvIns)
            {
                StvGot stvInsSaved = ctx.StvGot.Find(dui.ID);

                foreach (var duv in stvVal)
                {
                    Stv saldoStvValSaved = ctx.Stv.Find(duv.ID);

                    // Only generated payments still open (IDOKST 0) are removed; ones already
                    // closed against something are left as they are.
                    if (saldoStvValSaved.IDOKST == 0)
                    {
                        // The full amount IznVal is returned to the aggregate balance. Example: a
                        // balance of 0 after generating 200 goes back to 200 and the payment
                        // becomes open again.
                        stvInsSaved.SaldoVal += saldoStvValSaved.IznVal;
                        stvInsSaved.SaldoPrim = Math.Round(stvInsSaved.SaldoVal * stvInsSaved.TecValIzn, 2);
                        stvInsSaved.SaldoSec = Math.Round(stvInsSaved.SaldoPrim / stvInsSaved.TecSecIzn, 2);
                        if (stvInsSaved.SaldoVal != 0)
                        {
                            stvInsSaved.IDOKST = 0;
                        }
                        ctx.Stv.Remove(saldoStvValSaved);
                        i++;
                    } 
                }
            }
            try
            {
                ctx.SaveChanges();
                tr.Commit();
            }
            catch (Exception ex)
            {
                Util.DisplayErrorNoModule(ex, ex.Message, "Brisanje generiranih uplata iz zbirne uplate!");
                tr.Rollback();
                return;
            }

            Cfg.Instance.DirtyScreen(typeof(SrcStv));
            ShowGridsAfterGeneratrionDeletion(focRow);

            CALNELIA.Utility.Util.MBoxInfo(string.Format("Obrisano {0} uplata iz zbirne uplate!", i));

        }

        private void ShowGridsAfterGeneratrionDeletion(int upperGridSelRow)
        {
            DisplayNaloziZaZatvaranje();
            // Focus is restored only if that row index still exists after the reload.
            if (gv.RowCount > upperGridSelRow)
            {
                gv.FocusedRowHandle = upperGridSelRow;
            }
            // After both generation and deletion the lower grid ends up showing the generated
            // payments of the refocused aggregate payment.
            DisplayGeneriranihUplata();
        }

        private void KreirajStv(Stv s, Stv orgStv, StvGot orgStvGot, RacHelper rh, decimal iznosUplate)
        {
            // VS 100 together with IDVeza is what DisplayGeneriranihUplata uses to find these
            // payments.
            s.VS = 100; // uplata;
            s.DK = 2;
            s.ITO = 1;
            s.IDP = 2;


            s.IDPod = orgStv.IDPod;
            s.IDKonto = orgStv.IDKonto;
            s.RBT = orgStv.RBT;

            // Statement and payment dates come from the aggregate payment; account, partner and
            // document data come from the paid item.
            s.DatStavke = orgStvGot.DatStavke;

            s.DatDospijeca = orgStvGot.DatDospijeca;
            s.DatObveze = orgStvGot.DatObveze;

            s.Rok = orgStv.Rok;
            s.BrojDokumenta = orgStv.BrojDokumenta;
            s.ISCK = orgStv.ISCK;

            s.IDPartner = orgStv.IDPartner;
            s.IDPartnerKorp = orgStv.IDPartner;
            s.IDOrg = orgStv.IDOrg;
            s.IDOKST = 0;
            s.SEKTOR = orgStv.SEKTOR;
            s.IDDrz = orgStv.IDDrz;
            s.IZVOZ = orgStv.IZVOZ;
            s.IDKasa = null; //ostavit ce u plac trans

            s.NP = orgStv.NP;
            s.OPK = orgStv.OPK;

            // The description records both source IDs and the document number and is cut to 200
            // characters.
            s.Opis = Util.TrimToLen(string.Format($"Uplata (ZbirnaStvID={orgStvGot.ID}, RacStvId={orgStv.ID})")  + " Rac:" + orgStv.BrojDokumenta, 200);

            s.IDVal = orgStv.IDVal;
            s.VRK = orgStv.VRK;

            // Exchange rates are taken as of the due date. They must be set before the amounts
            // below, which multiply and divide by TecValIzn and TecSecIzn.
            rh.CalcTecajVal(s, s.DatDospijeca);
            rh.CalcTecajSec(s, s.DatDospijeca);

            s.IznVal = iznosUplate;
            // Example: a payment of 200 at TecValIzn 7.5 gives IznPrim 1500.00; IznSec is IznPrim
            // divided by TecSecIzn, rounded to two places.
            s.IznPrim = Math.Round(s.IznVal * s.TecValIzn, 2);
            s.IznSec = Math.Round(s.IznPrim / s.TecSecIzn, 2);
            // The new payment starts fully open, with balance equal to its amount and status 0,
            // which keeps it deletable by BrisiZbirneUplate until it is closed.
            s.SaldoVal = iznosUplate;
            s.SaldoPrim = Math.Round(s.IznVal * s.TecValIzn, 2);
            s.SaldoSec = Math.Round(s.IznPrim / s.TecSecIzn, 2);
            s.SysUser = Cfg.Instance.IDUsr;
            s.SysTime = DateTime.Now;

            s.IzvodBroj = orgStvGot.IzvodBroj;
            s.IzvodRedniBroj = orgStvGot.IzvodRedniBroj;
            s.IzvodDatum = orgStvGot.IzvodDatum;
            // Links the payment to its aggregate payment; deletion and the generated-payments view
            // both depend on this link.
            s.IDVeza = orgStvGot.ID;
        }

    }

}
