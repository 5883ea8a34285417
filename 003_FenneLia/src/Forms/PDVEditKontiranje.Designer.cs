namespace FenneLia.Forms
{
    partial class PDVEditKontiranje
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
            this.lblPD = new DevExpress.XtraEditors.LabelControl();
            this.lkpPD = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpPDView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblVPD = new DevExpress.XtraEditors.LabelControl();
            this.txtVPD = new DevExpress.XtraEditors.TextEdit();
            this.lblPorez = new DevExpress.XtraEditors.LabelControl();
            this.lkpPorez = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpPorezView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblDRZ = new DevExpress.XtraEditors.LabelControl();
            this.lkpDRZ = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpDRZView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblKonto = new DevExpress.XtraEditors.LabelControl();
            this.lkpKonto = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpKontoView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPDView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVPD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPorez.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPorezView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpDRZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpDRZView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKonto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKontoView)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNaslov
            // 
            this.lblNaslov.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.lblNaslov.Location = new System.Drawing.Point(33, 47);
            this.lblNaslov.Name = "lblNaslov";
            this.lblNaslov.TabIndex = 100;
            this.lblNaslov.Text = "Kontiranje PDV-a";
            // 
            // lblPD
            // 
            this.lblPD.Location = new System.Drawing.Point(36, 103);
            this.lblPD.Name = "lblPD";
            this.lblPD.TabIndex = 101;
            this.lblPD.Text = "PDV knjiga";
            // 
            // lkpPD
            // 
            this.lkpPD.Location = new System.Drawing.Point(171, 100);
            this.lkpPD.Name = "lkpPD";
            this.lkpPD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPD.Properties.View = this.lkpPDView;
            this.lkpPD.Size = new System.Drawing.Size(300, 20);
            this.lkpPD.TabIndex = 2;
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
            this.lblVPD.Location = new System.Drawing.Point(36, 140);
            this.lblVPD.Name = "lblVPD";
            this.lblVPD.TabIndex = 103;
            this.lblVPD.Text = "Vrsta poreza";
            // 
            // txtVPD
            // 
            this.txtVPD.Location = new System.Drawing.Point(171, 137);
            this.txtVPD.Name = "txtVPD";
            this.txtVPD.Size = new System.Drawing.Size(80, 20);
            this.txtVPD.TabIndex = 4;
            // 
            // lblPorez
            // 
            this.lblPorez.Location = new System.Drawing.Point(36, 177);
            this.lblPorez.Name = "lblPorez";
            this.lblPorez.TabIndex = 105;
            this.lblPorez.Text = "Stopa poreza";
            // 
            // lkpPorez
            // 
            this.lkpPorez.Location = new System.Drawing.Point(171, 174);
            this.lkpPorez.Name = "lkpPorez";
            this.lkpPorez.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPorez.Properties.View = this.lkpPorezView;
            this.lkpPorez.Size = new System.Drawing.Size(200, 20);
            this.lkpPorez.TabIndex = 6;
            // 
            // lkpPorezView
            // 
            this.lkpPorezView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpPorezView.Name = "lkpPorezView";
            this.lkpPorezView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpPorezView.OptionsView.ShowGroupPanel = false;
            // 
            // lblDRZ
            // 
            this.lblDRZ.Location = new System.Drawing.Point(36, 214);
            this.lblDRZ.Name = "lblDRZ";
            this.lblDRZ.TabIndex = 107;
            this.lblDRZ.Text = "Tip države";
            // 
            // lkpDRZ
            // 
            this.lkpDRZ.Location = new System.Drawing.Point(171, 211);
            this.lkpDRZ.Name = "lkpDRZ";
            this.lkpDRZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpDRZ.Properties.View = this.lkpDRZView;
            this.lkpDRZ.Size = new System.Drawing.Size(200, 20);
            this.lkpDRZ.TabIndex = 8;
            // 
            // lkpDRZView
            // 
            this.lkpDRZView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpDRZView.Name = "lkpDRZView";
            this.lkpDRZView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpDRZView.OptionsView.ShowGroupPanel = false;
            // 
            // lblKonto
            // 
            this.lblKonto.Location = new System.Drawing.Point(36, 251);
            this.lblKonto.Name = "lblKonto";
            this.lblKonto.TabIndex = 109;
            this.lblKonto.Text = "Konto";
            // 
            // lkpKonto
            // 
            this.lkpKonto.Location = new System.Drawing.Point(171, 248);
            this.lkpKonto.Name = "lkpKonto";
            this.lkpKonto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpKonto.Properties.View = this.lkpKontoView;
            this.lkpKonto.Size = new System.Drawing.Size(382, 20);
            this.lkpKonto.TabIndex = 10;
            // 
            // lkpKontoView
            // 
            this.lkpKontoView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpKontoView.Name = "lkpKontoView";
            this.lkpKontoView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpKontoView.OptionsView.ShowGroupPanel = false;
            // 
            // PDVEditKontiranje
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 358);
            this.Controls.Add(this.lblNaslov);
            this.Controls.Add(this.lblPD);
            this.Controls.Add(this.lkpPD);
            this.Controls.Add(this.lblVPD);
            this.Controls.Add(this.txtVPD);
            this.Controls.Add(this.lblPorez);
            this.Controls.Add(this.lkpPorez);
            this.Controls.Add(this.lblDRZ);
            this.Controls.Add(this.lkpDRZ);
            this.Controls.Add(this.lblKonto);
            this.Controls.Add(this.lkpKonto);
            this.Name = "PDVEditKontiranje";
            this.Text = "PDVEditKontiranje";
            ((System.ComponentModel.ISupportInitialize)(this.lkpPD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPDView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVPD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPorez.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPorezView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpDRZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpDRZView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKonto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKontoView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblNaslov;
        private DevExpress.XtraEditors.LabelControl lblPD;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPD;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpPDView;
        private DevExpress.XtraEditors.LabelControl lblVPD;
        private DevExpress.XtraEditors.TextEdit txtVPD;
        private DevExpress.XtraEditors.LabelControl lblPorez;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPorez;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpPorezView;
        private DevExpress.XtraEditors.LabelControl lblDRZ;
        private DevExpress.XtraEditors.GridLookUpEdit lkpDRZ;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpDRZView;
        private DevExpress.XtraEditors.LabelControl lblKonto;
        private DevExpress.XtraEditors.GridLookUpEdit lkpKonto;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpKontoView;
    }
}
