namespace FenneLia.Forms
{
    partial class EditRacUlazni
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lbPar;
        private DevExpress.XtraEditors.ButtonEdit edtPar;
        private DevExpress.XtraEditors.LabelControl lblPar;
        private DevExpress.XtraEditors.LabelControl lbBroj;
        private DevExpress.XtraEditors.TextEdit txtBroj;
        private DevExpress.XtraEditors.LabelControl lbVal;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVal;
        private DevExpress.XtraEditors.LabelControl lbNP;
        private DevExpress.XtraEditors.GridLookUpEdit lkpNP;
        private DevExpress.XtraEditors.LabelControl lbDatIzrade;
        private DevExpress.XtraEditors.DateEdit dtDatIzrade;
        private DevExpress.XtraEditors.LabelControl lbDatIsporuke;
        private DevExpress.XtraEditors.DateEdit dtDatIsporuke;
        private DevExpress.XtraEditors.LabelControl lbDatUrudzbiranja;
        private DevExpress.XtraEditors.DateEdit dtDatUrudzbiranja;
        private DevExpress.XtraEditors.LabelControl lbDatDospijeca;
        private DevExpress.XtraEditors.DateEdit dtDatDospijeca;
        private DevExpress.XtraEditors.LabelControl lbModel;
        private DevExpress.XtraEditors.TextEdit txtModel;
        private DevExpress.XtraEditors.TextEdit txtPoziv;
        private DevExpress.XtraEditors.LabelControl lbIznos;
        private DevExpress.XtraEditors.TextEdit txtIznos;
        private DevExpress.XtraEditors.LabelControl lbUnos;
        private DevExpress.XtraEditors.RadioGroup rgUnos;
        private DevExpress.XtraEditors.LabelControl lbPD;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPD;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lbNapomena;
        private DevExpress.XtraEditors.MemoEdit memNapomena;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraEditors.LabelControl lblUkupno;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVal;
        private DevExpress.XtraGrid.Views.Grid.GridView gvNP;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPD;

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
            this.lbPar = new DevExpress.XtraEditors.LabelControl();
            this.edtPar = new DevExpress.XtraEditors.ButtonEdit();
            this.lblPar = new DevExpress.XtraEditors.LabelControl();
            this.lbBroj = new DevExpress.XtraEditors.LabelControl();
            this.txtBroj = new DevExpress.XtraEditors.TextEdit();
            this.lbVal = new DevExpress.XtraEditors.LabelControl();
            this.lkpVal = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lbNP = new DevExpress.XtraEditors.LabelControl();
            this.lkpNP = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lbDatIzrade = new DevExpress.XtraEditors.LabelControl();
            this.dtDatIzrade = new DevExpress.XtraEditors.DateEdit();
            this.lbDatIsporuke = new DevExpress.XtraEditors.LabelControl();
            this.dtDatIsporuke = new DevExpress.XtraEditors.DateEdit();
            this.lbDatUrudzbiranja = new DevExpress.XtraEditors.LabelControl();
            this.dtDatUrudzbiranja = new DevExpress.XtraEditors.DateEdit();
            this.lbDatDospijeca = new DevExpress.XtraEditors.LabelControl();
            this.dtDatDospijeca = new DevExpress.XtraEditors.DateEdit();
            this.lbModel = new DevExpress.XtraEditors.LabelControl();
            this.txtModel = new DevExpress.XtraEditors.TextEdit();
            this.txtPoziv = new DevExpress.XtraEditors.TextEdit();
            this.lbIznos = new DevExpress.XtraEditors.LabelControl();
            this.txtIznos = new DevExpress.XtraEditors.TextEdit();
            this.lbUnos = new DevExpress.XtraEditors.LabelControl();
            this.rgUnos = new DevExpress.XtraEditors.RadioGroup();
            this.lbPD = new DevExpress.XtraEditors.LabelControl();
            this.lkpPD = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lbNapomena = new DevExpress.XtraEditors.LabelControl();
            this.memNapomena = new DevExpress.XtraEditors.MemoEdit();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.lblUkupno = new DevExpress.XtraEditors.LabelControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvVal = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvNP = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvPD = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBroj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpNP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatIzrade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatIsporuke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatUrudzbiranja.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatDospijeca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoziv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIznos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUnos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNapomena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPD)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPar
            // 
            this.lbPar.Location = new System.Drawing.Point(20, 48);
            this.lbPar.Name = "lbPar";
            this.lbPar.Text = "Dobavljač";
            this.lbPar.TabIndex = 0;
            // 
            // edtPar
            // 
            this.edtPar.Location = new System.Drawing.Point(130, 45);
            this.edtPar.Name = "edtPar";
            this.edtPar.Size = new System.Drawing.Size(150, 20);
            this.edtPar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPar.TabIndex = 1;
            // 
            // lblPar
            // 
            this.lblPar.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblPar.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblPar.Location = new System.Drawing.Point(300, 45);
            this.lblPar.Name = "lblPar";
            this.lblPar.Text = "Partner";
            this.lblPar.TabIndex = 2;
            // 
            // lbBroj
            // 
            this.lbBroj.Location = new System.Drawing.Point(20, 78);
            this.lbBroj.Name = "lbBroj";
            this.lbBroj.Text = "Broj računa";
            this.lbBroj.TabIndex = 3;
            // 
            // txtBroj
            // 
            this.txtBroj.Location = new System.Drawing.Point(130, 75);
            this.txtBroj.Name = "txtBroj";
            this.txtBroj.Size = new System.Drawing.Size(150, 20);
            this.txtBroj.TabIndex = 4;
            // 
            // lbVal
            // 
            this.lbVal.Location = new System.Drawing.Point(420, 78);
            this.lbVal.Name = "lbVal";
            this.lbVal.Text = "Valuta";
            this.lbVal.TabIndex = 5;
            // 
            // lkpVal
            // 
            this.lkpVal.Location = new System.Drawing.Point(530, 75);
            this.lkpVal.Name = "lkpVal";
            this.lkpVal.Size = new System.Drawing.Size(150, 20);
            this.lkpVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVal.Properties.View = this.gvVal;
            this.lkpVal.TabIndex = 6;
            // 
            // lbNP
            // 
            this.lbNP.Location = new System.Drawing.Point(700, 78);
            this.lbNP.Name = "lbNP";
            this.lbNP.Text = "Način plaćanja";
            this.lbNP.TabIndex = 7;
            // 
            // lkpNP
            // 
            this.lkpNP.Location = new System.Drawing.Point(800, 75);
            this.lkpNP.Name = "lkpNP";
            this.lkpNP.Size = new System.Drawing.Size(170, 20);
            this.lkpNP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpNP.Properties.View = this.gvNP;
            this.lkpNP.TabIndex = 8;
            // 
            // lbDatIzrade
            // 
            this.lbDatIzrade.Location = new System.Drawing.Point(20, 108);
            this.lbDatIzrade.Name = "lbDatIzrade";
            this.lbDatIzrade.Text = "Datum računa";
            this.lbDatIzrade.TabIndex = 9;
            // 
            // dtDatIzrade
            // 
            this.dtDatIzrade.Location = new System.Drawing.Point(130, 105);
            this.dtDatIzrade.Name = "dtDatIzrade";
            this.dtDatIzrade.Size = new System.Drawing.Size(120, 20);
            this.dtDatIzrade.EditValue = null;
            this.dtDatIzrade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatIzrade.TabIndex = 10;
            // 
            // lbDatIsporuke
            // 
            this.lbDatIsporuke.Location = new System.Drawing.Point(420, 108);
            this.lbDatIsporuke.Name = "lbDatIsporuke";
            this.lbDatIsporuke.Text = "Datum isporuke";
            this.lbDatIsporuke.TabIndex = 11;
            // 
            // dtDatIsporuke
            // 
            this.dtDatIsporuke.Location = new System.Drawing.Point(530, 105);
            this.dtDatIsporuke.Name = "dtDatIsporuke";
            this.dtDatIsporuke.Size = new System.Drawing.Size(120, 20);
            this.dtDatIsporuke.EditValue = null;
            this.dtDatIsporuke.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatIsporuke.TabIndex = 12;
            // 
            // lbDatUrudzbiranja
            // 
            this.lbDatUrudzbiranja.Location = new System.Drawing.Point(20, 138);
            this.lbDatUrudzbiranja.Name = "lbDatUrudzbiranja";
            this.lbDatUrudzbiranja.Text = "Datum zaprimanja";
            this.lbDatUrudzbiranja.TabIndex = 13;
            // 
            // dtDatUrudzbiranja
            // 
            this.dtDatUrudzbiranja.Location = new System.Drawing.Point(130, 135);
            this.dtDatUrudzbiranja.Name = "dtDatUrudzbiranja";
            this.dtDatUrudzbiranja.Size = new System.Drawing.Size(120, 20);
            this.dtDatUrudzbiranja.EditValue = null;
            this.dtDatUrudzbiranja.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatUrudzbiranja.TabIndex = 14;
            // 
            // lbDatDospijeca
            // 
            this.lbDatDospijeca.Location = new System.Drawing.Point(420, 138);
            this.lbDatDospijeca.Name = "lbDatDospijeca";
            this.lbDatDospijeca.Text = "Dospijeće";
            this.lbDatDospijeca.TabIndex = 15;
            // 
            // dtDatDospijeca
            // 
            this.dtDatDospijeca.Location = new System.Drawing.Point(530, 135);
            this.dtDatDospijeca.Name = "dtDatDospijeca";
            this.dtDatDospijeca.Size = new System.Drawing.Size(120, 20);
            this.dtDatDospijeca.EditValue = null;
            this.dtDatDospijeca.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatDospijeca.TabIndex = 16;
            // 
            // lbModel
            // 
            this.lbModel.Location = new System.Drawing.Point(20, 168);
            this.lbModel.Name = "lbModel";
            this.lbModel.Text = "Model / poziv na broj";
            this.lbModel.TabIndex = 17;
            // 
            // txtModel
            // 
            this.txtModel.Location = new System.Drawing.Point(130, 165);
            this.txtModel.Name = "txtModel";
            this.txtModel.Size = new System.Drawing.Size(40, 20);
            this.txtModel.TabIndex = 18;
            // 
            // txtPoziv
            // 
            this.txtPoziv.Location = new System.Drawing.Point(175, 165);
            this.txtPoziv.Name = "txtPoziv";
            this.txtPoziv.Size = new System.Drawing.Size(225, 20);
            this.txtPoziv.TabIndex = 19;
            // 
            // lbIznos
            // 
            this.lbIznos.Location = new System.Drawing.Point(420, 168);
            this.lbIznos.Name = "lbIznos";
            this.lbIznos.Text = "Iznos računa";
            this.lbIznos.TabIndex = 20;
            // 
            // txtIznos
            // 
            this.txtIznos.Location = new System.Drawing.Point(530, 165);
            this.txtIznos.Name = "txtIznos";
            this.txtIznos.Size = new System.Drawing.Size(120, 20);
            this.txtIznos.TabIndex = 21;
            // 
            // lbUnos
            // 
            this.lbUnos.Location = new System.Drawing.Point(20, 201);
            this.lbUnos.Name = "lbUnos";
            this.lbUnos.Text = "Unos";
            this.lbUnos.TabIndex = 22;
            // 
            // rgUnos
            // 
            this.rgUnos.Location = new System.Drawing.Point(130, 195);
            this.rgUnos.Name = "rgUnos";
            this.rgUnos.Size = new System.Drawing.Size(270, 26);
            this.rgUnos.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Stavke robe"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Porezni razredi")});
            this.rgUnos.TabIndex = 23;
            // 
            // lbPD
            // 
            this.lbPD.Location = new System.Drawing.Point(420, 201);
            this.lbPD.Name = "lbPD";
            this.lbPD.Text = "PDV knjiga";
            this.lbPD.TabIndex = 24;
            // 
            // lkpPD
            // 
            this.lkpPD.Location = new System.Drawing.Point(530, 198);
            this.lkpPD.Name = "lkpPD";
            this.lkpPD.Size = new System.Drawing.Size(200, 20);
            this.lkpPD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPD.Properties.View = this.gvPD;
            this.lkpPD.TabIndex = 25;
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblStatus.Location = new System.Drawing.Point(760, 200);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Nije dojavljen";
            this.lblStatus.TabIndex = 26;
            // 
            // lbNapomena
            // 
            this.lbNapomena.Location = new System.Drawing.Point(20, 233);
            this.lbNapomena.Name = "lbNapomena";
            this.lbNapomena.Text = "Napomena";
            this.lbNapomena.TabIndex = 27;
            // 
            // memNapomena
            // 
            this.memNapomena.Location = new System.Drawing.Point(130, 230);
            this.memNapomena.Name = "memNapomena";
            this.memNapomena.Size = new System.Drawing.Size(840, 40);
            this.memNapomena.TabIndex = 28;
            // 
            // gc
            // 
            this.gc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gc.Location = new System.Drawing.Point(12, 280);
            this.gc.Name = "gc";
            this.gc.MainView = this.gv;
            this.gc.MenuManager = this.barMgr;
            this.gc.Size = new System.Drawing.Size(976, 290);
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            this.gc.TabIndex = 29;
            // 
            // lblUkupno
            // 
            this.lblUkupno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUkupno.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblUkupno.Location = new System.Drawing.Point(12, 580);
            this.lblUkupno.Name = "lblUkupno";
            this.lblUkupno.Text = "Ukupno";
            this.lblUkupno.TabIndex = 30;
            // 
            // gv
            // 
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            this.gv.OptionsView.ShowGroupPanel = false;
            // 
            // gvVal
            // 
            this.gvVal.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvVal.Name = "gvVal";
            this.gvVal.OptionsView.ShowGroupPanel = false;
            // 
            // gvNP
            // 
            this.gvNP.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvNP.Name = "gvNP";
            this.gvNP.OptionsView.ShowGroupPanel = false;
            // 
            // gvPD
            // 
            this.gvPD.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvPD.Name = "gvPD";
            this.gvPD.OptionsView.ShowGroupPanel = false;
            // 
            // EditRacUlazni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.lbPar);
            this.Controls.Add(this.edtPar);
            this.Controls.Add(this.lblPar);
            this.Controls.Add(this.lbBroj);
            this.Controls.Add(this.txtBroj);
            this.Controls.Add(this.lbVal);
            this.Controls.Add(this.lkpVal);
            this.Controls.Add(this.lbNP);
            this.Controls.Add(this.lkpNP);
            this.Controls.Add(this.lbDatIzrade);
            this.Controls.Add(this.dtDatIzrade);
            this.Controls.Add(this.lbDatIsporuke);
            this.Controls.Add(this.dtDatIsporuke);
            this.Controls.Add(this.lbDatUrudzbiranja);
            this.Controls.Add(this.dtDatUrudzbiranja);
            this.Controls.Add(this.lbDatDospijeca);
            this.Controls.Add(this.dtDatDospijeca);
            this.Controls.Add(this.lbModel);
            this.Controls.Add(this.txtModel);
            this.Controls.Add(this.txtPoziv);
            this.Controls.Add(this.lbIznos);
            this.Controls.Add(this.txtIznos);
            this.Controls.Add(this.lbUnos);
            this.Controls.Add(this.rgUnos);
            this.Controls.Add(this.lbPD);
            this.Controls.Add(this.lkpPD);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lbNapomena);
            this.Controls.Add(this.memNapomena);
            this.Controls.Add(this.gc);
            this.Controls.Add(this.lblUkupno);
            this.Name = "EditRacUlazni";
            this.Text = "Ulazni račun";
            this.Controls.SetChildIndex(this.lbPar, 0);
            this.Controls.SetChildIndex(this.edtPar, 0);
            this.Controls.SetChildIndex(this.lblPar, 0);
            this.Controls.SetChildIndex(this.lbBroj, 0);
            this.Controls.SetChildIndex(this.txtBroj, 0);
            this.Controls.SetChildIndex(this.lbVal, 0);
            this.Controls.SetChildIndex(this.lkpVal, 0);
            this.Controls.SetChildIndex(this.lbNP, 0);
            this.Controls.SetChildIndex(this.lkpNP, 0);
            this.Controls.SetChildIndex(this.lbDatIzrade, 0);
            this.Controls.SetChildIndex(this.dtDatIzrade, 0);
            this.Controls.SetChildIndex(this.lbDatIsporuke, 0);
            this.Controls.SetChildIndex(this.dtDatIsporuke, 0);
            this.Controls.SetChildIndex(this.lbDatUrudzbiranja, 0);
            this.Controls.SetChildIndex(this.dtDatUrudzbiranja, 0);
            this.Controls.SetChildIndex(this.lbDatDospijeca, 0);
            this.Controls.SetChildIndex(this.dtDatDospijeca, 0);
            this.Controls.SetChildIndex(this.lbModel, 0);
            this.Controls.SetChildIndex(this.txtModel, 0);
            this.Controls.SetChildIndex(this.txtPoziv, 0);
            this.Controls.SetChildIndex(this.lbIznos, 0);
            this.Controls.SetChildIndex(this.txtIznos, 0);
            this.Controls.SetChildIndex(this.lbUnos, 0);
            this.Controls.SetChildIndex(this.rgUnos, 0);
            this.Controls.SetChildIndex(this.lbPD, 0);
            this.Controls.SetChildIndex(this.lkpPD, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.lbNapomena, 0);
            this.Controls.SetChildIndex(this.memNapomena, 0);
            this.Controls.SetChildIndex(this.gc, 0);
            this.Controls.SetChildIndex(this.lblUkupno, 0);
            ((System.ComponentModel.ISupportInitialize)(this.edtPar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBroj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpNP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatIzrade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatIsporuke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatUrudzbiranja.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatDospijeca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoziv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIznos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUnos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNapomena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
