namespace FenneLia.Forms
{
    partial class EditDigCert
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
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barBtnLoad = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDel = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnView = new DevExpress.XtraBars.BarButtonItem();
            this.btnCheckRoot = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.chkShowLetters = new DevExpress.XtraEditors.CheckEdit();
            this.txtLoz = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblDigExists = new DevExpress.XtraEditors.LabelControl();
            this.lblFirma = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblOIB = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowLetters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoz.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.barBtnLoad,
            this.barBtnDel,
            this.barBtnView,
            this.btnCheckRoot});
            this.barManager1.MaxItemId = 4;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnLoad, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnDel, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnView, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCheckRoot, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // barBtnLoad
            // 
            this.barBtnLoad.Caption = "Učitaj certifikat";
            this.barBtnLoad.Id = 0;
            this.barBtnLoad.Name = "barBtnLoad";
            // 
            // barBtnDel
            // 
            this.barBtnDel.Caption = "Obriši certifikat";
            this.barBtnDel.Id = 1;
            this.barBtnDel.Name = "barBtnDel";
            // 
            // barBtnView
            // 
            this.barBtnView.Caption = "Pregledaj certifikat";
            this.barBtnView.Id = 2;
            this.barBtnView.Name = "barBtnView";
            // 
            // btnCheckRoot
            // 
            this.btnCheckRoot.Caption = "Provjeri FINA certifikate";
            this.btnCheckRoot.Id = 3;
            this.btnCheckRoot.Name = "btnCheckRoot";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(688, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 282);
            this.barDockControlBottom.Size = new System.Drawing.Size(688, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 253);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(688, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 253);
            // 
            // chkShowLetters
            // 
            this.chkShowLetters.Location = new System.Drawing.Point(154, 159);
            this.chkShowLetters.Name = "chkShowLetters";
            this.chkShowLetters.Properties.Caption = "Prikaži lozinku";
            this.chkShowLetters.Size = new System.Drawing.Size(112, 19);
            this.chkShowLetters.TabIndex = 24;
            // 
            // txtLoz
            // 
            this.txtLoz.Location = new System.Drawing.Point(156, 133);
            this.txtLoz.Name = "txtLoz";
            this.txtLoz.Size = new System.Drawing.Size(257, 20);
            this.txtLoz.TabIndex = 21;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(24, 136);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(94, 13);
            this.labelControl4.TabIndex = 23;
            this.labelControl4.Text = "Lozinka za certifikat";
            // 
            // lblDigExists
            // 
            this.lblDigExists.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDigExists.Location = new System.Drawing.Point(156, 201);
            this.lblDigExists.Name = "lblDigExists";
            this.lblDigExists.Size = new System.Drawing.Size(226, 17);
            this.lblDigExists.TabIndex = 22;
            this.lblDigExists.Text = "Cert status";
            // 
            // lblFirma
            // 
            this.lblFirma.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblFirma.Location = new System.Drawing.Point(156, 55);
            this.lblFirma.Name = "lblFirma";
            this.lblFirma.Size = new System.Drawing.Size(74, 16);
            this.lblFirma.TabIndex = 25;
            this.lblFirma.Text = "Cert status";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(24, 58);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 13);
            this.labelControl1.TabIndex = 30;
            this.labelControl1.Text = "Poduzeće";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(24, 96);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(18, 13);
            this.labelControl2.TabIndex = 31;
            this.labelControl2.Text = "OIB";
            // 
            // lblOIB
            // 
            this.lblOIB.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblOIB.Location = new System.Drawing.Point(156, 94);
            this.lblOIB.Name = "lblOIB";
            this.lblOIB.Size = new System.Drawing.Size(22, 16);
            this.lblOIB.TabIndex = 32;
            this.lblOIB.Text = "OIB";
            // 
            // EditDigCert
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 282);
            this.Controls.Add(this.lblOIB);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblFirma);
            this.Controls.Add(this.chkShowLetters);
            this.Controls.Add(this.txtLoz);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lblDigExists);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "EditDigCert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EditDigCert";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowLetters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoz.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnLoad;
        private DevExpress.XtraBars.BarButtonItem barBtnDel;
        private DevExpress.XtraBars.BarButtonItem barBtnView;
        private DevExpress.XtraEditors.CheckEdit chkShowLetters;
        private DevExpress.XtraEditors.TextEdit txtLoz;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblDigExists;
        private DevExpress.XtraEditors.LabelControl lblFirma;
        private DevExpress.XtraEditors.LabelControl lblOIB;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarButtonItem btnCheckRoot;
    }
}
