namespace FenneLia.Forms
{
    partial class PDVZaprimanje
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
            this.lblOd = new DevExpress.XtraEditors.LabelControl();
            this.dtOd = new DevExpress.XtraEditors.DateEdit();
            this.lblDo = new DevExpress.XtraEditors.LabelControl();
            this.dtDo = new DevExpress.XtraEditors.DateEdit();
            this.chkIFA = new DevExpress.XtraEditors.CheckEdit();
            this.chkUFA = new DevExpress.XtraEditors.CheckEdit();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barMgr = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnPrikazi = new DevExpress.XtraBars.BarButtonItem();
            this.btnZaprimi = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPerView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIFA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUFA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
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
            this.lkpPer.Location = new System.Drawing.Point(110, 42);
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
            // lblOd
            // 
            this.lblOd.Location = new System.Drawing.Point(330, 45);
            this.lblOd.Name = "lblOd";
            this.lblOd.TabIndex = 102;
            this.lblOd.Text = "Datum isporuke od";
            // 
            // dtOd
            // 
            this.dtOd.EditValue = null;
            this.dtOd.Location = new System.Drawing.Point(440, 42);
            this.dtOd.Name = "dtOd";
            this.dtOd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtOd.Size = new System.Drawing.Size(110, 20);
            this.dtOd.TabIndex = 3;
            // 
            // lblDo
            // 
            this.lblDo.Location = new System.Drawing.Point(560, 45);
            this.lblDo.Name = "lblDo";
            this.lblDo.TabIndex = 104;
            this.lblDo.Text = "do";
            // 
            // dtDo
            // 
            this.dtDo.EditValue = null;
            this.dtDo.Location = new System.Drawing.Point(585, 42);
            this.dtDo.Name = "dtDo";
            this.dtDo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDo.Size = new System.Drawing.Size(110, 20);
            this.dtDo.TabIndex = 5;
            // 
            // chkIFA
            // 
            this.chkIFA.Location = new System.Drawing.Point(110, 70);
            this.chkIFA.Name = "chkIFA";
            this.chkIFA.Properties.Caption = "Izlazni računi (IRA)";
            this.chkIFA.Size = new System.Drawing.Size(150, 20);
            this.chkIFA.TabIndex = 6;
            // 
            // chkUFA
            // 
            this.chkUFA.Location = new System.Drawing.Point(270, 70);
            this.chkUFA.Name = "chkUFA";
            this.chkUFA.Properties.Caption = "Ulazni računi (URA)";
            this.chkUFA.Size = new System.Drawing.Size(150, 20);
            this.chkUFA.TabIndex = 7;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(440, 73);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 108;
            this.lblStatus.Text = "";
            // 
            // gc
            // 
            this.gc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gc.Location = new System.Drawing.Point(12, 100);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(919, 360);
            this.gc.TabIndex = 9;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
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
            this.btnPrikazi,
            this.btnZaprimi});
            this.barMgr.MaxItemId = 2;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnPrikazi, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnZaprimi, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // btnPrikazi
            // 
            this.btnPrikazi.Caption = "Prikaži";
            this.btnPrikazi.Id = 0;
            this.btnPrikazi.Name = "btnPrikazi";
            // 
            // btnZaprimi
            // 
            this.btnZaprimi.Caption = "Zaprimi u PDV";
            this.btnZaprimi.Id = 1;
            this.btnZaprimi.Name = "btnZaprimi";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(943, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 472);
            this.barDockControlBottom.Size = new System.Drawing.Size(943, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 443);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(943, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 443);
            // 
            // PDVZaprimanje
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(943, 472);
            this.Controls.Add(this.lblPer);
            this.Controls.Add(this.lkpPer);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.dtOd);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.dtDo);
            this.Controls.Add(this.chkIFA);
            this.Controls.Add(this.chkUFA);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.gc);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PDVZaprimanje";
            this.Text = "PDV - zaprimanje računa";
            ((System.ComponentModel.ISupportInitialize)(this.lkpPer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPerView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIFA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUFA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMgr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblPer;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPer;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpPerView;
        private DevExpress.XtraEditors.LabelControl lblOd;
        private DevExpress.XtraEditors.DateEdit dtOd;
        private DevExpress.XtraEditors.LabelControl lblDo;
        private DevExpress.XtraEditors.DateEdit dtDo;
        private DevExpress.XtraEditors.CheckEdit chkIFA;
        private DevExpress.XtraEditors.CheckEdit chkUFA;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraBars.BarManager barMgr;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnPrikazi;
        private DevExpress.XtraBars.BarButtonItem btnZaprimi;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
