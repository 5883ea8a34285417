namespace FenneLia.Forms
{
    partial class BackupDb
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
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnBackup = new DevExpress.XtraBars.BarButtonItem();
            this.btnRestore = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.lblTmr = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picBoxProgress = new System.Windows.Forms.PictureBox();
            this.lblProgress = new System.Windows.Forms.Label();
            this.tmr = new System.Windows.Forms.Timer(this.components);
            this.memLog = new DevExpress.XtraEditors.MemoEdit();
            this.chkZip = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.pnlProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZip.Properties)).BeginInit();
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
            this.btnRestore,
            this.btnBackup});
            this.barManager1.MaxItemId = 3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnBackup, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRestore, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // btnBackup
            // 
            this.btnBackup.Caption = "Arhiviraj bazu podataka";
            this.btnBackup.Id = 2;
            this.btnBackup.Name = "btnBackup";
            // 
            // btnRestore
            // 
            this.btnRestore.Caption = "Vrati bazu podataka iz arhive";
            this.btnRestore.Id = 1;
            this.btnRestore.Name = "btnRestore";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(722, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 399);
            this.barDockControlBottom.Size = new System.Drawing.Size(722, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 370);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(722, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 370);
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.lblTmr);
            this.pnlProgress.Controls.Add(this.lblCaption);
            this.pnlProgress.Controls.Add(this.picBoxProgress);
            this.pnlProgress.Controls.Add(this.lblProgress);
            this.pnlProgress.Location = new System.Drawing.Point(12, 304);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(683, 83);
            this.pnlProgress.TabIndex = 21;
            // 
            // lblTmr
            // 
            this.lblTmr.AutoSize = true;
            this.lblTmr.Location = new System.Drawing.Point(100, 70);
            this.lblTmr.Name = "lblTmr";
            this.lblTmr.Size = new System.Drawing.Size(19, 13);
            this.lblTmr.TabIndex = 21;
            this.lblTmr.Text = "...";
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCaption.Location = new System.Drawing.Point(3, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(84, 13);
            this.lblCaption.TabIndex = 20;
            this.lblCaption.Text = "Zaprimanje ...";
            // 
            // picBoxProgress
            // 
            this.picBoxProgress.Location = new System.Drawing.Point(8, 29);
            this.picBoxProgress.Name = "picBoxProgress";
            this.picBoxProgress.Size = new System.Drawing.Size(66, 40);
            this.picBoxProgress.TabIndex = 18;
            this.picBoxProgress.TabStop = false;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(100, 41);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(19, 13);
            this.lblProgress.TabIndex = 19;
            this.lblProgress.Text = "...";
            // 
            // memLog
            // 
            this.memLog.Location = new System.Drawing.Point(12, 75);
            this.memLog.MenuManager = this.barManager1;
            this.memLog.Name = "memLog";
            this.memLog.Size = new System.Drawing.Size(684, 205);
            this.memLog.TabIndex = 26;
            // 
            // chkZip
            // 
            this.chkZip.EditValue = true;
            this.chkZip.Location = new System.Drawing.Point(19, 35);
            this.chkZip.MenuManager = this.barManager1;
            this.chkZip.Name = "chkZip";
            this.chkZip.Properties.Caption = "Komprimiraj datoteku (.zip)";
            this.chkZip.Size = new System.Drawing.Size(197, 19);
            this.chkZip.TabIndex = 31;
            // 
            // BackupDb
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 399);
            this.Controls.Add(this.chkZip);
            this.Controls.Add(this.memLog);
            this.Controls.Add(this.pnlProgress);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "BackupDb";
            this.Text = "Arhiviranje podataka";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.pnlProgress.ResumeLayout(false);
            this.pnlProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZip.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnRestore;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnBackup;
        private System.Windows.Forms.Panel pnlProgress;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.PictureBox picBoxProgress;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Label lblTmr;
        private System.Windows.Forms.Timer tmr;
        private DevExpress.XtraEditors.MemoEdit memLog;
        private DevExpress.XtraEditors.CheckEdit chkZip;
    }
}
