namespace FenneLia.Forms
{
  partial class EditRac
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditRac));
      this.gc = new DevExpress.XtraGrid.GridControl();
      this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.lblTUSR = new DevExpress.XtraEditors.LabelControl();
      this.lkpVAL = new DevExpress.XtraEditors.GridLookUpEdit();
      this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.lbNaziv = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.dtIzrada = new DevExpress.XtraEditors.DateEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.dtIsporuka = new DevExpress.XtraEditors.DateEdit();
      this.lblDatumDospijeca = new DevExpress.XtraEditors.LabelControl();
      this.dtDospijece = new DevExpress.XtraEditors.DateEdit();
      this.lblParIsporuka = new DevExpress.XtraEditors.LabelControl();
      this.edtParIsporuka = new DevExpress.XtraEditors.ButtonEdit();
      this.lblFisPP_NU = new DevExpress.XtraEditors.LabelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.lkpNP = new DevExpress.XtraEditors.GridLookUpEdit();
      this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.lblRacName = new DevExpress.XtraEditors.LabelControl();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.lkpKasa = new DevExpress.XtraEditors.GridLookUpEdit();
      this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.edtRoba = new DevExpress.XtraEditors.ButtonEdit();
      this.lbRoba = new DevExpress.XtraEditors.LabelControl();
      this.txtKol = new DevExpress.XtraEditors.TextEdit();
      this.txtCij = new DevExpress.XtraEditors.TextEdit();
      this.txtRabDet = new DevExpress.XtraEditors.TextEdit();
      this.lblRoba = new DevExpress.XtraEditors.LabelControl();
      this.lbKol = new DevExpress.XtraEditors.LabelControl();
      this.lbCij = new DevExpress.XtraEditors.LabelControl();
      this.lbRabDet = new DevExpress.XtraEditors.LabelControl();
      this.txtRb = new DevExpress.XtraEditors.TextEdit();
      this.lbRb = new DevExpress.XtraEditors.LabelControl();
      this.memNapomena = new DevExpress.XtraEditors.MemoEdit();
      this.txtTot = new DevExpress.XtraEditors.TextEdit();
      this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
      this.txtRok = new DevExpress.XtraEditors.TextEdit();
      this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
      this.txtRabAll = new DevExpress.XtraEditors.TextEdit();
      this.txtTotAll = new DevExpress.XtraEditors.TextEdit();
      this.txtRabAllPer = new DevExpress.XtraEditors.TextEdit();
      this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
      this.lblPorezDet = new DevExpress.XtraEditors.LabelControl();
      this.txtPorAll = new DevExpress.XtraEditors.TextEdit();
      this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
      this.lblReadOnly = new DevExpress.XtraEditors.LabelControl();
      this.standaloneBarDockControlBarDet = new DevExpress.XtraBars.StandaloneBarDockControl();
      this.barMy = new DevExpress.XtraBars.BarManager(this.components);
      this.bar1 = new DevExpress.XtraBars.Bar();
      this.barBtnDel = new DevExpress.XtraBars.BarButtonItem();
      this.barBtnUp = new DevExpress.XtraBars.BarButtonItem();
      this.barBtnDown = new DevExpress.XtraBars.BarButtonItem();
      this.barBtnNapomena = new DevExpress.XtraBars.BarButtonItem();
      this.chkFastEntry = new DevExpress.XtraBars.BarEditItem();
      this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
      this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
      this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
      this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
      this.lblFiskStatus = new DevExpress.XtraEditors.LabelControl();
      this.txtBrRac = new DevExpress.XtraEditors.TextEdit();
      this.btnWrite = new DevExpress.XtraEditors.SimpleButton();
      this.lblParRacun = new DevExpress.XtraEditors.LabelControl();
      this.edtParRacun = new DevExpress.XtraEditors.ButtonEdit();
      this.lbIRacun = new DevExpress.XtraEditors.LabelControl();
      this.lblTipRacunaPDV = new DevExpress.XtraEditors.LabelControl();
      this.lbVeza = new DevExpress.XtraEditors.LabelControl();
      this.txtDoc_Vas = new DevExpress.XtraEditors.TextEdit();
      this.btnAddComment = new DevExpress.XtraEditors.SimpleButton();
      this.txtNapomenaStavka = new DevExpress.XtraEditors.TextEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lkpVAL.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtIzrada.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtIzrada.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtIsporuka.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtIsporuka.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtDospijece.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtDospijece.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtParIsporuka.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lkpNP.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lkpKasa.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtRoba.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKol.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCij.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRabDet.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRb.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.memNapomena.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTot.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRok.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRabAll.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTotAll.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRabAllPer.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtPorAll.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barMy)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBrRac.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtParRacun.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDoc_Vas.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNapomenaStavka.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // gc
      // 
      this.gc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gc.Location = new System.Drawing.Point(12, 296);
      this.gc.MainView = this.gv;
      this.gc.MenuManager = this.barMgr;
      this.gc.Name = "gc";
      this.gc.Size = new System.Drawing.Size(1050, 218);
      this.gc.TabIndex = 36;
      this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
      this.gc.Click += new System.EventHandler(this.gc_Click);
      // 
      // gv
      // 
      this.gv.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.gv.GridControl = this.gc;
      this.gv.Name = "gv";
      // 
      // lblTUSR
      // 
      this.lblTUSR.Location = new System.Drawing.Point(660, 134);
      this.lblTUSR.Name = "lblTUSR";
      this.lblTUSR.Size = new System.Drawing.Size(30, 13);
      this.lblTUSR.TabIndex = 35;
      this.lblTUSR.Text = "Valuta";
      // 
      // lkpVAL
      // 
      this.lkpVAL.Location = new System.Drawing.Point(750, 131);
      this.lkpVAL.Name = "lkpVAL";
      this.lkpVAL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lkpVAL.Properties.View = this.gridLookUpEdit1View;
      this.lkpVAL.Size = new System.Drawing.Size(192, 20);
      this.lkpVAL.TabIndex = 8;
      // 
      // gridLookUpEdit1View
      // 
      this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
      this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
      // 
      // lbNaziv
      // 
      this.lbNaziv.Location = new System.Drawing.Point(34, 70);
      this.lbNaziv.Name = "lbNaziv";
      this.lbNaziv.Size = new System.Drawing.Size(79, 13);
      this.lbNaziv.TabIndex = 33;
      this.lbNaziv.Text = "Partner isporuka";
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(34, 138);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(63, 13);
      this.labelControl3.TabIndex = 50;
      this.labelControl3.Text = "Datum izrade";
      // 
      // dtIzrada
      // 
      this.dtIzrada.EditValue = null;
      this.dtIzrada.Location = new System.Drawing.Point(142, 135);
      this.dtIzrada.Name = "dtIzrada";
      this.dtIzrada.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dtIzrada.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.dtIzrada.Size = new System.Drawing.Size(112, 20);
      this.dtIzrada.TabIndex = 3;
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(34, 164);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(74, 13);
      this.labelControl1.TabIndex = 52;
      this.labelControl1.Text = "Datum isporuke";
      // 
      // dtIsporuka
      // 
      this.dtIsporuka.EditValue = null;
      this.dtIsporuka.Location = new System.Drawing.Point(142, 161);
      this.dtIsporuka.Name = "dtIsporuka";
      this.dtIsporuka.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dtIsporuka.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.dtIsporuka.Size = new System.Drawing.Size(112, 20);
      this.dtIsporuka.TabIndex = 4;
      // 
      // lblDatumDospijeca
      // 
      this.lblDatumDospijeca.Location = new System.Drawing.Point(291, 138);
      this.lblDatumDospijeca.Name = "lblDatumDospijeca";
      this.lblDatumDospijeca.Size = new System.Drawing.Size(79, 13);
      this.lblDatumDospijeca.TabIndex = 54;
      this.lblDatumDospijeca.Text = "Datum dospijeća";
      // 
      // dtDospijece
      // 
      this.dtDospijece.EditValue = null;
      this.dtDospijece.Location = new System.Drawing.Point(399, 135);
      this.dtDospijece.Name = "dtDospijece";
      this.dtDospijece.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dtDospijece.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.dtDospijece.Size = new System.Drawing.Size(112, 20);
      this.dtDospijece.TabIndex = 5;
      // 
      // lblParIsporuka
      // 
      this.lblParIsporuka.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
      this.lblParIsporuka.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblParIsporuka.Location = new System.Drawing.Point(318, 70);
      this.lblParIsporuka.Name = "lblParIsporuka";
      this.lblParIsporuka.Size = new System.Drawing.Size(613, 19);
      this.lblParIsporuka.TabIndex = 83;
      this.lblParIsporuka.Text = "Proizvođač";
      // 
      // edtParIsporuka
      // 
      this.edtParIsporuka.Location = new System.Drawing.Point(142, 67);
      this.edtParIsporuka.Name = "edtParIsporuka";
      this.edtParIsporuka.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.edtParIsporuka.Size = new System.Drawing.Size(138, 20);
      this.edtParIsporuka.TabIndex = 1;
      // 
      // lblFisPP_NU
      // 
      this.lblFisPP_NU.Appearance.BackColor = System.Drawing.Color.White;
      this.lblFisPP_NU.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
      this.lblFisPP_NU.Appearance.ForeColor = System.Drawing.Color.Black;
      this.lblFisPP_NU.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblFisPP_NU.Location = new System.Drawing.Point(225, 40);
      this.lblFisPP_NU.Name = "lblFisPP_NU";
      this.lblFisPP_NU.Size = new System.Drawing.Size(42, 16);
      this.lblFisPP_NU.TabIndex = 84;
      this.lblFisPP_NU.Text = "FisBrPP";
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(291, 164);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(69, 13);
      this.labelControl4.TabIndex = 86;
      this.labelControl4.Text = "Način plaćanja";
      // 
      // lkpNP
      // 
      this.lkpNP.Location = new System.Drawing.Point(399, 161);
      this.lkpNP.Name = "lkpNP";
      this.lkpNP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lkpNP.Properties.View = this.gridView1;
      this.lkpNP.Size = new System.Drawing.Size(192, 20);
      this.lkpNP.TabIndex = 7;
      // 
      // gridView1
      // 
      this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridView1.Name = "gridView1";
      this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridView1.OptionsView.ShowGroupPanel = false;
      // 
      // lblRacName
      // 
      this.lblRacName.Location = new System.Drawing.Point(34, 42);
      this.lblRacName.Name = "lblRacName";
      this.lblRacName.Size = new System.Drawing.Size(55, 13);
      this.lblRacName.TabIndex = 87;
      this.lblRacName.Text = "Broj računa";
      // 
      // labelControl6
      // 
      this.labelControl6.Location = new System.Drawing.Point(660, 164);
      this.labelControl6.Name = "labelControl6";
      this.labelControl6.Size = new System.Drawing.Size(64, 13);
      this.labelControl6.TabIndex = 91;
      this.labelControl6.Text = "Cassa sconto";
      // 
      // lkpKasa
      // 
      this.lkpKasa.Location = new System.Drawing.Point(750, 161);
      this.lkpKasa.Name = "lkpKasa";
      this.lkpKasa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lkpKasa.Properties.View = this.gridView2;
      this.lkpKasa.Size = new System.Drawing.Size(192, 20);
      this.lkpKasa.TabIndex = 9;
      // 
      // gridView2
      // 
      this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridView2.Name = "gridView2";
      this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridView2.OptionsView.ShowGroupPanel = false;
      // 
      // edtRoba
      // 
      this.edtRoba.Location = new System.Drawing.Point(68, 240);
      this.edtRoba.Name = "edtRoba";
      this.edtRoba.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.edtRoba.Size = new System.Drawing.Size(143, 20);
      this.edtRoba.TabIndex = 11;
      // 
      // lbRoba
      // 
      this.lbRoba.Location = new System.Drawing.Point(68, 221);
      this.lbRoba.Name = "lbRoba";
      this.lbRoba.Size = new System.Drawing.Size(68, 13);
      this.lbRoba.TabIndex = 93;
      this.lbRoba.Text = "Roba ili usluga";
      // 
      // txtKol
      // 
      this.txtKol.Location = new System.Drawing.Point(518, 240);
      this.txtKol.MenuManager = this.barMgr;
      this.txtKol.Name = "txtKol";
      this.txtKol.Size = new System.Drawing.Size(76, 20);
      this.txtKol.TabIndex = 12;
      // 
      // txtCij
      // 
      this.txtCij.Location = new System.Drawing.Point(616, 240);
      this.txtCij.MenuManager = this.barMgr;
      this.txtCij.Name = "txtCij";
      this.txtCij.Size = new System.Drawing.Size(76, 20);
      this.txtCij.TabIndex = 13;
      // 
      // txtRabDet
      // 
      this.txtRabDet.Location = new System.Drawing.Point(707, 240);
      this.txtRabDet.MenuManager = this.barMgr;
      this.txtRabDet.Name = "txtRabDet";
      this.txtRabDet.Size = new System.Drawing.Size(47, 20);
      this.txtRabDet.TabIndex = 14;
      // 
      // lblRoba
      // 
      this.lblRoba.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
      this.lblRoba.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblRoba.Location = new System.Drawing.Point(217, 221);
      this.lblRoba.Name = "lblRoba";
      this.lblRoba.Size = new System.Drawing.Size(294, 35);
      this.lblRoba.TabIndex = 94;
      this.lblRoba.Text = "Roba";
      // 
      // lbKol
      // 
      this.lbKol.Location = new System.Drawing.Point(518, 221);
      this.lbKol.Name = "lbKol";
      this.lbKol.Size = new System.Drawing.Size(35, 13);
      this.lbKol.TabIndex = 95;
      this.lbKol.Text = "Količina";
      // 
      // lbCij
      // 
      this.lbCij.Location = new System.Drawing.Point(616, 221);
      this.lbCij.Name = "lbCij";
      this.lbCij.Size = new System.Drawing.Size(30, 13);
      this.lbCij.TabIndex = 96;
      this.lbCij.Text = "Cijena";
      // 
      // lbRabDet
      // 
      this.lbRabDet.Location = new System.Drawing.Point(707, 221);
      this.lbRabDet.Name = "lbRabDet";
      this.lbRabDet.Size = new System.Drawing.Size(47, 13);
      this.lbRabDet.TabIndex = 97;
      this.lbRabDet.Text = "Popust %";
      // 
      // txtRb
      // 
      this.txtRb.Location = new System.Drawing.Point(12, 240);
      this.txtRb.MenuManager = this.barMgr;
      this.txtRb.Name = "txtRb";
      this.txtRb.Size = new System.Drawing.Size(44, 20);
      this.txtRb.TabIndex = 10;
      // 
      // lbRb
      // 
      this.lbRb.Location = new System.Drawing.Point(12, 221);
      this.lbRb.Name = "lbRb";
      this.lbRb.Size = new System.Drawing.Size(13, 13);
      this.lbRb.TabIndex = 99;
      this.lbRb.Text = "Rb";
      // 
      // memNapomena
      // 
      this.memNapomena.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.memNapomena.CausesValidation = false;
      this.memNapomena.Location = new System.Drawing.Point(12, 548);
      this.memNapomena.MenuManager = this.barMgr;
      this.memNapomena.Name = "memNapomena";
      this.memNapomena.Size = new System.Drawing.Size(738, 79);
      this.memNapomena.TabIndex = 16;
      // 
      // txtTot
      // 
      this.txtTot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.txtTot.Location = new System.Drawing.Point(918, 520);
      this.txtTot.MenuManager = this.barMgr;
      this.txtTot.Name = "txtTot";
      this.txtTot.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
      this.txtTot.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
      this.txtTot.Properties.Appearance.Options.UseFont = true;
      this.txtTot.Properties.Appearance.Options.UseForeColor = true;
      this.txtTot.Properties.Appearance.Options.UseTextOptions = true;
      this.txtTot.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.txtTot.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.txtTot.Properties.ReadOnly = true;
      this.txtTot.Size = new System.Drawing.Size(144, 21);
      this.txtTot.TabIndex = 101;
      this.txtTot.TabStop = false;
      // 
      // labelControl12
      // 
      this.labelControl12.Location = new System.Drawing.Point(517, 138);
      this.labelControl12.Name = "labelControl12";
      this.labelControl12.Size = new System.Drawing.Size(18, 13);
      this.labelControl12.TabIndex = 103;
      this.labelControl12.Text = "Rok";
      // 
      // txtRok
      // 
      this.txtRok.Location = new System.Drawing.Point(540, 135);
      this.txtRok.MenuManager = this.barMgr;
      this.txtRok.Name = "txtRok";
      this.txtRok.Size = new System.Drawing.Size(51, 20);
      this.txtRok.TabIndex = 6;
      // 
      // labelControl13
      // 
      this.labelControl13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelControl13.Location = new System.Drawing.Point(12, 524);
      this.labelControl13.Name = "labelControl13";
      this.labelControl13.Size = new System.Drawing.Size(51, 13);
      this.labelControl13.TabIndex = 104;
      this.labelControl13.Text = "Napomena";
      // 
      // labelControl14
      // 
      this.labelControl14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelControl14.Location = new System.Drawing.Point(771, 524);
      this.labelControl14.Name = "labelControl14";
      this.labelControl14.Size = new System.Drawing.Size(36, 13);
      this.labelControl14.TabIndex = 105;
      this.labelControl14.Text = "Ukupno";
      // 
      // labelControl15
      // 
      this.labelControl15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelControl15.Location = new System.Drawing.Point(771, 550);
      this.labelControl15.Name = "labelControl15";
      this.labelControl15.Size = new System.Drawing.Size(33, 13);
      this.labelControl15.TabIndex = 106;
      this.labelControl15.Text = "Popust";
      // 
      // labelControl16
      // 
      this.labelControl16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelControl16.Location = new System.Drawing.Point(771, 603);
      this.labelControl16.Name = "labelControl16";
      this.labelControl16.Size = new System.Drawing.Size(88, 13);
      this.labelControl16.TabIndex = 107;
      this.labelControl16.Text = "Ukupno s porezom";
      // 
      // txtRabAll
      // 
      this.txtRabAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.txtRabAll.Location = new System.Drawing.Point(918, 546);
      this.txtRabAll.MenuManager = this.barMgr;
      this.txtRabAll.Name = "txtRabAll";
      this.txtRabAll.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
      this.txtRabAll.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
      this.txtRabAll.Properties.Appearance.Options.UseFont = true;
      this.txtRabAll.Properties.Appearance.Options.UseForeColor = true;
      this.txtRabAll.Properties.Appearance.Options.UseTextOptions = true;
      this.txtRabAll.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.txtRabAll.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.txtRabAll.Properties.ReadOnly = true;
      this.txtRabAll.Size = new System.Drawing.Size(144, 21);
      this.txtRabAll.TabIndex = 108;
      this.txtRabAll.TabStop = false;
      // 
      // txtTotAll
      // 
      this.txtTotAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.txtTotAll.Location = new System.Drawing.Point(918, 599);
      this.txtTotAll.MenuManager = this.barMgr;
      this.txtTotAll.Name = "txtTotAll";
      this.txtTotAll.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.txtTotAll.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
      this.txtTotAll.Properties.Appearance.Options.UseFont = true;
      this.txtTotAll.Properties.Appearance.Options.UseForeColor = true;
      this.txtTotAll.Properties.Appearance.Options.UseTextOptions = true;
      this.txtTotAll.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.txtTotAll.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.txtTotAll.Properties.ReadOnly = true;
      this.txtTotAll.Size = new System.Drawing.Size(144, 21);
      this.txtTotAll.TabIndex = 109;
      this.txtTotAll.TabStop = false;
      // 
      // txtRabAllPer
      // 
      this.txtRabAllPer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.txtRabAllPer.Location = new System.Drawing.Point(827, 545);
      this.txtRabAllPer.MenuManager = this.barMgr;
      this.txtRabAllPer.Name = "txtRabAllPer";
      this.txtRabAllPer.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
      this.txtRabAllPer.Properties.Appearance.Options.UseFont = true;
      this.txtRabAllPer.Properties.Appearance.Options.UseTextOptions = true;
      this.txtRabAllPer.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.txtRabAllPer.Size = new System.Drawing.Size(69, 23);
      this.txtRabAllPer.TabIndex = 17;
      // 
      // labelControl17
      // 
      this.labelControl17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelControl17.Location = new System.Drawing.Point(902, 548);
      this.labelControl17.Name = "labelControl17";
      this.labelControl17.Size = new System.Drawing.Size(11, 13);
      this.labelControl17.TabIndex = 111;
      this.labelControl17.Text = "%";
      // 
      // lblPorezDet
      // 
      this.lblPorezDet.Appearance.ForeColor = System.Drawing.Color.Red;
      this.lblPorezDet.Location = new System.Drawing.Point(879, 243);
      this.lblPorezDet.Name = "lblPorezDet";
      this.lblPorezDet.Size = new System.Drawing.Size(52, 13);
      this.lblPorezDet.TabIndex = 112;
      this.lblPorezDet.Text = "idPorezDet";
      this.lblPorezDet.Visible = false;
      // 
      // txtPorAll
      // 
      this.txtPorAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.txtPorAll.Location = new System.Drawing.Point(918, 573);
      this.txtPorAll.MenuManager = this.barMgr;
      this.txtPorAll.Name = "txtPorAll";
      this.txtPorAll.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
      this.txtPorAll.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
      this.txtPorAll.Properties.Appearance.Options.UseFont = true;
      this.txtPorAll.Properties.Appearance.Options.UseForeColor = true;
      this.txtPorAll.Properties.Appearance.Options.UseTextOptions = true;
      this.txtPorAll.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.txtPorAll.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.txtPorAll.Properties.ReadOnly = true;
      this.txtPorAll.Size = new System.Drawing.Size(144, 21);
      this.txtPorAll.TabIndex = 114;
      this.txtPorAll.TabStop = false;
      // 
      // labelControl18
      // 
      this.labelControl18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelControl18.Location = new System.Drawing.Point(771, 577);
      this.labelControl18.Name = "labelControl18";
      this.labelControl18.Size = new System.Drawing.Size(27, 13);
      this.labelControl18.TabIndex = 113;
      this.labelControl18.Text = "Porez";
      // 
      // lblReadOnly
      // 
      this.lblReadOnly.Appearance.BackColor = System.Drawing.Color.Red;
      this.lblReadOnly.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
      this.lblReadOnly.Appearance.ForeColor = System.Drawing.Color.White;
      this.lblReadOnly.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblReadOnly.Location = new System.Drawing.Point(575, 55);
      this.lblReadOnly.Name = "lblReadOnly";
      this.lblReadOnly.Size = new System.Drawing.Size(34, 25);
      this.lblReadOnly.TabIndex = 115;
      this.lblReadOnly.Text = "FisBr";
      this.lblReadOnly.Visible = false;
      // 
      // standaloneBarDockControlBarDet
      // 
      this.standaloneBarDockControlBarDet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.standaloneBarDockControlBarDet.CausesValidation = false;
      this.standaloneBarDockControlBarDet.Location = new System.Drawing.Point(12, 266);
      this.standaloneBarDockControlBarDet.Name = "standaloneBarDockControlBarDet";
      this.standaloneBarDockControlBarDet.Size = new System.Drawing.Size(1050, 31);
      this.standaloneBarDockControlBarDet.Text = "standaloneBarDockControl1";
      // 
      // barMy
      // 
      this.barMy.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
      this.barMy.DockControls.Add(this.barDockControl1);
      this.barMy.DockControls.Add(this.barDockControl2);
      this.barMy.DockControls.Add(this.barDockControl3);
      this.barMy.DockControls.Add(this.barDockControl4);
      this.barMy.Form = this;
      this.barMy.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnDel,
            this.barBtnUp,
            this.barBtnDown,
            this.barBtnNapomena,
            this.chkFastEntry});
      this.barMy.MaxItemId = 7;
      this.barMy.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
      // 
      // bar1
      // 
      this.bar1.BarName = "Custom 2";
      this.bar1.DockCol = 0;
      this.bar1.DockRow = 0;
      this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
      this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnDel, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnUp, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnDown, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnNapomena, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkFastEntry, true)});
      this.bar1.OptionsBar.AllowQuickCustomization = false;
      this.bar1.OptionsBar.DrawDragBorder = false;
      this.bar1.OptionsBar.UseWholeRow = true;
      this.bar1.StandaloneBarDockControl = this.standaloneBarDockControlBarDet;
      this.bar1.Text = "Custom 2";
      // 
      // barBtnDel
      // 
      this.barBtnDel.Caption = "Obriši";
      this.barBtnDel.Id = 4;
      this.barBtnDel.Name = "barBtnDel";
      // 
      // barBtnUp
      // 
      this.barBtnUp.Caption = "Gore";
      this.barBtnUp.Id = 7;
      this.barBtnUp.Name = "barBtnUp";
      this.barBtnUp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // barBtnDown
      // 
      this.barBtnDown.Caption = "Dolje";
      this.barBtnDown.Id = 8;
      this.barBtnDown.Name = "barBtnDown";
      this.barBtnDown.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // barBtnNapomena
      // 
      this.barBtnNapomena.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
      this.barBtnNapomena.Caption = "Napomene uz stavke";
      this.barBtnNapomena.Id = 9;
      this.barBtnNapomena.Name = "barBtnNapomena";
      this.barBtnNapomena.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      // 
      // chkFastEntry
      // 
      this.chkFastEntry.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
      this.chkFastEntry.Caption = "Brzi upis stavke";
      this.chkFastEntry.Edit = this.repositoryItemCheckEdit1;
      this.chkFastEntry.Id = 6;
      this.chkFastEntry.Name = "chkFastEntry";
      this.chkFastEntry.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
      this.chkFastEntry.Width = 20;
      // 
      // repositoryItemCheckEdit1
      // 
      this.repositoryItemCheckEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.repositoryItemCheckEdit1.Appearance.Options.UseBackColor = true;
      this.repositoryItemCheckEdit1.AutoHeight = false;
      this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
      // 
      // barDockControl1
      // 
      this.barDockControl1.CausesValidation = false;
      this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControl1.Location = new System.Drawing.Point(0, 0);
      this.barDockControl1.Size = new System.Drawing.Size(1074, 0);
      // 
      // barDockControl2
      // 
      this.barDockControl2.CausesValidation = false;
      this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControl2.Location = new System.Drawing.Point(0, 662);
      this.barDockControl2.Size = new System.Drawing.Size(1074, 0);
      // 
      // barDockControl3
      // 
      this.barDockControl3.CausesValidation = false;
      this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControl3.Location = new System.Drawing.Point(0, 0);
      this.barDockControl3.Size = new System.Drawing.Size(0, 662);
      // 
      // barDockControl4
      // 
      this.barDockControl4.CausesValidation = false;
      this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControl4.Location = new System.Drawing.Point(1074, 0);
      this.barDockControl4.Size = new System.Drawing.Size(0, 662);
      // 
      // lblFiskStatus
      // 
      this.lblFiskStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblFiskStatus.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.lblFiskStatus.Appearance.BackColor2 = System.Drawing.Color.Transparent;
      this.lblFiskStatus.Location = new System.Drawing.Point(718, 641);
      this.lblFiskStatus.Name = "lblFiskStatus";
      this.lblFiskStatus.Size = new System.Drawing.Size(55, 13);
      this.lblFiskStatus.TabIndex = 120;
      this.lblFiskStatus.Text = "Broj računa";
      // 
      // txtBrRac
      // 
      this.txtBrRac.Location = new System.Drawing.Point(142, 39);
      this.txtBrRac.MenuManager = this.barMgr;
      this.txtBrRac.Name = "txtBrRac";
      this.txtBrRac.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.txtBrRac.Properties.Appearance.Options.UseFont = true;
      this.txtBrRac.Properties.Appearance.Options.UseTextOptions = true;
      this.txtBrRac.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.txtBrRac.Size = new System.Drawing.Size(76, 20);
      this.txtBrRac.TabIndex = 0;
      // 
      // btnWrite
      // 
      this.btnWrite.Image = ((System.Drawing.Image)(resources.GetObject("btnWrite.Image")));
      this.btnWrite.Location = new System.Drawing.Point(1005, 237);
      this.btnWrite.Name = "btnWrite";
      this.btnWrite.Size = new System.Drawing.Size(57, 23);
      this.btnWrite.TabIndex = 16;
      this.btnWrite.Text = "Upis";
      // 
      // lblParRacun
      // 
      this.lblParRacun.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
      this.lblParRacun.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblParRacun.Location = new System.Drawing.Point(318, 96);
      this.lblParRacun.Name = "lblParRacun";
      this.lblParRacun.Size = new System.Drawing.Size(613, 19);
      this.lblParRacun.TabIndex = 128;
      this.lblParRacun.Text = "Proizvođač";
      // 
      // edtParRacun
      // 
      this.edtParRacun.Location = new System.Drawing.Point(142, 98);
      this.edtParRacun.Name = "edtParRacun";
      this.edtParRacun.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.edtParRacun.Size = new System.Drawing.Size(138, 20);
      this.edtParRacun.TabIndex = 2;
      // 
      // lbIRacun
      // 
      this.lbIRacun.Location = new System.Drawing.Point(34, 101);
      this.lbIRacun.Name = "lbIRacun";
      this.lbIRacun.Size = new System.Drawing.Size(66, 13);
      this.lbIRacun.TabIndex = 127;
      this.lbIRacun.Text = "Partner račun";
      // 
      // lblTipRacunaPDV
      // 
      this.lblTipRacunaPDV.Location = new System.Drawing.Point(818, 35);
      this.lblTipRacunaPDV.Name = "lblTipRacunaPDV";
      this.lblTipRacunaPDV.Size = new System.Drawing.Size(55, 13);
      this.lblTipRacunaPDV.TabIndex = 134;
      this.lblTipRacunaPDV.Text = "Broj računa";
      // 
      // lbVeza
      // 
      this.lbVeza.Location = new System.Drawing.Point(34, 192);
      this.lbVeza.Name = "lbVeza";
      this.lbVeza.Size = new System.Drawing.Size(23, 13);
      this.lbVeza.TabIndex = 141;
      this.lbVeza.Text = "Veza";
      // 
      // txtDoc_Vas
      // 
      this.txtDoc_Vas.Location = new System.Drawing.Point(142, 187);
      this.txtDoc_Vas.MenuManager = this.barMgr;
      this.txtDoc_Vas.Name = "txtDoc_Vas";
      this.txtDoc_Vas.Size = new System.Drawing.Size(449, 20);
      this.txtDoc_Vas.TabIndex = 10;
      // 
      // btnAddComment
      // 
      this.btnAddComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAddComment.Image = ((System.Drawing.Image)(resources.GetObject("btnAddComment.Image")));
      this.btnAddComment.Location = new System.Drawing.Point(69, 520);
      this.btnAddComment.Name = "btnAddComment";
      this.btnAddComment.Size = new System.Drawing.Size(125, 23);
      this.btnAddComment.TabIndex = 147;
      this.btnAddComment.Text = "Dodaj napomenu";
      // 
      // txtNapomenaStavka
      // 
      this.txtNapomenaStavka.Location = new System.Drawing.Point(760, 240);
      this.txtNapomenaStavka.MenuManager = this.barMgr;
      this.txtNapomenaStavka.Name = "txtNapomenaStavka";
      this.txtNapomenaStavka.Size = new System.Drawing.Size(239, 20);
      this.txtNapomenaStavka.TabIndex = 15;
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(760, 221);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(97, 13);
      this.labelControl2.TabIndex = 154;
      this.labelControl2.Text = "Napomena na stavci";
      // 
      // EditRac
      // 
      this.Appearance.BackColor = System.Drawing.Color.White;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1074, 662);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.txtNapomenaStavka);
      this.Controls.Add(this.btnAddComment);
      this.Controls.Add(this.txtDoc_Vas);
      this.Controls.Add(this.lbVeza);
      this.Controls.Add(this.lblTipRacunaPDV);
      this.Controls.Add(this.lblParRacun);
      this.Controls.Add(this.edtParRacun);
      this.Controls.Add(this.lbIRacun);
      this.Controls.Add(this.btnWrite);
      this.Controls.Add(this.txtBrRac);
      this.Controls.Add(this.lblFiskStatus);
      this.Controls.Add(this.standaloneBarDockControlBarDet);
      this.Controls.Add(this.lblReadOnly);
      this.Controls.Add(this.txtPorAll);
      this.Controls.Add(this.labelControl18);
      this.Controls.Add(this.lblPorezDet);
      this.Controls.Add(this.labelControl17);
      this.Controls.Add(this.txtRabAllPer);
      this.Controls.Add(this.txtTotAll);
      this.Controls.Add(this.txtRabAll);
      this.Controls.Add(this.labelControl16);
      this.Controls.Add(this.labelControl15);
      this.Controls.Add(this.labelControl14);
      this.Controls.Add(this.labelControl13);
      this.Controls.Add(this.labelControl12);
      this.Controls.Add(this.txtRok);
      this.Controls.Add(this.txtTot);
      this.Controls.Add(this.memNapomena);
      this.Controls.Add(this.lbRb);
      this.Controls.Add(this.txtRb);
      this.Controls.Add(this.lbRabDet);
      this.Controls.Add(this.lbCij);
      this.Controls.Add(this.lbKol);
      this.Controls.Add(this.lblRoba);
      this.Controls.Add(this.txtRabDet);
      this.Controls.Add(this.txtCij);
      this.Controls.Add(this.txtKol);
      this.Controls.Add(this.edtRoba);
      this.Controls.Add(this.lbRoba);
      this.Controls.Add(this.labelControl6);
      this.Controls.Add(this.lkpKasa);
      this.Controls.Add(this.lblRacName);
      this.Controls.Add(this.labelControl4);
      this.Controls.Add(this.lkpNP);
      this.Controls.Add(this.lblFisPP_NU);
      this.Controls.Add(this.lblParIsporuka);
      this.Controls.Add(this.edtParIsporuka);
      this.Controls.Add(this.lblDatumDospijeca);
      this.Controls.Add(this.dtDospijece);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.dtIsporuka);
      this.Controls.Add(this.labelControl3);
      this.Controls.Add(this.dtIzrada);
      this.Controls.Add(this.gc);
      this.Controls.Add(this.lblTUSR);
      this.Controls.Add(this.lkpVAL);
      this.Controls.Add(this.lbNaziv);
      this.Controls.Add(this.barDockControl3);
      this.Controls.Add(this.barDockControl4);
      this.Controls.Add(this.barDockControl2);
      this.Controls.Add(this.barDockControl1);
      this.Name = "EditRac";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "EditRac";
      this.Controls.SetChildIndex(this.barDockControl1, 0);
      this.Controls.SetChildIndex(this.barDockControl2, 0);
      this.Controls.SetChildIndex(this.barDockControl4, 0);
      this.Controls.SetChildIndex(this.barDockControl3, 0);
      this.Controls.SetChildIndex(this.lbNaziv, 0);
      this.Controls.SetChildIndex(this.lkpVAL, 0);
      this.Controls.SetChildIndex(this.lblTUSR, 0);
      this.Controls.SetChildIndex(this.gc, 0);
      this.Controls.SetChildIndex(this.dtIzrada, 0);
      this.Controls.SetChildIndex(this.labelControl3, 0);
      this.Controls.SetChildIndex(this.dtIsporuka, 0);
      this.Controls.SetChildIndex(this.labelControl1, 0);
      this.Controls.SetChildIndex(this.dtDospijece, 0);
      this.Controls.SetChildIndex(this.lblDatumDospijeca, 0);
      this.Controls.SetChildIndex(this.edtParIsporuka, 0);
      this.Controls.SetChildIndex(this.lblParIsporuka, 0);
      this.Controls.SetChildIndex(this.lblFisPP_NU, 0);
      this.Controls.SetChildIndex(this.lkpNP, 0);
      this.Controls.SetChildIndex(this.labelControl4, 0);
      this.Controls.SetChildIndex(this.lblRacName, 0);
      this.Controls.SetChildIndex(this.lkpKasa, 0);
      this.Controls.SetChildIndex(this.labelControl6, 0);
      this.Controls.SetChildIndex(this.lbRoba, 0);
      this.Controls.SetChildIndex(this.edtRoba, 0);
      this.Controls.SetChildIndex(this.txtKol, 0);
      this.Controls.SetChildIndex(this.txtCij, 0);
      this.Controls.SetChildIndex(this.txtRabDet, 0);
      this.Controls.SetChildIndex(this.lblRoba, 0);
      this.Controls.SetChildIndex(this.lbKol, 0);
      this.Controls.SetChildIndex(this.lbCij, 0);
      this.Controls.SetChildIndex(this.lbRabDet, 0);
      this.Controls.SetChildIndex(this.txtRb, 0);
      this.Controls.SetChildIndex(this.lbRb, 0);
      this.Controls.SetChildIndex(this.memNapomena, 0);
      this.Controls.SetChildIndex(this.txtTot, 0);
      this.Controls.SetChildIndex(this.txtRok, 0);
      this.Controls.SetChildIndex(this.labelControl12, 0);
      this.Controls.SetChildIndex(this.labelControl13, 0);
      this.Controls.SetChildIndex(this.labelControl14, 0);
      this.Controls.SetChildIndex(this.labelControl15, 0);
      this.Controls.SetChildIndex(this.labelControl16, 0);
      this.Controls.SetChildIndex(this.txtRabAll, 0);
      this.Controls.SetChildIndex(this.txtTotAll, 0);
      this.Controls.SetChildIndex(this.txtRabAllPer, 0);
      this.Controls.SetChildIndex(this.labelControl17, 0);
      this.Controls.SetChildIndex(this.lblPorezDet, 0);
      this.Controls.SetChildIndex(this.labelControl18, 0);
      this.Controls.SetChildIndex(this.txtPorAll, 0);
      this.Controls.SetChildIndex(this.lblReadOnly, 0);
      this.Controls.SetChildIndex(this.standaloneBarDockControlBarDet, 0);
      this.Controls.SetChildIndex(this.lblFiskStatus, 0);
      this.Controls.SetChildIndex(this.txtBrRac, 0);
      this.Controls.SetChildIndex(this.btnWrite, 0);
      this.Controls.SetChildIndex(this.lbIRacun, 0);
      this.Controls.SetChildIndex(this.edtParRacun, 0);
      this.Controls.SetChildIndex(this.lblParRacun, 0);
      this.Controls.SetChildIndex(this.lblTipRacunaPDV, 0);
      this.Controls.SetChildIndex(this.lbVeza, 0);
      this.Controls.SetChildIndex(this.txtDoc_Vas, 0);
      this.Controls.SetChildIndex(this.btnAddComment, 0);
      this.Controls.SetChildIndex(this.txtNapomenaStavka, 0);
      this.Controls.SetChildIndex(this.labelControl2, 0);
      ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lkpVAL.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtIzrada.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtIzrada.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtIsporuka.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtIsporuka.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtDospijece.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtDospijece.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtParIsporuka.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lkpNP.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lkpKasa.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtRoba.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKol.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCij.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRabDet.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRb.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.memNapomena.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTot.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRok.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRabAll.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTotAll.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRabAllPer.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtPorAll.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barMy)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBrRac.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtParRacun.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDoc_Vas.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNapomenaStavka.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraGrid.GridControl gc;
    private DevExpress.XtraGrid.Views.Grid.GridView gv;
    private DevExpress.XtraEditors.LabelControl lblTUSR;
    private DevExpress.XtraEditors.GridLookUpEdit lkpVAL;
    private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
    private DevExpress.XtraEditors.LabelControl lbNaziv;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.DateEdit dtIzrada;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.DateEdit dtIsporuka;
    private DevExpress.XtraEditors.LabelControl lblDatumDospijeca;
    private DevExpress.XtraEditors.DateEdit dtDospijece;
    private DevExpress.XtraEditors.LabelControl lblParIsporuka;
    private DevExpress.XtraEditors.ButtonEdit edtParIsporuka;
    private DevExpress.XtraEditors.LabelControl lblFisPP_NU;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.GridLookUpEdit lkpNP;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraEditors.LabelControl lblRacName;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.GridLookUpEdit lkpKasa;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    private DevExpress.XtraEditors.ButtonEdit edtRoba;
    private DevExpress.XtraEditors.LabelControl lbRoba;
    private DevExpress.XtraEditors.TextEdit txtKol;
    private DevExpress.XtraEditors.TextEdit txtCij;
    private DevExpress.XtraEditors.TextEdit txtRabDet;
    private DevExpress.XtraEditors.LabelControl lblRoba;
    private DevExpress.XtraEditors.LabelControl lbKol;
    private DevExpress.XtraEditors.LabelControl lbCij;
    private DevExpress.XtraEditors.LabelControl lbRabDet;
    private DevExpress.XtraEditors.TextEdit txtRb;
    private DevExpress.XtraEditors.LabelControl lbRb;
    private DevExpress.XtraEditors.MemoEdit memNapomena;
    private DevExpress.XtraEditors.TextEdit txtTot;
    private DevExpress.XtraEditors.LabelControl labelControl12;
    private DevExpress.XtraEditors.TextEdit txtRok;
    private DevExpress.XtraEditors.LabelControl labelControl13;
    private DevExpress.XtraEditors.LabelControl labelControl14;
    private DevExpress.XtraEditors.LabelControl labelControl15;
    private DevExpress.XtraEditors.LabelControl labelControl16;
    private DevExpress.XtraEditors.TextEdit txtRabAll;
    private DevExpress.XtraEditors.TextEdit txtTotAll;
    private DevExpress.XtraEditors.TextEdit txtRabAllPer;
    private DevExpress.XtraEditors.LabelControl labelControl17;
    private DevExpress.XtraEditors.LabelControl lblPorezDet;
    private DevExpress.XtraEditors.TextEdit txtPorAll;
    private DevExpress.XtraEditors.LabelControl labelControl18;
    private DevExpress.XtraEditors.LabelControl lblReadOnly;
    private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlBarDet;
    private DevExpress.XtraBars.BarManager barMy;
    private DevExpress.XtraBars.BarDockControl barDockControl1;
    private DevExpress.XtraBars.BarDockControl barDockControl2;
    private DevExpress.XtraBars.BarDockControl barDockControl3;
    private DevExpress.XtraBars.BarDockControl barDockControl4;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarButtonItem barBtnDel;
    private DevExpress.XtraBars.BarButtonItem barBtnUp;
    private DevExpress.XtraBars.BarButtonItem barBtnDown;
    private DevExpress.XtraBars.BarButtonItem barBtnNapomena;
    private DevExpress.XtraEditors.LabelControl lblFiskStatus;
    private DevExpress.XtraEditors.TextEdit txtBrRac;
    private DevExpress.XtraEditors.SimpleButton btnWrite;
    private DevExpress.XtraEditors.LabelControl lblParRacun;
    private DevExpress.XtraEditors.ButtonEdit edtParRacun;
    private DevExpress.XtraEditors.LabelControl lbIRacun;
    private DevExpress.XtraEditors.LabelControl lblTipRacunaPDV;
    private DevExpress.XtraEditors.TextEdit txtDoc_Vas;
    private DevExpress.XtraEditors.LabelControl lbVeza;
    private DevExpress.XtraEditors.SimpleButton btnAddComment;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.TextEdit txtNapomenaStavka;
    private DevExpress.XtraBars.BarEditItem chkFastEntry;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
  }
}
