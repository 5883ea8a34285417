namespace FenneLia.Forms
{
    partial class EditNaselje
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
            this.lblTUSR = new DevExpress.XtraEditors.LabelControl();
            this.lkpPTT = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.txtNaziv = new DevExpress.XtraEditors.TextEdit();
            this.lbNaziv = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPTT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTUSR
            // 
            this.lblTUSR.Location = new System.Drawing.Point(28, 61);
            this.lblTUSR.Name = "lblTUSR";
            this.lblTUSR.Size = new System.Drawing.Size(27, 13);
            this.lblTUSR.TabIndex = 36;
            this.lblTUSR.Text = "Pošta";
            // 
            // lkpPTT
            // 
            this.lkpPTT.Location = new System.Drawing.Point(102, 58);
            this.lkpPTT.Name = "lkpPTT";
            this.lkpPTT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPTT.Properties.View = this.gridLookUpEdit1View;
            this.lkpPTT.Size = new System.Drawing.Size(226, 20);
            this.lkpPTT.TabIndex = 0;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // txtNaziv
            // 
            this.txtNaziv.Location = new System.Drawing.Point(102, 93);
            this.txtNaziv.Name = "txtNaziv";
            this.txtNaziv.Size = new System.Drawing.Size(226, 20);
            this.txtNaziv.TabIndex = 1;
            // 
            // lbNaziv
            // 
            this.lbNaziv.Location = new System.Drawing.Point(28, 100);
            this.lbNaziv.Name = "lbNaziv";
            this.lbNaziv.Size = new System.Drawing.Size(26, 13);
            this.lbNaziv.TabIndex = 32;
            this.lbNaziv.Text = "Naziv";
            // 
            // EditNaselje
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 217);
            this.Controls.Add(this.lblTUSR);
            this.Controls.Add(this.lkpPTT);
            this.Controls.Add(this.txtNaziv);
            this.Controls.Add(this.lbNaziv);
            this.Name = "EditNaselje";
            this.Text = "EditNaselje";
            this.Controls.SetChildIndex(this.lbNaziv, 0);
            this.Controls.SetChildIndex(this.txtNaziv, 0);
            this.Controls.SetChildIndex(this.lkpPTT, 0);
            this.Controls.SetChildIndex(this.lblTUSR, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lkpPTT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTUSR;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPTT;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.TextEdit txtNaziv;
        private DevExpress.XtraEditors.LabelControl lbNaziv;
    }
}
