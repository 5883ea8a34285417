namespace FenneLia.Forms
{
    partial class EditTarifa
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
            this.txtStopa = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtOpis = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lkpRZU = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTUSR = new DevExpress.XtraEditors.LabelControl();
            this.lkpRZI = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.txtBroj = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtOznaka = new DevExpress.XtraEditors.TextEdit();
            this.lbNaziv = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtStopa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpRZU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpRZI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBroj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOznaka.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtStopa
            // 
            this.txtStopa.Location = new System.Drawing.Point(118, 161);
            this.txtStopa.Name = "txtStopa";
            this.txtStopa.Size = new System.Drawing.Size(82, 20);
            this.txtStopa.TabIndex = 44;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(28, 168);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(28, 13);
            this.labelControl4.TabIndex = 52;
            this.labelControl4.Text = "Stopa";
            // 
            // txtOpis
            // 
            this.txtOpis.Location = new System.Drawing.Point(118, 121);
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.Size = new System.Drawing.Size(344, 20);
            this.txtOpis.TabIndex = 43;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(28, 128);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(21, 13);
            this.labelControl3.TabIndex = 51;
            this.labelControl3.Text = "Opis";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(28, 208);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 13);
            this.labelControl2.TabIndex = 50;
            this.labelControl2.Text = "Režim uvoza";
            // 
            // lkpRZU
            // 
            this.lkpRZU.Location = new System.Drawing.Point(118, 205);
            this.lkpRZU.Name = "lkpRZU";
            this.lkpRZU.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpRZU.Properties.View = this.gridView1;
            this.lkpRZU.Size = new System.Drawing.Size(226, 20);
            this.lkpRZU.TabIndex = 45;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // lblTUSR
            // 
            this.lblTUSR.Location = new System.Drawing.Point(28, 247);
            this.lblTUSR.Name = "lblTUSR";
            this.lblTUSR.Size = new System.Drawing.Size(61, 13);
            this.lblTUSR.TabIndex = 49;
            this.lblTUSR.Text = "Režim izvoza";
            // 
            // lkpRZI
            // 
            this.lkpRZI.Location = new System.Drawing.Point(118, 244);
            this.lkpRZI.Name = "lkpRZI";
            this.lkpRZI.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpRZI.Properties.View = this.gridLookUpEdit1View;
            this.lkpRZI.Size = new System.Drawing.Size(226, 20);
            this.lkpRZI.TabIndex = 46;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // txtBroj
            // 
            this.txtBroj.Location = new System.Drawing.Point(118, 51);
            this.txtBroj.Name = "txtBroj";
            this.txtBroj.Size = new System.Drawing.Size(82, 20);
            this.txtBroj.TabIndex = 41;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(28, 58);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(19, 13);
            this.labelControl1.TabIndex = 48;
            this.labelControl1.Text = "Broj";
            // 
            // txtOznaka
            // 
            this.txtOznaka.Location = new System.Drawing.Point(118, 86);
            this.txtOznaka.Name = "txtOznaka";
            this.txtOznaka.Size = new System.Drawing.Size(82, 20);
            this.txtOznaka.TabIndex = 42;
            // 
            // lbNaziv
            // 
            this.lbNaziv.Location = new System.Drawing.Point(28, 93);
            this.lbNaziv.Name = "lbNaziv";
            this.lbNaziv.Size = new System.Drawing.Size(36, 13);
            this.lbNaziv.TabIndex = 47;
            this.lbNaziv.Text = "Oznaka";
            // 
            // EditTarifa
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 331);
            this.Controls.Add(this.txtStopa);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lkpRZU);
            this.Controls.Add(this.lblTUSR);
            this.Controls.Add(this.lkpRZI);
            this.Controls.Add(this.txtBroj);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtOznaka);
            this.Controls.Add(this.lbNaziv);
            this.Name = "EditTarifa";
            this.Text = "EditTarifa";
            this.Controls.SetChildIndex(this.lbNaziv, 0);
            this.Controls.SetChildIndex(this.txtOznaka, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.txtBroj, 0);
            this.Controls.SetChildIndex(this.lkpRZI, 0);
            this.Controls.SetChildIndex(this.lblTUSR, 0);
            this.Controls.SetChildIndex(this.lkpRZU, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.txtOpis, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.txtStopa, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtStopa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpRZU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpRZI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBroj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOznaka.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private DevExpress.XtraEditors.TextEdit txtStopa;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtOpis;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GridLookUpEdit lkpRZU;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl lblTUSR;
        private DevExpress.XtraEditors.GridLookUpEdit lkpRZI;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.TextEdit txtBroj;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtOznaka;
        private DevExpress.XtraEditors.LabelControl lbNaziv;


        #endregion
    }
}
