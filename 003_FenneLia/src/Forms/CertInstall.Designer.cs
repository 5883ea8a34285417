namespace FenneLia.Forms
{
    partial class CertInstall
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
            this.memUpute = new DevExpress.XtraEditors.MemoEdit();
            this.btnOpenDir = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.memUpute.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memUpute
            // 
            this.memUpute.Location = new System.Drawing.Point(12, 12);
            this.memUpute.Name = "memUpute";
            this.memUpute.Properties.ReadOnly = true;
            this.memUpute.Size = new System.Drawing.Size(576, 180);
            this.memUpute.TabIndex = 0;
            // 
            // btnOpenDir
            // 
            this.btnOpenDir.Location = new System.Drawing.Point(12, 204);
            this.btnOpenDir.Name = "btnOpenDir";
            this.btnOpenDir.Size = new System.Drawing.Size(150, 23);
            this.btnOpenDir.TabIndex = 1;
            this.btnOpenDir.Text = "Otvori mapu certifikata";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(488, 204);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Zatvori";
            // 
            // CertInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(600, 239);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOpenDir);
            this.Controls.Add(this.memUpute);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CertInstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Instalacija root certifikata";
            ((System.ComponentModel.ISupportInitialize)(this.memUpute.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit memUpute;
        private DevExpress.XtraEditors.SimpleButton btnOpenDir;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
