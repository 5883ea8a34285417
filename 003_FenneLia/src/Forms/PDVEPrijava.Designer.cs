namespace FenneLia.Forms
{
    partial class PDVEPrijava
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
            this.components = new System.ComponentModel.Container();
            this.lblPer = new DevExpress.XtraEditors.LabelControl();
            this.lkpPer = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpPerView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkPDV = new DevExpress.XtraEditors.CheckEdit();
            this.chkZP = new DevExpress.XtraEditors.CheckEdit();
            this.chkPDVS = new DevExpress.XtraEditors.CheckEdit();
            this.chkURA = new DevExpress.XtraEditors.CheckEdit();
            this.chkPPO = new DevExpress.XtraEditors.CheckEdit();
            this.lblObrasci = new DevExpress.XtraEditors.LabelControl();
            this.lblViseUplaceno = new DevExpress.XtraEditors.LabelControl();
            this.txtViseUplaceno = new DevExpress.XtraEditors.TextEdit();
            this.lblOdbitakPretporeza = new DevExpress.XtraEditors.LabelControl();
            this.txtOdbitakPretporeza = new DevExpress.XtraEditors.TextEdit();
            this.lblPovrat = new DevExpress.XtraEditors.LabelControl();
            this.txtPovrat = new DevExpress.XtraEditors.TextEdit();
            this.lblPredujam = new DevExpress.XtraEditors.LabelControl();
            this.txtPredujam = new DevExpress.XtraEditors.TextEdit();
            this.lblUstup = new DevExpress.XtraEditors.LabelControl();
            this.txtUstup = new DevExpress.XtraEditors.TextEdit();
            this.lblIspostava = new DevExpress.XtraEditors.LabelControl();
            this.txtIspostava = new DevExpress.XtraEditors.TextEdit();
            this.lblPodrucjeDjelatnosti = new DevExpress.XtraEditors.LabelControl();
            this.txtPodrucjeDjelatnosti = new DevExpress.XtraEditors.TextEdit();
            this.lblSifraDjelatnosti = new DevExpress.XtraEditors.LabelControl();
            this.txtSifraDjelatnosti = new DevExpress.XtraEditors.TextEdit();
            this.lblPodaci = new DevExpress.XtraEditors.LabelControl();
            this.barMgr = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnIzradi = new DevExpress.XtraBars.BarButtonItem();
            this.btnKopiraj = new DevExpress.XtraBars.BarButtonItem();
            this.btnSpremi = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPerView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDVS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkURA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPPO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtViseUplaceno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOdbitakPretporeza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPovrat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPredujam.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUstup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIspostava.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodrucjeDjelatnosti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSifraDjelatnosti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMgr)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPer
            // 
            this.lblPer.Location = new System.Drawing.Point(14, 45);
            this.lblPer.Name = "lblPer";
            this.lblPer.TabIndex = 100;
            this.lblPer.Text = "Period";
            // 
            // lkpPer
            // 
            this.lkpPer.Location = new System.Drawing.Point(150, 42);
            this.lkpPer.Name = "lkpPer";
            this.lkpPer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPer.Properties.View = this.lkpPerView;
            this.lkpPer.Size = new System.Drawing.Size(200, 20);
            this.lkpPer.TabIndex = 1;
            // 
            // lkpPerView
            // 
            this.lkpPerView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpPerView.Name = "lkpPerView";
            this.lkpPerView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpPerView.OptionsView.ShowGroupPanel = false;
            // 
            // chkPDV
            // 
            this.chkPDV.Location = new System.Drawing.Point(150, 75);
            this.chkPDV.Name = "chkPDV";
            this.chkPDV.Properties.Caption = "PDV";
            this.chkPDV.Size = new System.Drawing.Size(90, 20);
            this.chkPDV.TabIndex = 2;
            // 
            // chkZP
            // 
            this.chkZP.Location = new System.Drawing.Point(150, 100);
            this.chkZP.Name = "chkZP";
            this.chkZP.Properties.Caption = "PDV-ZP";
            this.chkZP.Size = new System.Drawing.Size(90, 20);
            this.chkZP.TabIndex = 3;
            // 
            // chkPDVS
            // 
            this.chkPDVS.Location = new System.Drawing.Point(150, 125);
            this.chkPDVS.Name = "chkPDVS";
            this.chkPDVS.Properties.Caption = "PDV-S";
            this.chkPDVS.Size = new System.Drawing.Size(90, 20);
            this.chkPDVS.TabIndex = 4;
            // 
            // chkURA
            // 
            this.chkURA.Location = new System.Drawing.Point(250, 75);
            this.chkURA.Name = "chkURA";
            this.chkURA.Properties.Caption = "URA";
            this.chkURA.Size = new System.Drawing.Size(90, 20);
            this.chkURA.TabIndex = 5;
            // 
            // chkPPO
            // 
            this.chkPPO.Location = new System.Drawing.Point(250, 100);
            this.chkPPO.Name = "chkPPO";
            this.chkPPO.Properties.Caption = "PPO";
            this.chkPPO.Size = new System.Drawing.Size(90, 20);
            this.chkPPO.TabIndex = 6;
            // 
            // lblObrasci
            // 
            this.lblObrasci.Location = new System.Drawing.Point(14, 78);
            this.lblObrasci.Name = "lblObrasci";
            this.lblObrasci.TabIndex = 107;
            this.lblObrasci.Text = "Obrasci";
            // 
            // lblViseUplaceno
            // 
            this.lblViseUplaceno.Location = new System.Drawing.Point(14, 163);
            this.lblViseUplaceno.Name = "lblViseUplaceno";
            this.lblViseUplaceno.TabIndex = 108;
            this.lblViseUplaceno.Text = "Više uplaćeno";
            // 
            // txtViseUplaceno
            // 
            this.txtViseUplaceno.Location = new System.Drawing.Point(150, 160);
            this.txtViseUplaceno.Name = "txtViseUplaceno";
            this.txtViseUplaceno.Size = new System.Drawing.Size(120, 20);
            this.txtViseUplaceno.TabIndex = 9;
            // 
            // lblOdbitakPretporeza
            // 
            this.lblOdbitakPretporeza.Location = new System.Drawing.Point(14, 191);
            this.lblOdbitakPretporeza.Name = "lblOdbitakPretporeza";
            this.lblOdbitakPretporeza.TabIndex = 110;
            this.lblOdbitakPretporeza.Text = "Odbitak pretporeza";
            // 
            // txtOdbitakPretporeza
            // 
            this.txtOdbitakPretporeza.Location = new System.Drawing.Point(150, 188);
            this.txtOdbitakPretporeza.Name = "txtOdbitakPretporeza";
            this.txtOdbitakPretporeza.Size = new System.Drawing.Size(120, 20);
            this.txtOdbitakPretporeza.TabIndex = 11;
            // 
            // lblPovrat
            // 
            this.lblPovrat.Location = new System.Drawing.Point(14, 219);
            this.lblPovrat.Name = "lblPovrat";
            this.lblPovrat.TabIndex = 112;
            this.lblPovrat.Text = "Povrat";
            // 
            // txtPovrat
            // 
            this.txtPovrat.Location = new System.Drawing.Point(150, 216);
            this.txtPovrat.Name = "txtPovrat";
            this.txtPovrat.Size = new System.Drawing.Size(120, 20);
            this.txtPovrat.TabIndex = 13;
            // 
            // lblPredujam
            // 
            this.lblPredujam.Location = new System.Drawing.Point(14, 247);
            this.lblPredujam.Name = "lblPredujam";
            this.lblPredujam.TabIndex = 114;
            this.lblPredujam.Text = "Predujam";
            // 
            // txtPredujam
            // 
            this.txtPredujam.Location = new System.Drawing.Point(150, 244);
            this.txtPredujam.Name = "txtPredujam";
            this.txtPredujam.Size = new System.Drawing.Size(120, 20);
            this.txtPredujam.TabIndex = 15;
            // 
            // lblUstup
            // 
            this.lblUstup.Location = new System.Drawing.Point(14, 275);
            this.lblUstup.Name = "lblUstup";
            this.lblUstup.TabIndex = 116;
            this.lblUstup.Text = "Ustup povrata";
            // 
            // txtUstup
            // 
            this.txtUstup.Location = new System.Drawing.Point(150, 272);
            this.txtUstup.Name = "txtUstup";
            this.txtUstup.Size = new System.Drawing.Size(120, 20);
            this.txtUstup.TabIndex = 17;
            // 
            // lblIspostava
            // 
            this.lblIspostava.Location = new System.Drawing.Point(420, 45);
            this.lblIspostava.Name = "lblIspostava";
            this.lblIspostava.TabIndex = 118;
            this.lblIspostava.Text = "Porezna ispostava";
            // 
            // txtIspostava
            // 
            this.txtIspostava.Location = new System.Drawing.Point(560, 42);
            this.txtIspostava.Name = "txtIspostava";
            this.txtIspostava.Size = new System.Drawing.Size(120, 20);
            this.txtIspostava.TabIndex = 19;
            // 
            // lblPodrucjeDjelatnosti
            // 
            this.lblPodrucjeDjelatnosti.Location = new System.Drawing.Point(420, 73);
            this.lblPodrucjeDjelatnosti.Name = "lblPodrucjeDjelatnosti";
            this.lblPodrucjeDjelatnosti.TabIndex = 120;
            this.lblPodrucjeDjelatnosti.Text = "Područje djelatnosti";
            // 
            // txtPodrucjeDjelatnosti
            // 
            this.txtPodrucjeDjelatnosti.Location = new System.Drawing.Point(560, 70);
            this.txtPodrucjeDjelatnosti.Name = "txtPodrucjeDjelatnosti";
            this.txtPodrucjeDjelatnosti.Size = new System.Drawing.Size(120, 20);
            this.txtPodrucjeDjelatnosti.TabIndex = 21;
            // 
            // lblSifraDjelatnosti
            // 
            this.lblSifraDjelatnosti.Location = new System.Drawing.Point(420, 101);
            this.lblSifraDjelatnosti.Name = "lblSifraDjelatnosti";
            this.lblSifraDjelatnosti.TabIndex = 122;
            this.lblSifraDjelatnosti.Text = "Šifra djelatnosti";
            // 
            // txtSifraDjelatnosti
            // 
            this.txtSifraDjelatnosti.Location = new System.Drawing.Point(560, 98);
            this.txtSifraDjelatnosti.Name = "txtSifraDjelatnosti";
            this.txtSifraDjelatnosti.Size = new System.Drawing.Size(120, 20);
            this.txtSifraDjelatnosti.TabIndex = 23;
            // 
            // lblPodaci
            // 
            this.lblPodaci.AllowHtmlString = true;
            this.lblPodaci.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPodaci.Location = new System.Drawing.Point(420, 135);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new System.Drawing.Size(400, 240);
            this.lblPodaci.TabIndex = 124;
            this.lblPodaci.Text = "";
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
            this.btnIzradi,
            this.btnKopiraj,
            this.btnSpremi});
            this.barMgr.MaxItemId = 3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnIzradi, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnKopiraj, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSpremi, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // btnIzradi
            // 
            this.btnIzradi.Caption = "Izradi obrasce";
            this.btnIzradi.Id = 0;
            this.btnIzradi.Name = "btnIzradi";
            // 
            // btnKopiraj
            // 
            this.btnKopiraj.Caption = "Podaci iz poduzeća";
            this.btnKopiraj.Id = 1;
            this.btnKopiraj.Name = "btnKopiraj";
            // 
            // btnSpremi
            // 
            this.btnSpremi.Caption = "Spremi podatke";
            this.btnSpremi.Id = 2;
            this.btnSpremi.Name = "btnSpremi";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(843, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 400);
            this.barDockControlBottom.Size = new System.Drawing.Size(843, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 371);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(843, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 371);
            // 
            // PDVEPrijava
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 400);
            this.Controls.Add(this.lblPer);
            this.Controls.Add(this.lkpPer);
            this.Controls.Add(this.chkPDV);
            this.Controls.Add(this.chkZP);
            this.Controls.Add(this.chkPDVS);
            this.Controls.Add(this.chkURA);
            this.Controls.Add(this.chkPPO);
            this.Controls.Add(this.lblObrasci);
            this.Controls.Add(this.lblViseUplaceno);
            this.Controls.Add(this.txtViseUplaceno);
            this.Controls.Add(this.lblOdbitakPretporeza);
            this.Controls.Add(this.txtOdbitakPretporeza);
            this.Controls.Add(this.lblPovrat);
            this.Controls.Add(this.txtPovrat);
            this.Controls.Add(this.lblPredujam);
            this.Controls.Add(this.txtPredujam);
            this.Controls.Add(this.lblUstup);
            this.Controls.Add(this.txtUstup);
            this.Controls.Add(this.lblIspostava);
            this.Controls.Add(this.txtIspostava);
            this.Controls.Add(this.lblPodrucjeDjelatnosti);
            this.Controls.Add(this.txtPodrucjeDjelatnosti);
            this.Controls.Add(this.lblSifraDjelatnosti);
            this.Controls.Add(this.txtSifraDjelatnosti);
            this.Controls.Add(this.lblPodaci);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PDVEPrijava";
            this.Text = "PDV - ePorezna";
            ((System.ComponentModel.ISupportInitialize)(this.lkpPer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPerView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDVS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkURA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPPO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtViseUplaceno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOdbitakPretporeza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPovrat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPredujam.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUstup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIspostava.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodrucjeDjelatnosti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSifraDjelatnosti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMgr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblPer;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPer;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpPerView;
        private DevExpress.XtraEditors.CheckEdit chkPDV;
        private DevExpress.XtraEditors.CheckEdit chkZP;
        private DevExpress.XtraEditors.CheckEdit chkPDVS;
        private DevExpress.XtraEditors.CheckEdit chkURA;
        private DevExpress.XtraEditors.CheckEdit chkPPO;
        private DevExpress.XtraEditors.LabelControl lblObrasci;
        private DevExpress.XtraEditors.LabelControl lblViseUplaceno;
        private DevExpress.XtraEditors.TextEdit txtViseUplaceno;
        private DevExpress.XtraEditors.LabelControl lblOdbitakPretporeza;
        private DevExpress.XtraEditors.TextEdit txtOdbitakPretporeza;
        private DevExpress.XtraEditors.LabelControl lblPovrat;
        private DevExpress.XtraEditors.TextEdit txtPovrat;
        private DevExpress.XtraEditors.LabelControl lblPredujam;
        private DevExpress.XtraEditors.TextEdit txtPredujam;
        private DevExpress.XtraEditors.LabelControl lblUstup;
        private DevExpress.XtraEditors.TextEdit txtUstup;
        private DevExpress.XtraEditors.LabelControl lblIspostava;
        private DevExpress.XtraEditors.TextEdit txtIspostava;
        private DevExpress.XtraEditors.LabelControl lblPodrucjeDjelatnosti;
        private DevExpress.XtraEditors.TextEdit txtPodrucjeDjelatnosti;
        private DevExpress.XtraEditors.LabelControl lblSifraDjelatnosti;
        private DevExpress.XtraEditors.TextEdit txtSifraDjelatnosti;
        private DevExpress.XtraEditors.LabelControl lblPodaci;
        private DevExpress.XtraBars.BarManager barMgr;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnIzradi;
        private DevExpress.XtraBars.BarButtonItem btnKopiraj;
        private DevExpress.XtraBars.BarButtonItem btnSpremi;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
