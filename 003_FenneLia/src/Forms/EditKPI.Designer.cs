namespace FenneLia.Forms
{
    partial class EditKPI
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
            this.txtNazivDjelatnosti = new DevExpress.XtraEditors.TextEdit();
            this.lbNazivDjelatnosti = new DevExpress.XtraEditors.LabelControl();
            this.lkpKPISts = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtNazivNositelja = new DevExpress.XtraEditors.TextEdit();
            this.lbNazivNositelja = new DevExpress.XtraEditors.LabelControl();
            this.lbStatus = new DevExpress.XtraEditors.LabelControl();
            this.txtAdresa = new DevExpress.XtraEditors.TextEdit();
            this.lbAdresa = new DevExpress.XtraEditors.LabelControl();
            this.txtGodina = new DevExpress.XtraEditors.TextEdit();
            this.lbGodina = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazivDjelatnosti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKPISts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazivNositelja.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdresa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGodina.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNazivDjelatnosti
            // 
            this.txtNazivDjelatnosti.Location = new System.Drawing.Point(159, 254);
            this.txtNazivDjelatnosti.Name = "txtNazivDjelatnosti";
            this.txtNazivDjelatnosti.Size = new System.Drawing.Size(413, 20);
            this.txtNazivDjelatnosti.TabIndex = 82;
            // 
            // lbNazivDjelatnosti
            // 
            this.lbNazivDjelatnosti.Location = new System.Drawing.Point(24, 257);
            this.lbNazivDjelatnosti.Name = "lbNazivDjelatnosti";
            this.lbNazivDjelatnosti.Size = new System.Drawing.Size(79, 13);
            this.lbNazivDjelatnosti.TabIndex = 87;
            this.lbNazivDjelatnosti.Text = "Naziv djelatnosti";
            // 
            // lkpKPISts
            // 
            this.lkpKPISts.Location = new System.Drawing.Point(159, 138);
            this.lkpKPISts.Name = "lkpKPISts";
            this.lkpKPISts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpKPISts.Properties.View = this.gridLookUpEdit1View;
            this.lkpKPISts.Size = new System.Drawing.Size(226, 20);
            this.lkpKPISts.TabIndex = 79;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl5.Location = new System.Drawing.Point(24, 49);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(362, 33);
            this.labelControl5.TabIndex = 86;
            this.labelControl5.Text = "KPI - knjiga primitaka i izdataka";
            // 
            // txtNazivNositelja
            // 
            this.txtNazivNositelja.Location = new System.Drawing.Point(159, 175);
            this.txtNazivNositelja.Name = "txtNazivNositelja";
            this.txtNazivNositelja.Size = new System.Drawing.Size(413, 20);
            this.txtNazivNositelja.TabIndex = 80;
            // 
            // lbNazivNositelja
            // 
            this.lbNazivNositelja.Location = new System.Drawing.Point(24, 178);
            this.lbNazivNositelja.Name = "lbNazivNositelja";
            this.lbNazivNositelja.Size = new System.Drawing.Size(69, 13);
            this.lbNazivNositelja.TabIndex = 85;
            this.lbNazivNositelja.Text = "Naziv nositelja";
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(24, 141);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(31, 13);
            this.lbStatus.TabIndex = 84;
            this.lbStatus.Text = "Status";
            // 
            // txtAdresa
            // 
            this.txtAdresa.Location = new System.Drawing.Point(159, 212);
            this.txtAdresa.Name = "txtAdresa";
            this.txtAdresa.Size = new System.Drawing.Size(413, 20);
            this.txtAdresa.TabIndex = 81;
            // 
            // lbAdresa
            // 
            this.lbAdresa.Location = new System.Drawing.Point(24, 215);
            this.lbAdresa.Name = "lbAdresa";
            this.lbAdresa.Size = new System.Drawing.Size(34, 13);
            this.lbAdresa.TabIndex = 83;
            this.lbAdresa.Text = "Adresa";
            // 
            // txtGodina
            // 
            this.txtGodina.Location = new System.Drawing.Point(159, 104);
            this.txtGodina.Name = "txtGodina";
            this.txtGodina.Size = new System.Drawing.Size(71, 20);
            this.txtGodina.TabIndex = 88;
            // 
            // lbGodina
            // 
            this.lbGodina.Location = new System.Drawing.Point(24, 107);
            this.lbGodina.Name = "lbGodina";
            this.lbGodina.Size = new System.Drawing.Size(33, 13);
            this.lbGodina.TabIndex = 89;
            this.lbGodina.Text = "Godina";
            // 
            // EditKPI
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 370);
            this.Controls.Add(this.txtGodina);
            this.Controls.Add(this.lbGodina);
            this.Controls.Add(this.txtNazivDjelatnosti);
            this.Controls.Add(this.lbNazivDjelatnosti);
            this.Controls.Add(this.lkpKPISts);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtNazivNositelja);
            this.Controls.Add(this.lbNazivNositelja);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.txtAdresa);
            this.Controls.Add(this.lbAdresa);
            this.Name = "EditKPI";
            this.Text = "EditKPI";
            this.Controls.SetChildIndex(this.lbAdresa, 0);
            this.Controls.SetChildIndex(this.txtAdresa, 0);
            this.Controls.SetChildIndex(this.lbStatus, 0);
            this.Controls.SetChildIndex(this.lbNazivNositelja, 0);
            this.Controls.SetChildIndex(this.txtNazivNositelja, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.lkpKPISts, 0);
            this.Controls.SetChildIndex(this.lbNazivDjelatnosti, 0);
            this.Controls.SetChildIndex(this.txtNazivDjelatnosti, 0);
            this.Controls.SetChildIndex(this.lbGodina, 0);
            this.Controls.SetChildIndex(this.txtGodina, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtNazivDjelatnosti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKPISts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazivNositelja.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdresa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGodina.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtNazivDjelatnosti;
        private DevExpress.XtraEditors.LabelControl lbNazivDjelatnosti;
        private DevExpress.XtraEditors.GridLookUpEdit lkpKPISts;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtNazivNositelja;
        private DevExpress.XtraEditors.LabelControl lbNazivNositelja;
        private DevExpress.XtraEditors.LabelControl lbStatus;
        private DevExpress.XtraEditors.TextEdit txtAdresa;
        private DevExpress.XtraEditors.LabelControl lbAdresa;
        private DevExpress.XtraEditors.TextEdit txtGodina;
        private DevExpress.XtraEditors.LabelControl lbGodina;
    }
}
