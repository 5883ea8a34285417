namespace FenneLia.Forms
{
    partial class EditKpiDet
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
            this.lkpKPISts = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtTemeljnica = new DevExpress.XtraEditors.TextEdit();
            this.lbTemeljnica = new DevExpress.XtraEditors.LabelControl();
            this.lbStatus = new DevExpress.XtraEditors.LabelControl();
            this.txtOpis = new DevExpress.XtraEditors.TextEdit();
            this.lbOpis = new DevExpress.XtraEditors.LabelControl();
            this.lkpIDKPI = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dtNadnevak = new DevExpress.XtraEditors.DateEdit();
            this.txtPrimGot = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtPrimTrans = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtPrimNar = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtIzdCl33 = new DevExpress.XtraEditors.TextEdit();
            this.txtIzdNar = new DevExpress.XtraEditors.TextEdit();
            this.txtIzdTrans = new DevExpress.XtraEditors.TextEdit();
            this.txtIzdGot = new DevExpress.XtraEditors.TextEdit();
            this.txtIzdPdv = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtPrimPdv = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtIzdUkupno = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtPrimUkupno = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKPISts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemeljnica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpIDKPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNadnevak.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNadnevak.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimGot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimTrans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimNar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIzdCl33.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIzdNar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIzdTrans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIzdGot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIzdPdv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimPdv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIzdUkupno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimUkupno.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lkpKPISts
            // 
            this.lkpKPISts.Location = new System.Drawing.Point(147, 136);
            this.lkpKPISts.Name = "lkpKPISts";
            this.lkpKPISts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpKPISts.Properties.View = this.gridLookUpEdit1View;
            this.lkpKPISts.Size = new System.Drawing.Size(226, 20);
            this.lkpKPISts.TabIndex = 90;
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
            this.labelControl5.Location = new System.Drawing.Point(12, 47);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(174, 33);
            this.labelControl5.TabIndex = 97;
            this.labelControl5.Text = "Primitci i izdatci";
            // 
            // txtTemeljnica
            // 
            this.txtTemeljnica.Location = new System.Drawing.Point(147, 206);
            this.txtTemeljnica.Name = "txtTemeljnica";
            this.txtTemeljnica.Size = new System.Drawing.Size(413, 20);
            this.txtTemeljnica.TabIndex = 91;
            // 
            // lbTemeljnica
            // 
            this.lbTemeljnica.Location = new System.Drawing.Point(12, 209);
            this.lbTemeljnica.Name = "lbTemeljnica";
            this.lbTemeljnica.Size = new System.Drawing.Size(50, 13);
            this.lbTemeljnica.TabIndex = 96;
            this.lbTemeljnica.Text = "Temeljnica";
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(12, 139);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(42, 13);
            this.lbStatus.TabIndex = 95;
            this.lbStatus.Text = "Tip upisa";
            // 
            // txtOpis
            // 
            this.txtOpis.Location = new System.Drawing.Point(147, 243);
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.Size = new System.Drawing.Size(413, 20);
            this.txtOpis.TabIndex = 92;
            // 
            // lbOpis
            // 
            this.lbOpis.Location = new System.Drawing.Point(12, 246);
            this.lbOpis.Name = "lbOpis";
            this.lbOpis.Size = new System.Drawing.Size(21, 13);
            this.lbOpis.TabIndex = 94;
            this.lbOpis.Text = "Opis";
            // 
            // lkpIDKPI
            // 
            this.lkpIDKPI.Location = new System.Drawing.Point(147, 101);
            this.lkpIDKPI.Name = "lkpIDKPI";
            this.lkpIDKPI.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpIDKPI.Properties.View = this.gridView1;
            this.lkpIDKPI.Size = new System.Drawing.Size(226, 20);
            this.lkpIDKPI.TabIndex = 99;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 104);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 13);
            this.labelControl1.TabIndex = 100;
            this.labelControl1.Text = "Godina";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 174);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 13);
            this.labelControl3.TabIndex = 102;
            this.labelControl3.Text = "Nadnevak";
            // 
            // dtNadnevak
            // 
            this.dtNadnevak.EditValue = null;
            this.dtNadnevak.Location = new System.Drawing.Point(147, 171);
            this.dtNadnevak.Name = "dtNadnevak";
            this.dtNadnevak.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNadnevak.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNadnevak.Size = new System.Drawing.Size(138, 20);
            this.dtNadnevak.TabIndex = 101;
            // 
            // txtPrimGot
            // 
            this.txtPrimGot.Location = new System.Drawing.Point(147, 321);
            this.txtPrimGot.Name = "txtPrimGot";
            this.txtPrimGot.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrimGot.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrimGot.Size = new System.Drawing.Size(88, 20);
            this.txtPrimGot.TabIndex = 103;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 324);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(76, 13);
            this.labelControl2.TabIndex = 104;
            this.labelControl2.Text = "Gotovinski iznos";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 350);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(88, 13);
            this.labelControl4.TabIndex = 106;
            this.labelControl4.Text = "Negotovinski iznos";
            // 
            // txtPrimTrans
            // 
            this.txtPrimTrans.Location = new System.Drawing.Point(147, 347);
            this.txtPrimTrans.Name = "txtPrimTrans";
            this.txtPrimTrans.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrimTrans.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrimTrans.Size = new System.Drawing.Size(88, 20);
            this.txtPrimTrans.TabIndex = 105;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 376);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(66, 13);
            this.labelControl6.TabIndex = 108;
            this.labelControl6.Text = "Iznos u naturi";
            // 
            // txtPrimNar
            // 
            this.txtPrimNar.Location = new System.Drawing.Point(147, 373);
            this.txtPrimNar.Name = "txtPrimNar";
            this.txtPrimNar.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrimNar.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrimNar.Size = new System.Drawing.Size(88, 20);
            this.txtPrimNar.TabIndex = 107;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(12, 402);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(93, 13);
            this.labelControl7.TabIndex = 110;
            this.labelControl7.Text = "Iznos po članku 33.";
            // 
            // txtIzdCl33
            // 
            this.txtIzdCl33.Location = new System.Drawing.Point(258, 399);
            this.txtIzdCl33.Name = "txtIzdCl33";
            this.txtIzdCl33.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIzdCl33.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtIzdCl33.Size = new System.Drawing.Size(88, 20);
            this.txtIzdCl33.TabIndex = 114;
            // 
            // txtIzdNar
            // 
            this.txtIzdNar.Location = new System.Drawing.Point(258, 373);
            this.txtIzdNar.Name = "txtIzdNar";
            this.txtIzdNar.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIzdNar.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtIzdNar.Size = new System.Drawing.Size(88, 20);
            this.txtIzdNar.TabIndex = 113;
            // 
            // txtIzdTrans
            // 
            this.txtIzdTrans.Location = new System.Drawing.Point(258, 347);
            this.txtIzdTrans.Name = "txtIzdTrans";
            this.txtIzdTrans.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIzdTrans.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtIzdTrans.Size = new System.Drawing.Size(88, 20);
            this.txtIzdTrans.TabIndex = 112;
            // 
            // txtIzdGot
            // 
            this.txtIzdGot.Location = new System.Drawing.Point(258, 321);
            this.txtIzdGot.Name = "txtIzdGot";
            this.txtIzdGot.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIzdGot.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtIzdGot.Size = new System.Drawing.Size(88, 20);
            this.txtIzdGot.TabIndex = 111;
            // 
            // txtIzdPdv
            // 
            this.txtIzdPdv.Location = new System.Drawing.Point(258, 425);
            this.txtIzdPdv.Name = "txtIzdPdv";
            this.txtIzdPdv.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIzdPdv.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtIzdPdv.Size = new System.Drawing.Size(88, 20);
            this.txtIzdPdv.TabIndex = 117;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 428);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(19, 13);
            this.labelControl8.TabIndex = 116;
            this.labelControl8.Text = "PDV";
            // 
            // txtPrimPdv
            // 
            this.txtPrimPdv.Location = new System.Drawing.Point(147, 425);
            this.txtPrimPdv.Name = "txtPrimPdv";
            this.txtPrimPdv.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrimPdv.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrimPdv.Size = new System.Drawing.Size(88, 20);
            this.txtPrimPdv.TabIndex = 115;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl9.Location = new System.Drawing.Point(147, 302);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(54, 13);
            this.labelControl9.TabIndex = 118;
            this.labelControl9.Text = "Primljeno";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl10.Location = new System.Drawing.Point(258, 302);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(39, 13);
            this.labelControl10.TabIndex = 119;
            this.labelControl10.Text = "Izdano";
            // 
            // txtIzdUkupno
            // 
            this.txtIzdUkupno.Enabled = false;
            this.txtIzdUkupno.Location = new System.Drawing.Point(258, 451);
            this.txtIzdUkupno.Name = "txtIzdUkupno";
            this.txtIzdUkupno.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIzdUkupno.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtIzdUkupno.Size = new System.Drawing.Size(88, 20);
            this.txtIzdUkupno.TabIndex = 122;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(12, 454);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(36, 13);
            this.labelControl11.TabIndex = 121;
            this.labelControl11.Text = "Ukupno";
            // 
            // txtPrimUkupno
            // 
            this.txtPrimUkupno.Enabled = false;
            this.txtPrimUkupno.Location = new System.Drawing.Point(147, 451);
            this.txtPrimUkupno.Name = "txtPrimUkupno";
            this.txtPrimUkupno.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrimUkupno.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrimUkupno.Size = new System.Drawing.Size(88, 20);
            this.txtPrimUkupno.TabIndex = 120;
            // 
            // EditKpiDet
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 556);
            this.Controls.Add(this.txtIzdUkupno);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.txtPrimUkupno);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.txtIzdPdv);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.txtPrimPdv);
            this.Controls.Add(this.txtIzdCl33);
            this.Controls.Add(this.txtIzdNar);
            this.Controls.Add(this.txtIzdTrans);
            this.Controls.Add(this.txtIzdGot);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.txtPrimNar);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtPrimTrans);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtPrimGot);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.dtNadnevak);
            this.Controls.Add(this.lkpIDKPI);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lkpKPISts);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtTemeljnica);
            this.Controls.Add(this.lbTemeljnica);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.lbOpis);
            this.Name = "EditKpiDet";
            this.Text = "EditKpiDet";
            this.Controls.SetChildIndex(this.lbOpis, 0);
            this.Controls.SetChildIndex(this.txtOpis, 0);
            this.Controls.SetChildIndex(this.lbStatus, 0);
            this.Controls.SetChildIndex(this.lbTemeljnica, 0);
            this.Controls.SetChildIndex(this.txtTemeljnica, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.lkpKPISts, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.lkpIDKPI, 0);
            this.Controls.SetChildIndex(this.dtNadnevak, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.txtPrimGot, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.txtPrimTrans, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.txtPrimNar, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.txtIzdGot, 0);
            this.Controls.SetChildIndex(this.txtIzdTrans, 0);
            this.Controls.SetChildIndex(this.txtIzdNar, 0);
            this.Controls.SetChildIndex(this.txtIzdCl33, 0);
            this.Controls.SetChildIndex(this.txtPrimPdv, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.txtIzdPdv, 0);
            this.Controls.SetChildIndex(this.labelControl9, 0);
            this.Controls.SetChildIndex(this.labelControl10, 0);
            this.Controls.SetChildIndex(this.txtPrimUkupno, 0);
            this.Controls.SetChildIndex(this.labelControl11, 0);
            this.Controls.SetChildIndex(this.txtIzdUkupno, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lkpKPISts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemeljnica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpIDKPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNadnevak.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNadnevak.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimGot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimTrans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimNar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIzdCl33.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIzdNar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIzdTrans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIzdGot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIzdPdv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimPdv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIzdUkupno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimUkupno.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.GridLookUpEdit lkpKPISts;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtTemeljnica;
        private DevExpress.XtraEditors.LabelControl lbTemeljnica;
        private DevExpress.XtraEditors.LabelControl lbStatus;
        private DevExpress.XtraEditors.TextEdit txtOpis;
        private DevExpress.XtraEditors.LabelControl lbOpis;
        private DevExpress.XtraEditors.GridLookUpEdit lkpIDKPI;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dtNadnevak;
        private DevExpress.XtraEditors.TextEdit txtPrimGot;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtPrimTrans;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtPrimNar;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtIzdCl33;
        private DevExpress.XtraEditors.TextEdit txtIzdNar;
        private DevExpress.XtraEditors.TextEdit txtIzdTrans;
        private DevExpress.XtraEditors.TextEdit txtIzdGot;
        private DevExpress.XtraEditors.TextEdit txtIzdPdv;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtPrimPdv;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txtIzdUkupno;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtPrimUkupno;
    }
}
