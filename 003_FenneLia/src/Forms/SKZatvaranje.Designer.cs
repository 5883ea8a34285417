namespace FenneLia.Forms
{
    partial class SKZatvaranje
    {
        private System.ComponentModel.IContainer components = null;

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
            this.barMgr = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnDisplay = new DevExpress.XtraBars.BarButtonItem();
            this.btnAutomatskoZatvaranje = new DevExpress.XtraBars.BarButtonItem();
            this.btnZatvori = new DevExpress.XtraBars.BarButtonItem();
            this.btnZatvoriCancel = new DevExpress.XtraBars.BarButtonItem();
            this.btnZatvaranjeDetalji = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dtFrom = new DevExpress.XtraEditors.DateEdit();
            this.dtTo = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gcStvPar = new DevExpress.XtraGrid.GridControl();
            this.gvStvPar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlLower = new System.Windows.Forms.Panel();
            this.chkFilterLower = new DevExpress.XtraEditors.CheckEdit();
            this.lblSelSum = new DevExpress.XtraEditors.LabelControl();
            this.chkLowerZatvorene = new DevExpress.XtraEditors.CheckEdit();
            this.lblPartner = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkOtv = new DevExpress.XtraEditors.CheckEdit();
            this.chkZat = new DevExpress.XtraEditors.CheckEdit();
            this.chkValShow = new DevExpress.XtraEditors.CheckEdit();
            this.chkDobavljaci = new DevExpress.XtraEditors.CheckEdit();
            this.chkKupci = new DevExpress.XtraEditors.CheckEdit();
            this.chkVSOK = new DevExpress.XtraEditors.CheckEdit();
            this.chkVSPlacanje = new DevExpress.XtraEditors.CheckEdit();
            this.chkFilterUpper = new DevExpress.XtraEditors.CheckEdit();
            this.lbParCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblParNaziv = new DevExpress.XtraEditors.LabelControl();
            this.edtPar = new DevExpress.XtraEditors.ButtonEdit();
            this.chkVSPlacanjeStorno = new DevExpress.XtraEditors.CheckEdit();
            this.btnStv = new DevExpress.XtraEditors.SimpleButton();
            this.txtBrojIzvoda = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkPredloziZatvaranje = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcStvPar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStvPar)).BeginInit();
            this.pnlLower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFilterLower.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLowerZatvorene.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOtv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDobavljaci.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKupci.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVSOK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVSPlacanje.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFilterUpper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVSPlacanjeStorno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrojIzvoda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPredloziZatvaranje.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barMgr
            // 
            this.barMgr.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barMgr.DockControls.Add(this.barDockControlTop);
            this.barMgr.DockControls.Add(this.barDockControlBottom);
            this.barMgr.DockControls.Add(this.barDockControlLeft);
            this.barMgr.DockControls.Add(this.barDockControlRight);
            this.barMgr.Form = this;
            this.barMgr.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnZatvori,
            this.btnZatvaranjeDetalji,
            this.btnDisplay,
            this.btnZatvoriCancel,
            this.btnAutomatskoZatvaranje});
            this.barMgr.MaxItemId = 6;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDisplay, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnAutomatskoZatvaranje, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnZatvori, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnZatvoriCancel, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnZatvaranjeDetalji, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // btnDisplay
            // 
            this.btnDisplay.Caption = "Prikaži";
            this.btnDisplay.Id = 2;
            this.btnDisplay.Name = "btnDisplay";
            // 
            // btnAutomatskoZatvaranje
            // 
            this.btnAutomatskoZatvaranje.Caption = "Automatsko zatvaranje više izvoda";
            this.btnAutomatskoZatvaranje.Id = 5;
            this.btnAutomatskoZatvaranje.Name = "btnAutomatskoZatvaranje";
            // 
            // btnZatvori
            // 
            this.btnZatvori.Caption = "Zatvori stavku (F2)";
            this.btnZatvori.Id = 0;
            this.btnZatvori.Name = "btnZatvori";
            // 
            // btnZatvoriCancel
            // 
            this.btnZatvoriCancel.Caption = "Poništi zatvaranje (F3)";
            this.btnZatvoriCancel.Id = 4;
            this.btnZatvoriCancel.Name = "btnZatvoriCancel";
            // 
            // btnZatvaranjeDetalji
            // 
            this.btnZatvaranjeDetalji.Caption = "Detalji zatvaranja (F4)";
            this.btnZatvaranjeDetalji.Id = 1;
            this.btnZatvaranjeDetalji.Name = "btnZatvaranjeDetalji";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1150, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 489);
            this.barDockControlBottom.Size = new System.Drawing.Size(1150, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 460);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1150, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 460);
            // 
            // gc
            // 
            this.gc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gc.Location = new System.Drawing.Point(3, 0);
            this.gc.MainView = this.gv;
            this.gc.MenuManager = this.barMgr;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(1120, 156);
            this.gc.TabIndex = 14;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            // 
            // dtFrom
            // 
            this.dtFrom.EditValue = null;
            this.dtFrom.Location = new System.Drawing.Point(140, 45);
            this.dtFrom.MenuManager = this.barMgr;
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtFrom.Size = new System.Drawing.Size(100, 20);
            this.dtFrom.TabIndex = 20;
            // 
            // dtTo
            // 
            this.dtTo.EditValue = null;
            this.dtTo.Location = new System.Drawing.Point(274, 45);
            this.dtTo.MenuManager = this.barMgr;
            this.dtTo.Name = "dtTo";
            this.dtTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtTo.Size = new System.Drawing.Size(100, 20);
            this.dtTo.TabIndex = 21;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(24, 47);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(82, 13);
            this.labelControl1.TabIndex = 22;
            this.labelControl1.Text = "Prikaz od datuma";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(256, 48);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(12, 13);
            this.labelControl2.TabIndex = 23;
            this.labelControl2.Text = "do";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(12, 136);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gc);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.gcStvPar);
            this.splitContainerControl1.Panel2.Controls.Add(this.pnlLower);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1126, 341);
            this.splitContainerControl1.SplitterPosition = 168;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gcStvPar
            // 
            this.gcStvPar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcStvPar.Location = new System.Drawing.Point(0, 54);
            this.gcStvPar.MainView = this.gvStvPar;
            this.gcStvPar.MenuManager = this.barMgr;
            this.gcStvPar.Name = "gcStvPar";
            this.gcStvPar.Size = new System.Drawing.Size(1126, 114);
            this.gcStvPar.TabIndex = 24;
            this.gcStvPar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStvPar});
            // 
            // gvStvPar
            // 
            this.gvStvPar.GridControl = this.gcStvPar;
            this.gvStvPar.Name = "gvStvPar";
            // 
            // pnlLower
            // 
            this.pnlLower.Controls.Add(this.chkFilterLower);
            this.pnlLower.Controls.Add(this.lblSelSum);
            this.pnlLower.Controls.Add(this.chkLowerZatvorene);
            this.pnlLower.Controls.Add(this.lblPartner);
            this.pnlLower.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLower.Location = new System.Drawing.Point(0, 0);
            this.pnlLower.Name = "pnlLower";
            this.pnlLower.Size = new System.Drawing.Size(1126, 54);
            this.pnlLower.TabIndex = 27;
            // 
            // chkFilterLower
            // 
            this.chkFilterLower.Location = new System.Drawing.Point(126, 29);
            this.chkFilterLower.MenuManager = this.barMgr;
            this.chkFilterLower.Name = "chkFilterLower";
            this.chkFilterLower.Properties.Caption = "Prikaži filter na tablici";
            this.chkFilterLower.Size = new System.Drawing.Size(163, 19);
            this.chkFilterLower.TabIndex = 53;
            // 
            // lblSelSum
            // 
            this.lblSelSum.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblSelSum.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblSelSum.Location = new System.Drawing.Point(532, 19);
            this.lblSelSum.Name = "lblSelSum";
            this.lblSelSum.Size = new System.Drawing.Size(57, 16);
            this.lblSelSum.TabIndex = 36;
            this.lblSelSum.Text = "lblSelSum";
            // 
            // chkLowerZatvorene
            // 
            this.chkLowerZatvorene.Location = new System.Drawing.Point(10, 29);
            this.chkLowerZatvorene.MenuManager = this.barMgr;
            this.chkLowerZatvorene.Name = "chkLowerZatvorene";
            this.chkLowerZatvorene.Properties.Caption = "Prikaži i zatvorene";
            this.chkLowerZatvorene.Size = new System.Drawing.Size(110, 19);
            this.chkLowerZatvorene.TabIndex = 35;
            // 
            // lblPartner
            // 
            this.lblPartner.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblPartner.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblPartner.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPartner.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPartner.Location = new System.Drawing.Point(0, 0);
            this.lblPartner.Name = "lblPartner";
            this.lblPartner.Size = new System.Drawing.Size(1126, 23);
            this.lblPartner.TabIndex = 26;
            this.lblPartner.Text = "Otvorene stavke";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 117);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(102, 13);
            this.labelControl4.TabIndex = 28;
            this.labelControl4.Text = "Stavke za zatvaranje";
            // 
            // chkOtv
            // 
            this.chkOtv.EditValue = true;
            this.chkOtv.Location = new System.Drawing.Point(548, 44);
            this.chkOtv.MenuManager = this.barMgr;
            this.chkOtv.Name = "chkOtv";
            this.chkOtv.Properties.Caption = "Otvorene";
            this.chkOtv.Size = new System.Drawing.Size(110, 19);
            this.chkOtv.TabIndex = 33;
            // 
            // chkZat
            // 
            this.chkZat.EditValue = true;
            this.chkZat.Location = new System.Drawing.Point(548, 69);
            this.chkZat.MenuManager = this.barMgr;
            this.chkZat.Name = "chkZat";
            this.chkZat.Properties.Caption = "Zatvorene";
            this.chkZat.Size = new System.Drawing.Size(110, 19);
            this.chkZat.TabIndex = 34;
            // 
            // chkValShow
            // 
            this.chkValShow.EditValue = true;
            this.chkValShow.Location = new System.Drawing.Point(895, 44);
            this.chkValShow.MenuManager = this.barMgr;
            this.chkValShow.Name = "chkValShow";
            this.chkValShow.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkValShow.Properties.Appearance.Options.UseForeColor = true;
            this.chkValShow.Properties.Caption = "Prikaz usporednih valuta";
            this.chkValShow.Size = new System.Drawing.Size(163, 19);
            this.chkValShow.TabIndex = 39;
            // 
            // chkDobavljaci
            // 
            this.chkDobavljaci.EditValue = true;
            this.chkDobavljaci.Location = new System.Drawing.Point(639, 70);
            this.chkDobavljaci.MenuManager = this.barMgr;
            this.chkDobavljaci.Name = "chkDobavljaci";
            this.chkDobavljaci.Properties.Caption = "Dobavljači";
            this.chkDobavljaci.Size = new System.Drawing.Size(110, 19);
            this.chkDobavljaci.TabIndex = 45;
            // 
            // chkKupci
            // 
            this.chkKupci.EditValue = true;
            this.chkKupci.Location = new System.Drawing.Point(639, 45);
            this.chkKupci.MenuManager = this.barMgr;
            this.chkKupci.Name = "chkKupci";
            this.chkKupci.Properties.Caption = "Kupci";
            this.chkKupci.Size = new System.Drawing.Size(110, 19);
            this.chkKupci.TabIndex = 44;
            // 
            // chkVSOK
            // 
            this.chkVSOK.EditValue = true;
            this.chkVSOK.Location = new System.Drawing.Point(729, 95);
            this.chkVSOK.MenuManager = this.barMgr;
            this.chkVSOK.Name = "chkVSOK";
            this.chkVSOK.Properties.Caption = "OK - obavijesti o knjiženju";
            this.chkVSOK.Size = new System.Drawing.Size(150, 19);
            this.chkVSOK.TabIndex = 51;
            // 
            // chkVSPlacanje
            // 
            this.chkVSPlacanje.EditValue = true;
            this.chkVSPlacanje.Location = new System.Drawing.Point(729, 45);
            this.chkVSPlacanje.MenuManager = this.barMgr;
            this.chkVSPlacanje.Name = "chkVSPlacanje";
            this.chkVSPlacanje.Properties.Caption = "Plaćanja";
            this.chkVSPlacanje.Size = new System.Drawing.Size(110, 19);
            this.chkVSPlacanje.TabIndex = 50;
            // 
            // chkFilterUpper
            // 
            this.chkFilterUpper.Location = new System.Drawing.Point(895, 69);
            this.chkFilterUpper.MenuManager = this.barMgr;
            this.chkFilterUpper.Name = "chkFilterUpper";
            this.chkFilterUpper.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkFilterUpper.Properties.Appearance.Options.UseForeColor = true;
            this.chkFilterUpper.Properties.Caption = "Prikaži filter na tablici";
            this.chkFilterUpper.Size = new System.Drawing.Size(163, 19);
            this.chkFilterUpper.TabIndex = 52;
            // 
            // lbParCaption
            // 
            this.lbParCaption.Location = new System.Drawing.Point(24, 76);
            this.lbParCaption.Name = "lbParCaption";
            this.lbParCaption.Size = new System.Drawing.Size(36, 13);
            this.lbParCaption.TabIndex = 57;
            this.lbParCaption.Text = "Partner";
            // 
            // lblParNaziv
            // 
            this.lblParNaziv.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblParNaziv.Location = new System.Drawing.Point(140, 100);
            this.lblParNaziv.Name = "lblParNaziv";
            this.lblParNaziv.Size = new System.Drawing.Size(36, 13);
            this.lblParNaziv.TabIndex = 91;
            this.lblParNaziv.Text = "Partner";
            // 
            // edtPar
            // 
            this.edtPar.Location = new System.Drawing.Point(140, 74);
            this.edtPar.Name = "edtPar";
            this.edtPar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPar.Size = new System.Drawing.Size(100, 20);
            this.edtPar.TabIndex = 90;
            // 
            // chkVSPlacanjeStorno
            // 
            this.chkVSPlacanjeStorno.EditValue = true;
            this.chkVSPlacanjeStorno.Location = new System.Drawing.Point(729, 69);
            this.chkVSPlacanjeStorno.MenuManager = this.barMgr;
            this.chkVSPlacanjeStorno.Name = "chkVSPlacanjeStorno";
            this.chkVSPlacanjeStorno.Properties.Caption = "Plaćanja - storno";
            this.chkVSPlacanjeStorno.Size = new System.Drawing.Size(110, 19);
            this.chkVSPlacanjeStorno.TabIndex = 96;
            // 
            // btnStv
            // 
            this.btnStv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStv.Location = new System.Drawing.Point(978, 94);
            this.btnStv.Name = "btnStv";
            this.btnStv.Size = new System.Drawing.Size(157, 33);
            this.btnStv.TabIndex = 101;
            this.btnStv.Text = "C:\\temp\\Stv.csv  - test load";
            this.btnStv.Visible = false;
            // 
            // txtBrojIzvoda
            // 
            this.txtBrojIzvoda.Location = new System.Drawing.Point(460, 45);
            this.txtBrojIzvoda.Name = "txtBrojIzvoda";
            this.txtBrojIzvoda.Size = new System.Drawing.Size(51, 20);
            this.txtBrojIzvoda.TabIndex = 107;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(382, 47);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(62, 13);
            this.labelControl3.TabIndex = 106;
            this.labelControl3.Text = "ili broj izvoda";
            // 
            // chkPredloziZatvaranje
            // 
            this.chkPredloziZatvaranje.EditValue = true;
            this.chkPredloziZatvaranje.Location = new System.Drawing.Point(895, 94);
            this.chkPredloziZatvaranje.MenuManager = this.barMgr;
            this.chkPredloziZatvaranje.Name = "chkPredloziZatvaranje";
            this.chkPredloziZatvaranje.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkPredloziZatvaranje.Properties.Appearance.Options.UseForeColor = true;
            this.chkPredloziZatvaranje.Properties.Caption = "Predloži zatvaranje";
            this.chkPredloziZatvaranje.Size = new System.Drawing.Size(163, 19);
            this.chkPredloziZatvaranje.TabIndex = 117;
            // 
            // SKZatvaranje
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1150, 489);
            this.Controls.Add(this.chkFilterUpper);
            this.Controls.Add(this.chkPredloziZatvaranje);
            this.Controls.Add(this.txtBrojIzvoda);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.btnStv);
            this.Controls.Add(this.chkVSPlacanjeStorno);
            this.Controls.Add(this.lblParNaziv);
            this.Controls.Add(this.edtPar);
            this.Controls.Add(this.lbParCaption);
            this.Controls.Add(this.chkVSOK);
            this.Controls.Add(this.chkVSPlacanje);
            this.Controls.Add(this.chkDobavljaci);
            this.Controls.Add(this.chkKupci);
            this.Controls.Add(this.chkValShow);
            this.Controls.Add(this.chkZat);
            this.Controls.Add(this.chkOtv);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dtTo);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SKZatvaranje";
            this.Text = "Zatvaranje otvorenih naloga";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.barMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcStvPar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStvPar)).EndInit();
            this.pnlLower.ResumeLayout(false);
            this.pnlLower.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFilterLower.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLowerZatvorene.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOtv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDobavljaci.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKupci.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVSOK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVSPlacanje.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFilterUpper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVSPlacanjeStorno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrojIzvoda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPredloziZatvaranje.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager barMgr;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnZatvori;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraBars.BarButtonItem btnZatvaranjeDetalji;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dtTo;
        private DevExpress.XtraEditors.DateEdit dtFrom;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gcStvPar;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStvPar;
        private DevExpress.XtraBars.BarButtonItem btnDisplay;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblPartner;
        private DevExpress.XtraEditors.CheckEdit chkZat;
        private DevExpress.XtraEditors.CheckEdit chkOtv;
        private DevExpress.XtraBars.BarButtonItem btnZatvoriCancel;
        private System.Windows.Forms.Panel pnlLower;
        private DevExpress.XtraEditors.CheckEdit chkLowerZatvorene;
        private DevExpress.XtraEditors.LabelControl lblSelSum;
        private DevExpress.XtraEditors.CheckEdit chkValShow;
        private DevExpress.XtraEditors.CheckEdit chkDobavljaci;
        private DevExpress.XtraEditors.CheckEdit chkKupci;
        private DevExpress.XtraEditors.CheckEdit chkVSOK;
        private DevExpress.XtraEditors.CheckEdit chkVSPlacanje;
        private DevExpress.XtraEditors.CheckEdit chkFilterUpper;
        private DevExpress.XtraEditors.CheckEdit chkFilterLower;
        private DevExpress.XtraEditors.LabelControl lbParCaption;
        private DevExpress.XtraEditors.LabelControl lblParNaziv;
        private DevExpress.XtraEditors.ButtonEdit edtPar;
        private DevExpress.XtraEditors.CheckEdit chkVSPlacanjeStorno;
        private DevExpress.XtraEditors.SimpleButton btnStv;
        private DevExpress.XtraBars.BarButtonItem btnAutomatskoZatvaranje;
        private DevExpress.XtraEditors.TextEdit txtBrojIzvoda;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkPredloziZatvaranje;
    }
}
