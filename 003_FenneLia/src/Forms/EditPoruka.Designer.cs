namespace FenneLia.Forms
{
    partial class EditPoruka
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
            this.lblTUSR = new DevExpress.XtraEditors.LabelControl();
            this.lkpVTXT = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtKod = new DevExpress.XtraEditors.TextEdit();
            this.lbNaziv = new DevExpress.XtraEditors.LabelControl();
            this.memPoruka = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVTXT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memPoruka.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTUSR
            // 
            this.lblTUSR.Location = new System.Drawing.Point(26, 93);
            this.lblTUSR.Name = "lblTUSR";
            this.lblTUSR.Size = new System.Drawing.Size(14, 13);
            this.lblTUSR.TabIndex = 54;
            this.lblTUSR.Text = "Tip";
            // 
            // lkpVTXT
            // 
            this.lkpVTXT.Location = new System.Drawing.Point(100, 90);
            this.lkpVTXT.Name = "lkpVTXT";
            this.lkpVTXT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVTXT.Properties.View = this.gridLookUpEdit1View;
            this.lkpVTXT.Size = new System.Drawing.Size(329, 20);
            this.lkpVTXT.TabIndex = 53;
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
            this.labelControl2.Location = new System.Drawing.Point(26, 134);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 13);
            this.labelControl2.TabIndex = 52;
            this.labelControl2.Text = "Poruka";
            // 
            // txtKod
            // 
            this.txtKod.Location = new System.Drawing.Point(100, 49);
            this.txtKod.Name = "txtKod";
            this.txtKod.Size = new System.Drawing.Size(96, 20);
            this.txtKod.TabIndex = 47;
            // 
            // lbNaziv
            // 
            this.lbNaziv.Location = new System.Drawing.Point(26, 52);
            this.lbNaziv.Name = "lbNaziv";
            this.lbNaziv.Size = new System.Drawing.Size(36, 13);
            this.lbNaziv.TabIndex = 48;
            this.lbNaziv.Text = "Oznaka";
            // 
            // memPoruka
            // 
            this.memPoruka.Location = new System.Drawing.Point(100, 131);
            this.memPoruka.Name = "memPoruka";
            this.memPoruka.Size = new System.Drawing.Size(529, 271);
            this.memPoruka.TabIndex = 55;
            // 
            // EditPoruka
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 481);
            this.Controls.Add(this.memPoruka);
            this.Controls.Add(this.lblTUSR);
            this.Controls.Add(this.lkpVTXT);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtKod);
            this.Controls.Add(this.lbNaziv);
            this.Name = "EditPoruka";
            this.Text = "EditPoruka";
            this.Controls.SetChildIndex(this.lbNaziv, 0);
            this.Controls.SetChildIndex(this.txtKod, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.lkpVTXT, 0);
            this.Controls.SetChildIndex(this.lblTUSR, 0);
            this.Controls.SetChildIndex(this.memPoruka, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lkpVTXT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memPoruka.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTUSR;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVTXT;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtKod;
        private DevExpress.XtraEditors.LabelControl lbNaziv;
        private DevExpress.XtraEditors.MemoEdit memPoruka;
    }
}
