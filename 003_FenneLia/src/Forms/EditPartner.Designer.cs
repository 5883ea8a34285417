namespace FenneLia.Forms
{
    partial class EditPartner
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtSIFF = new DevExpress.XtraEditors.TextEdit();
            this.lbNaziv = new DevExpress.XtraEditors.LabelControl();
            this.txtNaziv = new DevExpress.XtraEditors.TextEdit();
            this.lblIDENT = new DevExpress.XtraEditors.LabelControl();
            this.mainTabCtrl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageMain = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.lblVATHelp = new System.Windows.Forms.LinkLabel();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.lkpTIPPDV = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblOIBBHelp = new System.Windows.Forms.LinkLabel();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.txtNazivKratki = new DevExpress.XtraEditors.TextEdit();
            this.lkpIAKT = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.gcIBAN = new DevExpress.XtraGrid.GridControl();
            this.gvIBAN = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.edtMjesto = new DevExpress.XtraEditors.ButtonEdit();
            this.lblTUSR = new DevExpress.XtraEditors.LabelControl();
            this.lkpDRZ = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblOib = new DevExpress.XtraEditors.LabelControl();
            this.txtOIB = new DevExpress.XtraEditors.TextEdit();
            this.txtPTTNaziv = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtPTT = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtUlica = new DevExpress.XtraEditors.TextEdit();
            this.tabPageOther = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lkpERacPar = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblPartnerKorp = new DevExpress.XtraEditors.LabelControl();
            this.edtPartnerKorp = new DevExpress.XtraEditors.ButtonEdit();
            this.lblPartner_Korp = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.lkpOrg = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lkpTIPP = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.lkpGrupa = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.memNapomena = new DevExpress.XtraEditors.MemoEdit();
            this.memURL = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lkpSektor = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPageKontakt = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.gcKontakt = new DevExpress.XtraGrid.GridControl();
            this.gvKontakt = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPageTekst = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.lkpRACPOR = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.gcTekst = new DevExpress.XtraGrid.GridControl();
            this.gvTekst = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPageCjenik = new DevExpress.XtraTab.XtraTabPage();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.gcCij = new DevExpress.XtraGrid.GridControl();
            this.gvCij = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barMy = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barBtnTxtAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnTxtDel = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barBtnCijAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCijEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCijDel = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.lblNazivCap = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtSIFF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabCtrl)).BeginInit();
            this.mainTabCtrl.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTIPPDV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazivKratki.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpIAKT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcIBAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIBAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMjesto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpDRZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOIB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPTTNaziv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPTT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica.Properties)).BeginInit();
            this.tabPageOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpERacPar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPartnerKorp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTIPP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpGrupa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNapomena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSektor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.tabPageKontakt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcKontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKontakt)).BeginInit();
            this.tabPageTekst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpRACPOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTekst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTekst)).BeginInit();
            this.tabPageCjenik.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcCij)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCij)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMy)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSIFF
            // 
            this.txtSIFF.Location = new System.Drawing.Point(153, 24);
            this.txtSIFF.Name = "txtSIFF";
            this.txtSIFF.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtSIFF.Properties.Appearance.Options.UseBackColor = true;
            this.txtSIFF.Size = new System.Drawing.Size(86, 20);
            this.txtSIFF.TabIndex = 0;
            // 
            // lbNaziv
            // 
            this.lbNaziv.Location = new System.Drawing.Point(17, 111);
            this.lbNaziv.Name = "lbNaziv";
            this.lbNaziv.Size = new System.Drawing.Size(26, 13);
            this.lbNaziv.TabIndex = 37;
            this.lbNaziv.Text = "Naziv";
            // 
            // txtNaziv
            // 
            this.txtNaziv.Location = new System.Drawing.Point(153, 104);
            this.txtNaziv.Name = "txtNaziv";
            this.txtNaziv.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtNaziv.Properties.Appearance.Options.UseBackColor = true;
            this.txtNaziv.Size = new System.Drawing.Size(333, 20);
            this.txtNaziv.TabIndex = 1;
            // 
            // lblIDENT
            // 
            this.lblIDENT.Location = new System.Drawing.Point(17, 31);
            this.lblIDENT.Name = "lblIDENT";
            this.lblIDENT.Size = new System.Drawing.Size(22, 13);
            this.lblIDENT.TabIndex = 38;
            this.lblIDENT.Text = "Šifra";
            // 
            // mainTabCtrl
            // 
            this.mainTabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainTabCtrl.Location = new System.Drawing.Point(12, 58);
            this.mainTabCtrl.Name = "mainTabCtrl";
            this.mainTabCtrl.SelectedTabPage = this.tabPageMain;
            this.mainTabCtrl.Size = new System.Drawing.Size(853, 587);
            this.mainTabCtrl.TabIndex = 0;
            this.mainTabCtrl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageMain,
            this.tabPageOther,
            this.tabPageKontakt,
            this.tabPageTekst,
            this.tabPageCjenik});
            // 
            // tabPageMain
            // 
            this.tabPageMain.Controls.Add(this.labelControl19);
            this.tabPageMain.Controls.Add(this.labelControl17);
            this.tabPageMain.Controls.Add(this.lblVATHelp);
            this.tabPageMain.Controls.Add(this.labelControl16);
            this.tabPageMain.Controls.Add(this.lkpTIPPDV);
            this.tabPageMain.Controls.Add(this.lblOIBBHelp);
            this.tabPageMain.Controls.Add(this.labelControl14);
            this.tabPageMain.Controls.Add(this.txtNazivKratki);
            this.tabPageMain.Controls.Add(this.lkpIAKT);
            this.tabPageMain.Controls.Add(this.labelControl13);
            this.tabPageMain.Controls.Add(this.gcIBAN);
            this.tabPageMain.Controls.Add(this.edtMjesto);
            this.tabPageMain.Controls.Add(this.lblTUSR);
            this.tabPageMain.Controls.Add(this.lkpDRZ);
            this.tabPageMain.Controls.Add(this.lblOib);
            this.tabPageMain.Controls.Add(this.txtOIB);
            this.tabPageMain.Controls.Add(this.txtPTTNaziv);
            this.tabPageMain.Controls.Add(this.labelControl3);
            this.tabPageMain.Controls.Add(this.txtPTT);
            this.tabPageMain.Controls.Add(this.labelControl2);
            this.tabPageMain.Controls.Add(this.labelControl1);
            this.tabPageMain.Controls.Add(this.txtUlica);
            this.tabPageMain.Controls.Add(this.txtSIFF);
            this.tabPageMain.Controls.Add(this.lblIDENT);
            this.tabPageMain.Controls.Add(this.lbNaziv);
            this.tabPageMain.Controls.Add(this.txtNaziv);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Size = new System.Drawing.Size(847, 561);
            this.tabPageMain.Text = "Osnovni podaci";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(505, 380);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(212, 13);
            this.labelControl19.TabIndex = 98;
            this.labelControl19.Text = "Kakve izlazne računa izdaje poslovni partner";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(17, 418);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(75, 13);
            this.labelControl17.TabIndex = 97;
            this.labelControl17.Text = "Bankovni računi";
            // 
            // lblVATHelp
            // 
            this.lblVATHelp.AutoSize = true;
            this.lblVATHelp.Location = new System.Drawing.Point(584, 337);
            this.lblVATHelp.Name = "lblVATHelp";
            this.lblVATHelp.Size = new System.Drawing.Size(116, 13);
            this.lblVATHelp.TabIndex = 95;
            this.lblVATHelp.TabStop = true;
            this.lblVATHelp.Text = "Pomoć za Vat/Tax num";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(17, 380);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(36, 13);
            this.labelControl16.TabIndex = 94;
            this.labelControl16.Text = "Tip PDV";
            // 
            // lkpTIPPDV
            // 
            this.lkpTIPPDV.Location = new System.Drawing.Point(153, 377);
            this.lkpTIPPDV.Name = "lkpTIPPDV";
            this.lkpTIPPDV.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpTIPPDV.Properties.View = this.gridView6;
            this.lkpTIPPDV.Size = new System.Drawing.Size(333, 20);
            this.lkpTIPPDV.TabIndex = 9;
            // 
            // gridView6
            // 
            this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            // 
            // lblOIBBHelp
            // 
            this.lblOIBBHelp.AutoSize = true;
            this.lblOIBBHelp.Location = new System.Drawing.Point(502, 337);
            this.lblOIBBHelp.Name = "lblOIBBHelp";
            this.lblOIBBHelp.Size = new System.Drawing.Size(73, 13);
            this.lblOIBBHelp.TabIndex = 92;
            this.lblOIBBHelp.TabStop = true;
            this.lblOIBBHelp.Text = "Pomoć za OIB";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(17, 152);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(55, 13);
            this.labelControl14.TabIndex = 90;
            this.labelControl14.Text = "Naziv kratki";
            // 
            // txtNazivKratki
            // 
            this.txtNazivKratki.Location = new System.Drawing.Point(153, 145);
            this.txtNazivKratki.Name = "txtNazivKratki";
            this.txtNazivKratki.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtNazivKratki.Properties.Appearance.Options.UseBackColor = true;
            this.txtNazivKratki.Size = new System.Drawing.Size(333, 20);
            this.txtNazivKratki.TabIndex = 2;
            // 
            // lkpIAKT
            // 
            this.lkpIAKT.Location = new System.Drawing.Point(153, 64);
            this.lkpIAKT.Name = "lkpIAKT";
            this.lkpIAKT.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lkpIAKT.Properties.Appearance.Options.UseBackColor = true;
            this.lkpIAKT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpIAKT.Properties.View = this.gridView5;
            this.lkpIAKT.Size = new System.Drawing.Size(226, 20);
            this.lkpIAKT.TabIndex = 1;
            // 
            // gridView5
            // 
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(17, 67);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(45, 13);
            this.labelControl13.TabIndex = 86;
            this.labelControl13.Text = "Aktivnost";
            // 
            // gcIBAN
            // 
            this.gcIBAN.Location = new System.Drawing.Point(153, 418);
            this.gcIBAN.MainView = this.gvIBAN;
            this.gcIBAN.Name = "gcIBAN";
            this.gcIBAN.Size = new System.Drawing.Size(504, 128);
            this.gcIBAN.TabIndex = 10;
            this.gcIBAN.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvIBAN});
            // 
            // gvIBAN
            // 
            this.gvIBAN.GridControl = this.gcIBAN;
            this.gvIBAN.Name = "gvIBAN";
            // 
            // edtMjesto
            // 
            this.edtMjesto.Location = new System.Drawing.Point(153, 221);
            this.edtMjesto.Name = "edtMjesto";
            this.edtMjesto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtMjesto.Size = new System.Drawing.Size(333, 20);
            this.edtMjesto.TabIndex = 4;
            // 
            // lblTUSR
            // 
            this.lblTUSR.Location = new System.Drawing.Point(16, 299);
            this.lblTUSR.Name = "lblTUSR";
            this.lblTUSR.Size = new System.Drawing.Size(34, 13);
            this.lblTUSR.TabIndex = 49;
            this.lblTUSR.Text = "Država";
            // 
            // lkpDRZ
            // 
            this.lkpDRZ.Location = new System.Drawing.Point(153, 296);
            this.lkpDRZ.Name = "lkpDRZ";
            this.lkpDRZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpDRZ.Properties.View = this.gridLookUpEdit1View;
            this.lkpDRZ.Size = new System.Drawing.Size(333, 20);
            this.lkpDRZ.TabIndex = 7;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // lblOib
            // 
            this.lblOib.Location = new System.Drawing.Point(17, 341);
            this.lblOib.Name = "lblOib";
            this.lblOib.Size = new System.Drawing.Size(59, 13);
            this.lblOib.TabIndex = 47;
            this.lblOib.Text = "OIB/VatNum";
            // 
            // txtOIB
            // 
            this.txtOIB.Location = new System.Drawing.Point(153, 334);
            this.txtOIB.Name = "txtOIB";
            this.txtOIB.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtOIB.Properties.Appearance.Options.UseBackColor = true;
            this.txtOIB.Size = new System.Drawing.Size(333, 20);
            this.txtOIB.TabIndex = 8;
            // 
            // txtPTTNaziv
            // 
            this.txtPTTNaziv.Location = new System.Drawing.Point(242, 260);
            this.txtPTTNaziv.Name = "txtPTTNaziv";
            this.txtPTTNaziv.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPTTNaziv.Properties.Appearance.Options.UseBackColor = true;
            this.txtPTTNaziv.Size = new System.Drawing.Size(244, 20);
            this.txtPTTNaziv.TabIndex = 6;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(17, 267);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(103, 13);
            this.labelControl3.TabIndex = 44;
            this.labelControl3.Text = "PTT broj i naziv pošte";
            // 
            // txtPTT
            // 
            this.txtPTT.Location = new System.Drawing.Point(153, 260);
            this.txtPTT.Name = "txtPTT";
            this.txtPTT.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPTT.Properties.Appearance.Options.UseBackColor = true;
            this.txtPTT.Size = new System.Drawing.Size(58, 20);
            this.txtPTT.TabIndex = 5;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(17, 228);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(32, 13);
            this.labelControl2.TabIndex = 42;
            this.labelControl2.Text = "Mjesto";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 189);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(49, 13);
            this.labelControl1.TabIndex = 40;
            this.labelControl1.Text = "Ulica i broj";
            // 
            // txtUlica
            // 
            this.txtUlica.Location = new System.Drawing.Point(153, 182);
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtUlica.Properties.Appearance.Options.UseBackColor = true;
            this.txtUlica.Size = new System.Drawing.Size(333, 20);
            this.txtUlica.TabIndex = 3;
            // 
            // tabPageOther
            // 
            this.tabPageOther.Controls.Add(this.labelControl4);
            this.tabPageOther.Controls.Add(this.lkpERacPar);
            this.tabPageOther.Controls.Add(this.lblPartnerKorp);
            this.tabPageOther.Controls.Add(this.edtPartnerKorp);
            this.tabPageOther.Controls.Add(this.lblPartner_Korp);
            this.tabPageOther.Controls.Add(this.labelControl15);
            this.tabPageOther.Controls.Add(this.lkpOrg);
            this.tabPageOther.Controls.Add(this.labelControl5);
            this.tabPageOther.Controls.Add(this.lkpTIPP);
            this.tabPageOther.Controls.Add(this.labelControl12);
            this.tabPageOther.Controls.Add(this.lkpGrupa);
            this.tabPageOther.Controls.Add(this.labelControl11);
            this.tabPageOther.Controls.Add(this.txtEmail);
            this.tabPageOther.Controls.Add(this.labelControl8);
            this.tabPageOther.Controls.Add(this.labelControl7);
            this.tabPageOther.Controls.Add(this.memNapomena);
            this.tabPageOther.Controls.Add(this.memURL);
            this.tabPageOther.Controls.Add(this.labelControl6);
            this.tabPageOther.Controls.Add(this.lkpSektor);
            this.tabPageOther.Name = "tabPageOther";
            this.tabPageOther.Size = new System.Drawing.Size(847, 561);
            this.tabPageOther.Text = "Dodatni podaci";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 251);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(37, 13);
            this.labelControl4.TabIndex = 133;
            this.labelControl4.Text = "E-račun";
            // 
            // lkpERacPar
            // 
            this.lkpERacPar.Location = new System.Drawing.Point(152, 248);
            this.lkpERacPar.Name = "lkpERacPar";
            this.lkpERacPar.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lkpERacPar.Properties.Appearance.Options.UseBackColor = true;
            this.lkpERacPar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpERacPar.Properties.View = this.gridView8;
            this.lkpERacPar.Size = new System.Drawing.Size(232, 20);
            this.lkpERacPar.TabIndex = 132;
            // 
            // gridView8
            // 
            this.gridView8.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView8.OptionsView.ShowGroupPanel = false;
            // 
            // lblPartnerKorp
            // 
            this.lblPartnerKorp.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblPartnerKorp.Location = new System.Drawing.Point(328, 15);
            this.lblPartnerKorp.Name = "lblPartnerKorp";
            this.lblPartnerKorp.Size = new System.Drawing.Size(76, 19);
            this.lblPartnerKorp.TabIndex = 131;
            this.lblPartnerKorp.Text = "Proizvođač";
            // 
            // edtPartnerKorp
            // 
            this.edtPartnerKorp.Location = new System.Drawing.Point(152, 17);
            this.edtPartnerKorp.Name = "edtPartnerKorp";
            this.edtPartnerKorp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPartnerKorp.Size = new System.Drawing.Size(138, 20);
            this.edtPartnerKorp.TabIndex = 0;
            // 
            // lblPartner_Korp
            // 
            this.lblPartner_Korp.Location = new System.Drawing.Point(13, 20);
            this.lblPartner_Korp.Name = "lblPartner_Korp";
            this.lblPartner_Korp.Size = new System.Drawing.Size(88, 13);
            this.lblPartner_Korp.TabIndex = 130;
            this.lblPartner_Korp.Text = "Nadređeni partner";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(13, 63);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(59, 13);
            this.labelControl15.TabIndex = 92;
            this.labelControl15.Text = "Organizacija";
            // 
            // lkpOrg
            // 
            this.lkpOrg.Location = new System.Drawing.Point(152, 60);
            this.lkpOrg.Name = "lkpOrg";
            this.lkpOrg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpOrg.Properties.View = this.gridView3;
            this.lkpOrg.Size = new System.Drawing.Size(333, 20);
            this.lkpOrg.TabIndex = 1;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(13, 102);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(59, 13);
            this.labelControl5.TabIndex = 90;
            this.labelControl5.Text = "Tip partnera";
            // 
            // lkpTIPP
            // 
            this.lkpTIPP.Location = new System.Drawing.Point(152, 99);
            this.lkpTIPP.Name = "lkpTIPP";
            this.lkpTIPP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpTIPP.Properties.View = this.gridView1;
            this.lkpTIPP.Size = new System.Drawing.Size(333, 20);
            this.lkpTIPP.TabIndex = 2;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(13, 177);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(29, 13);
            this.labelControl12.TabIndex = 84;
            this.labelControl12.Text = "Grupa";
            // 
            // lkpGrupa
            // 
            this.lkpGrupa.Location = new System.Drawing.Point(152, 174);
            this.lkpGrupa.Name = "lkpGrupa";
            this.lkpGrupa.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lkpGrupa.Properties.Appearance.Options.UseBackColor = true;
            this.lkpGrupa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpGrupa.Properties.View = this.gridView4;
            this.lkpGrupa.Size = new System.Drawing.Size(333, 20);
            this.lkpGrupa.TabIndex = 4;
            // 
            // gridView4
            // 
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(13, 216);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(24, 13);
            this.labelControl11.TabIndex = 59;
            this.labelControl11.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(152, 213);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtEmail.Properties.Appearance.Options.UseBackColor = true;
            this.txtEmail.Size = new System.Drawing.Size(333, 20);
            this.txtEmail.TabIndex = 5;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(13, 438);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(55, 13);
            this.labelControl8.TabIndex = 57;
            this.labelControl8.Text = "Napomena:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(13, 323);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(62, 13);
            this.labelControl7.TabIndex = 56;
            this.labelControl7.Text = "Web adresa:";
            // 
            // memNapomena
            // 
            this.memNapomena.Location = new System.Drawing.Point(152, 435);
            this.memNapomena.Name = "memNapomena";
            this.memNapomena.Size = new System.Drawing.Size(485, 96);
            this.memNapomena.TabIndex = 7;
            // 
            // memURL
            // 
            this.memURL.Location = new System.Drawing.Point(152, 320);
            this.memURL.Name = "memURL";
            this.memURL.Size = new System.Drawing.Size(485, 96);
            this.memURL.TabIndex = 6;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(13, 138);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(31, 13);
            this.labelControl6.TabIndex = 53;
            this.labelControl6.Text = "Sektor";
            // 
            // lkpSektor
            // 
            this.lkpSektor.Location = new System.Drawing.Point(152, 135);
            this.lkpSektor.Name = "lkpSektor";
            this.lkpSektor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpSektor.Properties.View = this.gridView2;
            this.lkpSektor.Size = new System.Drawing.Size(333, 20);
            this.lkpSektor.TabIndex = 3;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // tabPageKontakt
            // 
            this.tabPageKontakt.Controls.Add(this.labelControl10);
            this.tabPageKontakt.Controls.Add(this.gcKontakt);
            this.tabPageKontakt.Name = "tabPageKontakt";
            this.tabPageKontakt.Size = new System.Drawing.Size(847, 561);
            this.tabPageKontakt.Text = "Kontakti";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(20, 18);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(39, 13);
            this.labelControl10.TabIndex = 53;
            this.labelControl10.Text = "Kontakti";
            // 
            // gcKontakt
            // 
            this.gcKontakt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcKontakt.Location = new System.Drawing.Point(20, 46);
            this.gcKontakt.MainView = this.gvKontakt;
            this.gcKontakt.Name = "gcKontakt";
            this.gcKontakt.Size = new System.Drawing.Size(811, 405);
            this.gcKontakt.TabIndex = 52;
            this.gcKontakt.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvKontakt});
            // 
            // gvKontakt
            // 
            this.gvKontakt.GridControl = this.gcKontakt;
            this.gvKontakt.Name = "gvKontakt";
            // 
            // tabPageTekst
            // 
            this.tabPageTekst.Controls.Add(this.labelControl18);
            this.tabPageTekst.Controls.Add(this.lkpRACPOR);
            this.tabPageTekst.Controls.Add(this.labelControl9);
            this.tabPageTekst.Controls.Add(this.standaloneBarDockControl1);
            this.tabPageTekst.Controls.Add(this.gcTekst);
            this.tabPageTekst.Name = "tabPageTekst";
            this.tabPageTekst.Size = new System.Drawing.Size(847, 561);
            this.tabPageTekst.Text = "Tekstovi";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(454, 25);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(223, 13);
            this.labelControl18.TabIndex = 3;
            this.labelControl18.Text = "da li je partner oslobođen PDV-a u nabavi robe";
            // 
            // lkpRACPOR
            // 
            this.lkpRACPOR.Location = new System.Drawing.Point(105, 22);
            this.lkpRACPOR.Name = "lkpRACPOR";
            this.lkpRACPOR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpRACPOR.Properties.View = this.gridView7;
            this.lkpRACPOR.Size = new System.Drawing.Size(333, 20);
            this.lkpRACPOR.TabIndex = 1;
            // 
            // gridView7
            // 
            this.gridView7.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView7.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(19, 25);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(67, 13);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "U nabavi robe";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(14, 71);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(813, 30);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // gcTekst
            // 
            this.gcTekst.Location = new System.Drawing.Point(14, 107);
            this.gcTekst.MainView = this.gvTekst;
            this.gcTekst.Name = "gcTekst";
            this.gcTekst.Size = new System.Drawing.Size(813, 388);
            this.gcTekst.TabIndex = 2;
            this.gcTekst.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTekst});
            // 
            // gvTekst
            // 
            this.gvTekst.GridControl = this.gcTekst;
            this.gvTekst.Name = "gvTekst";
            // 
            // tabPageCjenik
            // 
            this.tabPageCjenik.Controls.Add(this.standaloneBarDockControl2);
            this.tabPageCjenik.Controls.Add(this.gcCij);
            this.tabPageCjenik.Name = "tabPageCjenik";
            this.tabPageCjenik.Size = new System.Drawing.Size(847, 561);
            this.tabPageCjenik.Text = "Cjenici";
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.CausesValidation = false;
            this.standaloneBarDockControl2.Location = new System.Drawing.Point(17, 13);
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(813, 26);
            this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // gcCij
            // 
            this.gcCij.Location = new System.Drawing.Point(17, 45);
            this.gcCij.MainView = this.gvCij;
            this.gcCij.Name = "gcCij";
            this.gcCij.Size = new System.Drawing.Size(813, 380);
            this.gcCij.TabIndex = 52;
            this.gcCij.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCij});
            // 
            // gvCij
            // 
            this.gvCij.GridControl = this.gcCij;
            this.gvCij.Name = "gvCij";
            // 
            // barMy
            // 
            this.barMy.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2});
            this.barMy.DockControls.Add(this.barDockControl1);
            this.barMy.DockControls.Add(this.barDockControl2);
            this.barMy.DockControls.Add(this.barDockControl3);
            this.barMy.DockControls.Add(this.barDockControl4);
            this.barMy.Form = this;
            this.barMy.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnTxtAdd,
            this.barBtnTxtDel,
            this.barBtnCijAdd,
            this.barBtnCijEdit,
            this.barBtnCijDel});
            this.barMy.MaxItemId = 1;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnTxtAdd),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnTxtDel, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Tools";
            // 
            // barBtnTxtAdd
            // 
            this.barBtnTxtAdd.Caption = "Dodaj tekst";
            this.barBtnTxtAdd.Id = 0;
            this.barBtnTxtAdd.Name = "barBtnTxtAdd";
            this.barBtnTxtAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barBtnTxtDel
            // 
            this.barBtnTxtDel.Caption = "Briši tekst";
            this.barBtnTxtDel.Id = 7;
            this.barBtnTxtDel.Name = "barBtnTxtDel";
            // 
            // bar2
            // 
            this.bar2.BarName = "barCjenik";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnCijAdd, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnCijEdit, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnCijDel, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.AllowRename = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl2;
            this.bar2.Text = "barCjenik";
            // 
            // barBtnCijAdd
            // 
            this.barBtnCijAdd.Caption = "Novi cjenik";
            this.barBtnCijAdd.Id = 7;
            this.barBtnCijAdd.Name = "barBtnCijAdd";
            // 
            // barBtnCijEdit
            // 
            this.barBtnCijEdit.Caption = "Uredi cjenik";
            this.barBtnCijEdit.Id = 8;
            this.barBtnCijEdit.Name = "barBtnCijEdit";
            // 
            // barBtnCijDel
            // 
            this.barBtnCijDel.Caption = "Briši cjenik";
            this.barBtnCijDel.Id = 9;
            this.barBtnCijDel.Name = "barBtnCijDel";
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(877, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 678);
            this.barDockControl2.Size = new System.Drawing.Size(877, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 678);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(877, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 678);
            // 
            // lblNazivCap
            // 
            this.lblNazivCap.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblNazivCap.Location = new System.Drawing.Point(15, 35);
            this.lblNazivCap.Name = "lblNazivCap";
            this.lblNazivCap.Size = new System.Drawing.Size(83, 16);
            this.lblNazivCap.TabIndex = 74;
            this.lblNazivCap.Text = "Naziv partnera";
            // 
            // EditPartner
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(877, 678);
            this.Controls.Add(this.lblNazivCap);
            this.Controls.Add(this.mainTabCtrl);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "EditPartner";
            this.Text = "EditPartner";
            this.Controls.SetChildIndex(this.barDockControl1, 0);
            this.Controls.SetChildIndex(this.barDockControl2, 0);
            this.Controls.SetChildIndex(this.barDockControl4, 0);
            this.Controls.SetChildIndex(this.barDockControl3, 0);
            this.Controls.SetChildIndex(this.mainTabCtrl, 0);
            this.Controls.SetChildIndex(this.lblNazivCap, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtSIFF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabCtrl)).EndInit();
            this.mainTabCtrl.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.tabPageMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTIPPDV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazivKratki.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpIAKT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcIBAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIBAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMjesto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpDRZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOIB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPTTNaziv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPTT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica.Properties)).EndInit();
            this.tabPageOther.ResumeLayout(false);
            this.tabPageOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpERacPar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPartnerKorp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTIPP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpGrupa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNapomena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSektor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.tabPageKontakt.ResumeLayout(false);
            this.tabPageKontakt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcKontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKontakt)).EndInit();
            this.tabPageTekst.ResumeLayout(false);
            this.tabPageTekst.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpRACPOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTekst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTekst)).EndInit();
            this.tabPageCjenik.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcCij)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCij)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.TextEdit txtSIFF;
        private DevExpress.XtraEditors.LabelControl lbNaziv;
        private DevExpress.XtraEditors.TextEdit txtNaziv;
        private DevExpress.XtraEditors.LabelControl lblIDENT;
        private DevExpress.XtraTab.XtraTabControl mainTabCtrl;
        private DevExpress.XtraTab.XtraTabPage tabPageMain;
        private DevExpress.XtraTab.XtraTabPage tabPageOther;
        private DevExpress.XtraEditors.TextEdit txtPTTNaziv;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtPTT;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtUlica;
        private DevExpress.XtraEditors.LabelControl lblOib;
        private DevExpress.XtraEditors.TextEdit txtOIB;
        private DevExpress.XtraEditors.LabelControl lblTUSR;
        private DevExpress.XtraEditors.GridLookUpEdit lkpDRZ;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GridLookUpEdit lkpSektor;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.MemoEdit memNapomena;
        private DevExpress.XtraEditors.MemoEdit memURL;
        private DevExpress.XtraEditors.ButtonEdit edtMjesto;
        private DevExpress.XtraGrid.GridControl gcIBAN;
        private DevExpress.XtraGrid.Views.Grid.GridView gvIBAN;
        private DevExpress.XtraTab.XtraTabPage tabPageKontakt;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraGrid.GridControl gcKontakt;
        private DevExpress.XtraGrid.Views.Grid.GridView gvKontakt;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraTab.XtraTabPage tabPageTekst;
        private DevExpress.XtraGrid.GridControl gcTekst;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTekst;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barMy;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barBtnTxtAdd;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarButtonItem barBtnTxtDel;
        private DevExpress.XtraTab.XtraTabPage tabPageCjenik;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DevExpress.XtraGrid.GridControl gcCij;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCij;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barBtnCijAdd;
        private DevExpress.XtraBars.BarButtonItem barBtnCijEdit;
        private DevExpress.XtraBars.BarButtonItem barBtnCijDel;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.GridLookUpEdit lkpGrupa;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraEditors.GridLookUpEdit lkpIAKT;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txtNazivKratki;
        private System.Windows.Forms.LinkLabel lblOIBBHelp;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.GridLookUpEdit lkpTIPPDV;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.GridLookUpEdit lkpOrg;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.GridLookUpEdit lkpTIPP;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.LinkLabel lblVATHelp;
        private DevExpress.XtraEditors.LabelControl lblPartnerKorp;
        private DevExpress.XtraEditors.ButtonEdit edtPartnerKorp;
        private DevExpress.XtraEditors.LabelControl lblPartner_Korp;
        private DevExpress.XtraEditors.LabelControl lblNazivCap;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.GridLookUpEdit lkpRACPOR;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GridLookUpEdit lkpERacPar;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
    }
}
