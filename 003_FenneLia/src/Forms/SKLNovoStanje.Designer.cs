namespace FenneLia.Forms
{
    partial class SKLNovoStanje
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
            this.lblTip = new DevExpress.XtraEditors.LabelControl();
            this.lblSkl = new DevExpress.XtraEditors.LabelControl();
            this.lblDatum = new DevExpress.XtraEditors.LabelControl();
            this.dtDatum = new DevExpress.XtraEditors.DateEdit();
            this.lblVkl = new DevExpress.XtraEditors.LabelControl();
            this.clbVkl = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.lblTip.Location = new System.Drawing.Point(30, 20);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(300, 27);
            this.lblTip.TabIndex = 10;
            this.lblTip.Text = "Novo stanje";
            // 
            // lblSkl
            // 
            this.lblSkl.Location = new System.Drawing.Point(30, 58);
            this.lblSkl.Name = "lblSkl";
            this.lblSkl.Size = new System.Drawing.Size(300, 13);
            this.lblSkl.TabIndex = 11;
            this.lblSkl.Text = "lblSkl";
            // 
            // lblDatum
            // 
            this.lblDatum.Location = new System.Drawing.Point(30, 92);
            this.lblDatum.Name = "lblDatum";
            this.lblDatum.Size = new System.Drawing.Size(62, 13);
            this.lblDatum.TabIndex = 12;
            this.lblDatum.Text = "Datum stanja";
            // 
            // dtDatum
            // 
            this.dtDatum.Location = new System.Drawing.Point(150, 89);
            this.dtDatum.Name = "dtDatum";
            this.dtDatum.Size = new System.Drawing.Size(130, 20);
            this.dtDatum.TabIndex = 0;
            // 
            // lblVkl
            // 
            this.lblVkl.Location = new System.Drawing.Point(30, 126);
            this.lblVkl.Name = "lblVkl";
            this.lblVkl.Size = new System.Drawing.Size(90, 13);
            this.lblVkl.TabIndex = 13;
            this.lblVkl.Text = "Vrste klasa robe";
            // 
            // clbVkl
            // 
            this.clbVkl.CheckOnClick = true;
            this.clbVkl.Location = new System.Drawing.Point(150, 126);
            this.clbVkl.Name = "clbVkl";
            this.clbVkl.Size = new System.Drawing.Size(230, 124);
            this.clbVkl.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(150, 268);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Otvori stanje";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(270, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Odustani";
            // 
            // SKLNovoStanje
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 320);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.clbVkl);
            this.Controls.Add(this.lblVkl);
            this.Controls.Add(this.dtDatum);
            this.Controls.Add(this.lblDatum);
            this.Controls.Add(this.lblSkl);
            this.Controls.Add(this.lblTip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SKLNovoStanje";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nova inventura/stanje";
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblTip;
        private DevExpress.XtraEditors.LabelControl lblSkl;
        private DevExpress.XtraEditors.LabelControl lblDatum;
        private DevExpress.XtraEditors.DateEdit dtDatum;
        private DevExpress.XtraEditors.LabelControl lblVkl;
        private System.Windows.Forms.CheckedListBox clbVkl;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
