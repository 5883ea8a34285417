namespace FenneLia.Forms
{
    partial class EditRadNal
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblBroj;

        private DevExpress.XtraEditors.TextEdit txtBrojac;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblDatumIsporuke;
        private DevExpress.XtraEditors.DateEdit dtDatumIsporuke;
        private DevExpress.XtraEditors.LabelControl lblDatumIzrade;
        private DevExpress.XtraEditors.DateEdit dtDatumDokumenta;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraEditors.MemoEdit memNapomenaDet;
        private DevExpress.XtraEditors.LabelControl lblNapomenaDet;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barMy;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem btnUp;
        private DevExpress.XtraBars.BarButtonItem btnDown;
        private DevExpress.XtraBars.BarButtonItem btnNone;
        private DevExpress.XtraBars.BarButtonItem btnDel;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraEditors.GridLookUpEdit lkpRNSTS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lbDatPrijave;
        private DevExpress.XtraEditors.DateEdit dtDatumPrijave;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GridLookUpEdit lkpNP;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.LabelControl lblTUSR;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVAL;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.LabelControl lblParRacun;
        private DevExpress.XtraEditors.ButtonEdit edtParRadniNalog;
        private DevExpress.XtraEditors.LabelControl lbIRacun;
        private DevExpress.XtraEditors.LabelControl lblParIsporuka;
        private DevExpress.XtraEditors.ButtonEdit edtParIsporuka;
        private DevExpress.XtraEditors.LabelControl lbNaziv;
        private DevExpress.XtraEditors.LabelControl lblRoba;
        private DevExpress.XtraEditors.ButtonEdit edtRoba;
        private DevExpress.XtraEditors.LabelControl lbRoba;
        private DevExpress.XtraTab.XtraTabControl tabNapomena;
        private DevExpress.XtraTab.XtraTabPage tabPageOpis;
        private DevExpress.XtraEditors.MemoEdit memOpisPrijava;
        private DevExpress.XtraTab.XtraTabPage tabPageOpisZavršni;
        private DevExpress.XtraEditors.MemoEdit memOpisZavrsni;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPRIJ_KVAR;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraEditors.LabelControl lblPrijKvar;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GridLookUpEdit lkpRadnik;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.SimpleButton btnWrite;
        private DevExpress.XtraEditors.LabelControl lbRb;
        private DevExpress.XtraEditors.TextEdit txtRb;
        private DevExpress.XtraEditors.LabelControl lbCij;
        private DevExpress.XtraEditors.LabelControl lbKol;
        private DevExpress.XtraEditors.LabelControl lblRobaStavka;
        private DevExpress.XtraEditors.TextEdit txtCij;
        private DevExpress.XtraEditors.TextEdit txtKol;
        private DevExpress.XtraEditors.ButtonEdit edtRobaStavka;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblReadOnly;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.GridLookUpEdit lkpTRO_SERVIS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.DateEdit dtDatServisa;
		private DevExpress.XtraEditors.SimpleButton btnAddComment;
        private DevExpress.XtraEditors.SimpleButton btnAddCommentDet;
        private DevExpress.XtraEditors.MemoEdit txtPrijKvaraDet;
        private DevExpress.XtraEditors.LabelControl lblRadInfo;
        private DevExpress.XtraEditors.TextEdit txtDocVeza;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtRnBrSer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditRadNal));
            this.lblBroj = new DevExpress.XtraEditors.LabelControl();
            this.txtBrojac = new DevExpress.XtraEditors.TextEdit();
            this.lkpVS = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblDatumIsporuke = new DevExpress.XtraEditors.LabelControl();
            this.dtDatumIsporuke = new DevExpress.XtraEditors.DateEdit();
            this.lblDatumIzrade = new DevExpress.XtraEditors.LabelControl();
            this.dtDatumDokumenta = new DevExpress.XtraEditors.DateEdit();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.memNapomenaDet = new DevExpress.XtraEditors.MemoEdit();
            this.lblNapomenaDet = new DevExpress.XtraEditors.LabelControl();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barMy = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.btnUp = new DevExpress.XtraBars.BarButtonItem();
            this.btnDown = new DevExpress.XtraBars.BarButtonItem();
            this.btnDel = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.btnNone = new DevExpress.XtraBars.BarButtonItem();
            this.lkpRNSTS = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lbDatPrijave = new DevExpress.XtraEditors.LabelControl();
            this.dtDatumPrijave = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lkpNP = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTUSR = new DevExpress.XtraEditors.LabelControl();
            this.lkpVAL = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblParRacun = new DevExpress.XtraEditors.LabelControl();
            this.edtParRadniNalog = new DevExpress.XtraEditors.ButtonEdit();
            this.lbIRacun = new DevExpress.XtraEditors.LabelControl();
            this.lblParIsporuka = new DevExpress.XtraEditors.LabelControl();
            this.edtParIsporuka = new DevExpress.XtraEditors.ButtonEdit();
            this.lbNaziv = new DevExpress.XtraEditors.LabelControl();
            this.lblRoba = new DevExpress.XtraEditors.LabelControl();
            this.edtRoba = new DevExpress.XtraEditors.ButtonEdit();
            this.lbRoba = new DevExpress.XtraEditors.LabelControl();
            this.tabNapomena = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageOpis = new DevExpress.XtraTab.XtraTabPage();
            this.memOpisPrijava = new DevExpress.XtraEditors.MemoEdit();
            this.tabPageOpisZavršni = new DevExpress.XtraTab.XtraTabPage();
            this.memOpisZavrsni = new DevExpress.XtraEditors.MemoEdit();
            this.lkpPRIJ_KVAR = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblPrijKvar = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lkpRadnik = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnWrite = new DevExpress.XtraEditors.SimpleButton();
            this.lbRb = new DevExpress.XtraEditors.LabelControl();
            this.txtRb = new DevExpress.XtraEditors.TextEdit();
            this.lbCij = new DevExpress.XtraEditors.LabelControl();
            this.lbKol = new DevExpress.XtraEditors.LabelControl();
            this.lblRobaStavka = new DevExpress.XtraEditors.LabelControl();
            this.txtCij = new DevExpress.XtraEditors.TextEdit();
            this.txtKol = new DevExpress.XtraEditors.TextEdit();
            this.edtRobaStavka = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblReadOnly = new DevExpress.XtraEditors.LabelControl();
            this.dtDatServisa = new DevExpress.XtraEditors.DateEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lkpTRO_SERVIS = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.btnAddComment = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddCommentDet = new DevExpress.XtraEditors.SimpleButton();
            this.txtPrijKvaraDet = new DevExpress.XtraEditors.MemoEdit();
            this.lblRadInfo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtDocVeza = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtRnBrSer = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrojac.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumIsporuke.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumIsporuke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumDokumenta.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumDokumenta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNapomenaDet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpRNSTS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumPrijave.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumPrijave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpNP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVAL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtParRadniNalog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtParIsporuka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRoba.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabNapomena)).BeginInit();
            this.tabNapomena.SuspendLayout();
            this.tabPageOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memOpisPrijava.Properties)).BeginInit();
            this.tabPageOpisZavršni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memOpisZavrsni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPRIJ_KVAR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpRadnik.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCij.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRobaStavka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatServisa.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatServisa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTRO_SERVIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrijKvaraDet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocVeza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRnBrSer.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBroj
            // 
            this.lblBroj.Location = new System.Drawing.Point(9, 94);
            this.lblBroj.Name = "lblBroj";
            this.lblBroj.Size = new System.Drawing.Size(75, 13);
            this.lblBroj.TabIndex = 95;
            this.lblBroj.Text = "Broj dokumenta";
            // 
            // txtBrojac
            // 
            this.txtBrojac.Location = new System.Drawing.Point(135, 91);
            this.txtBrojac.MenuManager = this.barMgr;
            this.txtBrojac.Name = "txtBrojac";
            this.txtBrojac.Size = new System.Drawing.Size(226, 20);
            this.txtBrojac.TabIndex = 1;
            // 
            // lkpVS
            // 
            this.lkpVS.Location = new System.Drawing.Point(135, 66);
            this.lkpVS.Name = "lkpVS";
            this.lkpVS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVS.Properties.View = this.gridLookUpEdit1View;
            this.lkpVS.Size = new System.Drawing.Size(226, 20);
            this.lkpVS.TabIndex = 0;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Location = new System.Drawing.Point(9, 67);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(129, 17);
            this.labelControl6.TabIndex = 94;
            this.labelControl6.Text = "Vrsta dokumenta";
            // 
            // lblDatumIsporuke
            // 
            this.lblDatumIsporuke.Location = new System.Drawing.Point(9, 216);
            this.lblDatumIsporuke.Name = "lblDatumIsporuke";
            this.lblDatumIsporuke.Size = new System.Drawing.Size(74, 13);
            this.lblDatumIsporuke.TabIndex = 178;
            this.lblDatumIsporuke.Text = "Datum isporuke";
            // 
            // dtDatumIsporuke
            // 
            this.dtDatumIsporuke.EditValue = null;
            this.dtDatumIsporuke.Location = new System.Drawing.Point(135, 213);
            this.dtDatumIsporuke.MenuManager = this.barMgr;
            this.dtDatumIsporuke.Name = "dtDatumIsporuke";
            this.dtDatumIsporuke.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatumIsporuke.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDatumIsporuke.Size = new System.Drawing.Size(165, 20);
            this.dtDatumIsporuke.TabIndex = 5;
            // 
            // lblDatumIzrade
            // 
            this.lblDatumIzrade.Location = new System.Drawing.Point(9, 242);
            this.lblDatumIzrade.Name = "lblDatumIzrade";
            this.lblDatumIzrade.Size = new System.Drawing.Size(87, 13);
            this.lblDatumIzrade.TabIndex = 182;
            this.lblDatumIzrade.Text = "Datum dokumenta";
            // 
            // dtDatumDokumenta
            // 
            this.dtDatumDokumenta.EditValue = null;
            this.dtDatumDokumenta.Location = new System.Drawing.Point(135, 239);
            this.dtDatumDokumenta.MenuManager = this.barMgr;
            this.dtDatumDokumenta.Name = "dtDatumDokumenta";
            this.dtDatumDokumenta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatumDokumenta.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDatumDokumenta.Size = new System.Drawing.Size(165, 20);
            this.dtDatumDokumenta.TabIndex = 6;
            // 
            // gc
            // 
            this.gc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gc.Location = new System.Drawing.Point(6, 559);
            this.gc.MainView = this.gv;
            this.gc.MenuManager = this.barMgr;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(1172, 192);
            this.gc.TabIndex = 190;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Tools";
            // 
            // memNapomenaDet
            // 
            this.memNapomenaDet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memNapomenaDet.Location = new System.Drawing.Point(152, 757);
            this.memNapomenaDet.MenuManager = this.barMgr;
            this.memNapomenaDet.Name = "memNapomenaDet";
            this.memNapomenaDet.Size = new System.Drawing.Size(1026, 67);
            this.memNapomenaDet.TabIndex = 191;
            this.memNapomenaDet.TabStop = false;
            // 
            // lblNapomenaDet
            // 
            this.lblNapomenaDet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNapomenaDet.Location = new System.Drawing.Point(6, 760);
            this.lblNapomenaDet.Name = "lblNapomenaDet";
            this.lblNapomenaDet.Size = new System.Drawing.Size(100, 13);
            this.lblNapomenaDet.TabIndex = 192;
            this.lblNapomenaDet.Text = "Napomena uz stavku";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(6, 531);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(1172, 29);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barMy
            // 
            this.barMy.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barMy.DockControls.Add(this.barDockControl1);
            this.barMy.DockControls.Add(this.barDockControl2);
            this.barMy.DockControls.Add(this.barDockControl3);
            this.barMy.DockControls.Add(this.barDockControl4);
            this.barMy.Form = this;
            this.barMy.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnUp,
            this.btnDown,
            this.btnNone,
            this.btnDel});
            this.barMy.MaxItemId = 5;
            // 
            // bar3
            // 
            this.bar3.BarName = "Tools";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDel, true)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar3.Text = "Tools";
            // 
            // btnUp
            // 
            this.btnUp.Caption = "Gore";
            this.btnUp.Id = 9;
            this.btnUp.Name = "btnUp";
            this.btnUp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDown
            // 
            this.btnDown.Caption = "Dolje";
            this.btnDown.Id = 10;
            this.btnDown.Name = "btnDown";
            this.btnDown.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDel
            // 
            this.btnDel.Caption = "Obriši";
            this.btnDel.Id = 4;
            this.btnDel.Name = "btnDel";
            this.btnDel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(1196, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 861);
            this.barDockControl2.Size = new System.Drawing.Size(1196, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 861);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(1196, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 861);
            // 
            // btnNone
            // 
            this.btnNone.Caption = "Briši";
            this.btnNone.Id = 3;
            this.btnNone.Name = "btnNone";
            // 
            // lkpRNSTS
            // 
            this.lkpRNSTS.Location = new System.Drawing.Point(135, 117);
            this.lkpRNSTS.Name = "lkpRNSTS";
            this.lkpRNSTS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpRNSTS.Properties.View = this.gridView1;
            this.lkpRNSTS.Size = new System.Drawing.Size(226, 20);
            this.lkpRNSTS.TabIndex = 2;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.Location = new System.Drawing.Point(9, 118);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(129, 17);
            this.lblStatus.TabIndex = 198;
            this.lblStatus.Text = "Status";
            // 
            // lbDatPrijave
            // 
            this.lbDatPrijave.Location = new System.Drawing.Point(9, 268);
            this.lbDatPrijave.Name = "lbDatPrijave";
            this.lbDatPrijave.Size = new System.Drawing.Size(110, 13);
            this.lbDatPrijave.TabIndex = 205;
            this.lbDatPrijave.Text = "Datum i vrijeme prijave";
            // 
            // dtDatumPrijave
            // 
            this.dtDatumPrijave.EditValue = null;
            this.dtDatumPrijave.Location = new System.Drawing.Point(135, 265);
            this.dtDatumPrijave.MenuManager = this.barMgr;
            this.dtDatumPrijave.Name = "dtDatumPrijave";
            this.dtDatumPrijave.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatumPrijave.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.dtDatumPrijave.Properties.EditFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.dtDatumPrijave.Properties.Mask.EditMask = "dd.MM.yyyy HH:mm:ss";
            this.dtDatumPrijave.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDatumPrijave.Size = new System.Drawing.Size(165, 20);
            this.dtDatumPrijave.TabIndex = 7;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(450, 69);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(69, 13);
            this.labelControl4.TabIndex = 214;
            this.labelControl4.Text = "Način plaćanja";
            // 
            // lkpNP
            // 
            this.lkpNP.Location = new System.Drawing.Point(537, 66);
            this.lkpNP.Name = "lkpNP";
            this.lkpNP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpNP.Properties.View = this.gridView2;
            this.lkpNP.Size = new System.Drawing.Size(217, 20);
            this.lkpNP.TabIndex = 9;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // lblTUSR
            // 
            this.lblTUSR.Location = new System.Drawing.Point(489, 94);
            this.lblTUSR.Name = "lblTUSR";
            this.lblTUSR.Size = new System.Drawing.Size(30, 13);
            this.lblTUSR.TabIndex = 213;
            this.lblTUSR.Text = "Valuta";
            // 
            // lkpVAL
            // 
            this.lkpVAL.Location = new System.Drawing.Point(537, 91);
            this.lkpVAL.Name = "lkpVAL";
            this.lkpVAL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVAL.Properties.View = this.gridView3;
            this.lkpVAL.Size = new System.Drawing.Size(217, 20);
            this.lkpVAL.TabIndex = 10;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // lblParRacun
            // 
            this.lblParRacun.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblParRacun.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblParRacun.Location = new System.Drawing.Point(308, 176);
            this.lblParRacun.Name = "lblParRacun";
            this.lblParRacun.Size = new System.Drawing.Size(613, 19);
            this.lblParRacun.TabIndex = 220;
            this.lblParRacun.Text = "Korisnik servisa";
            // 
            // edtParRadniNalog
            // 
            this.edtParRadniNalog.Location = new System.Drawing.Point(135, 176);
            this.edtParRadniNalog.Name = "edtParRadniNalog";
            this.edtParRadniNalog.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtParRadniNalog.Size = new System.Drawing.Size(165, 20);
            this.edtParRadniNalog.TabIndex = 4;
            // 
            // lbIRacun
            // 
            this.lbIRacun.Location = new System.Drawing.Point(9, 179);
            this.lbIRacun.Name = "lbIRacun";
            this.lbIRacun.Size = new System.Drawing.Size(96, 13);
            this.lbIRacun.TabIndex = 219;
            this.lbIRacun.Text = "Partner račun/nalog";
            // 
            // lblParIsporuka
            // 
            this.lblParIsporuka.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblParIsporuka.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblParIsporuka.Location = new System.Drawing.Point(308, 150);
            this.lblParIsporuka.Name = "lblParIsporuka";
            this.lblParIsporuka.Size = new System.Drawing.Size(613, 19);
            this.lblParIsporuka.TabIndex = 218;
            this.lblParIsporuka.Text = "Korisnik servisa";
            // 
            // edtParIsporuka
            // 
            this.edtParIsporuka.Location = new System.Drawing.Point(135, 150);
            this.edtParIsporuka.Name = "edtParIsporuka";
            this.edtParIsporuka.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtParIsporuka.Size = new System.Drawing.Size(165, 20);
            this.edtParIsporuka.TabIndex = 3;
            // 
            // lbNaziv
            // 
            this.lbNaziv.Location = new System.Drawing.Point(9, 153);
            this.lbNaziv.Name = "lbNaziv";
            this.lbNaziv.Size = new System.Drawing.Size(79, 13);
            this.lbNaziv.TabIndex = 217;
            this.lbNaziv.Text = "Partner isporuka";
            // 
            // lblRoba
            // 
            this.lblRoba.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblRoba.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lblRoba.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRoba.Location = new System.Drawing.Point(308, 305);
            this.lblRoba.Name = "lblRoba";
            this.lblRoba.Size = new System.Drawing.Size(294, 17);
            this.lblRoba.TabIndex = 223;
            this.lblRoba.Text = "Roba";
            // 
            // edtRoba
            // 
            this.edtRoba.Location = new System.Drawing.Point(135, 306);
            this.edtRoba.Name = "edtRoba";
            this.edtRoba.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtRoba.Size = new System.Drawing.Size(167, 20);
            this.edtRoba.TabIndex = 8;
            // 
            // lbRoba
            // 
            this.lbRoba.Location = new System.Drawing.Point(9, 309);
            this.lbRoba.Name = "lbRoba";
            this.lbRoba.Size = new System.Drawing.Size(92, 13);
            this.lbRoba.TabIndex = 222;
            this.lbRoba.Text = "Roba ili usluga/EAN";
            // 
            // tabNapomena
            // 
            this.tabNapomena.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabNapomena.Location = new System.Drawing.Point(9, 353);
            this.tabNapomena.Name = "tabNapomena";
            this.tabNapomena.SelectedTabPage = this.tabPageOpis;
            this.tabNapomena.Size = new System.Drawing.Size(1174, 106);
            this.tabNapomena.TabIndex = 229;
            this.tabNapomena.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageOpis,
            this.tabPageOpisZavršni});
            // 
            // tabPageOpis
            // 
            this.tabPageOpis.Controls.Add(this.memOpisPrijava);
            this.tabPageOpis.Name = "tabPageOpis";
            this.tabPageOpis.Size = new System.Drawing.Size(1168, 80);
            this.tabPageOpis.Text = "Opis";
            // 
            // memOpisPrijava
            // 
            this.memOpisPrijava.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memOpisPrijava.Location = new System.Drawing.Point(3, 3);
            this.memOpisPrijava.MenuManager = this.barMgr;
            this.memOpisPrijava.Name = "memOpisPrijava";
            this.memOpisPrijava.Size = new System.Drawing.Size(1162, 74);
            this.memOpisPrijava.TabIndex = 180;
            this.memOpisPrijava.TabStop = false;
            // 
            // tabPageOpisZavršni
            // 
            this.tabPageOpisZavršni.Controls.Add(this.memOpisZavrsni);
            this.tabPageOpisZavršni.Name = "tabPageOpisZavršni";
            this.tabPageOpisZavršni.Size = new System.Drawing.Size(1168, 80);
            this.tabPageOpisZavršni.Text = "Završni opis";
            // 
            // memOpisZavrsni
            // 
            this.memOpisZavrsni.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memOpisZavrsni.Location = new System.Drawing.Point(3, 3);
            this.memOpisZavrsni.MenuManager = this.barMgr;
            this.memOpisZavrsni.Name = "memOpisZavrsni";
            this.memOpisZavrsni.Size = new System.Drawing.Size(1077, 74);
            this.memOpisZavrsni.TabIndex = 181;
            this.memOpisZavrsni.TabStop = false;
            // 
            // lkpPRIJ_KVAR
            // 
            this.lkpPRIJ_KVAR.Location = new System.Drawing.Point(537, 213);
            this.lkpPRIJ_KVAR.Name = "lkpPRIJ_KVAR";
            this.lkpPRIJ_KVAR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPRIJ_KVAR.Properties.View = this.gridView4;
            this.lkpPRIJ_KVAR.Size = new System.Drawing.Size(304, 20);
            this.lkpPRIJ_KVAR.TabIndex = 12;
            // 
            // gridView4
            // 
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // lblPrijKvar
            // 
            this.lblPrijKvar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPrijKvar.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPrijKvar.Location = new System.Drawing.Point(390, 214);
            this.lblPrijKvar.Name = "lblPrijKvar";
            this.lblPrijKvar.Size = new System.Drawing.Size(129, 17);
            this.lblPrijKvar.TabIndex = 236;
            this.lblPrijKvar.Text = "Način prijave";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(390, 240);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(129, 17);
            this.labelControl1.TabIndex = 238;
            this.labelControl1.Text = "Kontakt tel/mail/fax";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(489, 120);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(39, 13);
            this.labelControl2.TabIndex = 245;
            this.labelControl2.Text = "Serivser";
            // 
            // lkpRadnik
            // 
            this.lkpRadnik.Location = new System.Drawing.Point(537, 117);
            this.lkpRadnik.Name = "lkpRadnik";
            this.lkpRadnik.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpRadnik.Properties.View = this.gridView5;
            this.lkpRadnik.Size = new System.Drawing.Size(217, 20);
            this.lkpRadnik.TabIndex = 11;
            // 
            // gridView5
            // 
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // btnWrite
            // 
            this.btnWrite.Image = ((System.Drawing.Image)(resources.GetObject("btnWrite.Image")));
            this.btnWrite.Location = new System.Drawing.Point(1118, 502);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(57, 23);
            this.btnWrite.TabIndex = 21;
            this.btnWrite.Text = "Upis";
            // 
            // lbRb
            // 
            this.lbRb.Location = new System.Drawing.Point(6, 486);
            this.lbRb.Name = "lbRb";
            this.lbRb.Size = new System.Drawing.Size(13, 13);
            this.lbRb.TabIndex = 263;
            this.lbRb.Text = "Rb";
            // 
            // txtRb
            // 
            this.txtRb.Location = new System.Drawing.Point(6, 505);
            this.txtRb.MenuManager = this.barMgr;
            this.txtRb.Name = "txtRb";
            this.txtRb.Size = new System.Drawing.Size(44, 20);
            this.txtRb.TabIndex = 15;
            // 
            // lbCij
            // 
            this.lbCij.Location = new System.Drawing.Point(811, 486);
            this.lbCij.Name = "lbCij";
            this.lbCij.Size = new System.Drawing.Size(30, 13);
            this.lbCij.TabIndex = 261;
            this.lbCij.Text = "Cijena";
            // 
            // lbKol
            // 
            this.lbKol.Location = new System.Drawing.Point(719, 486);
            this.lbKol.Name = "lbKol";
            this.lbKol.Size = new System.Drawing.Size(35, 13);
            this.lbKol.TabIndex = 260;
            this.lbKol.Text = "Količina";
            // 
            // lblRobaStavka
            // 
            this.lblRobaStavka.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lblRobaStavka.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRobaStavka.Location = new System.Drawing.Point(211, 486);
            this.lblRobaStavka.Name = "lblRobaStavka";
            this.lblRobaStavka.Size = new System.Drawing.Size(294, 35);
            this.lblRobaStavka.TabIndex = 259;
            this.lblRobaStavka.Text = "Roba";
            // 
            // txtCij
            // 
            this.txtCij.Location = new System.Drawing.Point(760, 505);
            this.txtCij.MenuManager = this.barMgr;
            this.txtCij.Name = "txtCij";
            this.txtCij.Size = new System.Drawing.Size(81, 20);
            this.txtCij.TabIndex = 19;
            // 
            // txtKol
            // 
            this.txtKol.Location = new System.Drawing.Point(667, 505);
            this.txtKol.MenuManager = this.barMgr;
            this.txtKol.Name = "txtKol";
            this.txtKol.Size = new System.Drawing.Size(87, 20);
            this.txtKol.TabIndex = 18;
            // 
            // edtRobaStavka
            // 
            this.edtRobaStavka.Location = new System.Drawing.Point(62, 505);
            this.edtRobaStavka.Name = "edtRobaStavka";
            this.edtRobaStavka.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtRobaStavka.Size = new System.Drawing.Size(143, 20);
            this.edtRobaStavka.TabIndex = 16;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(62, 486);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(68, 13);
            this.labelControl7.TabIndex = 258;
            this.labelControl7.Text = "Roba ili usluga";
            // 
            // lblReadOnly
            // 
            this.lblReadOnly.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblReadOnly.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblReadOnly.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblReadOnly.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReadOnly.Location = new System.Drawing.Point(999, 57);
            this.lblReadOnly.Name = "lblReadOnly";
            this.lblReadOnly.Size = new System.Drawing.Size(57, 25);
            this.lblReadOnly.TabIndex = 270;
            this.lblReadOnly.Text = "Storno";
            this.lblReadOnly.Visible = false;
            // 
            // dtDatServisa
            // 
            this.dtDatServisa.EditValue = null;
            this.dtDatServisa.Location = new System.Drawing.Point(554, 505);
            this.dtDatServisa.MenuManager = this.barMgr;
            this.dtDatServisa.Name = "dtDatServisa";
            this.dtDatServisa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatServisa.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDatServisa.Size = new System.Drawing.Size(107, 20);
            this.dtDatServisa.TabIndex = 17;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(554, 486);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(77, 13);
            this.labelControl8.TabIndex = 277;
            this.labelControl8.Text = "Datum izvršenja";
            // 
            // lkpTRO_SERVIS
            // 
            this.lkpTRO_SERVIS.Location = new System.Drawing.Point(847, 505);
            this.lkpTRO_SERVIS.Name = "lkpTRO_SERVIS";
            this.lkpTRO_SERVIS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpTRO_SERVIS.Properties.View = this.gridView6;
            this.lkpTRO_SERVIS.Size = new System.Drawing.Size(265, 20);
            this.lkpTRO_SERVIS.TabIndex = 20;
            // 
            // gridView6
            // 
            this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(847, 486);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(32, 13);
            this.labelControl9.TabIndex = 279;
            this.labelControl9.Text = "Trošak";
            // 
            // btnAddComment
            // 
            this.btnAddComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddComment.Image = ((System.Drawing.Image)(resources.GetObject("btnAddComment.Image")));
            this.btnAddComment.Location = new System.Drawing.Point(139, 345);
            this.btnAddComment.Name = "btnAddComment";
            this.btnAddComment.Size = new System.Drawing.Size(125, 23);
            this.btnAddComment.TabIndex = 286;
            this.btnAddComment.Text = "Dodaj napomenu";
            // 
            // btnAddCommentDet
            // 
            this.btnAddCommentDet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddCommentDet.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCommentDet.Image")));
            this.btnAddCommentDet.Location = new System.Drawing.Point(21, 779);
            this.btnAddCommentDet.Name = "btnAddCommentDet";
            this.btnAddCommentDet.Size = new System.Drawing.Size(125, 23);
            this.btnAddCommentDet.TabIndex = 292;
            this.btnAddCommentDet.Text = "Dodaj napomenu";
            // 
            // txtPrijKvaraDet
            // 
            this.txtPrijKvaraDet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrijKvaraDet.Location = new System.Drawing.Point(537, 238);
            this.txtPrijKvaraDet.MenuManager = this.barMgr;
            this.txtPrijKvaraDet.Name = "txtPrijKvaraDet";
            this.txtPrijKvaraDet.Size = new System.Drawing.Size(304, 43);
            this.txtPrijKvaraDet.TabIndex = 13;
            this.txtPrijKvaraDet.TabStop = false;
            // 
            // lblRadInfo
            // 
            this.lblRadInfo.Location = new System.Drawing.Point(760, 122);
            this.lblRadInfo.Name = "lblRadInfo";
            this.lblRadInfo.Size = new System.Drawing.Size(91, 13);
            this.lblRadInfo.TabIndex = 299;
            this.lblRadInfo.Text = "Radnik objašnjenje";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(390, 288);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(129, 17);
            this.labelControl3.TabIndex = 305;
            this.labelControl3.Text = "Vezani dokument";
            // 
            // txtDocVeza
            // 
            this.txtDocVeza.Location = new System.Drawing.Point(537, 287);
            this.txtDocVeza.MenuManager = this.barMgr;
            this.txtDocVeza.Name = "txtDocVeza";
            this.txtDocVeza.Size = new System.Drawing.Size(304, 20);
            this.txtDocVeza.TabIndex = 14;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(9, 43);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(91, 13);
            this.labelControl5.TabIndex = 312;
            this.labelControl5.Text = "Broj radnog naloga";
            // 
            // txtRnBrSer
            // 
            this.txtRnBrSer.Location = new System.Drawing.Point(135, 40);
            this.txtRnBrSer.MenuManager = this.barMgr;
            this.txtRnBrSer.Name = "txtRnBrSer";
            this.txtRnBrSer.Size = new System.Drawing.Size(226, 20);
            this.txtRnBrSer.TabIndex = 0;
            // 
            // EditRadNal
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1196, 861);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtRnBrSer);
            this.Controls.Add(this.txtDocVeza);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lblRadInfo);
            this.Controls.Add(this.txtPrijKvaraDet);
            this.Controls.Add(this.btnAddCommentDet);
            this.Controls.Add(this.btnAddComment);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.lkpTRO_SERVIS);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.dtDatServisa);
            this.Controls.Add(this.lblReadOnly);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.lbRb);
            this.Controls.Add(this.txtRb);
            this.Controls.Add(this.lbCij);
            this.Controls.Add(this.lbKol);
            this.Controls.Add(this.lblRobaStavka);
            this.Controls.Add(this.txtCij);
            this.Controls.Add(this.txtKol);
            this.Controls.Add(this.edtRobaStavka);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lkpRadnik);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lkpPRIJ_KVAR);
            this.Controls.Add(this.lblPrijKvar);
            this.Controls.Add(this.tabNapomena);
            this.Controls.Add(this.lblRoba);
            this.Controls.Add(this.edtRoba);
            this.Controls.Add(this.lbRoba);
            this.Controls.Add(this.lblParRacun);
            this.Controls.Add(this.edtParRadniNalog);
            this.Controls.Add(this.lbIRacun);
            this.Controls.Add(this.lblParIsporuka);
            this.Controls.Add(this.edtParIsporuka);
            this.Controls.Add(this.lbNaziv);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lkpNP);
            this.Controls.Add(this.lblTUSR);
            this.Controls.Add(this.lkpVAL);
            this.Controls.Add(this.lbDatPrijave);
            this.Controls.Add(this.dtDatumPrijave);
            this.Controls.Add(this.lkpRNSTS);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.lblNapomenaDet);
            this.Controls.Add(this.memNapomenaDet);
            this.Controls.Add(this.gc);
            this.Controls.Add(this.lblDatumIzrade);
            this.Controls.Add(this.dtDatumDokumenta);
            this.Controls.Add(this.lblDatumIsporuke);
            this.Controls.Add(this.dtDatumIsporuke);
            this.Controls.Add(this.lblBroj);
            this.Controls.Add(this.txtBrojac);
            this.Controls.Add(this.lkpVS);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "EditRadNal";
            this.Text = "EditCalc";
            this.Controls.SetChildIndex(this.barDockControl1, 0);
            this.Controls.SetChildIndex(this.barDockControl2, 0);
            this.Controls.SetChildIndex(this.barDockControl4, 0);
            this.Controls.SetChildIndex(this.barDockControl3, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.lkpVS, 0);
            this.Controls.SetChildIndex(this.txtBrojac, 0);
            this.Controls.SetChildIndex(this.lblBroj, 0);
            this.Controls.SetChildIndex(this.dtDatumIsporuke, 0);
            this.Controls.SetChildIndex(this.lblDatumIsporuke, 0);
            this.Controls.SetChildIndex(this.dtDatumDokumenta, 0);
            this.Controls.SetChildIndex(this.lblDatumIzrade, 0);
            this.Controls.SetChildIndex(this.gc, 0);
            this.Controls.SetChildIndex(this.memNapomenaDet, 0);
            this.Controls.SetChildIndex(this.lblNapomenaDet, 0);
            this.Controls.SetChildIndex(this.standaloneBarDockControl1, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.lkpRNSTS, 0);
            this.Controls.SetChildIndex(this.dtDatumPrijave, 0);
            this.Controls.SetChildIndex(this.lbDatPrijave, 0);
            this.Controls.SetChildIndex(this.lkpVAL, 0);
            this.Controls.SetChildIndex(this.lblTUSR, 0);
            this.Controls.SetChildIndex(this.lkpNP, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.lbNaziv, 0);
            this.Controls.SetChildIndex(this.edtParIsporuka, 0);
            this.Controls.SetChildIndex(this.lblParIsporuka, 0);
            this.Controls.SetChildIndex(this.lbIRacun, 0);
            this.Controls.SetChildIndex(this.edtParRadniNalog, 0);
            this.Controls.SetChildIndex(this.lblParRacun, 0);
            this.Controls.SetChildIndex(this.lbRoba, 0);
            this.Controls.SetChildIndex(this.edtRoba, 0);
            this.Controls.SetChildIndex(this.lblRoba, 0);
            this.Controls.SetChildIndex(this.tabNapomena, 0);
            this.Controls.SetChildIndex(this.lblPrijKvar, 0);
            this.Controls.SetChildIndex(this.lkpPRIJ_KVAR, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.lkpRadnik, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.edtRobaStavka, 0);
            this.Controls.SetChildIndex(this.txtKol, 0);
            this.Controls.SetChildIndex(this.txtCij, 0);
            this.Controls.SetChildIndex(this.lblRobaStavka, 0);
            this.Controls.SetChildIndex(this.lbKol, 0);
            this.Controls.SetChildIndex(this.lbCij, 0);
            this.Controls.SetChildIndex(this.txtRb, 0);
            this.Controls.SetChildIndex(this.lbRb, 0);
            this.Controls.SetChildIndex(this.btnWrite, 0);
            this.Controls.SetChildIndex(this.lblReadOnly, 0);
            this.Controls.SetChildIndex(this.dtDatServisa, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.lkpTRO_SERVIS, 0);
            this.Controls.SetChildIndex(this.labelControl9, 0);
            this.Controls.SetChildIndex(this.btnAddComment, 0);
            this.Controls.SetChildIndex(this.btnAddCommentDet, 0);
            this.Controls.SetChildIndex(this.txtPrijKvaraDet, 0);
            this.Controls.SetChildIndex(this.lblRadInfo, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.txtDocVeza, 0);
            this.Controls.SetChildIndex(this.txtRnBrSer, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtBrojac.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumIsporuke.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumIsporuke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumDokumenta.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumDokumenta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNapomenaDet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpRNSTS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumPrijave.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumPrijave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpNP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVAL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtParRadniNalog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtParIsporuka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRoba.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabNapomena)).EndInit();
            this.tabNapomena.ResumeLayout(false);
            this.tabPageOpis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memOpisPrijava.Properties)).EndInit();
            this.tabPageOpisZavršni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memOpisZavrsni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPRIJ_KVAR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpRadnik.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCij.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRobaStavka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatServisa.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatServisa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTRO_SERVIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrijKvaraDet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocVeza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRnBrSer.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
