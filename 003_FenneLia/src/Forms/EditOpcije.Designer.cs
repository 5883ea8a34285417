namespace FenneLia.Forms
{
    partial class EditOpcije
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
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lkpVALPrim = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lkpVALSec = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnCancel = new DevExpress.XtraBars.BarButtonItem();
            this.btnReset = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tabMain = new DevExpress.XtraTab.XtraTabControl();
            this.pageBasic = new DevExpress.XtraTab.XtraTabPage();
            this.btnEURConvert = new DevExpress.XtraEditors.SimpleButton();
            this.btnDefaultDir = new DevExpress.XtraEditors.SimpleButton();
            this.txtDefaultOutputDir = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.chkShowSecVal = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowPrimVal = new DevExpress.XtraEditors.CheckEdit();
            this.chkSaveRestoreGridLayout = new DevExpress.XtraEditors.CheckEdit();
            this.chkLogActions = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.lkpPorDet = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkShowMainTitle = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.dtTecaj = new DevExpress.XtraEditors.DateEdit();
            this.pageMail = new DevExpress.XtraTab.XtraTabPage();
            this.lblPodCaption = new DevExpress.XtraEditors.LabelControl();
            this.grpTest = new DevExpress.XtraEditors.GroupControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.btnEmail = new DevExpress.XtraEditors.SimpleButton();
            this.txtTestEmail = new DevExpress.XtraEditors.TextEdit();
            this.chkShowLetters = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtMailCC = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtMailFrom = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtMailPass = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtMailUser = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtMailPort = new DevExpress.XtraEditors.TextEdit();
            this.lblHost = new DevExpress.XtraEditors.LabelControl();
            this.txtMailHost = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkMailSSL = new DevExpress.XtraEditors.CheckEdit();
            this.pageReport = new DevExpress.XtraTab.XtraTabPage();
            this.lblZoom = new System.Windows.Forms.Label();
            this.txtReportDefaultZoom = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.chkShowReportParams = new DevExpress.XtraEditors.CheckEdit();
            this.pageSales = new DevExpress.XtraTab.XtraTabPage();
            this.chkPR_RobaPrikazZadnjeCijene = new DevExpress.XtraEditors.CheckEdit();
            this.chkPR_InvoiceAutomaticKPI = new DevExpress.XtraEditors.CheckEdit();
            this.chkPR_AlternativniPozivNaBroj = new DevExpress.XtraEditors.CheckEdit();
            this.chkSalesModulePrintDelivery = new DevExpress.XtraEditors.CheckEdit();
            this.lblNumOfDecimals = new DevExpress.XtraEditors.LabelControl();
            this.txtSalesNumODecimals = new DevExpress.XtraEditors.TextEdit();
            this.chkQuotePrintAfterSave = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.lkpPR_NacinPlacanja = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkInvoiceAutomaticSK = new DevExpress.XtraEditors.CheckEdit();
            this.chkInvoiceShowPayementDataOnReport = new DevExpress.XtraEditors.CheckEdit();
            this.chkInvoice2DBarCode = new DevExpress.XtraEditors.CheckEdit();
            this.chkInvoiceAutomaticPayedStatus = new DevExpress.XtraEditors.CheckEdit();
            this.chkInvoiceAutomaticVAT = new DevExpress.XtraEditors.CheckEdit();
            this.chkInvoicePrintAfterSave = new DevExpress.XtraEditors.CheckEdit();
            this.chkInvoiceAdvancedMode = new DevExpress.XtraEditors.CheckEdit();
            this.pageProcurement = new DevExpress.XtraTab.XtraTabPage();
            this.lbMarza = new DevExpress.XtraEditors.LabelControl();
            this.txtNB_MarzaPercent = new DevExpress.XtraEditors.TextEdit();
            this.chkNB_InvoiceAutomaticKPI = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.lkpNB_NacinPlacanja = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.chkNB_InvoiceAutomaticSK = new DevExpress.XtraEditors.CheckEdit();
            this.chkNB_InvoiceAutomaticVAT = new DevExpress.XtraEditors.CheckEdit();
            this.pageMoney = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.lkpSK_NacinPlacanja = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSK_IzvodLoadDir = new DevExpress.XtraEditors.SimpleButton();
            this.txtSK_IzvodLoadDir = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.chkSK_IzvodArchive = new DevExpress.XtraEditors.CheckEdit();
            this.btnSK_IzvodArchiveDir = new DevExpress.XtraEditors.SimpleButton();
            this.txtSK_IzvodArchiveDir = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.pagePDV = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.lkpPD_NacinPlacanja = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnPD_EPoreznaDir = new DevExpress.XtraEditors.SimpleButton();
            this.txtPD_EPoreznaDir = new DevExpress.XtraEditors.TextEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.lkpPD_OBRPDV = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.pageSkladista = new DevExpress.XtraTab.XtraTabPage();
            this.chkSKL_IspisCijene = new DevExpress.XtraEditors.CheckEdit();
            this.chkSKL_NegativnaZaliha = new DevExpress.XtraEditors.CheckEdit();
            this.lkpSKL_PeriodInventure = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.pageService = new DevExpress.XtraTab.XtraTabPage();
            this.lblServis_RobInfo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.lkpServis_Roba = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView11 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblServis_RadInfo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.lkpServis_Radnik = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView10 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pageERacun = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.txtERacSwId = new DevExpress.XtraEditors.TextEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.txtERacPass = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.txtERacUser = new DevExpress.XtraEditors.TextEdit();
            this.pageHelp = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.txtInvoiceFiskCheckURL = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.txtAutoUpdateURL = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtHelpPartnerURL_VAT = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtHelpBaseURL = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtHelpPartnerURL_OIB = new DevExpress.XtraEditors.TextEdit();
            this.chkPR_BrziUpisStavke = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVALPrim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVALSec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.pageBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultOutputDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowSecVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowPrimVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveRestoreGridLayout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogActions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPorDet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowMainTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTecaj.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTecaj.Properties)).BeginInit();
            this.pageMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpTest)).BeginInit();
            this.grpTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTestEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowLetters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailCC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailPass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailHost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMailSSL.Properties)).BeginInit();
            this.pageReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportDefaultZoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowReportParams.Properties)).BeginInit();
            this.pageSales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPR_RobaPrikazZadnjeCijene.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPR_InvoiceAutomaticKPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPR_AlternativniPozivNaBroj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSalesModulePrintDelivery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalesNumODecimals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQuotePrintAfterSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPR_NacinPlacanja.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoiceAutomaticSK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoiceShowPayementDataOnReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoice2DBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoiceAutomaticPayedStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoiceAutomaticVAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoicePrintAfterSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoiceAdvancedMode.Properties)).BeginInit();
            this.pageProcurement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNB_MarzaPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNB_InvoiceAutomaticKPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpNB_NacinPlacanja.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNB_InvoiceAutomaticSK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNB_InvoiceAutomaticVAT.Properties)).BeginInit();
            this.pageMoney.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSK_NacinPlacanja.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSK_IzvodLoadDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSK_IzvodArchive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSK_IzvodArchiveDir.Properties)).BeginInit();
            this.pagePDV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPD_NacinPlacanja.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPD_EPoreznaDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPD_OBRPDV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.pageSkladista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSKL_IspisCijene.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSKL_NegativnaZaliha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSKL_PeriodInventure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).BeginInit();
            this.pageService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpServis_Roba.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpServis_Radnik.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).BeginInit();
            this.pageERacun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtERacSwId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtERacPass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtERacUser.Properties)).BeginInit();
            this.pageHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceFiskCheckURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoUpdateURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHelpPartnerURL_VAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHelpBaseURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHelpPartnerURL_OIB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPR_BrziUpisStavke.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(22, 143);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(75, 13);
            this.labelControl2.TabIndex = 46;
            this.labelControl2.Text = "Primarna valuta";
            // 
            // lkpVALPrim
            // 
            this.lkpVALPrim.Location = new System.Drawing.Point(168, 140);
            this.lkpVALPrim.Name = "lkpVALPrim";
            this.lkpVALPrim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVALPrim.Properties.View = this.gridView1;
            this.lkpVALPrim.Size = new System.Drawing.Size(226, 20);
            this.lkpVALPrim.TabIndex = 3;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(22, 181);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(89, 13);
            this.labelControl1.TabIndex = 48;
            this.labelControl1.Text = "Valuta za praćenje";
            // 
            // lkpVALSec
            // 
            this.lkpVALSec.Location = new System.Drawing.Point(168, 178);
            this.lkpVALSec.Name = "lkpVALSec";
            this.lkpVALSec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVALSec.Properties.View = this.gridView2;
            this.lkpVALSec.Size = new System.Drawing.Size(226, 20);
            this.lkpVALSec.TabIndex = 4;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnCancel,
            this.btnReset});
            this.barManager1.MaxItemId = 3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCancel, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnReset, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "Spremi";
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            // 
            // btnCancel
            // 
            this.btnCancel.Caption = "Odustani";
            this.btnCancel.Id = 1;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnReset
            // 
            this.btnReset.Caption = "Reset postavki";
            this.btnReset.Id = 2;
            this.btnReset.Name = "btnReset";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(913, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 480);
            this.barDockControlBottom.Size = new System.Drawing.Size(913, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 451);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(913, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 451);
            // 
            // tabMain
            // 
            this.tabMain.Location = new System.Drawing.Point(12, 49);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedTabPage = this.pageBasic;
            this.tabMain.Size = new System.Drawing.Size(889, 419);
            this.tabMain.TabIndex = 58;
            this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageBasic,
            this.pageMail,
            this.pageReport,
            this.pageSales,
            this.pageProcurement,
            this.pageMoney,
            this.pagePDV,
            this.pageSkladista,
            this.pageService,
            this.pageERacun,
            this.pageHelp});
            // 
            // pageBasic
            // 
            this.pageBasic.Controls.Add(this.btnEURConvert);
            this.pageBasic.Controls.Add(this.btnDefaultDir);
            this.pageBasic.Controls.Add(this.txtDefaultOutputDir);
            this.pageBasic.Controls.Add(this.labelControl17);
            this.pageBasic.Controls.Add(this.chkShowSecVal);
            this.pageBasic.Controls.Add(this.chkShowPrimVal);
            this.pageBasic.Controls.Add(this.chkSaveRestoreGridLayout);
            this.pageBasic.Controls.Add(this.chkLogActions);
            this.pageBasic.Controls.Add(this.labelControl15);
            this.pageBasic.Controls.Add(this.lkpPorDet);
            this.pageBasic.Controls.Add(this.chkShowMainTitle);
            this.pageBasic.Controls.Add(this.labelControl10);
            this.pageBasic.Controls.Add(this.dtTecaj);
            this.pageBasic.Controls.Add(this.labelControl1);
            this.pageBasic.Controls.Add(this.lkpVALPrim);
            this.pageBasic.Controls.Add(this.lkpVALSec);
            this.pageBasic.Controls.Add(this.labelControl2);
            this.pageBasic.Name = "pageBasic";
            this.pageBasic.Size = new System.Drawing.Size(883, 393);
            this.pageBasic.Text = "Osnovno";
            // 
            // btnEURConvert
            // 
            this.btnEURConvert.Location = new System.Drawing.Point(24, 347);
            this.btnEURConvert.Name = "btnEURConvert";
            this.btnEURConvert.Size = new System.Drawing.Size(136, 23);
            this.btnEURConvert.TabIndex = 75;
            this.btnEURConvert.Text = "Konverzija na EUR";
            // 
            // btnDefaultDir
            // 
            this.btnDefaultDir.Location = new System.Drawing.Point(713, 295);
            this.btnDefaultDir.Name = "btnDefaultDir";
            this.btnDefaultDir.Size = new System.Drawing.Size(39, 23);
            this.btnDefaultDir.TabIndex = 74;
            this.btnDefaultDir.Text = "...";
            // 
            // txtDefaultOutputDir
            // 
            this.txtDefaultOutputDir.Location = new System.Drawing.Point(168, 298);
            this.txtDefaultOutputDir.MenuManager = this.barManager1;
            this.txtDefaultOutputDir.Name = "txtDefaultOutputDir";
            this.txtDefaultOutputDir.Size = new System.Drawing.Size(539, 20);
            this.txtDefaultOutputDir.TabIndex = 73;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(22, 301);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(115, 13);
            this.labelControl17.TabIndex = 72;
            this.labelControl17.Text = "Direktorij za liste/export";
            // 
            // chkShowSecVal
            // 
            this.chkShowSecVal.Location = new System.Drawing.Point(424, 175);
            this.chkShowSecVal.Name = "chkShowSecVal";
            this.chkShowSecVal.Properties.Caption = "Prikaz valute za praćenje";
            this.chkShowSecVal.Size = new System.Drawing.Size(258, 19);
            this.chkShowSecVal.TabIndex = 71;
            // 
            // chkShowPrimVal
            // 
            this.chkShowPrimVal.Location = new System.Drawing.Point(424, 141);
            this.chkShowPrimVal.Name = "chkShowPrimVal";
            this.chkShowPrimVal.Properties.Caption = "Prikaz primarne valute";
            this.chkShowPrimVal.Size = new System.Drawing.Size(258, 19);
            this.chkShowPrimVal.TabIndex = 70;
            // 
            // chkSaveRestoreGridLayout
            // 
            this.chkSaveRestoreGridLayout.Location = new System.Drawing.Point(22, 90);
            this.chkSaveRestoreGridLayout.Name = "chkSaveRestoreGridLayout";
            this.chkSaveRestoreGridLayout.Properties.Caption = "Sačuvaj promjene izgleda tablica (layout)";
            this.chkSaveRestoreGridLayout.Size = new System.Drawing.Size(258, 19);
            this.chkSaveRestoreGridLayout.TabIndex = 2;
            // 
            // chkLogActions
            // 
            this.chkLogActions.Location = new System.Drawing.Point(22, 55);
            this.chkLogActions.Name = "chkLogActions";
            this.chkLogActions.Properties.Caption = "Bilježenje događaja (log)";
            this.chkLogActions.Size = new System.Drawing.Size(157, 19);
            this.chkLogActions.TabIndex = 1;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(22, 218);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(112, 13);
            this.labelControl15.TabIndex = 69;
            this.labelControl15.Text = "Incijalna porezna stopa";
            // 
            // lkpPorDet
            // 
            this.lkpPorDet.Location = new System.Drawing.Point(168, 215);
            this.lkpPorDet.Name = "lkpPorDet";
            this.lkpPorDet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPorDet.Properties.View = this.gridView3;
            this.lkpPorDet.Size = new System.Drawing.Size(226, 20);
            this.lkpPorDet.TabIndex = 5;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // chkShowMainTitle
            // 
            this.chkShowMainTitle.Location = new System.Drawing.Point(22, 21);
            this.chkShowMainTitle.Name = "chkShowMainTitle";
            this.chkShowMainTitle.Properties.Caption = "Prikaži naslove aplikacija";
            this.chkShowMainTitle.Size = new System.Drawing.Size(157, 19);
            this.chkShowMainTitle.TabIndex = 0;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(22, 259);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(79, 13);
            this.labelControl10.TabIndex = 55;
            this.labelControl10.Text = "Ažuriraj tečaj od";
            // 
            // dtTecaj
            // 
            this.dtTecaj.EditValue = null;
            this.dtTecaj.Location = new System.Drawing.Point(168, 256);
            this.dtTecaj.MenuManager = this.barManager1;
            this.dtTecaj.Name = "dtTecaj";
            this.dtTecaj.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtTecaj.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtTecaj.Size = new System.Drawing.Size(114, 20);
            this.dtTecaj.TabIndex = 6;
            // 
            // pageMail
            // 
            this.pageMail.Controls.Add(this.lblPodCaption);
            this.pageMail.Controls.Add(this.grpTest);
            this.pageMail.Controls.Add(this.chkShowLetters);
            this.pageMail.Controls.Add(this.labelControl9);
            this.pageMail.Controls.Add(this.txtMailCC);
            this.pageMail.Controls.Add(this.labelControl8);
            this.pageMail.Controls.Add(this.txtMailFrom);
            this.pageMail.Controls.Add(this.labelControl7);
            this.pageMail.Controls.Add(this.txtMailPass);
            this.pageMail.Controls.Add(this.labelControl6);
            this.pageMail.Controls.Add(this.txtMailUser);
            this.pageMail.Controls.Add(this.labelControl5);
            this.pageMail.Controls.Add(this.txtMailPort);
            this.pageMail.Controls.Add(this.lblHost);
            this.pageMail.Controls.Add(this.txtMailHost);
            this.pageMail.Controls.Add(this.labelControl4);
            this.pageMail.Controls.Add(this.chkMailSSL);
            this.pageMail.Name = "pageMail";
            this.pageMail.Size = new System.Drawing.Size(883, 393);
            this.pageMail.Text = "E-mail postavke";
            // 
            // lblPodCaption
            // 
            this.lblPodCaption.Appearance.BackColor = System.Drawing.SystemColors.HotTrack;
            this.lblPodCaption.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblPodCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPodCaption.Location = new System.Drawing.Point(11, 15);
            this.lblPodCaption.Name = "lblPodCaption";
            this.lblPodCaption.Size = new System.Drawing.Size(444, 16);
            this.lblPodCaption.TabIndex = 73;
            this.lblPodCaption.Text = "Server (mail host)";
            // 
            // grpTest
            // 
            this.grpTest.Controls.Add(this.labelControl16);
            this.grpTest.Controls.Add(this.btnEmail);
            this.grpTest.Controls.Add(this.txtTestEmail);
            this.grpTest.Location = new System.Drawing.Point(525, 16);
            this.grpTest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpTest.Name = "grpTest";
            this.grpTest.Size = new System.Drawing.Size(267, 141);
            this.grpTest.TabIndex = 72;
            this.grpTest.Text = "Provjera E-mail postavki";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(25, 40);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(188, 13);
            this.labelControl16.TabIndex = 71;
            this.labelControl16.Text = "E-mail adresa na koju šaljete testni mail";
            // 
            // btnEmail
            // 
            this.btnEmail.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnEmail.Location = new System.Drawing.Point(25, 84);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(217, 34);
            this.btnEmail.TabIndex = 69;
            this.btnEmail.Text = "Pošalji test mail na gornju adresu";
            // 
            // txtTestEmail
            // 
            this.txtTestEmail.Location = new System.Drawing.Point(25, 58);
            this.txtTestEmail.MenuManager = this.barManager1;
            this.txtTestEmail.Name = "txtTestEmail";
            this.txtTestEmail.Size = new System.Drawing.Size(217, 20);
            this.txtTestEmail.TabIndex = 70;
            // 
            // chkShowLetters
            // 
            this.chkShowLetters.Location = new System.Drawing.Point(147, 206);
            this.chkShowLetters.Name = "chkShowLetters";
            this.chkShowLetters.Properties.Caption = "Prikaži lozinku";
            this.chkShowLetters.Size = new System.Drawing.Size(112, 19);
            this.chkShowLetters.TabIndex = 68;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(21, 266);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(78, 13);
            this.labelControl9.TabIndex = 67;
            this.labelControl9.Text = "Mail adresa - CC";
            // 
            // txtMailCC
            // 
            this.txtMailCC.Location = new System.Drawing.Point(149, 271);
            this.txtMailCC.MenuManager = this.barManager1;
            this.txtMailCC.Name = "txtMailCC";
            this.txtMailCC.Size = new System.Drawing.Size(306, 20);
            this.txtMailCC.TabIndex = 66;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(21, 234);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(88, 13);
            this.labelControl8.TabIndex = 65;
            this.labelControl8.Text = "Mail adresa - From";
            // 
            // txtMailFrom
            // 
            this.txtMailFrom.Location = new System.Drawing.Point(149, 237);
            this.txtMailFrom.MenuManager = this.barManager1;
            this.txtMailFrom.Name = "txtMailFrom";
            this.txtMailFrom.Size = new System.Drawing.Size(306, 20);
            this.txtMailFrom.TabIndex = 64;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(21, 179);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(35, 13);
            this.labelControl7.TabIndex = 63;
            this.labelControl7.Text = "Lozinka";
            // 
            // txtMailPass
            // 
            this.txtMailPass.Location = new System.Drawing.Point(149, 182);
            this.txtMailPass.MenuManager = this.barManager1;
            this.txtMailPass.Name = "txtMailPass";
            this.txtMailPass.Size = new System.Drawing.Size(306, 20);
            this.txtMailPass.TabIndex = 62;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(21, 145);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(66, 13);
            this.labelControl6.TabIndex = 61;
            this.labelControl6.Text = "Korisničko ime";
            // 
            // txtMailUser
            // 
            this.txtMailUser.Location = new System.Drawing.Point(149, 150);
            this.txtMailUser.MenuManager = this.barManager1;
            this.txtMailUser.Name = "txtMailUser";
            this.txtMailUser.Size = new System.Drawing.Size(306, 20);
            this.txtMailUser.TabIndex = 60;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(21, 80);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(20, 13);
            this.labelControl5.TabIndex = 59;
            this.labelControl5.Text = "Port";
            // 
            // txtMailPort
            // 
            this.txtMailPort.Location = new System.Drawing.Point(149, 84);
            this.txtMailPort.MenuManager = this.barManager1;
            this.txtMailPort.Name = "txtMailPort";
            this.txtMailPort.Size = new System.Drawing.Size(306, 20);
            this.txtMailPort.TabIndex = 58;
            // 
            // lblHost
            // 
            this.lblHost.Location = new System.Drawing.Point(21, 48);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(85, 13);
            this.lblHost.TabIndex = 57;
            this.lblHost.Text = "Server (mail host)";
            // 
            // txtMailHost
            // 
            this.txtMailHost.Location = new System.Drawing.Point(149, 51);
            this.txtMailHost.MenuManager = this.barManager1;
            this.txtMailHost.Name = "txtMailHost";
            this.txtMailHost.Size = new System.Drawing.Size(306, 20);
            this.txtMailHost.TabIndex = 56;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(21, 110);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(49, 13);
            this.labelControl4.TabIndex = 55;
            this.labelControl4.Text = "Koristi SSL";
            // 
            // chkMailSSL
            // 
            this.chkMailSSL.Location = new System.Drawing.Point(147, 109);
            this.chkMailSSL.Name = "chkMailSSL";
            this.chkMailSSL.Properties.Caption = "";
            this.chkMailSSL.Size = new System.Drawing.Size(157, 19);
            this.chkMailSSL.TabIndex = 54;
            // 
            // pageReport
            // 
            this.pageReport.Controls.Add(this.lblZoom);
            this.pageReport.Controls.Add(this.txtReportDefaultZoom);
            this.pageReport.Controls.Add(this.labelControl14);
            this.pageReport.Controls.Add(this.chkShowReportParams);
            this.pageReport.Name = "pageReport";
            this.pageReport.Size = new System.Drawing.Size(883, 393);
            this.pageReport.Text = "Izvještaji";
            // 
            // lblZoom
            // 
            this.lblZoom.AutoSize = true;
            this.lblZoom.Location = new System.Drawing.Point(23, 64);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(71, 13);
            this.lblZoom.TabIndex = 83;
            this.lblZoom.Text = "Incijalni zoom";
            // 
            // txtReportDefaultZoom
            // 
            this.txtReportDefaultZoom.Location = new System.Drawing.Point(100, 61);
            this.txtReportDefaultZoom.MenuManager = this.barManager1;
            this.txtReportDefaultZoom.Name = "txtReportDefaultZoom";
            this.txtReportDefaultZoom.Size = new System.Drawing.Size(64, 20);
            this.txtReportDefaultZoom.TabIndex = 82;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(56, 28);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(186, 13);
            this.labelControl14.TabIndex = 65;
            this.labelControl14.Text = "Ispis parametara na početku izvještaja";
            // 
            // chkShowReportParams
            // 
            this.chkShowReportParams.Location = new System.Drawing.Point(24, 25);
            this.chkShowReportParams.Name = "chkShowReportParams";
            this.chkShowReportParams.Properties.Caption = "";
            this.chkShowReportParams.Size = new System.Drawing.Size(26, 19);
            this.chkShowReportParams.TabIndex = 64;
            // 
            // pageSales
            // 
            this.pageSales.Controls.Add(this.chkPR_BrziUpisStavke);
            this.pageSales.Controls.Add(this.chkPR_RobaPrikazZadnjeCijene);
            this.pageSales.Controls.Add(this.chkPR_InvoiceAutomaticKPI);
            this.pageSales.Controls.Add(this.chkPR_AlternativniPozivNaBroj);
            this.pageSales.Controls.Add(this.chkSalesModulePrintDelivery);
            this.pageSales.Controls.Add(this.lblNumOfDecimals);
            this.pageSales.Controls.Add(this.txtSalesNumODecimals);
            this.pageSales.Controls.Add(this.chkQuotePrintAfterSave);
            this.pageSales.Controls.Add(this.labelControl26);
            this.pageSales.Controls.Add(this.lkpPR_NacinPlacanja);
            this.pageSales.Controls.Add(this.chkInvoiceAutomaticSK);
            this.pageSales.Controls.Add(this.chkInvoiceShowPayementDataOnReport);
            this.pageSales.Controls.Add(this.chkInvoice2DBarCode);
            this.pageSales.Controls.Add(this.chkInvoiceAutomaticPayedStatus);
            this.pageSales.Controls.Add(this.chkInvoiceAutomaticVAT);
            this.pageSales.Controls.Add(this.chkInvoicePrintAfterSave);
            this.pageSales.Controls.Add(this.chkInvoiceAdvancedMode);
            this.pageSales.Name = "pageSales";
            this.pageSales.Size = new System.Drawing.Size(883, 393);
            this.pageSales.Text = "Modul - Prodaja";
            // 
            // chkPR_RobaPrikazZadnjeCijene
            // 
            this.chkPR_RobaPrikazZadnjeCijene.Location = new System.Drawing.Point(473, 78);
            this.chkPR_RobaPrikazZadnjeCijene.Name = "chkPR_RobaPrikazZadnjeCijene";
            this.chkPR_RobaPrikazZadnjeCijene.Properties.Caption = "Pregled robe - prikaz zadnje cijene";
            this.chkPR_RobaPrikazZadnjeCijene.Size = new System.Drawing.Size(331, 19);
            this.chkPR_RobaPrikazZadnjeCijene.TabIndex = 78;
            // 
            // chkPR_InvoiceAutomaticKPI
            // 
            this.chkPR_InvoiceAutomaticKPI.Location = new System.Drawing.Point(24, 148);
            this.chkPR_InvoiceAutomaticKPI.Name = "chkPR_InvoiceAutomaticKPI";
            this.chkPR_InvoiceAutomaticKPI.Properties.Caption = "Automatsko prebacivajne računa u modul Obrt (KPI knjige)";
            this.chkPR_InvoiceAutomaticKPI.Size = new System.Drawing.Size(403, 19);
            this.chkPR_InvoiceAutomaticKPI.TabIndex = 77;
            // 
            // chkPR_AlternativniPozivNaBroj
            // 
            this.chkPR_AlternativniPozivNaBroj.Location = new System.Drawing.Point(473, 53);
            this.chkPR_AlternativniPozivNaBroj.Name = "chkPR_AlternativniPozivNaBroj";
            this.chkPR_AlternativniPozivNaBroj.Properties.Caption = "Alternativni poziv na broj - SifraKupca-BrojRacuna-MjeGod";
            this.chkPR_AlternativniPozivNaBroj.Size = new System.Drawing.Size(331, 19);
            this.chkPR_AlternativniPozivNaBroj.TabIndex = 76;
            // 
            // chkSalesModulePrintDelivery
            // 
            this.chkSalesModulePrintDelivery.Location = new System.Drawing.Point(473, 28);
            this.chkSalesModulePrintDelivery.Name = "chkSalesModulePrintDelivery";
            this.chkSalesModulePrintDelivery.Properties.Caption = "Ispis mjesta isporuke na računu i ponudi";
            this.chkSalesModulePrintDelivery.Size = new System.Drawing.Size(273, 19);
            this.chkSalesModulePrintDelivery.TabIndex = 75;
            // 
            // lblNumOfDecimals
            // 
            this.lblNumOfDecimals.Location = new System.Drawing.Point(24, 311);
            this.lblNumOfDecimals.Name = "lblNumOfDecimals";
            this.lblNumOfDecimals.Size = new System.Drawing.Size(103, 13);
            this.lblNumOfDecimals.TabIndex = 74;
            this.lblNumOfDecimals.Text = "Cijena - broj decimala";
            // 
            // txtSalesNumODecimals
            // 
            this.txtSalesNumODecimals.Location = new System.Drawing.Point(135, 308);
            this.txtSalesNumODecimals.MenuManager = this.barManager1;
            this.txtSalesNumODecimals.Name = "txtSalesNumODecimals";
            this.txtSalesNumODecimals.Size = new System.Drawing.Size(34, 20);
            this.txtSalesNumODecimals.TabIndex = 73;
            // 
            // chkQuotePrintAfterSave
            // 
            this.chkQuotePrintAfterSave.Location = new System.Drawing.Point(24, 76);
            this.chkQuotePrintAfterSave.Name = "chkQuotePrintAfterSave";
            this.chkQuotePrintAfterSave.Properties.Caption = "Ponuda - Ispis nakon izrade";
            this.chkQuotePrintAfterSave.Size = new System.Drawing.Size(273, 19);
            this.chkQuotePrintAfterSave.TabIndex = 72;
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(26, 277);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(69, 13);
            this.labelControl26.TabIndex = 71;
            this.labelControl26.Text = "Način plaćanja";
            // 
            // lkpPR_NacinPlacanja
            // 
            this.lkpPR_NacinPlacanja.Location = new System.Drawing.Point(135, 274);
            this.lkpPR_NacinPlacanja.Name = "lkpPR_NacinPlacanja";
            this.lkpPR_NacinPlacanja.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPR_NacinPlacanja.Properties.View = this.gridView5;
            this.lkpPR_NacinPlacanja.Size = new System.Drawing.Size(226, 20);
            this.lkpPR_NacinPlacanja.TabIndex = 70;
            // 
            // gridView5
            // 
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // chkInvoiceAutomaticSK
            // 
            this.chkInvoiceAutomaticSK.Location = new System.Drawing.Point(24, 100);
            this.chkInvoiceAutomaticSK.Name = "chkInvoiceAutomaticSK";
            this.chkInvoiceAutomaticSK.Properties.Caption = "Automatsko prebacivajne računa u modul Novac (salda konti)";
            this.chkInvoiceAutomaticSK.Size = new System.Drawing.Size(403, 19);
            this.chkInvoiceAutomaticSK.TabIndex = 2;
            // 
            // chkInvoiceShowPayementDataOnReport
            // 
            this.chkInvoiceShowPayementDataOnReport.Location = new System.Drawing.Point(24, 220);
            this.chkInvoiceShowPayementDataOnReport.Name = "chkInvoiceShowPayementDataOnReport";
            this.chkInvoiceShowPayementDataOnReport.Properties.Caption = "Ispis sažetih podataka za plaćanje na računu";
            this.chkInvoiceShowPayementDataOnReport.Size = new System.Drawing.Size(316, 19);
            this.chkInvoiceShowPayementDataOnReport.TabIndex = 6;
            // 
            // chkInvoice2DBarCode
            // 
            this.chkInvoice2DBarCode.Location = new System.Drawing.Point(24, 196);
            this.chkInvoice2DBarCode.Name = "chkInvoice2DBarCode";
            this.chkInvoice2DBarCode.Properties.Caption = "Ispis 2D barkoda za plaćanje";
            this.chkInvoice2DBarCode.Size = new System.Drawing.Size(316, 19);
            this.chkInvoice2DBarCode.TabIndex = 5;
            // 
            // chkInvoiceAutomaticPayedStatus
            // 
            this.chkInvoiceAutomaticPayedStatus.Enabled = false;
            this.chkInvoiceAutomaticPayedStatus.Location = new System.Drawing.Point(24, 172);
            this.chkInvoiceAutomaticPayedStatus.Name = "chkInvoiceAutomaticPayedStatus";
            this.chkInvoiceAutomaticPayedStatus.Properties.Caption = "Automatska indikacija kad je ulazni račun plaćen";
            this.chkInvoiceAutomaticPayedStatus.Size = new System.Drawing.Size(316, 19);
            this.chkInvoiceAutomaticPayedStatus.TabIndex = 4;
            // 
            // chkInvoiceAutomaticVAT
            // 
            this.chkInvoiceAutomaticVAT.Location = new System.Drawing.Point(24, 124);
            this.chkInvoiceAutomaticVAT.Name = "chkInvoiceAutomaticVAT";
            this.chkInvoiceAutomaticVAT.Properties.Caption = "Automatsko prebacivajne računa u modul PDV (pdv knjige)";
            this.chkInvoiceAutomaticVAT.Size = new System.Drawing.Size(403, 19);
            this.chkInvoiceAutomaticVAT.TabIndex = 3;
            // 
            // chkInvoicePrintAfterSave
            // 
            this.chkInvoicePrintAfterSave.Location = new System.Drawing.Point(24, 52);
            this.chkInvoicePrintAfterSave.Name = "chkInvoicePrintAfterSave";
            this.chkInvoicePrintAfterSave.Properties.Caption = "Račun - Ispis nakon izrade";
            this.chkInvoicePrintAfterSave.Size = new System.Drawing.Size(273, 19);
            this.chkInvoicePrintAfterSave.TabIndex = 1;
            // 
            // chkInvoiceAdvancedMode
            // 
            this.chkInvoiceAdvancedMode.Location = new System.Drawing.Point(24, 28);
            this.chkInvoiceAdvancedMode.Name = "chkInvoiceAdvancedMode";
            this.chkInvoiceAdvancedMode.Properties.Caption = "Napredan unos računa";
            this.chkInvoiceAdvancedMode.Size = new System.Drawing.Size(157, 19);
            this.chkInvoiceAdvancedMode.TabIndex = 0;
            // 
            // pageProcurement
            // 
            this.pageProcurement.Controls.Add(this.lbMarza);
            this.pageProcurement.Controls.Add(this.txtNB_MarzaPercent);
            this.pageProcurement.Controls.Add(this.chkNB_InvoiceAutomaticKPI);
            this.pageProcurement.Controls.Add(this.labelControl27);
            this.pageProcurement.Controls.Add(this.lkpNB_NacinPlacanja);
            this.pageProcurement.Controls.Add(this.labelControl22);
            this.pageProcurement.Controls.Add(this.chkNB_InvoiceAutomaticSK);
            this.pageProcurement.Controls.Add(this.chkNB_InvoiceAutomaticVAT);
            this.pageProcurement.Name = "pageProcurement";
            this.pageProcurement.Size = new System.Drawing.Size(883, 393);
            this.pageProcurement.Text = "Modul - Nabava";
            // 
            // lbMarza
            // 
            this.lbMarza.Location = new System.Drawing.Point(38, 167);
            this.lbMarza.Name = "lbMarza";
            this.lbMarza.Size = new System.Drawing.Size(43, 13);
            this.lbMarza.TabIndex = 76;
            this.lbMarza.Text = "Marža %";
            // 
            // txtNB_MarzaPercent
            // 
            this.txtNB_MarzaPercent.Location = new System.Drawing.Point(127, 164);
            this.txtNB_MarzaPercent.MenuManager = this.barManager1;
            this.txtNB_MarzaPercent.Name = "txtNB_MarzaPercent";
            this.txtNB_MarzaPercent.Size = new System.Drawing.Size(66, 20);
            this.txtNB_MarzaPercent.TabIndex = 75;
            // 
            // chkNB_InvoiceAutomaticKPI
            // 
            this.chkNB_InvoiceAutomaticKPI.Location = new System.Drawing.Point(37, 94);
            this.chkNB_InvoiceAutomaticKPI.Name = "chkNB_InvoiceAutomaticKPI";
            this.chkNB_InvoiceAutomaticKPI.Properties.Caption = "Automatsko prebacivanje računa u KPI knjige";
            this.chkNB_InvoiceAutomaticKPI.Size = new System.Drawing.Size(403, 19);
            this.chkNB_InvoiceAutomaticKPI.TabIndex = 74;
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(39, 129);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(69, 13);
            this.labelControl27.TabIndex = 73;
            this.labelControl27.Text = "Način plaćanja";
            // 
            // lkpNB_NacinPlacanja
            // 
            this.lkpNB_NacinPlacanja.Location = new System.Drawing.Point(127, 126);
            this.lkpNB_NacinPlacanja.Name = "lkpNB_NacinPlacanja";
            this.lkpNB_NacinPlacanja.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpNB_NacinPlacanja.Properties.View = this.gridView6;
            this.lkpNB_NacinPlacanja.Size = new System.Drawing.Size(226, 20);
            this.lkpNB_NacinPlacanja.TabIndex = 72;
            // 
            // gridView6
            // 
            this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(25, 14);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(60, 13);
            this.labelControl22.TabIndex = 8;
            this.labelControl22.Text = "Ulazni računi";
            // 
            // chkNB_InvoiceAutomaticSK
            // 
            this.chkNB_InvoiceAutomaticSK.Location = new System.Drawing.Point(37, 44);
            this.chkNB_InvoiceAutomaticSK.Name = "chkNB_InvoiceAutomaticSK";
            this.chkNB_InvoiceAutomaticSK.Properties.Caption = "Automatsko prebacivajne računa u modul Novac (salda konti)";
            this.chkNB_InvoiceAutomaticSK.Size = new System.Drawing.Size(403, 19);
            this.chkNB_InvoiceAutomaticSK.TabIndex = 4;
            // 
            // chkNB_InvoiceAutomaticVAT
            // 
            this.chkNB_InvoiceAutomaticVAT.Location = new System.Drawing.Point(37, 69);
            this.chkNB_InvoiceAutomaticVAT.Name = "chkNB_InvoiceAutomaticVAT";
            this.chkNB_InvoiceAutomaticVAT.Properties.Caption = "Automatsko prebacivajne računa u PDV knjige";
            this.chkNB_InvoiceAutomaticVAT.Size = new System.Drawing.Size(403, 19);
            this.chkNB_InvoiceAutomaticVAT.TabIndex = 5;
            // 
            // pageMoney
            // 
            this.pageMoney.Controls.Add(this.labelControl28);
            this.pageMoney.Controls.Add(this.lkpSK_NacinPlacanja);
            this.pageMoney.Controls.Add(this.btnSK_IzvodLoadDir);
            this.pageMoney.Controls.Add(this.txtSK_IzvodLoadDir);
            this.pageMoney.Controls.Add(this.labelControl21);
            this.pageMoney.Controls.Add(this.labelControl20);
            this.pageMoney.Controls.Add(this.chkSK_IzvodArchive);
            this.pageMoney.Controls.Add(this.btnSK_IzvodArchiveDir);
            this.pageMoney.Controls.Add(this.txtSK_IzvodArchiveDir);
            this.pageMoney.Controls.Add(this.labelControl19);
            this.pageMoney.Name = "pageMoney";
            this.pageMoney.Size = new System.Drawing.Size(883, 393);
            this.pageMoney.Text = "Modul - Novac";
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(24, 149);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(69, 13);
            this.labelControl28.TabIndex = 84;
            this.labelControl28.Text = "Način plaćanja";
            // 
            // lkpSK_NacinPlacanja
            // 
            this.lkpSK_NacinPlacanja.Location = new System.Drawing.Point(112, 146);
            this.lkpSK_NacinPlacanja.Name = "lkpSK_NacinPlacanja";
            this.lkpSK_NacinPlacanja.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpSK_NacinPlacanja.Properties.View = this.gridView7;
            this.lkpSK_NacinPlacanja.Size = new System.Drawing.Size(226, 20);
            this.lkpSK_NacinPlacanja.TabIndex = 83;
            // 
            // gridView7
            // 
            this.gridView7.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView7.OptionsView.ShowGroupPanel = false;
            // 
            // btnSK_IzvodLoadDir
            // 
            this.btnSK_IzvodLoadDir.Location = new System.Drawing.Point(716, 25);
            this.btnSK_IzvodLoadDir.Name = "btnSK_IzvodLoadDir";
            this.btnSK_IzvodLoadDir.Size = new System.Drawing.Size(39, 23);
            this.btnSK_IzvodLoadDir.TabIndex = 82;
            this.btnSK_IzvodLoadDir.Text = "...";
            // 
            // txtSK_IzvodLoadDir
            // 
            this.txtSK_IzvodLoadDir.Location = new System.Drawing.Point(171, 28);
            this.txtSK_IzvodLoadDir.MenuManager = this.barManager1;
            this.txtSK_IzvodLoadDir.Name = "txtSK_IzvodLoadDir";
            this.txtSK_IzvodLoadDir.Size = new System.Drawing.Size(539, 20);
            this.txtSK_IzvodLoadDir.TabIndex = 81;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(25, 31);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(91, 13);
            this.labelControl21.TabIndex = 80;
            this.labelControl21.Text = "Direktorij za izvode";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(46, 71);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(212, 13);
            this.labelControl20.TabIndex = 79;
            this.labelControl20.Text = "Arhivirati bankovne izvode nakon učitavanja";
            // 
            // chkSK_IzvodArchive
            // 
            this.chkSK_IzvodArchive.Location = new System.Drawing.Point(23, 68);
            this.chkSK_IzvodArchive.Name = "chkSK_IzvodArchive";
            this.chkSK_IzvodArchive.Properties.Caption = "";
            this.chkSK_IzvodArchive.Size = new System.Drawing.Size(26, 19);
            this.chkSK_IzvodArchive.TabIndex = 78;
            // 
            // btnSK_IzvodArchiveDir
            // 
            this.btnSK_IzvodArchiveDir.Location = new System.Drawing.Point(716, 97);
            this.btnSK_IzvodArchiveDir.Name = "btnSK_IzvodArchiveDir";
            this.btnSK_IzvodArchiveDir.Size = new System.Drawing.Size(39, 23);
            this.btnSK_IzvodArchiveDir.TabIndex = 77;
            this.btnSK_IzvodArchiveDir.Text = "...";
            // 
            // txtSK_IzvodArchiveDir
            // 
            this.txtSK_IzvodArchiveDir.Location = new System.Drawing.Point(200, 100);
            this.txtSK_IzvodArchiveDir.MenuManager = this.barManager1;
            this.txtSK_IzvodArchiveDir.Name = "txtSK_IzvodArchiveDir";
            this.txtSK_IzvodArchiveDir.Size = new System.Drawing.Size(510, 20);
            this.txtSK_IzvodArchiveDir.TabIndex = 76;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(60, 103);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(124, 13);
            this.labelControl19.TabIndex = 75;
            this.labelControl19.Text = "Direktorij za arhivu izvoda";
            // 
            // pagePDV
            // 
            this.pagePDV.Controls.Add(this.labelControl29);
            this.pagePDV.Controls.Add(this.lkpPD_NacinPlacanja);
            this.pagePDV.Controls.Add(this.btnPD_EPoreznaDir);
            this.pagePDV.Controls.Add(this.txtPD_EPoreznaDir);
            this.pagePDV.Controls.Add(this.labelControl25);
            this.pagePDV.Controls.Add(this.lkpPD_OBRPDV);
            this.pagePDV.Controls.Add(this.labelControl23);
            this.pagePDV.Name = "pagePDV";
            this.pagePDV.Size = new System.Drawing.Size(883, 393);
            this.pagePDV.Text = "Modul - PDV";
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(21, 108);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(69, 13);
            this.labelControl29.TabIndex = 87;
            this.labelControl29.Text = "Način plaćanja";
            // 
            // lkpPD_NacinPlacanja
            // 
            this.lkpPD_NacinPlacanja.Location = new System.Drawing.Point(167, 105);
            this.lkpPD_NacinPlacanja.Name = "lkpPD_NacinPlacanja";
            this.lkpPD_NacinPlacanja.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPD_NacinPlacanja.Properties.View = this.gridView8;
            this.lkpPD_NacinPlacanja.Size = new System.Drawing.Size(226, 20);
            this.lkpPD_NacinPlacanja.TabIndex = 86;
            // 
            // gridView8
            // 
            this.gridView8.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView8.OptionsView.ShowGroupPanel = false;
            // 
            // btnPD_EPoreznaDir
            // 
            this.btnPD_EPoreznaDir.Location = new System.Drawing.Point(712, 58);
            this.btnPD_EPoreznaDir.Name = "btnPD_EPoreznaDir";
            this.btnPD_EPoreznaDir.Size = new System.Drawing.Size(39, 23);
            this.btnPD_EPoreznaDir.TabIndex = 85;
            this.btnPD_EPoreznaDir.Text = "...";
            // 
            // txtPD_EPoreznaDir
            // 
            this.txtPD_EPoreznaDir.Location = new System.Drawing.Point(167, 61);
            this.txtPD_EPoreznaDir.MenuManager = this.barManager1;
            this.txtPD_EPoreznaDir.Name = "txtPD_EPoreznaDir";
            this.txtPD_EPoreznaDir.Size = new System.Drawing.Size(539, 20);
            this.txtPD_EPoreznaDir.TabIndex = 84;
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(21, 64);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(103, 13);
            this.labelControl25.TabIndex = 83;
            this.labelControl25.Text = "Direktorij za E-prijave";
            // 
            // lkpPD_OBRPDV
            // 
            this.lkpPD_OBRPDV.Location = new System.Drawing.Point(167, 23);
            this.lkpPD_OBRPDV.Name = "lkpPD_OBRPDV";
            this.lkpPD_OBRPDV.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPD_OBRPDV.Properties.View = this.gridView4;
            this.lkpPD_OBRPDV.Size = new System.Drawing.Size(226, 20);
            this.lkpPD_OBRPDV.TabIndex = 47;
            // 
            // gridView4
            // 
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(21, 26);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(114, 13);
            this.labelControl23.TabIndex = 48;
            this.labelControl23.Text = "Period obračuna poreza";
            // 
            // pageSkladista
            // 
            this.pageSkladista.Controls.Add(this.chkSKL_IspisCijene);
            this.pageSkladista.Controls.Add(this.chkSKL_NegativnaZaliha);
            this.pageSkladista.Controls.Add(this.lkpSKL_PeriodInventure);
            this.pageSkladista.Controls.Add(this.labelControl30);
            this.pageSkladista.Name = "pageSkladista";
            this.pageSkladista.Size = new System.Drawing.Size(883, 393);
            this.pageSkladista.Text = "Modul - Skladišta";
            // 
            // chkSKL_IspisCijene
            // 
            this.chkSKL_IspisCijene.Location = new System.Drawing.Point(22, 86);
            this.chkSKL_IspisCijene.Name = "chkSKL_IspisCijene";
            this.chkSKL_IspisCijene.Properties.Caption = "Ispis cijene na otpremnici (vrijedi na nivou poduzeća)";
            this.chkSKL_IspisCijene.Size = new System.Drawing.Size(396, 19);
            this.chkSKL_IspisCijene.TabIndex = 74;
            // 
            // chkSKL_NegativnaZaliha
            // 
            this.chkSKL_NegativnaZaliha.Location = new System.Drawing.Point(22, 61);
            this.chkSKL_NegativnaZaliha.Name = "chkSKL_NegativnaZaliha";
            this.chkSKL_NegativnaZaliha.Properties.Caption = "Dozvoljena negativna zaliha";
            this.chkSKL_NegativnaZaliha.Size = new System.Drawing.Size(258, 19);
            this.chkSKL_NegativnaZaliha.TabIndex = 73;
            // 
            // lkpSKL_PeriodInventure
            // 
            this.lkpSKL_PeriodInventure.Location = new System.Drawing.Point(170, 25);
            this.lkpSKL_PeriodInventure.Name = "lkpSKL_PeriodInventure";
            this.lkpSKL_PeriodInventure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpSKL_PeriodInventure.Properties.View = this.gridView9;
            this.lkpSKL_PeriodInventure.Size = new System.Drawing.Size(226, 20);
            this.lkpSKL_PeriodInventure.TabIndex = 71;
            // 
            // gridView9
            // 
            this.gridView9.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView9.Name = "gridView9";
            this.gridView9.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView9.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(24, 28);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(79, 13);
            this.labelControl30.TabIndex = 72;
            this.labelControl30.Text = "Period inventure";
            // 
            // pageService
            // 
            this.pageService.Controls.Add(this.lblServis_RobInfo);
            this.pageService.Controls.Add(this.labelControl36);
            this.pageService.Controls.Add(this.lkpServis_Roba);
            this.pageService.Controls.Add(this.lblServis_RadInfo);
            this.pageService.Controls.Add(this.labelControl34);
            this.pageService.Controls.Add(this.lkpServis_Radnik);
            this.pageService.Name = "pageService";
            this.pageService.Size = new System.Drawing.Size(883, 393);
            this.pageService.Text = "Modul - Servis";
            // 
            // lblServis_RobInfo
            // 
            this.lblServis_RobInfo.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblServis_RobInfo.Location = new System.Drawing.Point(321, 65);
            this.lblServis_RobInfo.Name = "lblServis_RobInfo";
            this.lblServis_RobInfo.Size = new System.Drawing.Size(84, 13);
            this.lblServis_RobInfo.TabIndex = 305;
            this.lblServis_RobInfo.Text = "Roba objašnjenje";
            this.lblServis_RobInfo.Visible = false;
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(20, 63);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(68, 13);
            this.labelControl36.TabIndex = 304;
            this.labelControl36.Text = "Roba ili usluga";
            // 
            // lkpServis_Roba
            // 
            this.lkpServis_Roba.Location = new System.Drawing.Point(98, 60);
            this.lkpServis_Roba.Name = "lkpServis_Roba";
            this.lkpServis_Roba.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpServis_Roba.Properties.View = this.gridView11;
            this.lkpServis_Roba.Size = new System.Drawing.Size(217, 20);
            this.lkpServis_Roba.TabIndex = 303;
            // 
            // gridView11
            // 
            this.gridView11.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView11.Name = "gridView11";
            this.gridView11.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView11.OptionsView.ShowGroupPanel = false;
            // 
            // lblServis_RadInfo
            // 
            this.lblServis_RadInfo.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblServis_RadInfo.Location = new System.Drawing.Point(321, 35);
            this.lblServis_RadInfo.Name = "lblServis_RadInfo";
            this.lblServis_RadInfo.Size = new System.Drawing.Size(91, 13);
            this.lblServis_RadInfo.TabIndex = 302;
            this.lblServis_RadInfo.Text = "Radnik objašnjenje";
            this.lblServis_RadInfo.Visible = false;
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(20, 33);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(39, 13);
            this.labelControl34.TabIndex = 301;
            this.labelControl34.Text = "Serivser";
            // 
            // lkpServis_Radnik
            // 
            this.lkpServis_Radnik.Location = new System.Drawing.Point(98, 30);
            this.lkpServis_Radnik.Name = "lkpServis_Radnik";
            this.lkpServis_Radnik.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpServis_Radnik.Properties.View = this.gridView10;
            this.lkpServis_Radnik.Size = new System.Drawing.Size(217, 20);
            this.lkpServis_Radnik.TabIndex = 300;
            // 
            // gridView10
            // 
            this.gridView10.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView10.Name = "gridView10";
            this.gridView10.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView10.OptionsView.ShowGroupPanel = false;
            // 
            // pageERacun
            // 
            this.pageERacun.Controls.Add(this.labelControl33);
            this.pageERacun.Controls.Add(this.labelControl32);
            this.pageERacun.Controls.Add(this.txtERacSwId);
            this.pageERacun.Controls.Add(this.labelControl31);
            this.pageERacun.Controls.Add(this.txtERacPass);
            this.pageERacun.Controls.Add(this.labelControl18);
            this.pageERacun.Controls.Add(this.txtERacUser);
            this.pageERacun.Name = "pageERacun";
            this.pageERacun.Size = new System.Drawing.Size(883, 393);
            this.pageERacun.Text = "e-Račun postavke";
            // 
            // labelControl33
            // 
            this.labelControl33.Appearance.BackColor = System.Drawing.SystemColors.HotTrack;
            this.labelControl33.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl33.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl33.Location = new System.Drawing.Point(27, 14);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(271, 16);
            this.labelControl33.TabIndex = 74;
            this.labelControl33.Text = " www.prilaren.hr - pristupni podaci";
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(39, 101);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(58, 13);
            this.labelControl32.TabIndex = 63;
            this.labelControl32.Text = "Software ID";
            // 
            // txtERacSwId
            // 
            this.txtERacSwId.Location = new System.Drawing.Point(130, 98);
            this.txtERacSwId.MenuManager = this.barManager1;
            this.txtERacSwId.Name = "txtERacSwId";
            this.txtERacSwId.Size = new System.Drawing.Size(147, 20);
            this.txtERacSwId.TabIndex = 62;
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(39, 75);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(39, 13);
            this.labelControl31.TabIndex = 61;
            this.labelControl31.Text = "Zaporka";
            // 
            // txtERacPass
            // 
            this.txtERacPass.Location = new System.Drawing.Point(130, 72);
            this.txtERacPass.MenuManager = this.barManager1;
            this.txtERacPass.Name = "txtERacPass";
            this.txtERacPass.Size = new System.Drawing.Size(147, 20);
            this.txtERacPass.TabIndex = 60;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(39, 49);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(36, 13);
            this.labelControl18.TabIndex = 59;
            this.labelControl18.Text = "Korisnik";
            // 
            // txtERacUser
            // 
            this.txtERacUser.Location = new System.Drawing.Point(130, 46);
            this.txtERacUser.MenuManager = this.barManager1;
            this.txtERacUser.Name = "txtERacUser";
            this.txtERacUser.Size = new System.Drawing.Size(147, 20);
            this.txtERacUser.TabIndex = 58;
            // 
            // pageHelp
            // 
            this.pageHelp.Controls.Add(this.labelControl24);
            this.pageHelp.Controls.Add(this.txtInvoiceFiskCheckURL);
            this.pageHelp.Controls.Add(this.labelControl13);
            this.pageHelp.Controls.Add(this.txtAutoUpdateURL);
            this.pageHelp.Controls.Add(this.labelControl3);
            this.pageHelp.Controls.Add(this.txtHelpPartnerURL_VAT);
            this.pageHelp.Controls.Add(this.labelControl12);
            this.pageHelp.Controls.Add(this.txtHelpBaseURL);
            this.pageHelp.Controls.Add(this.labelControl11);
            this.pageHelp.Controls.Add(this.txtHelpPartnerURL_OIB);
            this.pageHelp.Name = "pageHelp";
            this.pageHelp.Size = new System.Drawing.Size(883, 393);
            this.pageHelp.Text = "Pomoć";
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(18, 154);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(111, 13);
            this.labelControl24.TabIndex = 77;
            this.labelControl24.Text = "Pomoć provjera računa";
            // 
            // txtInvoiceFiskCheckURL
            // 
            this.txtInvoiceFiskCheckURL.Location = new System.Drawing.Point(161, 151);
            this.txtInvoiceFiskCheckURL.MenuManager = this.barManager1;
            this.txtInvoiceFiskCheckURL.Name = "txtInvoiceFiskCheckURL";
            this.txtInvoiceFiskCheckURL.Size = new System.Drawing.Size(515, 20);
            this.txtInvoiceFiskCheckURL.TabIndex = 76;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(18, 200);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(60, 13);
            this.labelControl13.TabIndex = 75;
            this.labelControl13.Text = "Auto update";
            // 
            // txtAutoUpdateURL
            // 
            this.txtAutoUpdateURL.Location = new System.Drawing.Point(161, 197);
            this.txtAutoUpdateURL.MenuManager = this.barManager1;
            this.txtAutoUpdateURL.Name = "txtAutoUpdateURL";
            this.txtAutoUpdateURL.Size = new System.Drawing.Size(515, 20);
            this.txtAutoUpdateURL.TabIndex = 71;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(18, 29);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(95, 13);
            this.labelControl3.TabIndex = 74;
            this.labelControl3.Text = "Pomoć Vat/Tax num";
            // 
            // txtHelpPartnerURL_VAT
            // 
            this.txtHelpPartnerURL_VAT.Location = new System.Drawing.Point(161, 26);
            this.txtHelpPartnerURL_VAT.MenuManager = this.barManager1;
            this.txtHelpPartnerURL_VAT.Name = "txtHelpPartnerURL_VAT";
            this.txtHelpPartnerURL_VAT.Size = new System.Drawing.Size(515, 20);
            this.txtHelpPartnerURL_VAT.TabIndex = 68;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(18, 113);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(91, 13);
            this.labelControl12.TabIndex = 73;
            this.labelControl12.Text = "Pomoć za aplikaciju";
            // 
            // txtHelpBaseURL
            // 
            this.txtHelpBaseURL.Location = new System.Drawing.Point(161, 110);
            this.txtHelpBaseURL.MenuManager = this.barManager1;
            this.txtHelpBaseURL.Name = "txtHelpBaseURL";
            this.txtHelpBaseURL.Size = new System.Drawing.Size(515, 20);
            this.txtHelpBaseURL.TabIndex = 70;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(18, 72);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(52, 13);
            this.labelControl11.TabIndex = 72;
            this.labelControl11.Text = "Pomoć OIB";
            // 
            // txtHelpPartnerURL_OIB
            // 
            this.txtHelpPartnerURL_OIB.Location = new System.Drawing.Point(161, 69);
            this.txtHelpPartnerURL_OIB.MenuManager = this.barManager1;
            this.txtHelpPartnerURL_OIB.Name = "txtHelpPartnerURL_OIB";
            this.txtHelpPartnerURL_OIB.Size = new System.Drawing.Size(515, 20);
            this.txtHelpPartnerURL_OIB.TabIndex = 69;
            // 
            // chkPR_BrziUpisStavke
            // 
            this.chkPR_BrziUpisStavke.Location = new System.Drawing.Point(473, 103);
            this.chkPR_BrziUpisStavke.Name = "chkPR_BrziUpisStavke";
            this.chkPR_BrziUpisStavke.Properties.Caption = "Brzi upis stavke ponuda ili računa";
            this.chkPR_BrziUpisStavke.Size = new System.Drawing.Size(331, 19);
            this.chkPR_BrziUpisStavke.TabIndex = 79;
            // 
            // EditOpcije
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 480);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "EditOpcije";
            this.Text = "Podešavanje opcija";
            ((System.ComponentModel.ISupportInitialize)(this.lkpVALPrim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVALSec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.pageBasic.ResumeLayout(false);
            this.pageBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultOutputDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowSecVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowPrimVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveRestoreGridLayout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogActions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPorDet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowMainTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTecaj.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTecaj.Properties)).EndInit();
            this.pageMail.ResumeLayout(false);
            this.pageMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpTest)).EndInit();
            this.grpTest.ResumeLayout(false);
            this.grpTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTestEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowLetters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailCC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailPass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailHost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMailSSL.Properties)).EndInit();
            this.pageReport.ResumeLayout(false);
            this.pageReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportDefaultZoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowReportParams.Properties)).EndInit();
            this.pageSales.ResumeLayout(false);
            this.pageSales.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPR_RobaPrikazZadnjeCijene.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPR_InvoiceAutomaticKPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPR_AlternativniPozivNaBroj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSalesModulePrintDelivery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalesNumODecimals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQuotePrintAfterSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPR_NacinPlacanja.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoiceAutomaticSK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoiceShowPayementDataOnReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoice2DBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoiceAutomaticPayedStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoiceAutomaticVAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoicePrintAfterSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoiceAdvancedMode.Properties)).EndInit();
            this.pageProcurement.ResumeLayout(false);
            this.pageProcurement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNB_MarzaPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNB_InvoiceAutomaticKPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpNB_NacinPlacanja.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNB_InvoiceAutomaticSK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNB_InvoiceAutomaticVAT.Properties)).EndInit();
            this.pageMoney.ResumeLayout(false);
            this.pageMoney.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSK_NacinPlacanja.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSK_IzvodLoadDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSK_IzvodArchive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSK_IzvodArchiveDir.Properties)).EndInit();
            this.pagePDV.ResumeLayout(false);
            this.pagePDV.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPD_NacinPlacanja.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPD_EPoreznaDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPD_OBRPDV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.pageSkladista.ResumeLayout(false);
            this.pageSkladista.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSKL_IspisCijene.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSKL_NegativnaZaliha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSKL_PeriodInventure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).EndInit();
            this.pageService.ResumeLayout(false);
            this.pageService.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpServis_Roba.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpServis_Radnik.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).EndInit();
            this.pageERacun.ResumeLayout(false);
            this.pageERacun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtERacSwId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtERacPass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtERacUser.Properties)).EndInit();
            this.pageHelp.ResumeLayout(false);
            this.pageHelp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceFiskCheckURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoUpdateURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHelpPartnerURL_VAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHelpBaseURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHelpPartnerURL_OIB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPR_BrziUpisStavke.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVALPrim;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVALSec;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnCancel;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTab.XtraTabControl tabMain;
        private DevExpress.XtraTab.XtraTabPage pageBasic;
        private DevExpress.XtraTab.XtraTabPage pageMail;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtMailCC;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtMailFrom;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtMailPass;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtMailUser;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtMailPort;
        private DevExpress.XtraEditors.LabelControl lblHost;
        private DevExpress.XtraEditors.TextEdit txtMailHost;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkMailSSL;
        private DevExpress.XtraEditors.CheckEdit chkShowLetters;
        private DevExpress.XtraEditors.SimpleButton btnEmail;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.DateEdit dtTecaj;
        private DevExpress.XtraTab.XtraTabPage pageReport;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.CheckEdit chkShowReportParams;
        private DevExpress.XtraTab.XtraTabPage pageSales;
        private DevExpress.XtraEditors.CheckEdit chkInvoiceAutomaticPayedStatus;
        private DevExpress.XtraEditors.CheckEdit chkInvoiceAutomaticVAT;
        private DevExpress.XtraEditors.CheckEdit chkInvoicePrintAfterSave;
        private DevExpress.XtraEditors.CheckEdit chkInvoiceAdvancedMode;
        private DevExpress.XtraEditors.CheckEdit chkShowMainTitle;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPorDet;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraTab.XtraTabPage pageHelp;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txtAutoUpdateURL;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtHelpPartnerURL_VAT;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtHelpBaseURL;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtHelpPartnerURL_OIB;
        private DevExpress.XtraEditors.CheckEdit chkLogActions;
        private DevExpress.XtraEditors.CheckEdit chkSaveRestoreGridLayout;
        private DevExpress.XtraEditors.CheckEdit chkInvoice2DBarCode;
        private DevExpress.XtraEditors.CheckEdit chkInvoiceShowPayementDataOnReport;
        private DevExpress.XtraEditors.CheckEdit chkInvoiceAutomaticSK;
        private DevExpress.XtraEditors.CheckEdit chkShowSecVal;
        private DevExpress.XtraEditors.CheckEdit chkShowPrimVal;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txtTestEmail;
        private DevExpress.XtraEditors.GroupControl grpTest;
        private DevExpress.XtraEditors.LabelControl lblPodCaption;
        private DevExpress.XtraEditors.SimpleButton btnDefaultDir;
        private DevExpress.XtraEditors.TextEdit txtDefaultOutputDir;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraTab.XtraTabPage pageMoney;
        private DevExpress.XtraEditors.SimpleButton btnSK_IzvodArchiveDir;
        private DevExpress.XtraEditors.TextEdit txtSK_IzvodArchiveDir;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.CheckEdit chkSK_IzvodArchive;
        private DevExpress.XtraEditors.SimpleButton btnSK_IzvodLoadDir;
        private DevExpress.XtraEditors.TextEdit txtSK_IzvodLoadDir;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraTab.XtraTabPage pageProcurement;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.CheckEdit chkNB_InvoiceAutomaticSK;
        private DevExpress.XtraEditors.CheckEdit chkNB_InvoiceAutomaticVAT;
        private DevExpress.XtraTab.XtraTabPage pagePDV;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPD_OBRPDV;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraBars.BarButtonItem btnReset;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit txtInvoiceFiskCheckURL;
        private DevExpress.XtraEditors.SimpleButton btnPD_EPoreznaDir;
        private DevExpress.XtraEditors.TextEdit txtPD_EPoreznaDir;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPR_NacinPlacanja;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.GridLookUpEdit lkpNB_NacinPlacanja;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.GridLookUpEdit lkpSK_NacinPlacanja;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPD_NacinPlacanja;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraTab.XtraTabPage pageSkladista;
        private DevExpress.XtraEditors.CheckEdit chkSKL_NegativnaZaliha;
        private DevExpress.XtraEditors.GridLookUpEdit lkpSKL_PeriodInventure;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private System.Windows.Forms.Label lblZoom;
        private DevExpress.XtraEditors.TextEdit txtReportDefaultZoom;
        private DevExpress.XtraEditors.CheckEdit chkQuotePrintAfterSave;
        private DevExpress.XtraEditors.LabelControl lblNumOfDecimals;
        private DevExpress.XtraEditors.TextEdit txtSalesNumODecimals;
        private DevExpress.XtraEditors.CheckEdit chkSalesModulePrintDelivery;
        private DevExpress.XtraEditors.CheckEdit chkSKL_IspisCijene;
        private DevExpress.XtraTab.XtraTabPage pageERacun;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.TextEdit txtERacSwId;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.TextEdit txtERacPass;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txtERacUser;
        private DevExpress.XtraEditors.CheckEdit chkPR_AlternativniPozivNaBroj;
        private DevExpress.XtraEditors.CheckEdit chkPR_InvoiceAutomaticKPI;
        private DevExpress.XtraEditors.CheckEdit chkNB_InvoiceAutomaticKPI;
        private DevExpress.XtraEditors.CheckEdit chkPR_RobaPrikazZadnjeCijene;
        private DevExpress.XtraEditors.SimpleButton btnEURConvert;
        private DevExpress.XtraEditors.LabelControl lbMarza;
        private DevExpress.XtraEditors.TextEdit txtNB_MarzaPercent;
        private DevExpress.XtraTab.XtraTabPage pageService;
        private DevExpress.XtraEditors.LabelControl lblServis_RadInfo;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.GridLookUpEdit lkpServis_Radnik;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraEditors.LabelControl lblServis_RobInfo;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.GridLookUpEdit lkpServis_Roba;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraEditors.CheckEdit chkPR_BrziUpisStavke;
    }
}
