namespace FenneLia.Forms
{
    partial class EditKat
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
            this.txtKAT = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtNaziv = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lkpVal = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpValView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lkpKasa = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpKasaView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtRok = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.dtVrijediDo = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpValView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKasa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKasaView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRok.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtVrijediDo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtVrijediDo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl1.Location = new System.Drawing.Point(33, 47);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(300, 33);
            this.labelControl1.TabIndex = 101;
            this.labelControl1.Text = "Cjenik";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(36, 103);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 13);
            this.labelControl2.TabIndex = 102;
            this.labelControl2.Text = "Oznaka";
            // 
            // txtKAT
            // 
            this.txtKAT.Location = new System.Drawing.Point(171, 100);
            this.txtKAT.Name = "txtKAT";
            this.txtKAT.Size = new System.Drawing.Size(100, 20);
            this.txtKAT.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(36, 140);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(30, 13);
            this.labelControl3.TabIndex = 103;
            this.labelControl3.Text = "Naziv";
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
            this.labelControl4.Size = new System.Drawing.Size(36, 13);
            this.labelControl4.TabIndex = 104;
            this.labelControl4.Text = "Valuta";
            // 
            // lkpVal
            // 
            this.lkpVal.Location = new System.Drawing.Point(171, 174);
            this.lkpVal.Name = "lkpVal";
            this.lkpVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVal.Properties.View = this.lkpValView;
            this.lkpVal.Size = new System.Drawing.Size(226, 20);
            this.lkpVal.TabIndex = 2;
            // 
            // lkpValView
            // 
            this.lkpValView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpValView.Name = "lkpValView";
            this.lkpValView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpValView.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(36, 214);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(66, 13);
            this.labelControl5.TabIndex = 105;
            this.labelControl5.Text = "Kasa sconto";
            // 
            // lkpKasa
            // 
            this.lkpKasa.Location = new System.Drawing.Point(171, 211);
            this.lkpKasa.Name = "lkpKasa";
            this.lkpKasa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpKasa.Properties.View = this.lkpKasaView;
            this.lkpKasa.Size = new System.Drawing.Size(226, 20);
            this.lkpKasa.TabIndex = 3;
            // 
            // lkpKasaView
            // 
            this.lkpKasaView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpKasaView.Name = "lkpKasaView";
            this.lkpKasaView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpKasaView.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(36, 251);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(114, 13);
            this.labelControl6.TabIndex = 106;
            this.labelControl6.Text = "Rok plaćanja (dana)";
            // 
            // txtRok
            // 
            this.txtRok.Location = new System.Drawing.Point(171, 248);
            this.txtRok.Name = "txtRok";
            this.txtRok.Size = new System.Drawing.Size(60, 20);
            this.txtRok.TabIndex = 4;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(36, 288);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(60, 13);
            this.labelControl7.TabIndex = 107;
            this.labelControl7.Text = "Vrijedi do";
            // 
            // dtVrijediDo
            // 
            this.dtVrijediDo.EditValue = null;
            this.dtVrijediDo.Location = new System.Drawing.Point(171, 285);
            this.dtVrijediDo.Name = "dtVrijediDo";
            this.dtVrijediDo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtVrijediDo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtVrijediDo.Size = new System.Drawing.Size(138, 20);
            this.dtVrijediDo.TabIndex = 5;
            // 
            // EditKat
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 362);
            this.Controls.Add(this.dtVrijediDo);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.txtRok);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.lkpKasa);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.lkpVal);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtNaziv);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtKAT);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "EditKat";
            this.Text = "EditKat";
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.txtKAT, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.txtNaziv, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.lkpVal, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.lkpKasa, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.txtRok, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.dtVrijediDo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtKAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpValView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKasa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKasaView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRok.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtVrijediDo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtVrijediDo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtKAT;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtNaziv;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVal;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpValView;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.GridLookUpEdit lkpKasa;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpKasaView;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtRok;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.DateEdit dtVrijediDo;
    }
}
