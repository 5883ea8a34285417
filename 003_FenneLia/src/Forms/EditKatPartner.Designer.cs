namespace FenneLia.Forms
{
    partial class EditKatPartner {
        /// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
        if ( disposing && components != null ) {
            components.Dispose(  );
        }
        base.Dispose( disposing );
	}
#region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent(  )
    {
        this.lblKatCij = new DevExpress.XtraEditors.LabelControl();
        this.edtKatCij = new DevExpress.XtraEditors.ButtonEdit();
        this.lblRoba = new DevExpress.XtraEditors.LabelControl();
        this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
        this.dtVrijediOd = new DevExpress.XtraEditors.DateEdit();
        this.lblTUSR = new DevExpress.XtraEditors.LabelControl();
        this.lkpNP = new DevExpress.XtraEditors.GridLookUpEdit();
        this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.lblKatRab = new DevExpress.XtraEditors.LabelControl();
        this.edtKatRab = new DevExpress.XtraEditors.ButtonEdit();
        this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
        this.lblKatPor = new DevExpress.XtraEditors.LabelControl();
        this.edtKatPor = new DevExpress.XtraEditors.ButtonEdit();
        this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.lkpIUCE = new DevExpress.XtraEditors.GridLookUpEdit();
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.lkpIPOR = new DevExpress.XtraEditors.GridLookUpEdit();
        this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
        this.lkpIKASA = new DevExpress.XtraEditors.GridLookUpEdit();
        this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
        this.lkpIFAK = new DevExpress.XtraEditors.GridLookUpEdit();
        this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
        this.dtVrijediDo = new DevExpress.XtraEditors.DateEdit();
        this.lblRaspon = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.edtKatCij.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtVrijediOd.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtVrijediOd.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpNP.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtKatRab.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtKatPor.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpIUCE.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpIPOR.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpIKASA.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpIFAK.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtVrijediDo.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtVrijediDo.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // lblKatCij
        // 
        this.lblKatCij.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.lblKatCij.Location = new System.Drawing.Point(321, 187);
        this.lblKatCij.Name = "lblKatCij";
        this.lblKatCij.Size = new System.Drawing.Size(62, 13);
        this.lblKatCij.TabIndex = 104;
        this.lblKatCij.Text = "Proizvođač";
        // 
        // edtKatCij
        // 
        this.edtKatCij.Location = new System.Drawing.Point(165, 184);
        this.edtKatCij.Name = "edtKatCij";
        this.edtKatCij.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edtKatCij.Size = new System.Drawing.Size(136, 20);
        this.edtKatCij.TabIndex = 3;
        // 
        // lblRoba
        // 
        this.lblRoba.Location = new System.Drawing.Point(57, 187);
        this.lblRoba.Name = "lblRoba";
        this.lblRoba.Size = new System.Drawing.Size(31, 13);
        this.lblRoba.TabIndex = 103;
        this.lblRoba.Text = "Cijenik";
        // 
        // labelControl3
        // 
        this.labelControl3.Location = new System.Drawing.Point(57, 63);
        this.labelControl3.Name = "labelControl3";
        this.labelControl3.Size = new System.Drawing.Size(72, 13);
        this.labelControl3.TabIndex = 102;
        this.labelControl3.Text = "Datum početka";
        // 
        // dtVrijediOd
        // 
        this.dtVrijediOd.EditValue = null;
        this.dtVrijediOd.Location = new System.Drawing.Point(165, 60);
        this.dtVrijediOd.Name = "dtVrijediOd";
        this.dtVrijediOd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtVrijediOd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtVrijediOd.Size = new System.Drawing.Size(138, 20);
        this.dtVrijediOd.TabIndex = 0;
        // 
        // lblTUSR
        // 
        this.lblTUSR.Location = new System.Drawing.Point(57, 148);
        this.lblTUSR.Name = "lblTUSR";
        this.lblTUSR.Size = new System.Drawing.Size(69, 13);
        this.lblTUSR.TabIndex = 101;
        this.lblTUSR.Text = "Način plaćanja";
        // 
        // lkpNP
        // 
        this.lkpNP.Location = new System.Drawing.Point(165, 145);
        this.lkpNP.Name = "lkpNP";
        this.lkpNP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lkpNP.Properties.View = this.gridLookUpEdit1View;
        this.lkpNP.Size = new System.Drawing.Size(226, 20);
        this.lkpNP.TabIndex = 2;
        // 
        // gridLookUpEdit1View
        // 
        this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
        this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
        // 
        // lblKatRab
        // 
        this.lblKatRab.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
        this.lblKatRab.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.lblKatRab.Location = new System.Drawing.Point(549, 38);
        this.lblKatRab.Name = "lblKatRab";
        this.lblKatRab.Size = new System.Drawing.Size(62, 13);
        this.lblKatRab.TabIndex = 113;
        this.lblKatRab.Text = "Proizvođač";
        this.lblKatRab.Visible = false;
        // 
        // edtKatRab
        // 
        this.edtKatRab.Location = new System.Drawing.Point(395, 35);
        this.edtKatRab.Name = "edtKatRab";
        this.edtKatRab.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
        this.edtKatRab.Properties.Appearance.Options.UseBackColor = true;
        this.edtKatRab.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edtKatRab.Size = new System.Drawing.Size(136, 20);
        this.edtKatRab.TabIndex = 111;
        this.edtKatRab.Visible = false;
        // 
        // labelControl9
        // 
        this.labelControl9.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
        this.labelControl9.Location = new System.Drawing.Point(316, 38);
        this.labelControl9.Name = "labelControl9";
        this.labelControl9.Size = new System.Drawing.Size(39, 13);
        this.labelControl9.TabIndex = 112;
        this.labelControl9.Text = "Rabat iz";
        this.labelControl9.Visible = false;
        // 
        // lblKatPor
        // 
        this.lblKatPor.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
        this.lblKatPor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.lblKatPor.Location = new System.Drawing.Point(549, 57);
        this.lblKatPor.Name = "lblKatPor";
        this.lblKatPor.Size = new System.Drawing.Size(62, 13);
        this.lblKatPor.TabIndex = 116;
        this.lblKatPor.Text = "Proizvođač";
        this.lblKatPor.Visible = false;
        // 
        // edtKatPor
        // 
        this.edtKatPor.Location = new System.Drawing.Point(395, 54);
        this.edtKatPor.Name = "edtKatPor";
        this.edtKatPor.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
        this.edtKatPor.Properties.Appearance.Options.UseBackColor = true;
        this.edtKatPor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edtKatPor.Size = new System.Drawing.Size(136, 20);
        this.edtKatPor.TabIndex = 114;
        this.edtKatPor.Visible = false;
        // 
        // labelControl11
        // 
        this.labelControl11.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
        this.labelControl11.Location = new System.Drawing.Point(316, 57);
        this.labelControl11.Name = "labelControl11";
        this.labelControl11.Size = new System.Drawing.Size(37, 13);
        this.labelControl11.TabIndex = 115;
        this.labelControl11.Text = "Porez iz";
        this.labelControl11.Visible = false;
        // 
        // labelControl1
        // 
        this.labelControl1.Location = new System.Drawing.Point(57, 312);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(29, 13);
        this.labelControl1.TabIndex = 118;
        this.labelControl1.Text = "Rabat";
        // 
        // lkpIUCE
        // 
        this.lkpIUCE.Location = new System.Drawing.Point(165, 309);
        this.lkpIUCE.Name = "lkpIUCE";
        this.lkpIUCE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lkpIUCE.Properties.View = this.gridView1;
        this.lkpIUCE.Size = new System.Drawing.Size(226, 20);
        this.lkpIUCE.TabIndex = 6;
        // 
        // gridView1
        // 
        this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridView1.Name = "gridView1";
        this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView1.OptionsView.ShowGroupPanel = false;
        // 
        // labelControl2
        // 
        this.labelControl2.Location = new System.Drawing.Point(57, 229);
        this.labelControl2.Name = "labelControl2";
        this.labelControl2.Size = new System.Drawing.Size(27, 13);
        this.labelControl2.TabIndex = 120;
        this.labelControl2.Text = "Porez";
        // 
        // lkpIPOR
        // 
        this.lkpIPOR.Location = new System.Drawing.Point(165, 226);
        this.lkpIPOR.Name = "lkpIPOR";
        this.lkpIPOR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lkpIPOR.Properties.View = this.gridView2;
        this.lkpIPOR.Size = new System.Drawing.Size(226, 20);
        this.lkpIPOR.TabIndex = 4;
        // 
        // gridView2
        // 
        this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridView2.Name = "gridView2";
        this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView2.OptionsView.ShowGroupPanel = false;
        // 
        // labelControl4
        // 
        this.labelControl4.Location = new System.Drawing.Point(57, 269);
        this.labelControl4.Name = "labelControl4";
        this.labelControl4.Size = new System.Drawing.Size(23, 13);
        this.labelControl4.TabIndex = 122;
        this.labelControl4.Text = "Kasa";
        // 
        // lkpIKASA
        // 
        this.lkpIKASA.Location = new System.Drawing.Point(165, 266);
        this.lkpIKASA.Name = "lkpIKASA";
        this.lkpIKASA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lkpIKASA.Properties.View = this.gridView3;
        this.lkpIKASA.Size = new System.Drawing.Size(226, 20);
        this.lkpIKASA.TabIndex = 5;
        // 
        // gridView3
        // 
        this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridView3.Name = "gridView3";
        this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView3.OptionsView.ShowGroupPanel = false;
        // 
        // labelControl5
        // 
        this.labelControl5.Location = new System.Drawing.Point(57, 354);
        this.labelControl5.Name = "labelControl5";
        this.labelControl5.Size = new System.Drawing.Size(84, 13);
        this.labelControl5.TabIndex = 124;
        this.labelControl5.Text = "Izdavanje računa";
        // 
        // lkpIFAK
        // 
        this.lkpIFAK.Location = new System.Drawing.Point(165, 351);
        this.lkpIFAK.Name = "lkpIFAK";
        this.lkpIFAK.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lkpIFAK.Properties.View = this.gridView4;
        this.lkpIFAK.Size = new System.Drawing.Size(226, 20);
        this.lkpIFAK.TabIndex = 7;
        // 
        // gridView4
        // 
        this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridView4.Name = "gridView4";
        this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView4.OptionsView.ShowGroupPanel = false;
        // 
        // labelControl6
        // 
        this.labelControl6.Location = new System.Drawing.Point(57, 103);
        this.labelControl6.Name = "labelControl6";
        this.labelControl6.Size = new System.Drawing.Size(81, 13);
        this.labelControl6.TabIndex = 126;
        this.labelControl6.Text = "Datum završetka";
        // 
        // dtVrijediDo
        // 
        this.dtVrijediDo.EditValue = null;
        this.dtVrijediDo.Location = new System.Drawing.Point(165, 100);
        this.dtVrijediDo.Name = "dtVrijediDo";
        this.dtVrijediDo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtVrijediDo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtVrijediDo.Size = new System.Drawing.Size(138, 20);
        this.dtVrijediDo.TabIndex = 1;
        // 
        // lblRaspon
        // 
        this.lblRaspon.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.lblRaspon.Location = new System.Drawing.Point(321, 103);
        this.lblRaspon.Name = "lblRaspon";
        this.lblRaspon.Size = new System.Drawing.Size(73, 13);
        this.lblRaspon.TabIndex = 127;
        this.lblRaspon.Text = "Raspon dana";
        // 
        // EditKatPartner
        // 
        this.Appearance.BackColor = System.Drawing.Color.White;
        this.Appearance.Options.UseBackColor = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(620, 452);
        this.Controls.Add(this.lblRaspon);
        this.Controls.Add(this.labelControl6);
        this.Controls.Add(this.dtVrijediDo);
        this.Controls.Add(this.labelControl5);
        this.Controls.Add(this.lkpIFAK);
        this.Controls.Add(this.labelControl4);
        this.Controls.Add(this.lkpIKASA);
        this.Controls.Add(this.labelControl2);
        this.Controls.Add(this.lkpIPOR);
        this.Controls.Add(this.labelControl1);
        this.Controls.Add(this.lkpIUCE);
        this.Controls.Add(this.lblKatPor);
        this.Controls.Add(this.edtKatPor);
        this.Controls.Add(this.labelControl11);
        this.Controls.Add(this.lblKatRab);
        this.Controls.Add(this.edtKatRab);
        this.Controls.Add(this.labelControl9);
        this.Controls.Add(this.lblKatCij);
        this.Controls.Add(this.edtKatCij);
        this.Controls.Add(this.lblRoba);
        this.Controls.Add(this.labelControl3);
        this.Controls.Add(this.dtVrijediOd);
        this.Controls.Add(this.lblTUSR);
        this.Controls.Add(this.lkpNP);
        this.Name = "EditKatPartner";
        this.Text = "EditKatPartner";
        this.Controls.SetChildIndex(this.lkpNP, 0);
        this.Controls.SetChildIndex(this.lblTUSR, 0);
        this.Controls.SetChildIndex(this.dtVrijediOd, 0);
        this.Controls.SetChildIndex(this.labelControl3, 0);
        this.Controls.SetChildIndex(this.lblRoba, 0);
        this.Controls.SetChildIndex(this.edtKatCij, 0);
        this.Controls.SetChildIndex(this.lblKatCij, 0);
        this.Controls.SetChildIndex(this.labelControl9, 0);
        this.Controls.SetChildIndex(this.edtKatRab, 0);
        this.Controls.SetChildIndex(this.lblKatRab, 0);
        this.Controls.SetChildIndex(this.labelControl11, 0);
        this.Controls.SetChildIndex(this.edtKatPor, 0);
        this.Controls.SetChildIndex(this.lblKatPor, 0);
        this.Controls.SetChildIndex(this.lkpIUCE, 0);
        this.Controls.SetChildIndex(this.labelControl1, 0);
        this.Controls.SetChildIndex(this.lkpIPOR, 0);
        this.Controls.SetChildIndex(this.labelControl2, 0);
        this.Controls.SetChildIndex(this.lkpIKASA, 0);
        this.Controls.SetChildIndex(this.labelControl4, 0);
        this.Controls.SetChildIndex(this.lkpIFAK, 0);
        this.Controls.SetChildIndex(this.labelControl5, 0);
        this.Controls.SetChildIndex(this.dtVrijediDo, 0);
        this.Controls.SetChildIndex(this.labelControl6, 0);
        this.Controls.SetChildIndex(this.lblRaspon, 0);
        ((System.ComponentModel.ISupportInitialize)(this.edtKatCij.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtVrijediOd.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtVrijediOd.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpNP.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtKatRab.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edtKatPor.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpIUCE.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpIPOR.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpIKASA.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpIFAK.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtVrijediDo.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtVrijediDo.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

#endregion

    private FenneLia.Validation.FenneLiaVal valMax;

    private FenneLia.Forms.Helper.EditButtonHolder edtKatCij_;
    private FenneLia.Forms.Helper.EditButtonHolder edtKatRab_;
    private FenneLia.Forms.Helper.EditButtonHolder edtKatPor_;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl lblKatCij;
    private DevExpress.XtraEditors.ButtonEdit   edtKatCij;
    private DevExpress.XtraEditors.LabelControl lblRoba;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.DateEdit     dtVrijediOd;
    private DevExpress.XtraEditors.LabelControl lblTUSR;
    private DevExpress.XtraEditors.GridLookUpEdit lkpNP;
    private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
    private DevExpress.XtraEditors.LabelControl lblKatRab;
    private DevExpress.XtraEditors.ButtonEdit edtKatRab;
    private DevExpress.XtraEditors.LabelControl labelControl9;
    private DevExpress.XtraEditors.LabelControl lblKatPor;
    private DevExpress.XtraEditors.ButtonEdit edtKatPor;
    private DevExpress.XtraEditors.LabelControl labelControl11;

    public int  IDPartner{ get; set; }
    FenneLia.Model.KatPartner rec = new FenneLia.Model.KatPartner();
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.GridLookUpEdit lkpIUCE;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.GridLookUpEdit lkpIPOR;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.GridLookUpEdit lkpIKASA;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.GridLookUpEdit lkpIFAK;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.DateEdit dtVrijediDo;
    private DevExpress.XtraEditors.LabelControl lblRaspon;
}
}
