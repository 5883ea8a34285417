namespace FenneLia.Forms
{
    partial class SKKamatniKalkulator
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.edtPar = new DevExpress.XtraEditors.ButtonEdit();
            this.lblParNaziv = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtGlavnica = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dtDospijece = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.dtDo = new DevExpress.XtraEditors.DateEdit();
            this.rgRacun = new DevExpress.XtraEditors.RadioGroup();
            this.btnIzracun = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.lblUkupno = new DevExpress.XtraEditors.LabelControl();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGlavnica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDospijece.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgRacun.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(80, 13);
            this.labelControl1.TabIndex = 100;
            this.labelControl1.Text = "Partner";
            // 
            // edtPar
            // 
            this.edtPar.Location = new System.Drawing.Point(118, 12);
            this.edtPar.Name = "edtPar";
            this.edtPar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPar.Size = new System.Drawing.Size(138, 20);
            this.edtPar.TabIndex = 1;
            // 
            // lblParNaziv
            // 
            this.lblParNaziv.Location = new System.Drawing.Point(268, 15);
            this.lblParNaziv.Name = "lblParNaziv";
            this.lblParNaziv.Size = new System.Drawing.Size(300, 13);
            this.lblParNaziv.TabIndex = 102;
            this.lblParNaziv.Text = "Partner";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 43);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(80, 13);
            this.labelControl2.TabIndex = 103;
            this.labelControl2.Text = "Glavnica";
            // 
            // txtGlavnica
            // 
            this.txtGlavnica.Location = new System.Drawing.Point(118, 40);
            this.txtGlavnica.Name = "txtGlavnica";
            this.txtGlavnica.Size = new System.Drawing.Size(138, 20);
            this.txtGlavnica.TabIndex = 4;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 71);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(100, 13);
            this.labelControl3.TabIndex = 105;
            this.labelControl3.Text = "Datum dospijeća";
            // 
            // dtDospijece
            // 
            this.dtDospijece.EditValue = null;
            this.dtDospijece.Location = new System.Drawing.Point(118, 68);
            this.dtDospijece.Name = "dtDospijece";
            this.dtDospijece.Size = new System.Drawing.Size(138, 20);
            this.dtDospijece.TabIndex = 6;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 99);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(100, 13);
            this.labelControl4.TabIndex = 107;
            this.labelControl4.Text = "Obračun do";
            // 
            // dtDo
            // 
            this.dtDo.EditValue = null;
            this.dtDo.Location = new System.Drawing.Point(118, 96);
            this.dtDo.Name = "dtDo";
            this.dtDo.Size = new System.Drawing.Size(138, 20);
            this.dtDo.TabIndex = 8;
            // 
            // rgRacun
            // 
            this.rgRacun.Location = new System.Drawing.Point(300, 40);
            this.rgRacun.Name = "rgRacun";
            this.rgRacun.Size = new System.Drawing.Size(220, 60);
            this.rgRacun.TabIndex = 9;
            this.rgRacun.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgRacun.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Jednostavni kamatni račun"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Složeni kamatni račun")});
            this.rgRacun.EditValue = 0;
            // 
            // btnIzracun
            // 
            this.btnIzracun.Location = new System.Drawing.Point(560, 40);
            this.btnIzracun.Name = "btnIzracun";
            this.btnIzracun.Size = new System.Drawing.Size(125, 36);
            this.btnIzracun.TabIndex = 10;
            this.btnIzracun.Text = "Izračunaj";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(560, 82);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(125, 36);
            this.btnExport.TabIndex = 11;
            this.btnExport.Text = "Ispis/Izvoz";
            // 
            // lblUkupno
            // 
            this.lblUkupno.Location = new System.Drawing.Point(12, 440);
            this.lblUkupno.Name = "lblUkupno";
            this.lblUkupno.Size = new System.Drawing.Size(300, 13);
            this.lblUkupno.TabIndex = 112;
            this.lblUkupno.Text = "Ukupno";
            this.lblUkupno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // gc
            // 
            this.gc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gc.Location = new System.Drawing.Point(12, 136);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(960, 290);
            this.gc.TabIndex = 20;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            // 
            // SKKamatniKalkulator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 466);
            this.Controls.Add(this.lblUkupno);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnIzracun);
            this.Controls.Add(this.rgRacun);
            this.Controls.Add(this.dtDo);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.dtDospijece);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtGlavnica);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblParNaziv);
            this.Controls.Add(this.edtPar);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gc);
            this.Name = "SKKamatniKalkulator";
            this.Text = "Kamatni kalkulator";

            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGlavnica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDospijece.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgRacun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit edtPar;
        private DevExpress.XtraEditors.LabelControl lblParNaziv;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtGlavnica;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dtDospijece;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit dtDo;
        private DevExpress.XtraEditors.RadioGroup rgRacun;
        private DevExpress.XtraEditors.SimpleButton btnIzracun;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.LabelControl lblUkupno;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
    }
}
