namespace FenneLia.Forms
{
    partial class SKLEditCij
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
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lkpSKL_VRC = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.txtPrimCij = new DevExpress.XtraEditors.TextEdit();
            this.lblPrimVal = new DevExpress.XtraEditors.LabelControl();
            this.lblRoba = new DevExpress.XtraEditors.LabelControl();
            this.edtRoba = new DevExpress.XtraEditors.ButtonEdit();
            this.lbRoba = new DevExpress.XtraEditors.LabelControl();
            this.dtDatum = new DevExpress.XtraEditors.DateEdit();
            this.txtSecCij = new DevExpress.XtraEditors.TextEdit();
            this.lblSecVal = new DevExpress.XtraEditors.LabelControl();
            this.lblTecVal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSKL_VRC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimCij.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRoba.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecCij.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(70, 117);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(31, 13);
            this.labelControl2.TabIndex = 46;
            this.labelControl2.Text = "Datum";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(70, 156);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(56, 13);
            this.labelControl4.TabIndex = 48;
            this.labelControl4.Text = "Vrsta cijene";
            // 
            // lkpSKL_VRC
            // 
            this.lkpSKL_VRC.Location = new System.Drawing.Point(155, 153);
            this.lkpSKL_VRC.Name = "lkpSKL_VRC";
            this.lkpSKL_VRC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpSKL_VRC.Properties.View = this.gridView1;
            this.lkpSKL_VRC.Size = new System.Drawing.Size(226, 20);
            this.lkpSKL_VRC.TabIndex = 2;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // txtPrimCij
            // 
            this.txtPrimCij.Location = new System.Drawing.Point(155, 192);
            this.txtPrimCij.Name = "txtPrimCij";
            this.txtPrimCij.Size = new System.Drawing.Size(226, 20);
            this.txtPrimCij.TabIndex = 3;
            // 
            // lblPrimVal
            // 
            this.lblPrimVal.Location = new System.Drawing.Point(70, 195);
            this.lblPrimVal.Name = "lblPrimVal";
            this.lblPrimVal.Size = new System.Drawing.Size(23, 13);
            this.lblPrimVal.TabIndex = 50;
            this.lblPrimVal.Text = "Val 1";
            // 
            // lblRoba
            // 
            this.lblRoba.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblRoba.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblRoba.Location = new System.Drawing.Point(155, 81);
            this.lblRoba.Name = "lblRoba";
            this.lblRoba.Size = new System.Drawing.Size(255, 16);
            this.lblRoba.TabIndex = 100;
            this.lblRoba.Text = "Roba";
            // 
            // edtRoba
            // 
            this.edtRoba.Location = new System.Drawing.Point(155, 55);
            this.edtRoba.Name = "edtRoba";
            this.edtRoba.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtRoba.Size = new System.Drawing.Size(192, 20);
            this.edtRoba.TabIndex = 0;
            // 
            // lbRoba
            // 
            this.lbRoba.Location = new System.Drawing.Point(70, 58);
            this.lbRoba.Name = "lbRoba";
            this.lbRoba.Size = new System.Drawing.Size(25, 13);
            this.lbRoba.TabIndex = 99;
            this.lbRoba.Text = "Roba";
            // 
            // dtDatum
            // 
            this.dtDatum.EditValue = null;
            this.dtDatum.Location = new System.Drawing.Point(155, 114);
            this.dtDatum.MenuManager = this.barMgr;
            this.dtDatum.Name = "dtDatum";
            this.dtDatum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatum.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDatum.Size = new System.Drawing.Size(130, 20);
            this.dtDatum.TabIndex = 1;
            // 
            // txtSecCij
            // 
            this.txtSecCij.Location = new System.Drawing.Point(155, 231);
            this.txtSecCij.Name = "txtSecCij";
            this.txtSecCij.Size = new System.Drawing.Size(226, 20);
            this.txtSecCij.TabIndex = 4;
            // 
            // lblSecVal
            // 
            this.lblSecVal.Location = new System.Drawing.Point(70, 234);
            this.lblSecVal.Name = "lblSecVal";
            this.lblSecVal.Size = new System.Drawing.Size(23, 13);
            this.lblSecVal.TabIndex = 103;
            this.lblSecVal.Text = "Val 2";
            // 
            // lblTecVal
            // 
            this.lblTecVal.Location = new System.Drawing.Point(155, 269);
            this.lblTecVal.Name = "lblTecVal";
            this.lblTecVal.Size = new System.Drawing.Size(23, 13);
            this.lblTecVal.TabIndex = 104;
            this.lblTecVal.Text = "Val 2";
            // 
            // SKLEditCij
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 377);
            this.Controls.Add(this.lblTecVal);
            this.Controls.Add(this.txtSecCij);
            this.Controls.Add(this.lblSecVal);
            this.Controls.Add(this.dtDatum);
            this.Controls.Add(this.lblRoba);
            this.Controls.Add(this.edtRoba);
            this.Controls.Add(this.lbRoba);
            this.Controls.Add(this.txtPrimCij);
            this.Controls.Add(this.lblPrimVal);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lkpSKL_VRC);
            this.Controls.Add(this.labelControl2);
            this.Name = "SKLEditCij";
            this.Text = "EditValuta";
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.lkpSKL_VRC, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.lblPrimVal, 0);
            this.Controls.SetChildIndex(this.txtPrimCij, 0);
            this.Controls.SetChildIndex(this.lbRoba, 0);
            this.Controls.SetChildIndex(this.edtRoba, 0);
            this.Controls.SetChildIndex(this.lblRoba, 0);
            this.Controls.SetChildIndex(this.dtDatum, 0);
            this.Controls.SetChildIndex(this.lblSecVal, 0);
            this.Controls.SetChildIndex(this.txtSecCij, 0);
            this.Controls.SetChildIndex(this.lblTecVal, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lkpSKL_VRC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimCij.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRoba.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecCij.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GridLookUpEdit lkpSKL_VRC;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.TextEdit txtPrimCij;
        private DevExpress.XtraEditors.LabelControl lblPrimVal;
        private DevExpress.XtraEditors.LabelControl lblRoba;
        private DevExpress.XtraEditors.ButtonEdit edtRoba;
        private DevExpress.XtraEditors.LabelControl lbRoba;
        private DevExpress.XtraEditors.DateEdit dtDatum;
        private DevExpress.XtraEditors.TextEdit txtSecCij;
        private DevExpress.XtraEditors.LabelControl lblSecVal;
        private DevExpress.XtraEditors.LabelControl lblTecVal;
    }
}
