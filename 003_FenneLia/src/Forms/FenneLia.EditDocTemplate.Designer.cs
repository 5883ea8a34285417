namespace FenneLia.Forms
{
    partial class EditDocTemplate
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTemplateName = new DevExpress.XtraEditors.LabelControl();
            this.lblTemplateName = new DevExpress.XtraEditors.LabelControl();
            this.tabCtrl = new DevExpress.XtraTab.XtraTabControl();
            this.pageHeader = new DevExpress.XtraTab.XtraTabPage();
            this.lb3 = new DevExpress.XtraEditors.LabelControl();
            this.lb2 = new DevExpress.XtraEditors.LabelControl();
            this.btnHeaderDelPic = new DevExpress.XtraEditors.SimpleButton();
            this.chkPicHeaderInherit = new DevExpress.XtraEditors.CheckEdit();
            this.btnHeaderLogoPic = new DevExpress.XtraEditors.SimpleButton();
            this.picHeaderLogo = new System.Windows.Forms.PictureBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkHeaderTextInherit = new DevExpress.XtraEditors.CheckEdit();
            this.memHeaderText = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pageFooter = new DevExpress.XtraTab.XtraTabPage();
            this.lb5 = new DevExpress.XtraEditors.LabelControl();
            this.lb4 = new DevExpress.XtraEditors.LabelControl();
            this.btnFooterDelPic = new DevExpress.XtraEditors.SimpleButton();
            this.chkPicFooterInherit = new DevExpress.XtraEditors.CheckEdit();
            this.btnFooterSignPic = new DevExpress.XtraEditors.SimpleButton();
            this.picFooterSign = new System.Windows.Forms.PictureBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkFooterTextInherit = new DevExpress.XtraEditors.CheckEdit();
            this.memFooterText = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pageMarketing = new DevExpress.XtraTab.XtraTabPage();
            this.lb6 = new DevExpress.XtraEditors.LabelControl();
            this.chkMarketingInherit = new DevExpress.XtraEditors.CheckEdit();
            this.memMarketing = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.pageSpecial = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblCijenaCaption = new DevExpress.XtraEditors.LabelControl();
            this.txtRDLCName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.pageVars = new DevExpress.XtraTab.XtraTabPage();
            this.memVar = new DevExpress.XtraEditors.MemoEdit();
            this.txtDocNameOnReport = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lb1 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrl)).BeginInit();
            this.tabCtrl.SuspendLayout();
            this.pageHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPicHeaderInherit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeaderTextInherit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memHeaderText.Properties)).BeginInit();
            this.pageFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPicFooterInherit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFooterSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFooterTextInherit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memFooterText.Properties)).BeginInit();
            this.pageMarketing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMarketingInherit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memMarketing.Properties)).BeginInit();
            this.pageSpecial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRDLCName.Properties)).BeginInit();
            this.pageVars.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memVar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNameOnReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTemplateName
            // 
            this.lbTemplateName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbTemplateName.Location = new System.Drawing.Point(25, 59);
            this.lbTemplateName.Name = "lbTemplateName";
            this.lbTemplateName.Size = new System.Drawing.Size(129, 17);
            this.lbTemplateName.TabIndex = 67;
            this.lbTemplateName.Text = "Naziv predložka";
            // 
            // lblTemplateName
            // 
            this.lblTemplateName.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblTemplateName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTemplateName.Location = new System.Drawing.Point(192, 57);
            this.lblTemplateName.Name = "lblTemplateName";
            this.lblTemplateName.Size = new System.Drawing.Size(394, 17);
            this.lblTemplateName.TabIndex = 68;
            this.lblTemplateName.Text = "XX";
            // 
            // tabCtrl
            // 
            this.tabCtrl.Location = new System.Drawing.Point(12, 160);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedTabPage = this.pageHeader;
            this.tabCtrl.Size = new System.Drawing.Size(690, 454);
            this.tabCtrl.TabIndex = 77;
            this.tabCtrl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageHeader,
            this.pageFooter,
            this.pageMarketing,
            this.pageVars,
            this.pageSpecial});
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.Add(this.lb3);
            this.pageHeader.Controls.Add(this.lb2);
            this.pageHeader.Controls.Add(this.btnHeaderDelPic);
            this.pageHeader.Controls.Add(this.chkPicHeaderInherit);
            this.pageHeader.Controls.Add(this.btnHeaderLogoPic);
            this.pageHeader.Controls.Add(this.picHeaderLogo);
            this.pageHeader.Controls.Add(this.labelControl3);
            this.pageHeader.Controls.Add(this.chkHeaderTextInherit);
            this.pageHeader.Controls.Add(this.memHeaderText);
            this.pageHeader.Controls.Add(this.labelControl2);
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Size = new System.Drawing.Size(684, 428);
            this.pageHeader.Text = "Zaglavlje";
            // 
            // lb3
            // 
            this.lb3.Appearance.BackColor = System.Drawing.Color.Red;
            this.lb3.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lb3.Appearance.ForeColor = System.Drawing.Color.White;
            this.lb3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lb3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lb3.Location = new System.Drawing.Point(497, 272);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(22, 30);
            this.lb3.TabIndex = 91;
            this.lb3.Text = "3";
            // 
            // lb2
            // 
            this.lb2.Appearance.BackColor = System.Drawing.Color.Red;
            this.lb2.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lb2.Appearance.ForeColor = System.Drawing.Color.White;
            this.lb2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lb2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lb2.Location = new System.Drawing.Point(647, 57);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(22, 30);
            this.lb2.TabIndex = 90;
            this.lb2.Text = "2";
            // 
            // btnHeaderDelPic
            // 
            this.btnHeaderDelPic.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnHeaderDelPic.Location = new System.Drawing.Point(188, 161);
            this.btnHeaderDelPic.Name = "btnHeaderDelPic";
            this.btnHeaderDelPic.Size = new System.Drawing.Size(77, 32);
            this.btnHeaderDelPic.TabIndex = 89;
            this.btnHeaderDelPic.Text = "Obriši";
            // 
            // chkPicHeaderInherit
            // 
            this.chkPicHeaderInherit.Location = new System.Drawing.Point(103, 377);
            this.chkPicHeaderInherit.MenuManager = this.barMgr;
            this.chkPicHeaderInherit.Name = "chkPicHeaderInherit";
            this.chkPicHeaderInherit.Properties.Caption = "Preuzmi podatke iz MASTER predloška";
            this.chkPicHeaderInherit.Size = new System.Drawing.Size(397, 19);
            this.chkPicHeaderInherit.TabIndex = 88;
            // 
            // btnHeaderLogoPic
            // 
            this.btnHeaderLogoPic.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnHeaderLogoPic.Location = new System.Drawing.Point(105, 161);
            this.btnHeaderLogoPic.Name = "btnHeaderLogoPic";
            this.btnHeaderLogoPic.Size = new System.Drawing.Size(77, 32);
            this.btnHeaderLogoPic.TabIndex = 84;
            this.btnHeaderLogoPic.Text = "Učitaj";
            // 
            // picHeaderLogo
            // 
            this.picHeaderLogo.BackColor = System.Drawing.Color.White;
            this.picHeaderLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picHeaderLogo.Location = new System.Drawing.Point(105, 208);
            this.picHeaderLogo.Name = "picHeaderLogo";
            this.picHeaderLogo.Size = new System.Drawing.Size(371, 160);
            this.picHeaderLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picHeaderLogo.TabIndex = 83;
            this.picHeaderLogo.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(26, 173);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(150, 17);
            this.labelControl3.TabIndex = 82;
            this.labelControl3.Text = "Slika loga";
            // 
            // chkHeaderTextInherit
            // 
            this.chkHeaderTextInherit.Location = new System.Drawing.Point(103, 127);
            this.chkHeaderTextInherit.MenuManager = this.barMgr;
            this.chkHeaderTextInherit.Name = "chkHeaderTextInherit";
            this.chkHeaderTextInherit.Properties.Caption = "Preuzmi podatke iz MASTER predloška";
            this.chkHeaderTextInherit.Size = new System.Drawing.Size(397, 19);
            this.chkHeaderTextInherit.TabIndex = 81;
            // 
            // memHeaderText
            // 
            this.memHeaderText.Location = new System.Drawing.Point(105, 28);
            this.memHeaderText.MenuManager = this.barMgr;
            this.memHeaderText.Name = "memHeaderText";
            this.memHeaderText.Size = new System.Drawing.Size(522, 93);
            this.memHeaderText.TabIndex = 80;
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(26, 29);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(150, 17);
            this.labelControl2.TabIndex = 79;
            this.labelControl2.Text = "Tekst";
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.Add(this.lb5);
            this.pageFooter.Controls.Add(this.lb4);
            this.pageFooter.Controls.Add(this.btnFooterDelPic);
            this.pageFooter.Controls.Add(this.chkPicFooterInherit);
            this.pageFooter.Controls.Add(this.btnFooterSignPic);
            this.pageFooter.Controls.Add(this.picFooterSign);
            this.pageFooter.Controls.Add(this.labelControl4);
            this.pageFooter.Controls.Add(this.chkFooterTextInherit);
            this.pageFooter.Controls.Add(this.memFooterText);
            this.pageFooter.Controls.Add(this.labelControl5);
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Size = new System.Drawing.Size(684, 428);
            this.pageFooter.Text = "Podnožje";
            // 
            // lb5
            // 
            this.lb5.Appearance.BackColor = System.Drawing.Color.Red;
            this.lb5.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lb5.Appearance.ForeColor = System.Drawing.Color.White;
            this.lb5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lb5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lb5.Location = new System.Drawing.Point(497, 272);
            this.lb5.Name = "lb5";
            this.lb5.Size = new System.Drawing.Size(22, 30);
            this.lb5.TabIndex = 94;
            this.lb5.Text = "5";
            // 
            // lb4
            // 
            this.lb4.Appearance.BackColor = System.Drawing.Color.Red;
            this.lb4.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lb4.Appearance.ForeColor = System.Drawing.Color.White;
            this.lb4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lb4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lb4.Location = new System.Drawing.Point(647, 57);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(22, 30);
            this.lb4.TabIndex = 93;
            this.lb4.Text = "4";
            // 
            // btnFooterDelPic
            // 
            this.btnFooterDelPic.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnFooterDelPic.Location = new System.Drawing.Point(188, 161);
            this.btnFooterDelPic.Name = "btnFooterDelPic";
            this.btnFooterDelPic.Size = new System.Drawing.Size(77, 32);
            this.btnFooterDelPic.TabIndex = 92;
            this.btnFooterDelPic.Text = "Obriši";
            // 
            // chkPicFooterInherit
            // 
            this.chkPicFooterInherit.Location = new System.Drawing.Point(103, 377);
            this.chkPicFooterInherit.MenuManager = this.barMgr;
            this.chkPicFooterInherit.Name = "chkPicFooterInherit";
            this.chkPicFooterInherit.Properties.Caption = "Preuzmi podatke iz MASTER predloška";
            this.chkPicFooterInherit.Size = new System.Drawing.Size(397, 19);
            this.chkPicFooterInherit.TabIndex = 91;
            // 
            // btnFooterSignPic
            // 
            this.btnFooterSignPic.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnFooterSignPic.Location = new System.Drawing.Point(105, 161);
            this.btnFooterSignPic.Name = "btnFooterSignPic";
            this.btnFooterSignPic.Size = new System.Drawing.Size(77, 32);
            this.btnFooterSignPic.TabIndex = 90;
            this.btnFooterSignPic.Text = "Učitaj";
            // 
            // picFooterSign
            // 
            this.picFooterSign.BackColor = System.Drawing.Color.White;
            this.picFooterSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFooterSign.Location = new System.Drawing.Point(105, 208);
            this.picFooterSign.Name = "picFooterSign";
            this.picFooterSign.Size = new System.Drawing.Size(371, 160);
            this.picFooterSign.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picFooterSign.TabIndex = 89;
            this.picFooterSign.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(26, 173);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(67, 17);
            this.labelControl4.TabIndex = 88;
            this.labelControl4.Text = "Slika potpisa";
            // 
            // chkFooterTextInherit
            // 
            this.chkFooterTextInherit.Location = new System.Drawing.Point(103, 127);
            this.chkFooterTextInherit.MenuManager = this.barMgr;
            this.chkFooterTextInherit.Name = "chkFooterTextInherit";
            this.chkFooterTextInherit.Properties.Caption = "Preuzmi podatke iz MASTER predloška";
            this.chkFooterTextInherit.Size = new System.Drawing.Size(397, 19);
            this.chkFooterTextInherit.TabIndex = 87;
            // 
            // memFooterText
            // 
            this.memFooterText.Location = new System.Drawing.Point(105, 28);
            this.memFooterText.MenuManager = this.barMgr;
            this.memFooterText.Name = "memFooterText";
            this.memFooterText.Size = new System.Drawing.Size(522, 93);
            this.memFooterText.TabIndex = 86;
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl5.Location = new System.Drawing.Point(26, 29);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(47, 17);
            this.labelControl5.TabIndex = 85;
            this.labelControl5.Text = "Tekst";
            // 
            // pageMarketing
            // 
            this.pageMarketing.Controls.Add(this.lb6);
            this.pageMarketing.Controls.Add(this.chkMarketingInherit);
            this.pageMarketing.Controls.Add(this.memMarketing);
            this.pageMarketing.Controls.Add(this.labelControl6);
            this.pageMarketing.Name = "pageMarketing";
            this.pageMarketing.Size = new System.Drawing.Size(684, 428);
            this.pageMarketing.Text = "Marketing";
            // 
            // lb6
            // 
            this.lb6.Appearance.BackColor = System.Drawing.Color.Red;
            this.lb6.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lb6.Appearance.ForeColor = System.Drawing.Color.White;
            this.lb6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lb6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lb6.Location = new System.Drawing.Point(647, 57);
            this.lb6.Name = "lb6";
            this.lb6.Size = new System.Drawing.Size(22, 30);
            this.lb6.TabIndex = 91;
            this.lb6.Text = "6";
            // 
            // chkMarketingInherit
            // 
            this.chkMarketingInherit.Location = new System.Drawing.Point(103, 127);
            this.chkMarketingInherit.MenuManager = this.barMgr;
            this.chkMarketingInherit.Name = "chkMarketingInherit";
            this.chkMarketingInherit.Properties.Caption = "Preuzmi podatke iz MASTER predloška";
            this.chkMarketingInherit.Size = new System.Drawing.Size(397, 19);
            this.chkMarketingInherit.TabIndex = 90;
            // 
            // memMarketing
            // 
            this.memMarketing.Location = new System.Drawing.Point(105, 28);
            this.memMarketing.MenuManager = this.barMgr;
            this.memMarketing.Name = "memMarketing";
            this.memMarketing.Size = new System.Drawing.Size(522, 93);
            this.memMarketing.TabIndex = 89;
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl6.Location = new System.Drawing.Point(26, 29);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(150, 17);
            this.labelControl6.TabIndex = 88;
            this.labelControl6.Text = "Tekst";
            // 
            // pageSpecial
            // 
            this.pageSpecial.Controls.Add(this.labelControl8);
            this.pageSpecial.Controls.Add(this.lblCijenaCaption);
            this.pageSpecial.Controls.Add(this.txtRDLCName);
            this.pageSpecial.Controls.Add(this.labelControl7);
            this.pageSpecial.Name = "pageSpecial";
            this.pageSpecial.Size = new System.Drawing.Size(684, 428);
            this.pageSpecial.Text = "Specijalna prilagodba";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(27, 108);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(514, 13);
            this.labelControl8.TabIndex = 97;
            this.labelControl8.Text = "Ovo će biti vidljivo samo za administratora. To omogućava potpuno novi izgled doku" +
    "menta po želji korisnika.";
            // 
            // lblCijenaCaption
            // 
            this.lblCijenaCaption.Appearance.BackColor = System.Drawing.SystemColors.HotTrack;
            this.lblCijenaCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCijenaCaption.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblCijenaCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCijenaCaption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblCijenaCaption.Location = new System.Drawing.Point(12, 18);
            this.lblCijenaCaption.Name = "lblCijenaCaption";
            this.lblCijenaCaption.Size = new System.Drawing.Size(657, 23);
            this.lblCijenaCaption.TabIndex = 96;
            this.lblCijenaCaption.Text = " Naziv RDLC datoteke sa definicijom dokumenta";
            // 
            // txtRDLCName
            // 
            this.txtRDLCName.Location = new System.Drawing.Point(136, 59);
            this.txtRDLCName.MenuManager = this.barMgr;
            this.txtRDLCName.Name = "txtRDLCName";
            this.txtRDLCName.Size = new System.Drawing.Size(399, 20);
            this.txtRDLCName.TabIndex = 80;
            // 
            // labelControl7
            // 
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl7.Location = new System.Drawing.Point(27, 60);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(103, 17);
            this.labelControl7.TabIndex = 79;
            this.labelControl7.Text = "RDLC naziv";
            // 
            // pageVars
            // 
            this.pageVars.Controls.Add(this.memVar);
            this.pageVars.Name = "pageVars";
            this.pageVars.Size = new System.Drawing.Size(684, 428);
            this.pageVars.Text = "Varijable";
            // 
            // memVar
            // 
            this.memVar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.memVar.Location = new System.Drawing.Point(12, 21);
            this.memVar.MenuManager = this.barMgr;
            this.memVar.Name = "memVar";
            this.memVar.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.memVar.Properties.Appearance.Options.UseFont = true;
            this.memVar.Size = new System.Drawing.Size(653, 387);
            this.memVar.TabIndex = 0;
            // 
            // txtDocNameOnReport
            // 
            this.txtDocNameOnReport.Location = new System.Drawing.Point(192, 105);
            this.txtDocNameOnReport.MenuManager = this.barMgr;
            this.txtDocNameOnReport.Name = "txtDocNameOnReport";
            this.txtDocNameOnReport.Size = new System.Drawing.Size(399, 20);
            this.txtDocNameOnReport.TabIndex = 78;
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(25, 106);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(150, 17);
            this.labelControl1.TabIndex = 77;
            this.labelControl1.Text = "Naziv dokumenta na obrascu";
            // 
            // lb1
            // 
            this.lb1.Appearance.BackColor = System.Drawing.Color.Red;
            this.lb1.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lb1.Appearance.ForeColor = System.Drawing.Color.White;
            this.lb1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lb1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lb1.Location = new System.Drawing.Point(616, 97);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(22, 30);
            this.lb1.TabIndex = 79;
            this.lb1.Text = "1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::FenneLia.Properties.Resources.DocTemplate1;
            this.pictureBox1.Location = new System.Drawing.Point(708, 47);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(419, 567);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 84;
            this.pictureBox1.TabStop = false;
            // 
            // EditDocTemplate
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1135, 673);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lb1);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.lblTemplateName);
            this.Controls.Add(this.lbTemplateName);
            this.Controls.Add(this.txtDocNameOnReport);
            this.Controls.Add(this.labelControl1);
            this.Name = "EditDocTemplate";
            this.Text = "EditDocTemplete";
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.txtDocNameOnReport, 0);
            this.Controls.SetChildIndex(this.lbTemplateName, 0);
            this.Controls.SetChildIndex(this.lblTemplateName, 0);
            this.Controls.SetChildIndex(this.tabCtrl, 0);
            this.Controls.SetChildIndex(this.lb1, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrl)).EndInit();
            this.tabCtrl.ResumeLayout(false);
            this.pageHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkPicHeaderInherit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeaderTextInherit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memHeaderText.Properties)).EndInit();
            this.pageFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkPicFooterInherit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFooterSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFooterTextInherit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memFooterText.Properties)).EndInit();
            this.pageMarketing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkMarketingInherit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memMarketing.Properties)).EndInit();
            this.pageSpecial.ResumeLayout(false);
            this.pageSpecial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRDLCName.Properties)).EndInit();
            this.pageVars.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memVar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNameOnReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl lbTemplateName;
        private DevExpress.XtraEditors.LabelControl lblTemplateName;
        private DevExpress.XtraTab.XtraTabControl tabCtrl;
        private DevExpress.XtraTab.XtraTabPage pageHeader;
        private DevExpress.XtraEditors.CheckEdit chkPicHeaderInherit;
        private DevExpress.XtraEditors.SimpleButton btnHeaderLogoPic;
        private System.Windows.Forms.PictureBox picHeaderLogo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkHeaderTextInherit;
        private DevExpress.XtraEditors.MemoEdit memHeaderText;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraTab.XtraTabPage pageFooter;
        private DevExpress.XtraEditors.CheckEdit chkPicFooterInherit;
        private DevExpress.XtraEditors.SimpleButton btnFooterSignPic;
        private System.Windows.Forms.PictureBox picFooterSign;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkFooterTextInherit;
        private DevExpress.XtraEditors.MemoEdit memFooterText;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraTab.XtraTabPage pageMarketing;
        private DevExpress.XtraEditors.CheckEdit chkMarketingInherit;
        private DevExpress.XtraEditors.MemoEdit memMarketing;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtDocNameOnReport;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnHeaderDelPic;
        private DevExpress.XtraEditors.SimpleButton btnFooterDelPic;
        private DevExpress.XtraEditors.LabelControl lb3;
        private DevExpress.XtraEditors.LabelControl lb2;
        private DevExpress.XtraEditors.LabelControl lb5;
        private DevExpress.XtraEditors.LabelControl lb4;
        private DevExpress.XtraEditors.LabelControl lb6;
        private DevExpress.XtraEditors.LabelControl lb1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraTab.XtraTabPage pageSpecial;
        private DevExpress.XtraEditors.TextEdit txtRDLCName;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblCijenaCaption;
        private DevExpress.XtraTab.XtraTabPage pageVars;
        private DevExpress.XtraEditors.MemoEdit memVar;
    }
}
