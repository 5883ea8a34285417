namespace FenneLia.Forms
{
    partial class TableList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barMgr = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnAccept = new DevExpress.XtraBars.BarButtonItem();
            this.btnNew = new DevExpress.XtraBars.BarButtonItem();
            this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPonuda = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyPonuda = new DevExpress.XtraBars.BarButtonItem();
            this.btnKalkulacijaIspis = new DevExpress.XtraBars.BarButtonItem();
            this.btnSendMail = new DevExpress.XtraBars.BarButtonItem();
            this.btnPonudaToRacun = new DevExpress.XtraBars.BarButtonItem();
            this.btnPonudaToRadniNalog = new DevExpress.XtraBars.BarButtonItem();
            this.btnDel = new DevExpress.XtraBars.BarButtonItem();
            this.btnPozicija = new DevExpress.XtraBars.BarButtonItem();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.btnExport = new DevExpress.XtraBars.BarLinkContainerItem();
            this.btnExport2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnGeneratePDF = new DevExpress.XtraBars.BarButtonItem();
            this.btnLoadCurrency = new DevExpress.XtraBars.BarButtonItem();
            this.btnInfo = new DevExpress.XtraBars.BarButtonItem();
            this.btnPDPromijeniStatisPdv = new DevExpress.XtraBars.BarButtonItem();
            this.btnKalkulacija = new DevExpress.XtraBars.BarButtonItem();
            this.btnOznaciRacunKaoPlacen = new DevExpress.XtraBars.BarButtonItem();
            this.btnToSklDoc = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportToHub3 = new DevExpress.XtraBars.BarButtonItem();
            this.btnAttach = new DevExpress.XtraBars.BarButtonItem();
            this.btnSlikaPartnera = new DevExpress.XtraBars.BarButtonItem();
            this.btnStornoRadnogNaloga = new DevExpress.XtraBars.BarButtonItem();
            this.btnRadniNalogToRacun = new DevExpress.XtraBars.BarButtonItem();
            this.btnRadniNalogIspis = new DevExpress.XtraBars.BarButtonItem();
            this.btnKPIDojavi = new DevExpress.XtraBars.BarButtonItem();
            this.btnKPIPromijeniStatus = new DevExpress.XtraBars.BarButtonItem();
            this.btnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.imgList = new System.Windows.Forms.ImageList();
            this.chkValShow = new DevExpress.XtraEditors.CheckEdit();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlMiddle = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValShow.Properties)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // gc
            // 
            this.gc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gc.Location = new System.Drawing.Point(12, 13);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(1382, 418);
            this.gc.TabIndex = 0;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            this.gv.OptionsView.ShowGroupPanel = false;
            this.gv.OptionsView.ShowIndicator = false;
            // 
            // barMgr
            // 
            this.barMgr.AllowMoveBarOnToolbar = false;
            this.barMgr.AllowQuickCustomization = false;
            this.barMgr.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barMgr.DockControls.Add(this.barDockControlTop);
            this.barMgr.DockControls.Add(this.barDockControlBottom);
            this.barMgr.DockControls.Add(this.barDockControlLeft);
            this.barMgr.DockControls.Add(this.barDockControlRight);
            this.barMgr.Form = this;
            this.barMgr.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNew,
            this.btnEdit,
            this.btnDel,
            this.btnRefresh,
            this.btnExport,
            this.btnLoadCurrency,
            this.btnInfo,
            this.btnAccept,
            this.btnHelp,
            this.btnPrintPonuda,
            this.btnCopyPonuda,
            this.btnPonudaToRacun,
            this.btnPonudaToRadniNalog,
            this.barButtonItem1,
            this.btnCopyTemplate,
            this.btnSendMail,
            this.btnPDPromijeniStatisPdv,
            this.btnPozicija,
            this.btnToSklDoc,
            this.btnSlikaPartnera,
            this.btnExportToHub3,
            this.btnAttach,
            this.btnKPIPromijeniStatus,
            this.btnKPIDojavi,
            this.btnKalkulacija,
            this.btnKalkulacijaIspis,
            this.btnOznaciRacunKaoPlacen,
            this.btnStornoRadnogNaloga,
            this.btnRadniNalogToRacun,
            this.btnRadniNalogIspis,
            this.btnGeneratePDF,
            this.btnExport2});
            this.barMgr.MaxItemId = 30;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnAccept, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnNew, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnEdit, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRadniNalogIspis, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnPrintPonuda, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCopyPonuda, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnKalkulacijaIspis, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSendMail, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDel, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnPozicija, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRefresh, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnPonudaToRacun, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnPonudaToRadniNalog, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnExport, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnLoadCurrency, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnInfo, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnPDPromijeniStatisPdv, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnKalkulacija, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnOznaciRacunKaoPlacen, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnToSklDoc, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCopyTemplate, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportToHub3, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnAttach, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSlikaPartnera, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnStornoRadnogNaloga, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRadniNalogToRacun, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnKPIDojavi, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnKPIPromijeniStatus, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnHelp, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // btnAccept
            // 
            this.btnAccept.Caption = "Prihvati";
            this.btnAccept.Id = 7;
            this.btnAccept.Name = "btnAccept";
            // 
            // btnNew
            // 
            this.btnNew.Caption = "Novi";
            this.btnNew.Id = 0;
            this.btnNew.Name = "btnNew";
            // 
            // btnEdit
            // 
            this.btnEdit.Caption = "Uredi";
            this.btnEdit.Id = 1;
            this.btnEdit.Name = "btnEdit";
            // 
            // btnPrintPonuda
            // 
            this.btnPrintPonuda.Caption = "Ispis ponude";
            this.btnPrintPonuda.Id = 9;
            this.btnPrintPonuda.Name = "btnPrintPonuda";
            // 
            // btnCopyPonuda
            // 
            this.btnCopyPonuda.Caption = "Kopiraj ponudu";
            this.btnCopyPonuda.Id = 31;
            this.btnCopyPonuda.Name = "btnCopyPonuda";
            this.btnCopyPonuda.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnKalkulacijaIspis
            // 
            this.btnKalkulacijaIspis.Caption = "Ispis kalkulacije";
            this.btnKalkulacijaIspis.Id = 25;
            this.btnKalkulacijaIspis.Name = "btnKalkulacijaIspis";
            // 
            // btnSendMail
            // 
            this.btnSendMail.Caption = "Slanje ponude mailom";
            this.btnSendMail.Id = 14;
            this.btnSendMail.Name = "btnSendMail";
            // 
            // btnPonudaToRacun
            // 
            this.btnPonudaToRacun.Caption = "Račun iz ponude";
            this.btnPonudaToRacun.Id = 10;
            this.btnPonudaToRacun.Name = "btnPonudaToRacun";
            // 
            // btnPonudaToRadniNalog
            // 
            this.btnPonudaToRadniNalog.Caption = "Ponuda u radni nalog";
            this.btnPonudaToRadniNalog.Id = 30;
            this.btnPonudaToRadniNalog.Name = "btnPonudaToRadniNalog";
            // 
            // btnDel
            // 
            this.btnDel.Caption = "Briši";
            this.btnDel.Id = 2;
            this.btnDel.Name = "btnDel";
            // 
            // btnPozicija
            // 
            this.btnPozicija.Caption = "Pozicije u skladištu";
            this.btnPozicija.Id = 16;
            this.btnPozicija.Name = "btnPozicija";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Caption = "Refresh";
            this.btnRefresh.Id = 3;
            this.btnRefresh.Name = "btnRefresh";
            // 
            // btnExport
            // 
            this.btnExport.Caption = "Ispis/Izvoz";
            this.btnExport.Id = 4;
            this.btnExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnExport2, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGeneratePDF)});
            this.btnExport.Name = "btnExport";
            // 
            // btnExport2
            // 
            this.btnExport2.Caption = "Ispis ili izvoz u datoteke";
            this.btnExport2.Id = 33;
            this.btnExport2.Name = "btnExport2";
            // 
            // btnGeneratePDF
            // 
            this.btnGeneratePDF.Caption = "Generiraj PDF ponuda";
            this.btnGeneratePDF.Id = 32;
            this.btnGeneratePDF.Name = "btnGeneratePDF";
            // 
            // btnLoadCurrency
            // 
            this.btnLoadCurrency.Caption = "Učitaj tečaj";
            this.btnLoadCurrency.Id = 5;
            this.btnLoadCurrency.Name = "btnLoadCurrency";
            // 
            // btnInfo
            // 
            this.btnInfo.Caption = "Info";
            this.btnInfo.Id = 6;
            this.btnInfo.Name = "btnInfo";
            // 
            // btnPDPromijeniStatisPdv
            // 
            this.btnPDPromijeniStatisPdv.Caption = "Promijeni status dojave";
            this.btnPDPromijeniStatisPdv.Id = 15;
            this.btnPDPromijeniStatisPdv.Name = "btnPDPromijeniStatisPdv";
            // 
            // btnKalkulacija
            // 
            this.btnKalkulacija.Caption = "Kalkulacija";
            this.btnKalkulacija.Id = 24;
            this.btnKalkulacija.Name = "btnKalkulacija";
            // 
            // btnOznaciRacunKaoPlacen
            // 
            this.btnOznaciRacunKaoPlacen.Caption = "Označi kao plaćen";
            this.btnOznaciRacunKaoPlacen.Id = 26;
            this.btnOznaciRacunKaoPlacen.Name = "btnOznaciRacunKaoPlacen";
            this.btnOznaciRacunKaoPlacen.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnToSklDoc
            // 
            this.btnToSklDoc.Caption = "Pretvori u primku/povrat";
            this.btnToSklDoc.Id = 17;
            this.btnToSklDoc.Name = "btnToSklDoc";
            // 
            // btnCopyTemplate
            // 
            this.btnCopyTemplate.Caption = "Ažuriraj predloške dokumenata";
            this.btnCopyTemplate.Id = 12;
            this.btnCopyTemplate.Name = "btnCopyTemplate";
            // 
            // btnExportToHub3
            // 
            this.btnExportToHub3.Caption = "Izvoz u naloge HUB3A";
            this.btnExportToHub3.Id = 19;
            this.btnExportToHub3.Name = "btnExportToHub3";
            this.btnExportToHub3.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnAttach
            // 
            this.btnAttach.Caption = "Privitci uz ponudu";
            this.btnAttach.Id = 20;
            this.btnAttach.Name = "btnAttach";
            // 
            // btnSlikaPartnera
            // 
            this.btnSlikaPartnera.Caption = "Slika partnera";
            this.btnSlikaPartnera.Id = 18;
            this.btnSlikaPartnera.Name = "btnSlikaPartnera";
            this.btnSlikaPartnera.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnStornoRadnogNaloga
            // 
            this.btnStornoRadnogNaloga.Caption = "Storno";
            this.btnStornoRadnogNaloga.Id = 27;
            this.btnStornoRadnogNaloga.Name = "btnStornoRadnogNaloga";
            this.btnStornoRadnogNaloga.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnRadniNalogToRacun
            // 
            this.btnRadniNalogToRacun.Caption = "Račun iz radnog naloga";
            this.btnRadniNalogToRacun.Id = 28;
            this.btnRadniNalogToRacun.Name = "btnRadniNalogToRacun";
            this.btnRadniNalogToRacun.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnRadniNalogIspis
            // 
            this.btnRadniNalogIspis.Caption = "Ispis radnog naloga";
            this.btnRadniNalogIspis.Id = 29;
            this.btnRadniNalogIspis.Name = "btnRadniNalogIspis";
            this.btnRadniNalogIspis.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnKPIDojavi
            // 
            this.btnKPIDojavi.Caption = "Dojava KPI stavke";
            this.btnKPIDojavi.Id = 23;
            this.btnKPIDojavi.Name = "btnKPIDojavi";
            // 
            // btnKPIPromijeniStatus
            // 
            this.btnKPIPromijeniStatus.Caption = "Promijeni KPI status knjige";
            this.btnKPIPromijeniStatus.Id = 22;
            this.btnKPIPromijeniStatus.Name = "btnKPIPromijeniStatus";
            // 
            // btnHelp
            // 
            this.btnHelp.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnHelp.Caption = "Pomoć";
            this.btnHelp.Id = 8;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1406, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 511);
            this.barDockControlBottom.Size = new System.Drawing.Size(1406, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 482);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1406, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 482);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 11;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // imgList
            // 
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgList.ImageSize = new System.Drawing.Size(16, 16);
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // chkValShow
            // 
            this.chkValShow.Location = new System.Drawing.Point(13, 12);
            this.chkValShow.MenuManager = this.barMgr;
            this.chkValShow.Name = "chkValShow";
            this.chkValShow.Properties.Caption = "Prikaz usporednih valuta";
            this.chkValShow.Size = new System.Drawing.Size(163, 19);
            this.chkValShow.TabIndex = 40;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.chkValShow);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 29);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1406, 38);
            this.pnlTop.TabIndex = 45;
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.Controls.Add(this.gc);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMiddle.Location = new System.Drawing.Point(0, 67);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(1406, 444);
            this.pnlMiddle.TabIndex = 46;
            // 
            // TableList
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1406, 511);
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "TableList";
            this.Text = "DataEditor";
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValShow.Properties)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlMiddle.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        protected DevExpress.XtraGrid.GridControl gc;
        protected DevExpress.XtraGrid.Views.Grid.GridView gv;
        protected DevExpress.XtraBars.BarManager barMgr;
        protected DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnNew;
        private DevExpress.XtraBars.BarButtonItem btnEdit;
        private DevExpress.XtraBars.BarButtonItem btnDel;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.ImageList imgList;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private DevExpress.XtraBars.BarLinkContainerItem btnExport;
        private DevExpress.XtraBars.BarButtonItem btnLoadCurrency;
        private DevExpress.XtraBars.BarButtonItem btnInfo;
        private DevExpress.XtraBars.BarButtonItem btnAccept;
        private DevExpress.XtraBars.BarButtonItem btnHelp;
        private DevExpress.XtraEditors.CheckEdit chkValShow;
        private DevExpress.XtraBars.BarButtonItem btnPrintPonuda;
        private DevExpress.XtraBars.BarButtonItem btnCopyPonuda;
        private DevExpress.XtraBars.BarButtonItem btnPonudaToRacun;
        private DevExpress.XtraBars.BarButtonItem btnPonudaToRadniNalog;
        private DevExpress.XtraBars.BarButtonItem btnCopyTemplate;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btnSendMail;
        private System.Windows.Forms.Panel pnlMiddle;
        private System.Windows.Forms.Panel pnlTop;
        private DevExpress.XtraBars.BarButtonItem btnPDPromijeniStatisPdv;
        private DevExpress.XtraBars.BarButtonItem btnPozicija;
        private DevExpress.XtraBars.BarButtonItem btnToSklDoc;
        private DevExpress.XtraBars.BarButtonItem btnSlikaPartnera;
        private DevExpress.XtraBars.BarButtonItem btnExportToHub3;
        private DevExpress.XtraBars.BarButtonItem btnAttach;
        private DevExpress.XtraBars.BarButtonItem btnKPIPromijeniStatus;
        private DevExpress.XtraBars.BarButtonItem btnKPIDojavi;
        private DevExpress.XtraBars.BarButtonItem btnKalkulacija;
        private DevExpress.XtraBars.BarButtonItem btnKalkulacijaIspis;
        private DevExpress.XtraBars.BarButtonItem btnOznaciRacunKaoPlacen;
        private DevExpress.XtraBars.BarButtonItem btnStornoRadnogNaloga;
        private DevExpress.XtraBars.BarButtonItem btnRadniNalogToRacun;
        private DevExpress.XtraBars.BarButtonItem btnRadniNalogIspis;
        private DevExpress.XtraBars.BarButtonItem btnGeneratePDF;
        private DevExpress.XtraBars.BarButtonItem btnExport2;
    }
}
