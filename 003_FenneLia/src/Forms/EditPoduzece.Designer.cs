namespace FenneLia.Forms
{
    partial class EditPoduzece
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
            this.lbNaziv = new DevExpress.XtraEditors.LabelControl();
            this.txtNaziv = new DevExpress.XtraEditors.TextEdit();
            this.txtID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblPar = new DevExpress.XtraEditors.LabelControl();
            this.edtPar = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbNaziv
            // 
            this.lbNaziv.Location = new System.Drawing.Point(41, 107);
            this.lbNaziv.Name = "lbNaziv";
            this.lbNaziv.Size = new System.Drawing.Size(26, 13);
            this.lbNaziv.TabIndex = 4;
            this.lbNaziv.Text = "Naziv";
            // 
            // txtNaziv
            // 
            this.txtNaziv.Location = new System.Drawing.Point(173, 104);
            this.txtNaziv.Name = "txtNaziv";
            this.txtNaziv.Size = new System.Drawing.Size(226, 20);
            this.txtNaziv.TabIndex = 1;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(173, 62);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(226, 20);
            this.txtID.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(41, 65);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(22, 13);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "Šifra";
            // 
            // lblPar
            // 
            this.lblPar.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblPar.Location = new System.Drawing.Point(173, 184);
            this.lblPar.Name = "lblPar";
            this.lblPar.Size = new System.Drawing.Size(76, 19);
            this.lblPar.TabIndex = 84;
            this.lblPar.Text = "Proizvođač";
            // 
            // edtPar
            // 
            this.edtPar.Location = new System.Drawing.Point(173, 146);
            this.edtPar.Name = "edtPar";
            this.edtPar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPar.Size = new System.Drawing.Size(175, 20);
            this.edtPar.TabIndex = 2;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(41, 149);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(70, 13);
            this.labelControl15.TabIndex = 83;
            this.labelControl15.Text = "Vezani partner";
            // 
            // EditPoduzece
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 284);
            this.Controls.Add(this.lblPar);
            this.Controls.Add(this.edtPar);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtNaziv);
            this.Controls.Add(this.lbNaziv);
            this.Name = "EditPoduzece";
            this.Text = "EditPoduzece";
            this.Controls.SetChildIndex(this.lbNaziv, 0);
            this.Controls.SetChildIndex(this.txtNaziv, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.txtID, 0);
            this.Controls.SetChildIndex(this.labelControl15, 0);
            this.Controls.SetChildIndex(this.edtPar, 0);
            this.Controls.SetChildIndex(this.lblPar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lbNaziv;
        private DevExpress.XtraEditors.TextEdit txtNaziv;
        private DevExpress.XtraEditors.TextEdit txtID;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblPar;
        private DevExpress.XtraEditors.ButtonEdit edtPar;
        private DevExpress.XtraEditors.LabelControl labelControl15;
    }
}
