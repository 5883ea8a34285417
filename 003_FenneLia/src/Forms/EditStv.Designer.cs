namespace FenneLia.Forms
{
    partial class EditStv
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
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lkpVS = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpVSView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.edtPar = new DevExpress.XtraEditors.ButtonEdit();
            this.lblParNaziv = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtBrojDokumenta = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.dtDatStavke = new DevExpress.XtraEditors.DateEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.dtDatObveze = new DevExpress.XtraEditors.DateEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.dtDatDospijeca = new DevExpress.XtraEditors.DateEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.lkpVal = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpValView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txtIznos = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.lkpNP = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpNPView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.txtOpis = new DevExpress.XtraEditors.TextEdit();
            this.lblSaldo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVSView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrojDokumenta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatStavke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatObveze.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatDospijeca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpValView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIznos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpNP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpNPView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(33, 47);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(150, 33);
            this.labelControl5.TabIndex = 100;
            this.labelControl5.Text = "Stavka SK";
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(40, 103);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(120, 13);
            this.labelControl10.TabIndex = 101;
            this.labelControl10.Text = "Vrsta";
            // 
            // lkpVS
            // 
            this.lkpVS.Location = new System.Drawing.Point(171, 100);
            this.lkpVS.Name = "lkpVS";
            this.lkpVS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVS.Properties.View = this.lkpVSView;
            this.lkpVS.Size = new System.Drawing.Size(250, 20);
            this.lkpVS.TabIndex = 2;
            // 
            // lkpVSView
            // 
            this.lkpVSView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpVSView.Name = "lkpVSView";
            this.lkpVSView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpVSView.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(40, 131);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(120, 13);
            this.labelControl11.TabIndex = 103;
            this.labelControl11.Text = "Partner";
            // 
            // edtPar
            // 
            this.edtPar.Location = new System.Drawing.Point(171, 128);
            this.edtPar.Name = "edtPar";
            this.edtPar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPar.Size = new System.Drawing.Size(138, 20);
            this.edtPar.TabIndex = 4;
            // 
            // lblParNaziv
            // 
            this.lblParNaziv.Location = new System.Drawing.Point(320, 131);
            this.lblParNaziv.Name = "lblParNaziv";
            this.lblParNaziv.Size = new System.Drawing.Size(200, 13);
            this.lblParNaziv.TabIndex = 105;
            this.lblParNaziv.Text = "Partner";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(40, 159);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(120, 13);
            this.labelControl12.TabIndex = 106;
            this.labelControl12.Text = "Broj dokumenta";
            // 
            // txtBrojDokumenta
            // 
            this.txtBrojDokumenta.Location = new System.Drawing.Point(171, 156);
            this.txtBrojDokumenta.Name = "txtBrojDokumenta";
            this.txtBrojDokumenta.Size = new System.Drawing.Size(120, 20);
            this.txtBrojDokumenta.TabIndex = 7;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(40, 187);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(120, 13);
            this.labelControl13.TabIndex = 108;
            this.labelControl13.Text = "Datum stavke";
            // 
            // dtDatStavke
            // 
            this.dtDatStavke.EditValue = null;
            this.dtDatStavke.Location = new System.Drawing.Point(171, 184);
            this.dtDatStavke.Name = "dtDatStavke";
            this.dtDatStavke.Size = new System.Drawing.Size(120, 20);
            this.dtDatStavke.TabIndex = 9;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(40, 215);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(120, 13);
            this.labelControl14.TabIndex = 110;
            this.labelControl14.Text = "Datum obveze";
            // 
            // dtDatObveze
            // 
            this.dtDatObveze.EditValue = null;
            this.dtDatObveze.Location = new System.Drawing.Point(171, 212);
            this.dtDatObveze.Name = "dtDatObveze";
            this.dtDatObveze.Size = new System.Drawing.Size(120, 20);
            this.dtDatObveze.TabIndex = 11;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(40, 243);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(120, 13);
            this.labelControl15.TabIndex = 112;
            this.labelControl15.Text = "Datum dospijeća";
            // 
            // dtDatDospijeca
            // 
            this.dtDatDospijeca.EditValue = null;
            this.dtDatDospijeca.Location = new System.Drawing.Point(171, 240);
            this.dtDatDospijeca.Name = "dtDatDospijeca";
            this.dtDatDospijeca.Size = new System.Drawing.Size(120, 20);
            this.dtDatDospijeca.TabIndex = 13;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(40, 271);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(120, 13);
            this.labelControl16.TabIndex = 114;
            this.labelControl16.Text = "Valuta";
            // 
            // lkpVal
            // 
            this.lkpVal.Location = new System.Drawing.Point(171, 268);
            this.lkpVal.Name = "lkpVal";
            this.lkpVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVal.Properties.View = this.lkpValView;
            this.lkpVal.Size = new System.Drawing.Size(120, 20);
            this.lkpVal.TabIndex = 15;
            // 
            // lkpValView
            // 
            this.lkpValView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpValView.Name = "lkpValView";
            this.lkpValView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpValView.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(40, 299);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(120, 13);
            this.labelControl17.TabIndex = 116;
            this.labelControl17.Text = "Iznos";
            // 
            // txtIznos
            // 
            this.txtIznos.Location = new System.Drawing.Point(171, 296);
            this.txtIznos.Name = "txtIznos";
            this.txtIznos.Size = new System.Drawing.Size(120, 20);
            this.txtIznos.TabIndex = 17;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(40, 327);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(120, 13);
            this.labelControl18.TabIndex = 118;
            this.labelControl18.Text = "Način plaćanja";
            // 
            // lkpNP
            // 
            this.lkpNP.Location = new System.Drawing.Point(171, 324);
            this.lkpNP.Name = "lkpNP";
            this.lkpNP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpNP.Properties.View = this.lkpNPView;
            this.lkpNP.Size = new System.Drawing.Size(250, 20);
            this.lkpNP.TabIndex = 19;
            // 
            // lkpNPView
            // 
            this.lkpNPView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpNPView.Name = "lkpNPView";
            this.lkpNPView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpNPView.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(40, 355);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(120, 13);
            this.labelControl19.TabIndex = 120;
            this.labelControl19.Text = "Opis";
            // 
            // txtOpis
            // 
            this.txtOpis.Location = new System.Drawing.Point(171, 352);
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.Size = new System.Drawing.Size(382, 20);
            this.txtOpis.TabIndex = 21;
            // 
            // lblSaldo
            // 
            this.lblSaldo.Location = new System.Drawing.Point(171, 388);
            this.lblSaldo.Name = "lblSaldo";
            this.lblSaldo.Size = new System.Drawing.Size(200, 13);
            this.lblSaldo.TabIndex = 122;
            this.lblSaldo.Text = "Saldo";
            // 
            // EditStv
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 430);
            this.Controls.Add(this.lblSaldo);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.lkpNP);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.txtIznos);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.lkpVal);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.dtDatDospijeca);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.dtDatObveze);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.dtDatStavke);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.txtBrojDokumenta);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.lblParNaziv);
            this.Controls.Add(this.edtPar);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.lkpVS);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl5);
            this.Name = "EditStv";
            this.Text = "Stavka SK";
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.labelControl10, 0);
            this.Controls.SetChildIndex(this.lkpVS, 0);
            this.Controls.SetChildIndex(this.labelControl11, 0);
            this.Controls.SetChildIndex(this.edtPar, 0);
            this.Controls.SetChildIndex(this.lblParNaziv, 0);
            this.Controls.SetChildIndex(this.labelControl12, 0);
            this.Controls.SetChildIndex(this.txtBrojDokumenta, 0);
            this.Controls.SetChildIndex(this.labelControl13, 0);
            this.Controls.SetChildIndex(this.dtDatStavke, 0);
            this.Controls.SetChildIndex(this.labelControl14, 0);
            this.Controls.SetChildIndex(this.dtDatObveze, 0);
            this.Controls.SetChildIndex(this.labelControl15, 0);
            this.Controls.SetChildIndex(this.dtDatDospijeca, 0);
            this.Controls.SetChildIndex(this.labelControl16, 0);
            this.Controls.SetChildIndex(this.lkpVal, 0);
            this.Controls.SetChildIndex(this.labelControl17, 0);
            this.Controls.SetChildIndex(this.txtIznos, 0);
            this.Controls.SetChildIndex(this.labelControl18, 0);
            this.Controls.SetChildIndex(this.lkpNP, 0);
            this.Controls.SetChildIndex(this.labelControl19, 0);
            this.Controls.SetChildIndex(this.txtOpis, 0);
            this.Controls.SetChildIndex(this.lblSaldo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lkpVS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVSView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrojDokumenta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatStavke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatObveze.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatDospijeca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpValView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIznos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpNP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpNPView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVS;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpVSView;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.ButtonEdit edtPar;
        private DevExpress.XtraEditors.LabelControl lblParNaziv;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtBrojDokumenta;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.DateEdit dtDatStavke;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.DateEdit dtDatObveze;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.DateEdit dtDatDospijeca;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVal;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpValView;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit txtIznos;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.GridLookUpEdit lkpNP;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpNPView;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txtOpis;
        private DevExpress.XtraEditors.LabelControl lblSaldo;
    }
}
