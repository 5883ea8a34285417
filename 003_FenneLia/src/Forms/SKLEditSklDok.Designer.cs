namespace FenneLia.Forms
{
    partial class SKLEditSklDok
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SKLEditSklDok));
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lkpVS = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lkpPredaje = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lkpPrima = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblPrima = new DevExpress.XtraEditors.LabelControl();
            this.edtPrima = new DevExpress.XtraEditors.ButtonEdit();
            this.lblPredaje = new DevExpress.XtraEditors.LabelControl();
            this.edtPredaje = new DevExpress.XtraEditors.ButtonEdit();
            this.dtDatum = new DevExpress.XtraEditors.DateEdit();
            this.lblDatum = new DevExpress.XtraEditors.LabelControl();
            this.txtBrojac = new DevExpress.XtraEditors.TextEdit();
            this.lblBroj = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtBrojacTudji = new DevExpress.XtraEditors.TextEdit();
            this.lblDatTecSec = new System.Windows.Forms.Label();
            this.lblDatTecPrim = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lkpVAL = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.label19 = new System.Windows.Forms.Label();
            this.lbPrim = new System.Windows.Forms.Label();
            this.lbSec = new System.Windows.Forms.Label();
            this.txtTecPrimIzn = new DevExpress.XtraEditors.TextEdit();
            this.txtTecSecIzn = new DevExpress.XtraEditors.TextEdit();
            this.txtRb = new DevExpress.XtraEditors.TextEdit();
            this.lblRb = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblPoz = new DevExpress.XtraEditors.LabelControl();
            this.txtKolPak = new DevExpress.XtraEditors.TextEdit();
            this.lbPak = new DevExpress.XtraEditors.LabelControl();
            this.lbAmb = new DevExpress.XtraEditors.LabelControl();
            this.txtKolAmb = new DevExpress.XtraEditors.TextEdit();
            this.txtKol = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtCijena = new DevExpress.XtraEditors.TextEdit();
            this.edtRoba = new DevExpress.XtraEditors.ButtonEdit();
            this.btnWrite = new DevExpress.XtraEditors.SimpleButton();
            this.lkpVrsta = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lkpPoz = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlStavke = new System.Windows.Forms.Panel();
            this.lblZal = new DevExpress.XtraEditors.LabelControl();
            this.lblAmb = new DevExpress.XtraEditors.LabelControl();
            this.lblPak = new DevExpress.XtraEditors.LabelControl();
            this.lblRoba = new DevExpress.XtraEditors.LabelControl();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblIDOK = new DevExpress.XtraEditors.LabelControl();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barMy = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnStvDel = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.lblVezaniDoc = new DevExpress.XtraEditors.LabelControl();
            this.memNapomena = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPredaje.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPrima.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPrima.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPredaje.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrojac.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrojacTudji.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVAL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTecPrimIzn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTecSecIzn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKolPak.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKolAmb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCijena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRoba.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVrsta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPoz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.pnlStavke.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNapomena.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Location = new System.Drawing.Point(23, 55);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(129, 17);
            this.labelControl6.TabIndex = 59;
            this.labelControl6.Text = "Vrsta dokumenta";
            // 
            // lkpVS
            // 
            this.lkpVS.Location = new System.Drawing.Point(158, 54);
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
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(23, 91);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(129, 17);
            this.labelControl1.TabIndex = 62;
            this.labelControl1.Text = "Predaje";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(23, 124);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(129, 17);
            this.labelControl2.TabIndex = 63;
            this.labelControl2.Text = "Prima";
            // 
            // lkpPredaje
            // 
            this.lkpPredaje.Location = new System.Drawing.Point(158, 90);
            this.lkpPredaje.Name = "lkpPredaje";
            this.lkpPredaje.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPredaje.Properties.View = this.gridView2;
            this.lkpPredaje.Size = new System.Drawing.Size(226, 20);
            this.lkpPredaje.TabIndex = 1;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // lkpPrima
            // 
            this.lkpPrima.Location = new System.Drawing.Point(158, 123);
            this.lkpPrima.Name = "lkpPrima";
            this.lkpPrima.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPrima.Properties.View = this.gridView3;
            this.lkpPrima.Size = new System.Drawing.Size(226, 20);
            this.lkpPrima.TabIndex = 3;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // lblPrima
            // 
            this.lblPrima.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblPrima.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPrima.Location = new System.Drawing.Point(546, 121);
            this.lblPrima.Name = "lblPrima";
            this.lblPrima.Size = new System.Drawing.Size(417, 19);
            this.lblPrima.TabIndex = 85;
            this.lblPrima.Text = "Prima";
            // 
            // edtPrima
            // 
            this.edtPrima.Location = new System.Drawing.Point(402, 121);
            this.edtPrima.Name = "edtPrima";
            this.edtPrima.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPrima.Size = new System.Drawing.Size(138, 20);
            this.edtPrima.TabIndex = 4;
            // 
            // lblPredaje
            // 
            this.lblPredaje.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblPredaje.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPredaje.Location = new System.Drawing.Point(546, 90);
            this.lblPredaje.Name = "lblPredaje";
            this.lblPredaje.Size = new System.Drawing.Size(417, 19);
            this.lblPredaje.TabIndex = 87;
            this.lblPredaje.Text = "Predaje";
            // 
            // edtPredaje
            // 
            this.edtPredaje.Location = new System.Drawing.Point(402, 90);
            this.edtPredaje.Name = "edtPredaje";
            this.edtPredaje.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPredaje.Size = new System.Drawing.Size(138, 20);
            this.edtPredaje.TabIndex = 2;
            // 
            // dtDatum
            // 
            this.dtDatum.EditValue = null;
            this.dtDatum.Location = new System.Drawing.Point(155, 170);
            this.dtDatum.MenuManager = this.barMgr;
            this.dtDatum.Name = "dtDatum";
            this.dtDatum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatum.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDatum.Size = new System.Drawing.Size(144, 20);
            this.dtDatum.TabIndex = 5;
            // 
            // lblDatum
            // 
            this.lblDatum.Location = new System.Drawing.Point(23, 173);
            this.lblDatum.Name = "lblDatum";
            this.lblDatum.Size = new System.Drawing.Size(87, 13);
            this.lblDatum.TabIndex = 89;
            this.lblDatum.Text = "Datum dokumenta";
            // 
            // txtBrojac
            // 
            this.txtBrojac.Location = new System.Drawing.Point(155, 207);
            this.txtBrojac.MenuManager = this.barMgr;
            this.txtBrojac.Name = "txtBrojac";
            this.txtBrojac.Size = new System.Drawing.Size(144, 20);
            this.txtBrojac.TabIndex = 6;
            // 
            // lblBroj
            // 
            this.lblBroj.Location = new System.Drawing.Point(23, 210);
            this.lblBroj.Name = "lblBroj";
            this.lblBroj.Size = new System.Drawing.Size(75, 13);
            this.lblBroj.TabIndex = 91;
            this.lblBroj.Text = "Broj dokumenta";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(23, 246);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(120, 13);
            this.labelControl3.TabIndex = 92;
            this.labelControl3.Text = "Broj dokumenta partnera";
            // 
            // txtBrojacTudji
            // 
            this.txtBrojacTudji.Location = new System.Drawing.Point(155, 243);
            this.txtBrojacTudji.MenuManager = this.barMgr;
            this.txtBrojacTudji.Name = "txtBrojacTudji";
            this.txtBrojacTudji.Size = new System.Drawing.Size(144, 20);
            this.txtBrojacTudji.TabIndex = 7;
            // 
            // lblDatTecSec
            // 
            this.lblDatTecSec.Location = new System.Drawing.Point(475, 304);
            this.lblDatTecSec.Name = "lblDatTecSec";
            this.lblDatTecSec.Size = new System.Drawing.Size(115, 13);
            this.lblDatTecSec.TabIndex = 137;
            this.lblDatTecSec.Text = "lblDatTecSec";
            this.lblDatTecSec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDatTecPrim
            // 
            this.lblDatTecPrim.Location = new System.Drawing.Point(317, 304);
            this.lblDatTecPrim.Name = "lblDatTecPrim";
            this.lblDatTecPrim.Size = new System.Drawing.Size(115, 13);
            this.lblDatTecPrim.TabIndex = 136;
            this.lblDatTecPrim.Text = "lblDatTecPrim";
            this.lblDatTecPrim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 304);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 135;
            this.label2.Text = "Datum tečaja";
            // 
            // lkpVAL
            // 
            this.lkpVAL.Location = new System.Drawing.Point(120, 330);
            this.lkpVAL.Name = "lkpVAL";
            this.lkpVAL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVAL.Properties.View = this.gridView8;
            this.lkpVAL.Size = new System.Drawing.Size(151, 20);
            this.lkpVAL.TabIndex = 8;
            this.lkpVAL.TabStop = false;
            // 
            // gridView8
            // 
            this.gridView8.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView8.OptionsView.ShowGroupPanel = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 333);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(73, 13);
            this.label19.TabIndex = 132;
            this.label19.Text = "Valuta / Tečaj";
            // 
            // lbPrim
            // 
            this.lbPrim.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbPrim.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.lbPrim.Location = new System.Drawing.Point(317, 279);
            this.lbPrim.Name = "lbPrim";
            this.lbPrim.Size = new System.Drawing.Size(115, 13);
            this.lbPrim.TabIndex = 133;
            this.lbPrim.Text = "Val";
            this.lbPrim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSec
            // 
            this.lbSec.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbSec.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.lbSec.Location = new System.Drawing.Point(475, 279);
            this.lbSec.Name = "lbSec";
            this.lbSec.Size = new System.Drawing.Size(115, 13);
            this.lbSec.TabIndex = 134;
            this.lbSec.Text = "Val";
            this.lbSec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTecPrimIzn
            // 
            this.txtTecPrimIzn.Location = new System.Drawing.Point(317, 330);
            this.txtTecPrimIzn.MenuManager = this.barMgr;
            this.txtTecPrimIzn.Name = "txtTecPrimIzn";
            this.txtTecPrimIzn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtTecPrimIzn.Properties.Appearance.Options.UseBackColor = true;
            this.txtTecPrimIzn.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTecPrimIzn.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTecPrimIzn.Size = new System.Drawing.Size(115, 20);
            this.txtTecPrimIzn.TabIndex = 9;
            this.txtTecPrimIzn.TabStop = false;
            // 
            // txtTecSecIzn
            // 
            this.txtTecSecIzn.Location = new System.Drawing.Point(475, 330);
            this.txtTecSecIzn.MenuManager = this.barMgr;
            this.txtTecSecIzn.Name = "txtTecSecIzn";
            this.txtTecSecIzn.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTecSecIzn.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTecSecIzn.Size = new System.Drawing.Size(115, 20);
            this.txtTecSecIzn.TabIndex = 10;
            this.txtTecSecIzn.TabStop = false;
            // 
            // txtRb
            // 
            this.txtRb.Location = new System.Drawing.Point(10, 32);
            this.txtRb.MenuManager = this.barMgr;
            this.txtRb.Name = "txtRb";
            this.txtRb.Size = new System.Drawing.Size(59, 20);
            this.txtRb.TabIndex = 0;
            this.txtRb.TabStop = false;
            // 
            // lblRb
            // 
            this.lblRb.Location = new System.Drawing.Point(10, 13);
            this.lblRb.Name = "lblRb";
            this.lblRb.Size = new System.Drawing.Size(17, 13);
            this.lblRb.TabIndex = 138;
            this.lblRb.Text = "Rb.";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(82, 13);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(47, 13);
            this.labelControl4.TabIndex = 141;
            this.labelControl4.Text = "Šifra robe";
            // 
            // lblPoz
            // 
            this.lblPoz.Location = new System.Drawing.Point(365, 13);
            this.lblPoz.Name = "lblPoz";
            this.lblPoz.Size = new System.Drawing.Size(35, 13);
            this.lblPoz.TabIndex = 143;
            this.lblPoz.Text = "Pozicija";
            // 
            // txtKolPak
            // 
            this.txtKolPak.Location = new System.Drawing.Point(488, 32);
            this.txtKolPak.MenuManager = this.barMgr;
            this.txtKolPak.Name = "txtKolPak";
            this.txtKolPak.Size = new System.Drawing.Size(81, 20);
            this.txtKolPak.TabIndex = 4;
            // 
            // lbPak
            // 
            this.lbPak.Location = new System.Drawing.Point(488, 13);
            this.lbPak.Name = "lbPak";
            this.lbPak.Size = new System.Drawing.Size(74, 13);
            this.lbPak.TabIndex = 145;
            this.lbPak.Text = "Transport amb.";
            // 
            // lbAmb
            // 
            this.lbAmb.Location = new System.Drawing.Point(575, 13);
            this.lbAmb.Name = "lbAmb";
            this.lbAmb.Size = new System.Drawing.Size(71, 13);
            this.lbAmb.TabIndex = 147;
            this.lbAmb.Text = "Pakiranje amb.";
            // 
            // txtKolAmb
            // 
            this.txtKolAmb.Location = new System.Drawing.Point(575, 32);
            this.txtKolAmb.MenuManager = this.barMgr;
            this.txtKolAmb.Name = "txtKolAmb";
            this.txtKolAmb.Size = new System.Drawing.Size(81, 20);
            this.txtKolAmb.TabIndex = 5;
            // 
            // txtKol
            // 
            this.txtKol.Location = new System.Drawing.Point(662, 32);
            this.txtKol.MenuManager = this.barMgr;
            this.txtKol.Name = "txtKol";
            this.txtKol.Size = new System.Drawing.Size(81, 20);
            this.txtKol.TabIndex = 6;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(662, 13);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(35, 13);
            this.labelControl9.TabIndex = 149;
            this.labelControl9.Text = "Količina";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(749, 13);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(30, 13);
            this.labelControl10.TabIndex = 151;
            this.labelControl10.Text = "Cijena";
            // 
            // txtCijena
            // 
            this.txtCijena.Location = new System.Drawing.Point(749, 32);
            this.txtCijena.MenuManager = this.barMgr;
            this.txtCijena.Name = "txtCijena";
            this.txtCijena.Size = new System.Drawing.Size(81, 20);
            this.txtCijena.TabIndex = 7;
            // 
            // edtRoba
            // 
            this.edtRoba.Location = new System.Drawing.Point(82, 32);
            this.edtRoba.Name = "edtRoba";
            this.edtRoba.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtRoba.Size = new System.Drawing.Size(136, 20);
            this.edtRoba.TabIndex = 1;
            // 
            // btnWrite
            // 
            this.btnWrite.Image = ((System.Drawing.Image)(resources.GetObject("btnWrite.Image")));
            this.btnWrite.Location = new System.Drawing.Point(836, 29);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(57, 23);
            this.btnWrite.TabIndex = 8;
            this.btnWrite.Text = "Upis";
            // 
            // lkpVrsta
            // 
            this.lkpVrsta.Location = new System.Drawing.Point(224, 32);
            this.lkpVrsta.Name = "lkpVrsta";
            this.lkpVrsta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVrsta.Properties.View = this.gridView1;
            this.lkpVrsta.Size = new System.Drawing.Size(135, 20);
            this.lkpVrsta.TabIndex = 2;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // lkpPoz
            // 
            this.lkpPoz.Location = new System.Drawing.Point(365, 32);
            this.lkpPoz.Name = "lkpPoz";
            this.lkpPoz.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPoz.Properties.View = this.gridView4;
            this.lkpPoz.Size = new System.Drawing.Size(115, 20);
            this.lkpPoz.TabIndex = 3;
            // 
            // gridView4
            // 
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // pnlStavke
            // 
            this.pnlStavke.Controls.Add(this.lblZal);
            this.pnlStavke.Controls.Add(this.lblAmb);
            this.pnlStavke.Controls.Add(this.lblPak);
            this.pnlStavke.Controls.Add(this.lblRoba);
            this.pnlStavke.Controls.Add(this.edtRoba);
            this.pnlStavke.Controls.Add(this.lkpPoz);
            this.pnlStavke.Controls.Add(this.lblRb);
            this.pnlStavke.Controls.Add(this.lkpVrsta);
            this.pnlStavke.Controls.Add(this.txtRb);
            this.pnlStavke.Controls.Add(this.btnWrite);
            this.pnlStavke.Controls.Add(this.labelControl4);
            this.pnlStavke.Controls.Add(this.lblPoz);
            this.pnlStavke.Controls.Add(this.labelControl10);
            this.pnlStavke.Controls.Add(this.txtKolPak);
            this.pnlStavke.Controls.Add(this.txtCijena);
            this.pnlStavke.Controls.Add(this.lbPak);
            this.pnlStavke.Controls.Add(this.labelControl9);
            this.pnlStavke.Controls.Add(this.txtKolAmb);
            this.pnlStavke.Controls.Add(this.txtKol);
            this.pnlStavke.Controls.Add(this.lbAmb);
            this.pnlStavke.Location = new System.Drawing.Point(12, 370);
            this.pnlStavke.Name = "pnlStavke";
            this.pnlStavke.Size = new System.Drawing.Size(938, 81);
            this.pnlStavke.TabIndex = 156;
            // 
            // lblZal
            // 
            this.lblZal.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblZal.Location = new System.Drawing.Point(662, 58);
            this.lblZal.Name = "lblZal";
            this.lblZal.Size = new System.Drawing.Size(24, 13);
            this.lblZal.TabIndex = 159;
            this.lblZal.Text = "lblZal";
            // 
            // lblAmb
            // 
            this.lblAmb.Location = new System.Drawing.Point(575, 58);
            this.lblAmb.Name = "lblAmb";
            this.lblAmb.Size = new System.Drawing.Size(31, 13);
            this.lblAmb.TabIndex = 158;
            this.lblAmb.Text = "lblAmb";
            // 
            // lblPak
            // 
            this.lblPak.Location = new System.Drawing.Point(488, 58);
            this.lblPak.Name = "lblPak";
            this.lblPak.Size = new System.Drawing.Size(27, 13);
            this.lblPak.TabIndex = 157;
            this.lblPak.Text = "lblPak";
            // 
            // lblRoba
            // 
            this.lblRoba.Location = new System.Drawing.Point(82, 58);
            this.lblRoba.Name = "lblRoba";
            this.lblRoba.Size = new System.Drawing.Size(35, 13);
            this.lblRoba.TabIndex = 156;
            this.lblRoba.Text = "lblRoba";
            // 
            // gc
            // 
            this.gc.Location = new System.Drawing.Point(12, 483);
            this.gc.MainView = this.gv;
            this.gc.MenuManager = this.barMgr;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(938, 207);
            this.gc.TabIndex = 157;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            // 
            // lblIDOK
            // 
            this.lblIDOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIDOK.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblIDOK.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblIDOK.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblIDOK.Location = new System.Drawing.Point(832, 45);
            this.lblIDOK.Name = "lblIDOK";
            this.lblIDOK.Size = new System.Drawing.Size(107, 18);
            this.lblIDOK.TabIndex = 163;
            this.lblIDOK.Text = "lblIDOK";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(12, 457);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(938, 29);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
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
            this.btnStvDel});
            this.barMy.MaxItemId = 1;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnStvDel, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Tools";
            // 
            // btnStvDel
            // 
            this.btnStvDel.Caption = "Briši stavku";
            this.btnStvDel.Id = 0;
            this.btnStvDel.Name = "btnStvDel";
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(962, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 725);
            this.barDockControl2.Size = new System.Drawing.Size(962, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 725);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(962, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 725);
            // 
            // lblVezaniDoc
            // 
            this.lblVezaniDoc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblVezaniDoc.Location = new System.Drawing.Point(402, 53);
            this.lblVezaniDoc.Name = "lblVezaniDoc";
            this.lblVezaniDoc.Size = new System.Drawing.Size(321, 19);
            this.lblVezaniDoc.TabIndex = 169;
            this.lblVezaniDoc.Text = "Predaje";
            // 
            // memNapomena
            // 
            this.memNapomena.Location = new System.Drawing.Point(393, 169);
            this.memNapomena.MenuManager = this.barMgr;
            this.memNapomena.Name = "memNapomena";
            this.memNapomena.Size = new System.Drawing.Size(512, 94);
            this.memNapomena.TabIndex = 175;
            this.memNapomena.TabStop = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(325, 173);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(51, 13);
            this.labelControl5.TabIndex = 176;
            this.labelControl5.Text = "Napomena";
            // 
            // SKLEditSklDok
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 725);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.memNapomena);
            this.Controls.Add(this.lblVezaniDoc);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.lblIDOK);
            this.Controls.Add(this.gc);
            this.Controls.Add(this.pnlStavke);
            this.Controls.Add(this.lblDatTecSec);
            this.Controls.Add(this.lblDatTecPrim);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkpVAL);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.lbPrim);
            this.Controls.Add(this.lbSec);
            this.Controls.Add(this.txtTecPrimIzn);
            this.Controls.Add(this.txtTecSecIzn);
            this.Controls.Add(this.txtBrojacTudji);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lblBroj);
            this.Controls.Add(this.txtBrojac);
            this.Controls.Add(this.lblDatum);
            this.Controls.Add(this.dtDatum);
            this.Controls.Add(this.lblPredaje);
            this.Controls.Add(this.edtPredaje);
            this.Controls.Add(this.lblPrima);
            this.Controls.Add(this.edtPrima);
            this.Controls.Add(this.lkpPrima);
            this.Controls.Add(this.lkpPredaje);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lkpVS);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "SKLEditSklDok";
            this.Text = "EditDrzava";
            this.Controls.SetChildIndex(this.barDockControl1, 0);
            this.Controls.SetChildIndex(this.barDockControl2, 0);
            this.Controls.SetChildIndex(this.barDockControl4, 0);
            this.Controls.SetChildIndex(this.barDockControl3, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.lkpVS, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.lkpPredaje, 0);
            this.Controls.SetChildIndex(this.lkpPrima, 0);
            this.Controls.SetChildIndex(this.edtPrima, 0);
            this.Controls.SetChildIndex(this.lblPrima, 0);
            this.Controls.SetChildIndex(this.edtPredaje, 0);
            this.Controls.SetChildIndex(this.lblPredaje, 0);
            this.Controls.SetChildIndex(this.dtDatum, 0);
            this.Controls.SetChildIndex(this.lblDatum, 0);
            this.Controls.SetChildIndex(this.txtBrojac, 0);
            this.Controls.SetChildIndex(this.lblBroj, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.txtBrojacTudji, 0);
            this.Controls.SetChildIndex(this.txtTecSecIzn, 0);
            this.Controls.SetChildIndex(this.txtTecPrimIzn, 0);
            this.Controls.SetChildIndex(this.lbSec, 0);
            this.Controls.SetChildIndex(this.lbPrim, 0);
            this.Controls.SetChildIndex(this.label19, 0);
            this.Controls.SetChildIndex(this.lkpVAL, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lblDatTecPrim, 0);
            this.Controls.SetChildIndex(this.lblDatTecSec, 0);
            this.Controls.SetChildIndex(this.pnlStavke, 0);
            this.Controls.SetChildIndex(this.gc, 0);
            this.Controls.SetChildIndex(this.lblIDOK, 0);
            this.Controls.SetChildIndex(this.standaloneBarDockControl1, 0);
            this.Controls.SetChildIndex(this.lblVezaniDoc, 0);
            this.Controls.SetChildIndex(this.memNapomena, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lkpVS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPredaje.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPrima.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPrima.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPredaje.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrojac.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrojacTudji.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVAL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTecPrimIzn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTecSecIzn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKolPak.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKolAmb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCijena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRoba.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVrsta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPoz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.pnlStavke.ResumeLayout(false);
            this.pnlStavke.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNapomena.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPredaje;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPrima;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.LabelControl lblPrima;
        private DevExpress.XtraEditors.ButtonEdit edtPrima;
        private DevExpress.XtraEditors.LabelControl lblPredaje;
        private DevExpress.XtraEditors.ButtonEdit edtPredaje;
        private DevExpress.XtraEditors.DateEdit dtDatum;
        private DevExpress.XtraEditors.LabelControl lblDatum;
        private DevExpress.XtraEditors.TextEdit txtBrojac;
        private DevExpress.XtraEditors.LabelControl lblBroj;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtBrojacTudji;
        private System.Windows.Forms.Label lblDatTecSec;
        private System.Windows.Forms.Label lblDatTecPrim;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVAL;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lbPrim;
        private System.Windows.Forms.Label lbSec;
        private DevExpress.XtraEditors.TextEdit txtTecPrimIzn;
        private DevExpress.XtraEditors.TextEdit txtTecSecIzn;
        private DevExpress.XtraEditors.TextEdit txtRb;
        private DevExpress.XtraEditors.LabelControl lblRb;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblPoz;
        private DevExpress.XtraEditors.TextEdit txtKolPak;
        private DevExpress.XtraEditors.LabelControl lbPak;
        private DevExpress.XtraEditors.LabelControl lbAmb;
        private DevExpress.XtraEditors.TextEdit txtKolAmb;
        private DevExpress.XtraEditors.TextEdit txtKol;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txtCijena;
        private DevExpress.XtraEditors.ButtonEdit edtRoba;
        private DevExpress.XtraEditors.SimpleButton btnWrite;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVrsta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPoz;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private System.Windows.Forms.Panel pnlStavke;
        private DevExpress.XtraEditors.LabelControl lblRoba;
        private DevExpress.XtraEditors.LabelControl lblAmb;
        private DevExpress.XtraEditors.LabelControl lblPak;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraEditors.LabelControl lblZal;
        private DevExpress.XtraEditors.LabelControl lblIDOK;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barMy;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarButtonItem btnStvDel;
        private DevExpress.XtraEditors.LabelControl lblVezaniDoc;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.MemoEdit memNapomena;
    }
}
