namespace FenneLia.Forms
{
    partial class EditKamataPartner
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
            this.edtPar = new DevExpress.XtraEditors.ButtonEdit();
            this.lblPar = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lkpKAMV = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpKAMVView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.rgDK = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKAMV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKAMVView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgDK.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl1.Location = new System.Drawing.Point(33, 47);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(300, 33);
            this.labelControl1.TabIndex = 101;
            this.labelControl1.Text = "Kamata partnera";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(36, 103);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(42, 13);
            this.labelControl2.TabIndex = 102;
            this.labelControl2.Text = "Partner";
            // 
            // edtPar
            // 
            this.edtPar.Location = new System.Drawing.Point(171, 100);
            this.edtPar.Name = "edtPar";
            this.edtPar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPar.Size = new System.Drawing.Size(186, 20);
            this.edtPar.TabIndex = 0;
            // 
            // lblPar
            // 
            this.lblPar.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblPar.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblPar.Location = new System.Drawing.Point(379, 99);
            this.lblPar.Name = "lblPar";
            this.lblPar.Size = new System.Drawing.Size(200, 19);
            this.lblPar.TabIndex = 152;
            this.lblPar.Text = "";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(36, 140);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 13);
            this.labelControl3.TabIndex = 103;
            this.labelControl3.Text = "Vrsta kamate";
            // 
            // lkpKAMV
            // 
            this.lkpKAMV.Location = new System.Drawing.Point(171, 137);
            this.lkpKAMV.Name = "lkpKAMV";
            this.lkpKAMV.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpKAMV.Properties.View = this.lkpKAMVView;
            this.lkpKAMV.Size = new System.Drawing.Size(226, 20);
            this.lkpKAMV.TabIndex = 1;
            // 
            // lkpKAMVView
            // 
            this.lkpKAMVView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpKAMVView.Name = "lkpKAMVView";
            this.lkpKAMVView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpKAMVView.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(36, 177);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(78, 13);
            this.labelControl4.TabIndex = 104;
            this.labelControl4.Text = "Definirana za";
            // 
            // rgDK
            // 
            this.rgDK.Location = new System.Drawing.Point(171, 174);
            this.rgDK.Name = "rgDK";
            this.rgDK.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Dobavljači"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Kupci")});
            this.rgDK.Size = new System.Drawing.Size(226, 30);
            this.rgDK.TabIndex = 2;
            // 
            // EditKamataPartner
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 261);
            this.Controls.Add(this.rgDK);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lkpKAMV);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lblPar);
            this.Controls.Add(this.edtPar);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "EditKamataPartner";
            this.Text = "EditKamataPartner";
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.edtPar, 0);
            this.Controls.SetChildIndex(this.lblPar, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.lkpKAMV, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.rgDK, 0);
            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKAMV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKAMVView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgDK.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ButtonEdit edtPar;
        private DevExpress.XtraEditors.LabelControl lblPar;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GridLookUpEdit lkpKAMV;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpKAMVView;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.RadioGroup rgDK;
    }
}
