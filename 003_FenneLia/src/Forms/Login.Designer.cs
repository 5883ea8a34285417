namespace FenneLia.Forms
{
    partial class Login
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtUSR = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtLOZ = new DevExpress.XtraEditors.TextEdit();
            this.cmbPod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.chkShowLetters = new DevExpress.XtraEditors.CheckEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtUSR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLOZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowLetters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Location = new System.Drawing.Point(125, 24);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(82, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Korisničko ime";
            // 
            // txtUSR
            // 
            this.txtUSR.Location = new System.Drawing.Point(217, 21);
            this.txtUSR.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtUSR.Name = "txtUSR";
            this.txtUSR.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtUSR.Properties.Appearance.Options.UseFont = true;
            this.txtUSR.Size = new System.Drawing.Size(186, 23);
            this.txtUSR.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl2.Location = new System.Drawing.Point(125, 62);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(42, 16);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Lozinka";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl3.Location = new System.Drawing.Point(125, 99);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(54, 16);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Poduzeće";
            // 
            // txtLOZ
            // 
            this.txtLOZ.Location = new System.Drawing.Point(217, 59);
            this.txtLOZ.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtLOZ.Name = "txtLOZ";
            this.txtLOZ.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtLOZ.Properties.Appearance.Options.UseFont = true;
            this.txtLOZ.Properties.PasswordChar = '*';
            this.txtLOZ.Size = new System.Drawing.Size(186, 23);
            this.txtLOZ.TabIndex = 1;
            // 
            // cmbPod
            // 
            this.cmbPod.Location = new System.Drawing.Point(217, 98);
            this.cmbPod.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbPod.Name = "cmbPod";
            this.cmbPod.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbPod.Properties.Appearance.Options.UseFont = true;
            this.cmbPod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbPod.Size = new System.Drawing.Size(186, 23);
            this.cmbPod.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(148, 174);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(124, 35);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Prijava";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(278, 174);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(124, 35);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Odustani";
            // 
            // chkShowLetters
            // 
            this.chkShowLetters.Location = new System.Drawing.Point(214, 136);
            this.chkShowLetters.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkShowLetters.Name = "chkShowLetters";
            this.chkShowLetters.Properties.Caption = "Prikaži lozinku";
            this.chkShowLetters.Size = new System.Drawing.Size(105, 19);
            this.chkShowLetters.TabIndex = 19;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(22, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(79, 98);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // Login
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 244);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.chkShowLetters);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbPod);
            this.Controls.Add(this.txtLOZ);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtUSR);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FenneLia - Prijava";
            ((System.ComponentModel.ISupportInitialize)(this.txtUSR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLOZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowLetters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtUSR;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtLOZ;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPod;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.CheckEdit chkShowLetters;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
