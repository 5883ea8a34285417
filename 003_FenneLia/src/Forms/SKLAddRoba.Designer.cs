namespace FenneLia.Forms {
  partial class SKLAddRoba {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
      this.lblRoba = new DevExpress.XtraEditors.LabelControl();
      this.edtRoba = new DevExpress.XtraEditors.ButtonEdit();
      this.lbRoba = new DevExpress.XtraEditors.LabelControl();
      this.lblTUSR = new DevExpress.XtraEditors.LabelControl();
      this.lkpVRSTA = new DevExpress.XtraEditors.GridLookUpEdit();
      this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.lblPoz = new DevExpress.XtraEditors.LabelControl();
      this.lkpPOZ = new DevExpress.XtraEditors.GridLookUpEdit();
      this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.txtKol = new DevExpress.XtraEditors.TextEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.edtRoba.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lkpVRSTA.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lkpPOZ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKol.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // btnAdd
      // 
      this.btnAdd.Location = new System.Drawing.Point(138, 189);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(155, 43);
      this.btnAdd.TabIndex = 4;
      this.btnAdd.Text = "Dodaj";
      // 
      // lblRoba
      // 
      this.lblRoba.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
      this.lblRoba.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblRoba.Location = new System.Drawing.Point(120, 66);
      this.lblRoba.Name = "lblRoba";
      this.lblRoba.Size = new System.Drawing.Size(255, 16);
      this.lblRoba.TabIndex = 97;
      this.lblRoba.Text = "Roba";
      // 
      // edtRoba
      // 
      this.edtRoba.Location = new System.Drawing.Point(120, 40);
      this.edtRoba.Name = "edtRoba";
      this.edtRoba.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.edtRoba.Size = new System.Drawing.Size(192, 20);
      this.edtRoba.TabIndex = 0;
      // 
      // lbRoba
      // 
      this.lbRoba.Location = new System.Drawing.Point(30, 43);
      this.lbRoba.Name = "lbRoba";
      this.lbRoba.Size = new System.Drawing.Size(25, 13);
      this.lbRoba.TabIndex = 96;
      this.lbRoba.Text = "Roba";
      // 
      // lblTUSR
      // 
      this.lblTUSR.Location = new System.Drawing.Point(30, 101);
      this.lblTUSR.Name = "lblTUSR";
      this.lblTUSR.Size = new System.Drawing.Size(25, 13);
      this.lblTUSR.TabIndex = 99;
      this.lblTUSR.Text = "Vrsta";
      // 
      // lkpVRSTA
      // 
      this.lkpVRSTA.Location = new System.Drawing.Point(120, 98);
      this.lkpVRSTA.Name = "lkpVRSTA";
      this.lkpVRSTA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lkpVRSTA.Properties.View = this.gridLookUpEdit1View;
      this.lkpVRSTA.Size = new System.Drawing.Size(192, 20);
      this.lkpVRSTA.TabIndex = 1;
      // 
      // gridLookUpEdit1View
      // 
      this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
      this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
      // 
      // lblPoz
      // 
      this.lblPoz.Location = new System.Drawing.Point(30, 139);
      this.lblPoz.Name = "lblPoz";
      this.lblPoz.Size = new System.Drawing.Size(35, 13);
      this.lblPoz.TabIndex = 101;
      this.lblPoz.Text = "Pozicija";
      // 
      // lkpPOZ
      // 
      this.lkpPOZ.Location = new System.Drawing.Point(120, 136);
      this.lkpPOZ.Name = "lkpPOZ";
      this.lkpPOZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lkpPOZ.Properties.View = this.gridView1;
      this.lkpPOZ.Size = new System.Drawing.Size(192, 20);
      this.lkpPOZ.TabIndex = 2;
      // 
      // gridView1
      // 
      this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridView1.Name = "gridView1";
      this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridView1.OptionsView.ShowGroupPanel = false;
      // 
      // txtKol
      // 
      this.txtKol.Location = new System.Drawing.Point(102, 285);
      this.txtKol.Name = "txtKol";
      this.txtKol.Properties.Appearance.BackColor = System.Drawing.Color.Red;
      this.txtKol.Properties.Appearance.Options.UseBackColor = true;
      this.txtKol.Size = new System.Drawing.Size(89, 20);
      this.txtKol.TabIndex = 3;
      this.txtKol.Visible = false;
      // 
      // labelControl2
      // 
      this.labelControl2.Appearance.BackColor = System.Drawing.Color.Red;
      this.labelControl2.Location = new System.Drawing.Point(12, 288);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(35, 13);
      this.labelControl2.TabIndex = 103;
      this.labelControl2.Text = "Količina";
      this.labelControl2.Visible = false;
      // 
      // SKLAddRoba
      // 
      this.Appearance.BackColor = System.Drawing.Color.White;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(431, 317);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.txtKol);
      this.Controls.Add(this.lblPoz);
      this.Controls.Add(this.lkpPOZ);
      this.Controls.Add(this.lblTUSR);
      this.Controls.Add(this.lkpVRSTA);
      this.Controls.Add(this.lblRoba);
      this.Controls.Add(this.edtRoba);
      this.Controls.Add(this.lbRoba);
      this.Controls.Add(this.btnAdd);
      this.KeyPreview = true;
      this.Name = "SKLAddRoba";
      this.Text = "Dodaj robu";
      ((System.ComponentModel.ISupportInitialize)(this.edtRoba.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lkpVRSTA.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lkpPOZ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKol.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraEditors.SimpleButton btnAdd;
    private DevExpress.XtraEditors.LabelControl lblRoba;
    private DevExpress.XtraEditors.ButtonEdit edtRoba;
    private DevExpress.XtraEditors.LabelControl lbRoba;
    private DevExpress.XtraEditors.LabelControl lblTUSR;
    private DevExpress.XtraEditors.GridLookUpEdit lkpVRSTA;
    private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
    private DevExpress.XtraEditors.LabelControl lblPoz;
    private DevExpress.XtraEditors.GridLookUpEdit lkpPOZ;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraEditors.TextEdit txtKol;
    private DevExpress.XtraEditors.LabelControl labelControl2;
  }
}
