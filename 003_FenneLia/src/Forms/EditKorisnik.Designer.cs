namespace FenneLia.Forms
{
    partial class EditKorisnik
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
            this.txtID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtNaziv = new DevExpress.XtraEditors.TextEdit();
            this.lbNaziv = new DevExpress.XtraEditors.LabelControl();
            this.txtLozinka = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtOIB = new DevExpress.XtraEditors.TextEdit();
            this.lblOib = new DevExpress.XtraEditors.LabelControl();
            this.lkpTUSR = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTUSR = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLozinka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOIB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTUSR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(118, 108);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(226, 20);
            this.txtID.TabIndex = 15;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(28, 111);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(66, 13);
            this.labelControl1.TabIndex = 18;
            this.labelControl1.Text = "Korisničko ime";
            // 
            // txtNaziv
            // 
            this.txtNaziv.Location = new System.Drawing.Point(118, 144);
            this.txtNaziv.Name = "txtNaziv";
            this.txtNaziv.Size = new System.Drawing.Size(226, 20);
            this.txtNaziv.TabIndex = 16;
            // 
            // lbNaziv
            // 
            this.lbNaziv.Location = new System.Drawing.Point(28, 147);
            this.lbNaziv.Name = "lbNaziv";
            this.lbNaziv.Size = new System.Drawing.Size(61, 13);
            this.lbNaziv.TabIndex = 17;
            this.lbNaziv.Text = "Prezime i ime";
            // 
            // txtLozinka
            // 
            this.txtLozinka.Location = new System.Drawing.Point(118, 180);
            this.txtLozinka.Name = "txtLozinka";
            this.txtLozinka.Size = new System.Drawing.Size(226, 20);
            this.txtLozinka.TabIndex = 19;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(28, 183);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(35, 13);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "Lozinka";
            // 
            // txtOIB
            // 
            this.txtOIB.Location = new System.Drawing.Point(118, 216);
            this.txtOIB.Name = "txtOIB";
            this.txtOIB.Size = new System.Drawing.Size(226, 20);
            this.txtOIB.TabIndex = 21;
            // 
            // lblOib
            // 
            this.lblOib.Location = new System.Drawing.Point(28, 220);
            this.lblOib.Name = "lblOib";
            this.lblOib.Size = new System.Drawing.Size(0, 13);
            this.lblOib.TabIndex = 22;
            // 
            // lkpTUSR
            // 
            this.lkpTUSR.Location = new System.Drawing.Point(118, 252);
            this.lkpTUSR.Name = "lkpTUSR";
            this.lkpTUSR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpTUSR.Properties.View = this.gridLookUpEdit1View;
            this.lkpTUSR.Size = new System.Drawing.Size(226, 20);
            this.lkpTUSR.TabIndex = 23;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // lblTUSR
            // 
            this.lblTUSR.Location = new System.Drawing.Point(28, 255);
            this.lblTUSR.Name = "lblTUSR";
            this.lblTUSR.Size = new System.Drawing.Size(14, 13);
            this.lblTUSR.TabIndex = 24;
            this.lblTUSR.Text = "Tip";
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblTitle.Location = new System.Drawing.Point(28, 54);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(48, 19);
            this.lblTitle.TabIndex = 25;
            this.lblTitle.Text = "lblTitle";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(28, 219);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(18, 13);
            this.labelControl3.TabIndex = 27;
            this.labelControl3.Text = "OIB";
            // 
            // EditKorisnik
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 347);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTUSR);
            this.Controls.Add(this.lkpTUSR);
            this.Controls.Add(this.txtOIB);
            this.Controls.Add(this.lblOib);
            this.Controls.Add(this.txtLozinka);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtNaziv);
            this.Controls.Add(this.lbNaziv);
            this.Name = "EditKorisnik";
            this.Text = "EditKorisnik";
            this.Controls.SetChildIndex(this.lbNaziv, 0);
            this.Controls.SetChildIndex(this.txtNaziv, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.txtID, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.txtLozinka, 0);
            this.Controls.SetChildIndex(this.lblOib, 0);
            this.Controls.SetChildIndex(this.txtOIB, 0);
            this.Controls.SetChildIndex(this.lkpTUSR, 0);
            this.Controls.SetChildIndex(this.lblTUSR, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLozinka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOIB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTUSR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraBars.BarButtonItem btnResetPass;
        private DevExpress.XtraEditors.TextEdit txtID;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtNaziv;
        private DevExpress.XtraEditors.LabelControl lbNaziv;
        private DevExpress.XtraEditors.TextEdit txtLozinka;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtOIB;
        private DevExpress.XtraEditors.LabelControl lblOib;
        private DevExpress.XtraEditors.GridLookUpEdit lkpTUSR;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl lblTUSR;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
