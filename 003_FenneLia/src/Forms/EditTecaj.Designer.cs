namespace FenneLia.Forms
{
    partial class EditTecaj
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
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lkpVAL = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTUSR = new DevExpress.XtraEditors.LabelControl();
            this.lkpVRK = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.txtTecaj = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtValJed = new DevExpress.XtraEditors.TextEdit();
            this.lbNaziv = new DevExpress.XtraEditors.LabelControl();
            this.dtDatum = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVAL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVRK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTecaj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValJed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(41, 81);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(30, 13);
            this.labelControl2.TabIndex = 44;
            this.labelControl2.Text = "Valuta";
            // 
            // lkpVAL
            // 
            this.lkpVAL.Location = new System.Drawing.Point(131, 78);
            this.lkpVAL.Name = "lkpVAL";
            this.lkpVAL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVAL.Properties.View = this.gridView1;
            this.lkpVAL.Size = new System.Drawing.Size(226, 20);
            this.lkpVAL.TabIndex = 1;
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
            this.lblTUSR.Location = new System.Drawing.Point(41, 120);
            this.lblTUSR.Name = "lblTUSR";
            this.lblTUSR.Size = new System.Drawing.Size(58, 13);
            this.lblTUSR.TabIndex = 43;
            this.lblTUSR.Text = "Vrsta tečaja";
            // 
            // lkpVRK
            // 
            this.lkpVRK.Location = new System.Drawing.Point(131, 117);
            this.lkpVRK.Name = "lkpVRK";
            this.lkpVRK.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVRK.Properties.View = this.gridLookUpEdit1View;
            this.lkpVRK.Size = new System.Drawing.Size(226, 20);
            this.lkpVRK.TabIndex = 2;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // txtTecaj
            // 
            this.txtTecaj.Location = new System.Drawing.Point(131, 189);
            this.txtTecaj.Name = "txtTecaj";
            this.txtTecaj.Size = new System.Drawing.Size(226, 20);
            this.txtTecaj.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(41, 196);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(26, 13);
            this.labelControl1.TabIndex = 42;
            this.labelControl1.Text = "Tečaj";
            // 
            // txtValJed
            // 
            this.txtValJed.Location = new System.Drawing.Point(131, 153);
            this.txtValJed.Name = "txtIznosVal";
            this.txtValJed.Size = new System.Drawing.Size(226, 20);
            this.txtValJed.TabIndex = 3;
            // 
            // lbNaziv
            // 
            this.lbNaziv.Location = new System.Drawing.Point(41, 160);
            this.lbNaziv.Name = "lbNaziv";
            this.lbNaziv.Size = new System.Drawing.Size(71, 13);
            this.lbNaziv.TabIndex = 41;
            this.lbNaziv.Text = "Jedinica valute";
            // 
            // dtDatum
            // 
            this.dtDatum.EditValue = null;
            this.dtDatum.Location = new System.Drawing.Point(131, 42);
            this.dtDatum.Name = "dtDatum";
            this.dtDatum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatum.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDatum.Size = new System.Drawing.Size(138, 20);
            this.dtDatum.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(41, 45);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(64, 13);
            this.labelControl3.TabIndex = 46;
            this.labelControl3.Text = "Datum tečaja";
            // 
            // EditTecaj
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 266);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.dtDatum);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lkpVAL);
            this.Controls.Add(this.lblTUSR);
            this.Controls.Add(this.lkpVRK);
            this.Controls.Add(this.txtTecaj);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtValJed);
            this.Controls.Add(this.lbNaziv);
            this.Name = "EditTecaj";
            this.Text = "EditTecaj";
            this.Controls.SetChildIndex(this.lbNaziv, 0);
            this.Controls.SetChildIndex(this.txtValJed, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.txtTecaj, 0);
            this.Controls.SetChildIndex(this.lkpVRK, 0);
            this.Controls.SetChildIndex(this.lblTUSR, 0);
            this.Controls.SetChildIndex(this.lkpVAL, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.dtDatum, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lkpVAL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVRK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTecaj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValJed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatum.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl2;
        private global::DevExpress.XtraEditors.GridLookUpEdit lkpVAL;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl lblTUSR;
        private global::DevExpress.XtraEditors.GridLookUpEdit lkpVRK;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.TextEdit txtTecaj;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtValJed;
        private DevExpress.XtraEditors.LabelControl lbNaziv;
        private DevExpress.XtraEditors.DateEdit dtDatum;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
