namespace FenneLia.Forms
{
    partial class EditRadnik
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
            this.txtRAD = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtNaziv = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtTel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtEMail = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lkpTUSR = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpTUSRView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lkpOrg = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpOrgView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.txtRAD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTUSR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTUSRView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpOrgView)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl1.Location = new System.Drawing.Point(33, 47);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(300, 33);
            this.labelControl1.TabIndex = 101;
            this.labelControl1.Text = "Radnik";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(36, 103);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(30, 13);
            this.labelControl2.TabIndex = 102;
            this.labelControl2.Text = "Šifra";
            // 
            // txtRAD
            // 
            this.txtRAD.Location = new System.Drawing.Point(171, 100);
            this.txtRAD.Name = "txtRAD";
            this.txtRAD.Size = new System.Drawing.Size(100, 20);
            this.txtRAD.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(36, 140);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(78, 13);
            this.labelControl3.TabIndex = 103;
            this.labelControl3.Text = "Ime i prezime";
            // 
            // txtNaziv
            // 
            this.txtNaziv.Location = new System.Drawing.Point(171, 137);
            this.txtNaziv.Name = "txtNaziv";
            this.txtNaziv.Size = new System.Drawing.Size(382, 20);
            this.txtNaziv.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(36, 177);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(42, 13);
            this.labelControl4.TabIndex = 104;
            this.labelControl4.Text = "Telefon";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(171, 174);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(226, 20);
            this.txtTel.TabIndex = 2;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(36, 214);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(30, 13);
            this.labelControl5.TabIndex = 105;
            this.labelControl5.Text = "Email";
            // 
            // txtEMail
            // 
            this.txtEMail.Location = new System.Drawing.Point(171, 211);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(382, 20);
            this.txtEMail.TabIndex = 3;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(36, 251);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(20, 13);
            this.labelControl6.TabIndex = 106;
            this.labelControl6.Text = "Tip";
            // 
            // lkpTUSR
            // 
            this.lkpTUSR.Location = new System.Drawing.Point(171, 248);
            this.lkpTUSR.Name = "lkpTUSR";
            this.lkpTUSR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpTUSR.Properties.View = this.lkpTUSRView;
            this.lkpTUSR.Size = new System.Drawing.Size(226, 20);
            this.lkpTUSR.TabIndex = 4;
            // 
            // lkpTUSRView
            // 
            this.lkpTUSRView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpTUSRView.Name = "lkpTUSRView";
            this.lkpTUSRView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpTUSRView.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(36, 288);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(72, 13);
            this.labelControl7.TabIndex = 107;
            this.labelControl7.Text = "Organizacija";
            // 
            // lkpOrg
            // 
            this.lkpOrg.Location = new System.Drawing.Point(171, 285);
            this.lkpOrg.Name = "lkpOrg";
            this.lkpOrg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpOrg.Properties.View = this.lkpOrgView;
            this.lkpOrg.Size = new System.Drawing.Size(226, 20);
            this.lkpOrg.TabIndex = 5;
            // 
            // lkpOrgView
            // 
            this.lkpOrgView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpOrgView.Name = "lkpOrgView";
            this.lkpOrgView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpOrgView.OptionsView.ShowGroupPanel = false;
            // 
            // EditRadnik
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 362);
            this.Controls.Add(this.lkpOrg);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.lkpTUSR);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.txtEMail);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtNaziv);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtRAD);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "EditRadnik";
            this.Text = "EditRadnik";
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.txtRAD, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.txtNaziv, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.txtTel, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.txtEMail, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.lkpTUSR, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.lkpOrg, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtRAD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTUSR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTUSRView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpOrgView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtRAD;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtNaziv;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtTel;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtEMail;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GridLookUpEdit lkpTUSR;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpTUSRView;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.GridLookUpEdit lkpOrg;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpOrgView;
    }
}
