namespace FenneLia.Forms
{
    partial class ChangePass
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblKorisnik = new DevExpress.XtraEditors.LabelControl();
            this.lblStara = new DevExpress.XtraEditors.LabelControl();
            this.txtStara = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtNova = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtPonovo = new DevExpress.XtraEditors.TextEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtStara.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNova.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPonovo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 18);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(110, 13);
            this.labelControl1.Text = "Korisnik";
            // 
            // lblKorisnik
            // 
            this.lblKorisnik.Location = new System.Drawing.Point(135, 18);
            this.lblKorisnik.Name = "lblKorisnik";
            this.lblKorisnik.Size = new System.Drawing.Size(200, 13);
            this.lblKorisnik.Text = "";
            // 
            // lblStara
            // 
            this.lblStara.Location = new System.Drawing.Point(15, 47);
            this.lblStara.Name = "lblStara";
            this.lblStara.Size = new System.Drawing.Size(110, 13);
            this.lblStara.Text = "Stara lozinka";
            // 
            // txtStara
            // 
            this.txtStara.Location = new System.Drawing.Point(135, 44);
            this.txtStara.Name = "txtStara";
            this.txtStara.Properties.PasswordChar = '*';
            this.txtStara.Size = new System.Drawing.Size(200, 20);
            this.txtStara.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(15, 73);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(110, 13);
            this.labelControl2.Text = "Nova lozinka";
            // 
            // txtNova
            // 
            this.txtNova.Location = new System.Drawing.Point(135, 70);
            this.txtNova.Name = "txtNova";
            this.txtNova.Properties.PasswordChar = '*';
            this.txtNova.Size = new System.Drawing.Size(200, 20);
            this.txtNova.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(15, 99);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(110, 13);
            this.labelControl3.Text = "Ponovite lozinku";
            // 
            // txtPonovo
            // 
            this.txtPonovo.Location = new System.Drawing.Point(135, 96);
            this.txtPonovo.Name = "txtPonovo";
            this.txtPonovo.Properties.PasswordChar = '*';
            this.txtPonovo.Size = new System.Drawing.Size(200, 20);
            this.txtPonovo.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(179, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "U redu";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(260, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Odustani";
            // 
            // ChangePass
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 172);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPonovo);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtNova);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtStara);
            this.Controls.Add(this.lblStara);
            this.Controls.Add(this.lblKorisnik);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePass";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Promjena lozinke";
            ((System.ComponentModel.ISupportInitialize)(this.txtStara.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNova.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPonovo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblKorisnik;
        private DevExpress.XtraEditors.LabelControl lblStara;
        private DevExpress.XtraEditors.TextEdit txtStara;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtNova;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtPonovo;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
