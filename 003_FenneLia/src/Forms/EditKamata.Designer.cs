namespace FenneLia.Forms
{
    partial class EditKamata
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lkpKAMV = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpKAMVView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dtOdDatuma = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtStopa = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lkpKAMGM = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpKAMGMView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKAMV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKAMVView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOdDatuma.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOdDatuma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStopa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKAMGM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKAMGMView)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl1.Location = new System.Drawing.Point(33, 47);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(300, 33);
            this.labelControl1.TabIndex = 101;
            this.labelControl1.Text = "Kamata";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(36, 103);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 13);
            this.labelControl2.TabIndex = 102;
            this.labelControl2.Text = "Vrsta kamate";
            // 
            // lkpKAMV
            // 
            this.lkpKAMV.Location = new System.Drawing.Point(171, 100);
            this.lkpKAMV.Name = "lkpKAMV";
            this.lkpKAMV.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpKAMV.Properties.View = this.lkpKAMVView;
            this.lkpKAMV.Size = new System.Drawing.Size(226, 20);
            this.lkpKAMV.TabIndex = 0;
            // 
            // lkpKAMVView
            // 
            this.lkpKAMVView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpKAMVView.Name = "lkpKAMVView";
            this.lkpKAMVView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpKAMVView.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(36, 140);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(54, 13);
            this.labelControl3.TabIndex = 103;
            this.labelControl3.Text = "Od datuma";
            // 
            // dtOdDatuma
            // 
            this.dtOdDatuma.EditValue = null;
            this.dtOdDatuma.Location = new System.Drawing.Point(171, 137);
            this.dtOdDatuma.Name = "dtOdDatuma";
            this.dtOdDatuma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtOdDatuma.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtOdDatuma.Size = new System.Drawing.Size(138, 20);
            this.dtOdDatuma.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(36, 177);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(90, 13);
            this.labelControl4.TabIndex = 104;
            this.labelControl4.Text = "Kamatna stopa %";
            // 
            // txtStopa
            // 
            this.txtStopa.Location = new System.Drawing.Point(171, 174);
            this.txtStopa.Name = "txtStopa";
            this.txtStopa.Size = new System.Drawing.Size(100, 20);
            this.txtStopa.TabIndex = 2;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(36, 214);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(114, 13);
            this.labelControl5.TabIndex = 105;
            this.labelControl5.Text = "Period ukamaćivanja";
            // 
            // lkpKAMGM
            // 
            this.lkpKAMGM.Location = new System.Drawing.Point(171, 211);
            this.lkpKAMGM.Name = "lkpKAMGM";
            this.lkpKAMGM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpKAMGM.Properties.View = this.lkpKAMGMView;
            this.lkpKAMGM.Size = new System.Drawing.Size(226, 20);
            this.lkpKAMGM.TabIndex = 3;
            // 
            // lkpKAMGMView
            // 
            this.lkpKAMGMView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpKAMGMView.Name = "lkpKAMGMView";
            this.lkpKAMGMView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpKAMGMView.OptionsView.ShowGroupPanel = false;
            // 
            // EditKamata
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 288);
            this.Controls.Add(this.lkpKAMGM);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtStopa);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.dtOdDatuma);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lkpKAMV);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "EditKamata";
            this.Text = "EditKamata";
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.lkpKAMV, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.dtOdDatuma, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.txtStopa, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.lkpKAMGM, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lkpKAMV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKAMVView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOdDatuma.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOdDatuma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStopa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKAMGM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKAMGMView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GridLookUpEdit lkpKAMV;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpKAMVView;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dtOdDatuma;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtStopa;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.GridLookUpEdit lkpKAMGM;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpKAMGMView;
    }
}
