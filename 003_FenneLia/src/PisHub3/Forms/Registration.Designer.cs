namespace PisHub3.Forms
{
    partial class Registration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Registration));
            this.btnEnd = new DevExpress.XtraEditors.SimpleButton();
            this.btnRegMail = new DevExpress.XtraEditors.SimpleButton();
            this.lblHwId = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDemo = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblCtrlNum = new DevExpress.XtraEditors.LabelControl();
            this.picKey = new System.Windows.Forms.PictureBox();
            this.btnDoReg = new DevExpress.XtraEditors.SimpleButton();
            this.lblBorder = new DevExpress.XtraEditors.LabelControl();
            this.lblInfoTxt = new DevExpress.XtraEditors.LabelControl();
            this.pnlWhite = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picKey)).BeginInit();
            this.pnlWhite.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(580, 12);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(115, 40);
            this.btnEnd.TabIndex = 1;
            this.btnEnd.Text = "Kraj";
            // 
            // btnRegMail
            // 
            this.btnRegMail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRegMail.Image = ((System.Drawing.Image)(resources.GetObject("btnRegMail.Image")));
            this.btnRegMail.Location = new System.Drawing.Point(169, 242);
            this.btnRegMail.Name = "btnRegMail";
            this.btnRegMail.Size = new System.Drawing.Size(262, 40);
            this.btnRegMail.TabIndex = 2;
            this.btnRegMail.Text = "Traženje licence mailom";
            // 
            // lblHwId
            // 
            this.lblHwId.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblHwId.Appearance.Font = new System.Drawing.Font("Tahoma", 24F);
            this.lblHwId.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblHwId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblHwId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHwId.Location = new System.Drawing.Point(159, 164);
            this.lblHwId.Name = "lblHwId";
            this.lblHwId.Size = new System.Drawing.Size(470, 39);
            this.lblHwId.TabIndex = 3;
            this.lblHwId.Text = "Program nije registriran";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(580, 12);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(115, 40);
            this.simpleButton3.TabIndex = 6;
            this.simpleButton3.Text = "Check";
            this.simpleButton3.Visible = false;
            // 
            // btnDemo
            // 
            this.btnDemo.Location = new System.Drawing.Point(704, 12);
            this.btnDemo.Name = "btnDemo";
            this.btnDemo.Size = new System.Drawing.Size(115, 40);
            this.btnDemo.TabIndex = 8;
            this.btnDemo.Text = "Demo";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Location = new System.Drawing.Point(159, 139);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(110, 16);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "Identifikacijski ključ";
            // 
            // lblCtrlNum
            // 
            this.lblCtrlNum.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblCtrlNum.Appearance.Font = new System.Drawing.Font("Tahoma", 24F);
            this.lblCtrlNum.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblCtrlNum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCtrlNum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCtrlNum.Location = new System.Drawing.Point(635, 164);
            this.lblCtrlNum.Name = "lblCtrlNum";
            this.lblCtrlNum.Size = new System.Drawing.Size(62, 39);
            this.lblCtrlNum.TabIndex = 13;
            this.lblCtrlNum.Text = "Program nije registriran";
            // 
            // picKey
            // 
            this.picKey.Image = ((System.Drawing.Image)(resources.GetObject("picKey.Image")));
            this.picKey.Location = new System.Drawing.Point(17, 12);
            this.picKey.Name = "picKey";
            this.picKey.Size = new System.Drawing.Size(70, 85);
            this.picKey.TabIndex = 15;
            this.picKey.TabStop = false;
            // 
            // btnDoReg
            // 
            this.btnDoReg.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDoReg.Image = ((System.Drawing.Image)(resources.GetObject("btnDoReg.Image")));
            this.btnDoReg.Location = new System.Drawing.Point(448, 242);
            this.btnDoReg.Name = "btnDoReg";
            this.btnDoReg.Size = new System.Drawing.Size(257, 40);
            this.btnDoReg.TabIndex = 14;
            this.btnDoReg.Text = "Registracija - učitavanje licence";
            // 
            // lblBorder
            // 
            this.lblBorder.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lblBorder.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblBorder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBorder.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblBorder.Location = new System.Drawing.Point(106, 12);
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Size = new System.Drawing.Size(713, 106);
            this.lblBorder.TabIndex = 16;
            // 
            // lblInfoTxt
            // 
            this.lblInfoTxt.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lblInfoTxt.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblInfoTxt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInfoTxt.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblInfoTxt.Location = new System.Drawing.Point(118, 22);
            this.lblInfoTxt.Name = "lblInfoTxt";
            this.lblInfoTxt.Size = new System.Drawing.Size(684, 85);
            this.lblInfoTxt.TabIndex = 17;
            // 
            // pnlWhite
            // 
            this.pnlWhite.BackColor = System.Drawing.Color.Transparent;
            this.pnlWhite.Controls.Add(this.btnDemo);
            this.pnlWhite.Controls.Add(this.btnEnd);
            this.pnlWhite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlWhite.Location = new System.Drawing.Point(0, 323);
            this.pnlWhite.Name = "pnlWhite";
            this.pnlWhite.Size = new System.Drawing.Size(829, 57);
            this.pnlWhite.TabIndex = 18;
            // 
            // Registration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(829, 380);
            this.ControlBox = false;
            this.Controls.Add(this.pnlWhite);
            this.Controls.Add(this.lblInfoTxt);
            this.Controls.Add(this.lblBorder);
            this.Controls.Add(this.picKey);
            this.Controls.Add(this.btnDoReg);
            this.Controls.Add(this.lblCtrlNum);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.lblHwId);
            this.Controls.Add(this.btnRegMail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "Office 2007 Blue";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Registration";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registracija";
            this.Load += new System.EventHandler(this.Registration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picKey)).EndInit();
            this.pnlWhite.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnRegMail;
        private DevExpress.XtraEditors.LabelControl lblHwId;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblCtrlNum;
        private DevExpress.XtraEditors.SimpleButton btnDoReg;
        private System.Windows.Forms.PictureBox picKey;
        private DevExpress.XtraEditors.LabelControl lblInfoTxt;
        private System.Windows.Forms.Panel pnlWhite;
        private DevExpress.XtraEditors.SimpleButton btnEnd;
        private DevExpress.XtraEditors.SimpleButton btnDemo;
        private DevExpress.XtraEditors.LabelControl lblBorder;
    }
}
