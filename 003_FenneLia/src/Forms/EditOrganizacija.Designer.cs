namespace FenneLia.Forms
{
    partial class EditOrganizacija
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
            this.txtOJ = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtAdresa = new DevExpress.XtraEditors.TextEdit();
            this.lbAdresa = new DevExpress.XtraEditors.LabelControl();
            this.txtNaziv = new DevExpress.XtraEditors.TextEdit();
            this.lbNaziv = new DevExpress.XtraEditors.LabelControl();
            this.lblTUSR = new DevExpress.XtraEditors.LabelControl();
            this.lkpTIPOJ = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lkpOJNadredjen = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.txtNazivKratki = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtOJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdresa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTIPOJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpOJNadredjen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazivKratki.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtOJ
            // 
            this.txtOJ.Location = new System.Drawing.Point(172, 52);
            this.txtOJ.Name = "txtOJ";
            this.txtOJ.Size = new System.Drawing.Size(226, 20);
            this.txtOJ.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(36, 55);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(22, 13);
            this.labelControl1.TabIndex = 18;
            this.labelControl1.Text = "Šifra";
            // 
            // txtAdresa
            // 
            this.txtAdresa.Location = new System.Drawing.Point(172, 166);
            this.txtAdresa.Name = "txtAdresa";
            this.txtAdresa.Size = new System.Drawing.Size(226, 20);
            this.txtAdresa.TabIndex = 3;
            // 
            // lbAdresa
            // 
            this.lbAdresa.Location = new System.Drawing.Point(36, 169);
            this.lbAdresa.Name = "lbAdresa";
            this.lbAdresa.Size = new System.Drawing.Size(34, 13);
            this.lbAdresa.TabIndex = 16;
            this.lbAdresa.Text = "Adresa";
            // 
            // txtNaziv
            // 
            this.txtNaziv.Location = new System.Drawing.Point(172, 90);
            this.txtNaziv.Name = "txtNaziv";
            this.txtNaziv.Size = new System.Drawing.Size(226, 20);
            this.txtNaziv.TabIndex = 1;
            // 
            // lbNaziv
            // 
            this.lbNaziv.Location = new System.Drawing.Point(36, 93);
            this.lbNaziv.Name = "lbNaziv";
            this.lbNaziv.Size = new System.Drawing.Size(26, 13);
            this.lbNaziv.TabIndex = 15;
            this.lbNaziv.Text = "Naziv";
            // 
            // lblTUSR
            // 
            this.lblTUSR.Location = new System.Drawing.Point(36, 207);
            this.lblTUSR.Name = "lblTUSR";
            this.lblTUSR.Size = new System.Drawing.Size(14, 13);
            this.lblTUSR.TabIndex = 26;
            this.lblTUSR.Text = "Tip";
            // 
            // lkpTIPOJ
            // 
            this.lkpTIPOJ.Location = new System.Drawing.Point(172, 204);
            this.lkpTIPOJ.Name = "lkpTIPOJ";
            this.lkpTIPOJ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpTIPOJ.Properties.View = this.gridLookUpEdit1View;
            this.lkpTIPOJ.Size = new System.Drawing.Size(226, 20);
            this.lkpTIPOJ.TabIndex = 4;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(36, 245);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(113, 13);
            this.labelControl2.TabIndex = 28;
            this.labelControl2.Text = "Nadređena ogranizacija";
            // 
            // lkpOJNadredjen
            // 
            this.lkpOJNadredjen.Location = new System.Drawing.Point(172, 242);
            this.lkpOJNadredjen.Name = "lkpOJNadredjen";
            this.lkpOJNadredjen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpOJNadredjen.Properties.View = this.gridView1;
            this.lkpOJNadredjen.Size = new System.Drawing.Size(226, 20);
            this.lkpOJNadredjen.TabIndex = 5;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // txtNazivKratki
            // 
            this.txtNazivKratki.EditValue = "";
            this.txtNazivKratki.Location = new System.Drawing.Point(172, 128);
            this.txtNazivKratki.Name = "txtNazivKratki";
            this.txtNazivKratki.Size = new System.Drawing.Size(226, 20);
            this.txtNazivKratki.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(36, 131);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(55, 13);
            this.labelControl3.TabIndex = 30;
            this.labelControl3.Text = "Naziv kratki";
            // 
            // EditOrganizacija
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 345);
            this.Controls.Add(this.txtNazivKratki);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lkpOJNadredjen);
            this.Controls.Add(this.lblTUSR);
            this.Controls.Add(this.lkpTIPOJ);
            this.Controls.Add(this.txtOJ);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtAdresa);
            this.Controls.Add(this.lbAdresa);
            this.Controls.Add(this.txtNaziv);
            this.Controls.Add(this.lbNaziv);
            this.Name = "EditOrganizacija";
            this.Text = "EditOrganizacija";
            this.Controls.SetChildIndex(this.lbNaziv, 0);
            this.Controls.SetChildIndex(this.txtNaziv, 0);
            this.Controls.SetChildIndex(this.lbAdresa, 0);
            this.Controls.SetChildIndex(this.txtAdresa, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.txtOJ, 0);
            this.Controls.SetChildIndex(this.lkpTIPOJ, 0);
            this.Controls.SetChildIndex(this.lblTUSR, 0);
            this.Controls.SetChildIndex(this.lkpOJNadredjen, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.txtNazivKratki, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtOJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdresa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTIPOJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpOJNadredjen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazivKratki.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.TextEdit txtOJ;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtAdresa;
        private DevExpress.XtraEditors.LabelControl lbAdresa;
        private DevExpress.XtraEditors.TextEdit txtNaziv;
        private DevExpress.XtraEditors.LabelControl lbNaziv;
        private DevExpress.XtraEditors.LabelControl lblTUSR;
        private DevExpress.XtraEditors.GridLookUpEdit lkpTIPOJ;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GridLookUpEdit lkpOJNadredjen;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.TextEdit txtNazivKratki;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
