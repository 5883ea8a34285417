/*
 * Lets the user pick a partner and a date range and lists that partner's ledger items in the grid,
 * narrowed by open or closed state, customer or supplier side, and groups of VS codes. Load sets
 * the default dates and copies them into bwParam. Shown binds an empty list, prepares the columns
 * and restores the saved layout. Partner validation, every filter checkbox and the Prikaži button
 * all lead to DisplayNaloziZaZatvaranje, which rebuilds the grid from the shared context using
 * edtPar_.Rec and bwParam. F4 or a double-click on a row opens the closing history of the focused
 * item.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using System.Collections.Generic;
using FenneLia.Forms.Helper;
using System.Drawing;
using FenneLia.Helper;
using CALNELIA.Validation;
using System.Data.Entity;
using FenneLia.Validation;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Data;
using MK.Utility;
using DevExpress.XtraGrid.Columns;

namespace FenneLia.Forms
{
    public partial class SKPregled : XtraFormDialog,IModal
    {
        private const string Msg = "...";
        /// <summary>
        /// Wraps the partner editor; its Rec is the selected record that both the query and the
        /// validator read.
        /// </summary>
        private EditButtonHolder edtPar_;
        private bool inLoad;
        private List<IzvodItem> izvItm = new List<IzvodItem>();
        NalogHelper hlp=new NalogHelper();
        /// <summary>
        /// Holds the From and To dates the query uses; editing the date fields changes nothing
        /// until Load or Prikaži copies them in here.
        /// </summary>
        private BwParams bwParam = new BwParams();
        FenneLiaVal valMax;
        private CALNELIA.Validation.ValidationEngine val;
        public System.Windows.Forms.Form MainForm { get; set; }

        private List<int> vsUpperFilterStv = new List<int>(); 

        /// <summary>
        /// One context created with the form and shared by the grid query and the partner
        /// validator.
        /// </summary>
        FenneLiaEntities ctx = new FenneLiaEntities();
        /// <summary>
        /// InitializeComponent must run before SetEvents, which subscribes to designer controls.
        /// InitEditors must run before SetValidators, because the validator parameter captures
        /// edtPar_ and would hold null if the order were swapped.
        /// </summary>
        public SKPregled()
			 {
            InitializeComponent();
            SetEvents();

            InitEditors();

            SetValidators();
        }

        /// <summary>
        /// Several checkboxes share handlers that only call DisplayNaloziZaZatvaranje, so toggling
        /// any filter requeries at once.
        /// </summary>
        private void SetEvents()
        {
            this.Shown += SKPregled_Shown;
            this.Load += SKPregled_Load;
            this.KeyDown += SKPregled_KeyDown;
            this.FormClosing+=SKPregled_FormClosing;
            btnZatvaranjeDetalji.ItemClick+=btnZatvaranjeDetalji_ItemClick;
            btnDisplay.ItemClick+=btnDisplay_ItemClick;
            btnExport.ItemClick+=btnExport_ItemClick;
            edtPar.KeyDown += edtPar_KeyDown;

            gv.FocusedRowChanged += gv_FocusedRowChanged;
            gv.DoubleClick += gv_DoubleClick;
            gv.CustomDrawCell +=CustomDrawCell;
            gv.CustomDrawFooterCell += gv_CustomDrawFooterCell;
            gv.SelectionChanged += gv_SelectionChanged;

            chkOtv.CheckedChanged += chkOtv_CheckedChanged;
            chkZat.CheckedChanged+=chkOtv_CheckedChanged;

            chkKupci.CheckedChanged+=chkKupci_CheckedChanged;
            chkDobavljaci.CheckedChanged+=chkKupci_CheckedChanged;

            chkValShow.CheckedChanged += chkValShow_CheckedChanged;

            chkVSOK.CheckedChanged +=chkVSOK_CheckedChanged;
            chkVSPlacanje.CheckedChanged+=chkVSOK_CheckedChanged;
            chkVSPlacanjeStorno.CheckedChanged += chkVSOK_CheckedChanged; ;
            chkVSStavke.CheckedChanged += chkVSOK_CheckedChanged;

            chkFilterUpper.CheckedChanged +=chkShowFilter_CheckedChanged;
            edtPar.Validated+=edtPar_Validated;
            

        }
        /// <summary>
        /// Saves the grid layout under the form's type name, the same key RestoreLayout reads in
        /// Shown, so the column arrangement carries over to the next opening.
        /// </summary>
        private void SKPregled_FormClosing(object sender, FormClosingEventArgs e)
	 {
            DevEx.SaveLayout(gv, GetType().ToString());
        }
        private void SKPregled_KeyDown(object sender, KeyEventArgs e)
		{
            // F4 goes through the toolbar button, so it behaves exactly like clicking the
            // closing-details button.
            if(e.KeyCode==Keys.F4)
                btnZatvaranjeDetalji.PerformClick();
        }
        private void btnExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            DataListHelper lHlp = new DataListHelper(this,Module,null, gc);

            lHlp.Export(Module);
        }
        /// <summary>
        /// Draws the footer text bold and centred by measuring the string. For bounds X=100, width
        /// 80 and a text width of 30, x = 100 + 40 - 15 = 125. Setting Handled stops the default
        /// painting from drawing over it.
        /// </summary>
        private void gv_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            var f = new Font(e.Appearance.GetFont(), FontStyle.Bold);
            var size = e.Graphics.MeasureString(e.Info.DisplayText, f).ToSize();
            int x = e.Bounds.X + (e.Bounds.Width / 2) - (size.Width / 2);
            int y = e.Bounds.Y + (e.Bounds.Height / 2) - (size.Height / 2);
            e.Graphics.DrawString(e.Info.DisplayText, f, e.Appearance.GetForeBrush(e.Cache), x, y);
            e.Handled = true;
        }
        private void edtPar_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Down sends a Tab, so focus leaves the editor, which triggers validation
            // and, through Validated, the query.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
                SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// If the editor holds no Partner, the name label is cleared and the grid keeps its current
        /// rows.
        /// </summary>
        private void edtPar_Validated(object sender, EventArgs e)
		  {
            if (!(edtPar_.Rec is FenneLia.Model.Partner))
        {
                lblParNaziv.Text = "";
                return;
            }
            DisplayNaloziZaZatvaranje();
        }

        /// <summary>
        /// Hides every editor button except Find. Each button's Tag must hold a ButtonType, because
        /// unboxing a null Tag throws.
        /// </summary>
        public void InitEditors()
        {
            edtPar_ = new EditButtonHolder(this, edtPar, lblParNaziv, new SrcPartner());

            foreach(EditorButton b in edtPar_.edt.Properties.Buttons)
            {
                if ((EditButtonHolder.ButtonType)b.Tag != EditButtonHolder.ButtonType.Find)
                    b.Visible = false;
            }
        }

        /// <summary>
        /// Unchecking also clears the column filters; otherwise a hidden filter row would keep
        /// narrowing the grid.
        /// </summary>
        private void chkShowFilter_CheckedChanged(object sender, EventArgs e)
        {
            gv.OptionsView.ShowAutoFilterRow = chkFilterUpper.Checked;
            if(!chkFilterUpper.Checked)
                gv.ClearColumnsFilter();
        }
        private void chkVSOK_CheckedChanged(object sender, EventArgs e)
		  {
            DisplayNaloziZaZatvaranje();
        }
        private void chkKupci_CheckedChanged(object sender, EventArgs e)
        {
            DisplayNaloziZaZatvaranje();
        }
        private void chkValShow_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the currency columns to match the checkbox.
            SKGui.ShowVal(gv,chkValShow.Checked);
        }

        private void gv_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            UpdateSelSum();
        }
        private void CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Saldo formatting runs first, so the selected-row drawing is applied on top of its
            // colours.
            SaldoDisplay(e);
            SKGui.CustomDrawCellSelectedRow(sender, e);           
        }

        /// <summary>
        /// Applies only to data rows, since negative handles belong to special rows. A zero amount
        /// is blanked only in the column opposite the row's IDP side. For example, with IDP=1 a
        /// zero Potrazuje shows empty, but a zero Duguje still shows 0 in green. A null cell
        /// converts to 0 and is treated the same way. Negative amounts are red; zero and positive
        /// amounts are green.
        /// </summary>
        public static void SaldoDisplay(RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            if (e.Column.FieldName == "IznosDuguje" || e.Column.FieldName == "IznosPotrazuje")
            {
                decimal val = Convert.ToDecimal(e.CellValue);
                int idp = Convert.ToInt32(e.Column.View.GetRowCellValue(e.RowHandle, "IDP"));

                if (val == 0)
                {
                    if (idp == 1 && e.Column.FieldName == "IznosPotrazuje")
                        e.DisplayText = "";

                    if (idp == 2 && e.Column.FieldName == "IznosDuguje")
                        e.DisplayText = "";
                }

                if (val < 0)
                    e.Appearance.ForeColor = Color.Red;
                else
                    e.Appearance.ForeColor = Color.Green;
            }
        }

        private void btnZatvaranjeDetalji_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DisplayDetaljiZatvaranja();
        }

        private void gv_DoubleClick(object sender, EventArgs e)
        {
            // The hit test on the mouse position means only clicks on a row open details, not
            // clicks on headers or empty space.
            GridView view = sender as GridView;
            Point pt = view.GridControl.PointToClient(Control.MousePosition);
            if (view.FocusedRowHandle < 0)
                return;

            GridHitInfo info = view.CalcHitInfo(pt);
            if (info.InRow || info.InRowCell)
            {
                DisplayDetaljiZatvaranja();
			}
			 }
        private void DisplayDetaljiZatvaranja()
        {
            // Details need a focused data row; otherwise the user is told to pick one.
            if (gv.FocusedRowHandle < 0)
            {
                    MessageBox.Show("Izberite redak stavke!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Convert.ToInt32(gv.GetFocusedRowCellValue("IDOKST"));
                var fiktIDSTV = Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
                // The focused row's ID is passed to the modal history dialog as InboundIDStv.
                SKZatvaranjePovijest frm = new SKZatvaranjePovijest() { ParentMenu = Module, InboundIDStv = fiktIDSTV};
                frm.ShowDialog();
        }


        private void chkOtv_CheckedChanged(object sender, EventArgs e)
        {
            DisplayNaloziZaZatvaranje();
        }
        

        private void gvTrans_DoubleClick(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            Point pt = view.GridControl.PointToClient(Control.MousePosition);
            if (view.FocusedRowHandle < 0)
                return;

            GridHitInfo info = view.CalcHitInfo(pt);
            if (info.InRow || info.InRowCell)
            {
                MessageBox.Show("Not implemented!");
            }
        }
        private void btnDisplay_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A failed validation is reported as a missing partner and nothing is loaded.
            if (!this.ValidateChildren())
            {
                MessageBox.Show("Partner se mora odabrati!", "Pozor", MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }
            inLoad = true;
            bwParam.GetInitial = false;
            // Copies the date fields into bwParam here, which is what makes changed dates take
            // effect.
            bwParam.From = dtFrom.DateTime.NullifyDate();
            bwParam.To = dtTo.DateTime.NullifyDate();
            DisplayNaloziZaZatvaranje();
            inLoad = false;
        }
        void gv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }
        private void SKPregled_Shown(object sender, EventArgs e)
        {
            // Binds an empty typed list before SetGridUpper and RestoreLayout configure the
            // columns. MainForm must be set before the form is shown, or resetting its cursor
            // fails.
            gc.DataSource = new BindingList<StvDisp>();
            SetGridUpper();
            DevEx.RestoreLayout(gv, GetType().ToString());
            Application.DoEvents();

            edtPar.Focus();
            MainForm.Cursor = Cursors.Default;
        }
	      

	 private void bwShowInitial_DoWork(object sender, DoWorkEventArgs e)
	{
       
        if (bwParam.GetInitial)
            GetDates();
            DisplayNaloziZaZatvaranje();
        inLoad = false;

    }
   
    BindingList<StvDisp> GetSelectedRows(GridView gv)
    {
        BindingList<StvDisp> lst = new BindingList<StvDisp>();

        foreach (int i in gv.GetSelectedRows())
        {
            lst.Add(gv.GetRow(i) as StvDisp);
        }
        return lst;
    }
    void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        MessageBox.Show("Povezano");
    }

        private void SKPregled_Load(object sender, EventArgs e)
        {
            inLoad = true;
            SetConnection();
            LoadIcons();
            lblParNaziv.Text = "";
            // Defaults to a fixed start date and today, then copies both into bwParam so the first
            // query uses them.
            dtFrom.DateTime = new DateTime(2014, 1, 1);
            dtTo.DateTime = DateTime.Now.NullifyDate();
            GetDates();
            ShowProgress(false);

            LoadImg("LoadIzv.png");
        }
        private void ShowProgress(bool show)
        {
            LoadImg("Loader.gif");

        }
        private void LoadImg(string imgName)
        {

        }
        void GetDates()
        {
            bwParam.From = dtFrom.DateTime.NullifyDate();
            bwParam.To = dtTo.DateTime.NullifyDate();
        }

        public void SetConnection()
        {
            // Turns off automatic change detection for this form's context; the context exists
            // from field initialisation, so this takes effect before the first query.
            ctx.Configuration.AutoDetectChangesEnabled = false;
        }
    
    private void SumAll()
    {
    }

    /// <summary>
    /// Without a selected Partner the grid is bound to an empty list.
    /// </summary>
    private void DisplayNaloziZaZatvaranje()
    {
        if (!(edtPar_.Rec is FenneLia.Model.Partner))
        {
            gc.DataSource = new BindingList<StvDisp>();
            return;
        }
        SKHelper skHlp = new SKHelper();
        // vsOstale collects every VS code that belongs to one of the three named groups; vs
        // collects only the groups whose boxes are checked.
        List<int> vsOstale = SKHelper.VSPlacanje.Concat(SKHelper.VSPlacanjeStorno).Concat(SKHelper.VSOK).ToList();
        List<int> vs = new List<int>();
        if (chkVSPlacanje.Checked) vs.AddRange(SKHelper.VSPlacanje);
        if (chkVSPlacanjeStorno.Checked) vs.AddRange(SKHelper.VSPlacanjeStorno);
        if (chkVSOK.Checked) vs.AddRange(SKHelper.VSOK);

        // Open or closed state, customer or supplier side, the bwParam dates and the partner are
        // filtered by the helper; VS filtering is added after it.
        var q = skHlp.FilterStvDisp(skHlp.GetStvDisp(ctx), bwParam.From, bwParam.To, "", edtPar_.Rec,
            chkOtv.Checked, chkZat.Checked, chkKupci.Checked, chkDobavljaci.Checked, null);
        // With Stavke checked, rows pass if their VS is in a checked group or in no group at all.
        // For example, Plaćanja plus Stavke shows payments and ordinary items but drops storno and
        // OK rows. With Stavke and every group unchecked, vs is empty and the grid is empty.
        if (chkVSStavke.Checked)
            q = q.Where(x => vs.Contains(x.VS) || !vsOstale.Contains(x.VS));
        else
            q = q.Where(x => vs.Contains(x.VS));
        // Materialises the result into a new BindingList on each call, replacing the previous
        // rows.
        gc.DataSource = new BindingList<StvDisp>(q.ToList());
    }
    private void SetGridUpper()
    {
       SKGui.SetGridUpper(gv);
       SKGui.SetIznColor(gv);
       // Passes the current checkbox state so the currency columns match it from the first
       // display.
       SKGui.ShowVal(gv,chkValShow.Checked);
    }

    private void UpdateSelSum()
    {
        if (gv.FocusedRowHandle > 0)
        {
            string sPref = gv.GetFocusedRowCellValue("VALN").ToString();
        }

        int left = gc.Left;

        foreach(GridColumn c in gv.Columns)
        {
            if(!c.Visible)
                continue;

            if (c.FieldName == "IznVal")
                break;

            left += c.Width;

        }
    }

    private decimal SumSelected(GridView gv)
    {
        decimal selTotal = 0;

        foreach(int i in gv.GetSelectedRows())
        {
                selTotal += Convert.ToDecimal(gv.GetRowCellValue(i, "IznVal"));
        }

        return selTotal;
    }
    
    

    private void LoadIcons()
    {
        // IndexOfKey returns -1 for a missing key, which leaves that button without an image.
        ImageList IconImageList = Cfg.Instance.ButtonImages;
        barMgr.Images = IconImageList;

        barMgr.Images = Cfg.Instance.ButtonImages;
        btnZatvaranjeDetalji.ImageIndex = IconImageList.Images.IndexOfKey("zatvaranjepovijest".ToLower());
        btnDisplay.ImageIndex = IconImageList.Images.IndexOfKey("view".ToLower());
        btnExport.ImageIndex = IconImageList.Images.IndexOfKey("export".ToLower());
    }

    private List<int> GetVSFilter(int vsStv)
    {
        List<int> lIDStv= new List<int>();

        switch (vsStv)
        {
            case 100:
                lIDStv.AddRange(new List<int> { 710, 711, 720, 721, 730, 731, 740, 741 });
                break;
            case 101:
                lIDStv.AddRange(new List<int> { 100 });
                break;
            case 711:
            case 721:
                lIDStv.AddRange(new List<int> { 710, 711, 720, 721, 730, 740 });
                break;
            case 731:
                lIDStv.AddRange(new List<int> { 730 });
                break;
            case 741:
                lIDStv.AddRange(new List<int> { 740 });
                break;
            case 210:
                lIDStv.AddRange(new List<int> { 200, 201, 220, 221, 230, 231, 240, 241 });
                break;
            case 211:
                lIDStv.AddRange(new List<int> { 210 });
                break;
            case 201:
            case 221:
                lIDStv.AddRange(new List<int> { 200, 201, 220, 221, 230, 240 });
                break;
            case 231:
                lIDStv.AddRange(new List<int> { 230 });
                break;
            case 241:
                lIDStv.AddRange(new List<int> { 240 });
                break;
            default:
                MessageBox.Show(vsStv + " se ne može zatvarati!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                break;
        }

        return lIDStv;
    }

    void SetValidators()
    {
        // Validation runs when focus leaves an editor but does not hold focus there; Prikaži
        // enforces the result through ValidateChildren.
        AutoValidate = AutoValidate.EnableAllowFocusChange;
        Dictionary<BaseEdit, List<ValItem>> valItems = new Dictionary<BaseEdit, List<ValItem>>();

        valMax = new FenneLiaVal(ctx);
        ValRules valrules = new ValRules();
        // A single rule on the partner editor, checked through valMax with edtPar_ as its
        // parameter.
        valItems.Add(edtPar, new List<ValItem>()
        {
            new ValItem(valrules.CheckFunc, "", new ValParamObject
            {
                CustomFunc=valMax.CheckPartnerAllowNull, Param=new object[]{edtPar_}})
        });

        val = new CALNELIA.Validation.ValidationEngine(this, valItems);

    }
}
}
