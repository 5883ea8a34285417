namespace FenneLia.Forms
{
    partial class PDVEditStavke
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
            this.lblNaslov = new DevExpress.XtraEditors.LabelControl();
            this.lblPer = new DevExpress.XtraEditors.LabelControl();
            this.lkpPer = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpPerView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblVS = new DevExpress.XtraEditors.LabelControl();
            this.lkpVS = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpVSView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblBRDK = new DevExpress.XtraEditors.LabelControl();
            this.txtBRDK = new DevExpress.XtraEditors.TextEdit();
            this.lblatDok = new DevExpress.XtraEditors.LabelControl();
            this.dtDatDok = new DevExpress.XtraEditors.DateEdit();
            this.lblPartner = new DevExpress.XtraEditors.LabelControl();
            this.lkpPartner = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpPartnerView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblPD = new DevExpress.XtraEditors.LabelControl();
            this.lkpPD = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpPDView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblVPD = new DevExpress.XtraEditors.LabelControl();
            this.txtVPD = new DevExpress.XtraEditors.TextEdit();
            this.lblatPerDojava = new DevExpress.XtraEditors.LabelControl();
            this.dtDatPerDojava = new DevExpress.XtraEditors.DateEdit();
            this.chkIPD = new DevExpress.XtraEditors.CheckEdit();
            this.lblDojavaBr = new DevExpress.XtraEditors.LabelControl();
            this.txtDojavaBr = new DevExpress.XtraEditors.TextEdit();
            this.lblojavaDat = new DevExpress.XtraEditors.LabelControl();
            this.dtDojavaDat = new DevExpress.XtraEditors.DateEdit();
            this.lblZakljucen = new DevExpress.XtraEditors.LabelControl();
            this.gcDet = new DevExpress.XtraGrid.GridControl();
            this.gvDet = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPerView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVSView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBRDK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatDok.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPartner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPartnerView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPDView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVPD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatPerDojava.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIPD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDojavaBr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDojavaDat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDet)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNaslov
            // 
            this.lblNaslov.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.lblNaslov.Location = new System.Drawing.Point(33, 40);
            this.lblNaslov.Name = "lblNaslov";
            this.lblNaslov.TabIndex = 100;
            this.lblNaslov.Text = "Stavka PDV-a";
            // 
            // lblPer
            // 
            this.lblPer.Location = new System.Drawing.Point(36, 93);
            this.lblPer.Name = "lblPer";
            this.lblPer.TabIndex = 101;
            this.lblPer.Text = "Period";
            // 
            // lkpPer
            // 
            this.lkpPer.Location = new System.Drawing.Point(171, 90);
            this.lkpPer.Name = "lkpPer";
            this.lkpPer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPer.Properties.View = this.lkpPerView;
            this.lkpPer.Size = new System.Drawing.Size(200, 20);
            this.lkpPer.TabIndex = 2;
            // 
            // lkpPerView
            // 
            this.lkpPerView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpPerView.Name = "lkpPerView";
            this.lkpPerView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpPerView.OptionsView.ShowGroupPanel = false;
            // 
            // lblVS
            // 
            this.lblVS.Location = new System.Drawing.Point(36, 123);
            this.lblVS.Name = "lblVS";
            this.lblVS.TabIndex = 103;
            this.lblVS.Text = "Vrsta dokumenta";
            // 
            // lkpVS
            // 
            this.lkpVS.Location = new System.Drawing.Point(171, 120);
            this.lkpVS.Name = "lkpVS";
            this.lkpVS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVS.Properties.View = this.lkpVSView;
            this.lkpVS.Size = new System.Drawing.Size(230, 20);
            this.lkpVS.TabIndex = 4;
            // 
            // lkpVSView
            // 
            this.lkpVSView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpVSView.Name = "lkpVSView";
            this.lkpVSView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpVSView.OptionsView.ShowGroupPanel = false;
            // 
            // lblBRDK
            // 
            this.lblBRDK.Location = new System.Drawing.Point(36, 153);
            this.lblBRDK.Name = "lblBRDK";
            this.lblBRDK.TabIndex = 105;
            this.lblBRDK.Text = "Dokument";
            // 
            // txtBRDK
            // 
            this.txtBRDK.Location = new System.Drawing.Point(171, 150);
            this.txtBRDK.Name = "txtBRDK";
            this.txtBRDK.Size = new System.Drawing.Size(200, 20);
            this.txtBRDK.TabIndex = 6;
            // 
            // lblatDok
            // 
            this.lblatDok.Location = new System.Drawing.Point(36, 183);
            this.lblatDok.Name = "lblatDok";
            this.lblatDok.TabIndex = 107;
            this.lblatDok.Text = "Datum dokumenta";
            // 
            // dtDatDok
            // 
            this.dtDatDok.EditValue = null;
            this.dtDatDok.Location = new System.Drawing.Point(171, 180);
            this.dtDatDok.Name = "dtDatDok";
            this.dtDatDok.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatDok.Size = new System.Drawing.Size(120, 20);
            this.dtDatDok.TabIndex = 8;
            // 
            // lblPartner
            // 
            this.lblPartner.Location = new System.Drawing.Point(36, 213);
            this.lblPartner.Name = "lblPartner";
            this.lblPartner.TabIndex = 109;
            this.lblPartner.Text = "Partner";
            // 
            // lkpPartner
            // 
            this.lkpPartner.Location = new System.Drawing.Point(171, 210);
            this.lkpPartner.Name = "lkpPartner";
            this.lkpPartner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPartner.Properties.View = this.lkpPartnerView;
            this.lkpPartner.Size = new System.Drawing.Size(240, 20);
            this.lkpPartner.TabIndex = 10;
            // 
            // lkpPartnerView
            // 
            this.lkpPartnerView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpPartnerView.Name = "lkpPartnerView";
            this.lkpPartnerView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpPartnerView.OptionsView.ShowGroupPanel = false;
            // 
            // lblPD
            // 
            this.lblPD.Location = new System.Drawing.Point(36, 243);
            this.lblPD.Name = "lblPD";
            this.lblPD.TabIndex = 111;
            this.lblPD.Text = "PDV knjiga";
            // 
            // lkpPD
            // 
            this.lkpPD.Location = new System.Drawing.Point(171, 240);
            this.lkpPD.Name = "lkpPD";
            this.lkpPD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPD.Properties.View = this.lkpPDView;
            this.lkpPD.Size = new System.Drawing.Size(300, 20);
            this.lkpPD.TabIndex = 12;
            // 
            // lkpPDView
            // 
            this.lkpPDView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpPDView.Name = "lkpPDView";
            this.lkpPDView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpPDView.OptionsView.ShowGroupPanel = false;
            // 
            // lblVPD
            // 
            this.lblVPD.Location = new System.Drawing.Point(440, 93);
            this.lblVPD.Name = "lblVPD";
            this.lblVPD.TabIndex = 113;
            this.lblVPD.Text = "Vrsta poreza";
            // 
            // txtVPD
            // 
            this.txtVPD.Location = new System.Drawing.Point(560, 90);
            this.txtVPD.Name = "txtVPD";
            this.txtVPD.Size = new System.Drawing.Size(80, 20);
            this.txtVPD.TabIndex = 14;
            // 
            // lblatPerDojava
            // 
            this.lblatPerDojava.Location = new System.Drawing.Point(440, 123);
            this.lblatPerDojava.Name = "lblatPerDojava";
            this.lblatPerDojava.TabIndex = 115;
            this.lblatPerDojava.Text = "Period dojave";
            // 
            // dtDatPerDojava
            // 
            this.dtDatPerDojava.EditValue = null;
            this.dtDatPerDojava.Location = new System.Drawing.Point(560, 120);
            this.dtDatPerDojava.Name = "dtDatPerDojava";
            this.dtDatPerDojava.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatPerDojava.Size = new System.Drawing.Size(120, 20);
            this.dtDatPerDojava.TabIndex = 16;
            // 
            // chkIPD
            // 
            this.chkIPD.Location = new System.Drawing.Point(560, 150);
            this.chkIPD.Name = "chkIPD";
            this.chkIPD.Properties.Caption = "Dojavljen";
            this.chkIPD.Size = new System.Drawing.Size(150, 20);
            this.chkIPD.TabIndex = 17;
            // 
            // lblDojavaBr
            // 
            this.lblDojavaBr.Location = new System.Drawing.Point(440, 183);
            this.lblDojavaBr.Name = "lblDojavaBr";
            this.lblDojavaBr.TabIndex = 118;
            this.lblDojavaBr.Text = "Broj dojave";
            // 
            // txtDojavaBr
            // 
            this.txtDojavaBr.Location = new System.Drawing.Point(560, 180);
            this.txtDojavaBr.Name = "txtDojavaBr";
            this.txtDojavaBr.Size = new System.Drawing.Size(120, 20);
            this.txtDojavaBr.TabIndex = 19;
            // 
            // lblojavaDat
            // 
            this.lblojavaDat.Location = new System.Drawing.Point(440, 213);
            this.lblojavaDat.Name = "lblojavaDat";
            this.lblojavaDat.TabIndex = 120;
            this.lblojavaDat.Text = "Dojava";
            // 
            // dtDojavaDat
            // 
            this.dtDojavaDat.EditValue = null;
            this.dtDojavaDat.Location = new System.Drawing.Point(560, 210);
            this.dtDojavaDat.Name = "dtDojavaDat";
            this.dtDojavaDat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDojavaDat.Size = new System.Drawing.Size(120, 20);
            this.dtDojavaDat.TabIndex = 21;
            // 
            // lblZakljucen
            // 
            this.lblZakljucen.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblZakljucen.Visible = false;
            this.lblZakljucen.Location = new System.Drawing.Point(300, 52);
            this.lblZakljucen.Name = "lblZakljucen";
            this.lblZakljucen.TabIndex = 122;
            this.lblZakljucen.Text = "Period je zaključen - promjena nije dozvoljena!";
            // 
            // gcDet
            // 
            this.gcDet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcDet.Location = new System.Drawing.Point(36, 280);
            this.gcDet.MainView = this.gvDet;
            this.gcDet.Name = "gcDet";
            this.gcDet.Size = new System.Drawing.Size(640, 160);
            this.gcDet.TabIndex = 23;
            this.gcDet.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDet});
            // 
            // gvDet
            // 
            this.gvDet.GridControl = this.gcDet;
            this.gvDet.Name = "gvDet";
            // 
            // PDVEditStavke
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 490);
            this.Controls.Add(this.lblNaslov);
            this.Controls.Add(this.lblPer);
            this.Controls.Add(this.lkpPer);
            this.Controls.Add(this.lblVS);
            this.Controls.Add(this.lkpVS);
            this.Controls.Add(this.lblBRDK);
            this.Controls.Add(this.txtBRDK);
            this.Controls.Add(this.lblatDok);
            this.Controls.Add(this.dtDatDok);
            this.Controls.Add(this.lblPartner);
            this.Controls.Add(this.lkpPartner);
            this.Controls.Add(this.lblPD);
            this.Controls.Add(this.lkpPD);
            this.Controls.Add(this.lblVPD);
            this.Controls.Add(this.txtVPD);
            this.Controls.Add(this.lblatPerDojava);
            this.Controls.Add(this.dtDatPerDojava);
            this.Controls.Add(this.chkIPD);
            this.Controls.Add(this.lblDojavaBr);
            this.Controls.Add(this.txtDojavaBr);
            this.Controls.Add(this.lblojavaDat);
            this.Controls.Add(this.dtDojavaDat);
            this.Controls.Add(this.lblZakljucen);
            this.Controls.Add(this.gcDet);
            this.Name = "PDVEditStavke";
            this.Text = "PDVEditStavke";
            ((System.ComponentModel.ISupportInitialize)(this.lkpPer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPerView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVSView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBRDK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatDok.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPartner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPartnerView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPDView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVPD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatPerDojava.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIPD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDojavaBr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDojavaDat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblNaslov;
        private DevExpress.XtraEditors.LabelControl lblPer;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPer;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpPerView;
        private DevExpress.XtraEditors.LabelControl lblVS;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVS;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpVSView;
        private DevExpress.XtraEditors.LabelControl lblBRDK;
        private DevExpress.XtraEditors.TextEdit txtBRDK;
        private DevExpress.XtraEditors.LabelControl lblatDok;
        private DevExpress.XtraEditors.DateEdit dtDatDok;
        private DevExpress.XtraEditors.LabelControl lblPartner;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPartner;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpPartnerView;
        private DevExpress.XtraEditors.LabelControl lblPD;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPD;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpPDView;
        private DevExpress.XtraEditors.LabelControl lblVPD;
        private DevExpress.XtraEditors.TextEdit txtVPD;
        private DevExpress.XtraEditors.LabelControl lblatPerDojava;
        private DevExpress.XtraEditors.DateEdit dtDatPerDojava;
        private DevExpress.XtraEditors.CheckEdit chkIPD;
        private DevExpress.XtraEditors.LabelControl lblDojavaBr;
        private DevExpress.XtraEditors.TextEdit txtDojavaBr;
        private DevExpress.XtraEditors.LabelControl lblojavaDat;
        private DevExpress.XtraEditors.DateEdit dtDojavaDat;
        private DevExpress.XtraEditors.LabelControl lblZakljucen;
        private DevExpress.XtraGrid.GridControl gcDet;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDet;
    }
}
