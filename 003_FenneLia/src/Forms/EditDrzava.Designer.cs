namespace FenneLia.Forms
{
    partial class EditDrzava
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
            this.txtKod2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtKod3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtKodNum = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtNaziv = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtNazivEng = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lkpVal = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpValView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazivEng.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpValView)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl1.Location = new System.Drawing.Point(33, 47);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(300, 33);
            this.labelControl1.TabIndex = 101;
            this.labelControl1.Text = "Država";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(36, 103);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(30, 13);
            this.labelControl2.TabIndex = 102;
            this.labelControl2.Text = "Kod 2";
            // 
            // txtKod2
            // 
            this.txtKod2.Location = new System.Drawing.Point(171, 100);
            this.txtKod2.Name = "txtKod2";
            this.txtKod2.Size = new System.Drawing.Size(60, 20);
            this.txtKod2.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(36, 140);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(30, 13);
            this.labelControl3.TabIndex = 103;
            this.labelControl3.Text = "Kod 3";
            // 
            // txtKod3
            // 
            this.txtKod3.Location = new System.Drawing.Point(171, 137);
            this.txtKod3.Name = "txtKod3";
            this.txtKod3.Size = new System.Drawing.Size(60, 20);
            this.txtKod3.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(36, 177);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(72, 13);
            this.labelControl4.TabIndex = 104;
            this.labelControl4.Text = "Brojčani kod";
            // 
            // txtKodNum
            // 
            this.txtKodNum.Location = new System.Drawing.Point(171, 174);
            this.txtKodNum.Name = "txtKodNum";
            this.txtKodNum.Size = new System.Drawing.Size(60, 20);
            this.txtKodNum.TabIndex = 2;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(36, 214);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(30, 13);
            this.labelControl5.TabIndex = 105;
            this.labelControl5.Text = "Naziv";
            // 
            // txtNaziv
            // 
            this.txtNaziv.Location = new System.Drawing.Point(171, 211);
            this.txtNaziv.Name = "txtNaziv";
            this.txtNaziv.Size = new System.Drawing.Size(382, 20);
            this.txtNaziv.TabIndex = 3;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(36, 251);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(84, 13);
            this.labelControl6.TabIndex = 106;
            this.labelControl6.Text = "Naziv engleski";
            // 
            // txtNazivEng
            // 
            this.txtNazivEng.Location = new System.Drawing.Point(171, 248);
            this.txtNazivEng.Name = "txtNazivEng";
            this.txtNazivEng.Size = new System.Drawing.Size(382, 20);
            this.txtNazivEng.TabIndex = 4;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(36, 288);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(36, 13);
            this.labelControl7.TabIndex = 107;
            this.labelControl7.Text = "Valuta";
            // 
            // lkpVal
            // 
            this.lkpVal.Location = new System.Drawing.Point(171, 285);
            this.lkpVal.Name = "lkpVal";
            this.lkpVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVal.Properties.View = this.lkpValView;
            this.lkpVal.Size = new System.Drawing.Size(226, 20);
            this.lkpVal.TabIndex = 5;
            // 
            // lkpValView
            // 
            this.lkpValView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpValView.Name = "lkpValView";
            this.lkpValView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpValView.OptionsView.ShowGroupPanel = false;
            // 
            // EditDrzava
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 362);
            this.Controls.Add(this.lkpVal);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.txtNazivEng);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.txtNaziv);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtKodNum);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtKod3);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtKod2);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "EditDrzava";
            this.Text = "EditDrzava";
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.txtKod2, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.txtKod3, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.txtKodNum, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.txtNaziv, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.txtNazivEng, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.lkpVal, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtKod2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazivEng.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpValView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtKod2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtKod3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtKodNum;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtNaziv;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtNazivEng;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVal;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpValView;
    }
}
