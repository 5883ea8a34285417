namespace FenneLia.Forms
{
    partial class NBDojava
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
            this.rbDojava = new DevExpress.XtraEditors.RadioGroup();
            this.lblDojava = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.rbIznos = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lbIznos = new DevExpress.XtraEditors.LabelControl();
            this.lbStavke = new DevExpress.XtraEditors.LabelControl();
            this.lblIznos = new DevExpress.XtraEditors.LabelControl();
            this.lblStavke = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.rbDojava.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIznos.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rbDojava
            // 
            this.rbDojava.Location = new System.Drawing.Point(68, 72);
            this.rbDojava.Name = "rbDojava";
            this.rbDojava.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rbDojava.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Da"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Ne")});
            this.rbDojava.Size = new System.Drawing.Size(124, 59);
            this.rbDojava.TabIndex = 0;
            // 
            // lblDojava
            // 
            this.lblDojava.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblDojava.Location = new System.Drawing.Point(33, 50);
            this.lblDojava.Name = "lblDojava";
            this.lblDojava.Size = new System.Drawing.Size(78, 16);
            this.lblDojava.TabIndex = 1;
            this.lblDojava.Text = "Dojaviti račun";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.SteelBlue;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(442, 35);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = " Dojava računa";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(238, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 36);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "U redu";
            // 
            // rbIznos
            // 
            this.rbIznos.Location = new System.Drawing.Point(68, 177);
            this.rbIznos.Name = "rbIznos";
            this.rbIznos.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rbIznos.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Ispravi", "Izjednači ukupni iznos sa iznosom stavaka"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Ostavi", "Ne mijenjaj sume")});
            this.rbIznos.Size = new System.Drawing.Size(249, 59);
            this.rbIznos.TabIndex = 4;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl2.Location = new System.Drawing.Point(33, 155);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(83, 16);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Ispravak sume";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(337, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 36);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Odustani";
            // 
            // lbIznos
            // 
            this.lbIznos.Location = new System.Drawing.Point(68, 252);
            this.lbIznos.Name = "lbIznos";
            this.lbIznos.Size = new System.Drawing.Size(40, 13);
            this.lbIznos.TabIndex = 7;
            this.lbIznos.Text = "Ukupno:";
            // 
            // lbStavke
            // 
            this.lbStavke.Location = new System.Drawing.Point(68, 281);
            this.lbStavke.Name = "lbStavke";
            this.lbStavke.Size = new System.Drawing.Size(37, 13);
            this.lbStavke.TabIndex = 8;
            this.lbStavke.Text = "Stavke:";
            // 
            // lblIznos
            // 
            this.lblIznos.Location = new System.Drawing.Point(124, 252);
            this.lblIznos.Name = "lblIznos";
            this.lblIznos.Size = new System.Drawing.Size(40, 13);
            this.lblIznos.TabIndex = 9;
            this.lblIznos.Text = "Ukupno:";
            // 
            // lblStavke
            // 
            this.lblStavke.Location = new System.Drawing.Point(124, 281);
            this.lblStavke.Name = "lblStavke";
            this.lblStavke.Size = new System.Drawing.Size(40, 13);
            this.lblStavke.TabIndex = 10;
            this.lblStavke.Text = "Ukupno:";
            // 
            // NBDojava
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 370);
            this.ControlBox = false;
            this.Controls.Add(this.lblStavke);
            this.Controls.Add(this.lblIznos);
            this.Controls.Add(this.lbStavke);
            this.Controls.Add(this.lbIznos);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.rbIznos);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblDojava);
            this.Controls.Add(this.rbDojava);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NBDojava";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dojava računa i ispravak sume";
            ((System.ComponentModel.ISupportInitialize)(this.rbDojava.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIznos.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.RadioGroup rbDojava;
        private DevExpress.XtraEditors.LabelControl lblDojava;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.RadioGroup rbIznos;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lbIznos;
        private DevExpress.XtraEditors.LabelControl lbStavke;
        public DevExpress.XtraEditors.LabelControl lblIznos;
        public DevExpress.XtraEditors.LabelControl lblStavke;
    }
}
