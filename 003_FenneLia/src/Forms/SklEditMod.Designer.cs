namespace FenneLia.Forms
{
    partial class SklEditMod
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
            this.lblOrg = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lkpSKL_ISKL = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lkpSKL_INVPER = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkSKL_IZAL = new DevExpress.XtraEditors.CheckEdit();
            this.chkSKL_IPOZIC = new DevExpress.XtraEditors.CheckEdit();
            this.chkSKL_IAMB = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSKL_ISKL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSKL_INVPER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSKL_IZAL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSKL_IPOZIC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSKL_IAMB.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl5.Location = new System.Drawing.Point(36, 38);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(110, 33);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "Skladište";
            // 
            // lblOrg
            // 
            this.lblOrg.Location = new System.Drawing.Point(174, 52);
            this.lblOrg.Name = "lblOrg";
            this.lblOrg.Size = new System.Drawing.Size(300, 13);
            this.lblOrg.TabIndex = 11;
            this.lblOrg.Text = "lblOrg";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(39, 94);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 13);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "Vrsta skladišta";
            // 
            // lkpSKL_ISKL
            // 
            this.lkpSKL_ISKL.Location = new System.Drawing.Point(174, 91);
            this.lkpSKL_ISKL.Name = "lkpSKL_ISKL";
            this.lkpSKL_ISKL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpSKL_ISKL.Properties.View = this.gridView1;
            this.lkpSKL_ISKL.Size = new System.Drawing.Size(226, 20);
            this.lkpSKL_ISKL.TabIndex = 0;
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
            this.labelControl2.Location = new System.Drawing.Point(39, 131);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(84, 13);
            this.labelControl2.TabIndex = 13;
            this.labelControl2.Text = "Period inventure";
            // 
            // lkpSKL_INVPER
            // 
            this.lkpSKL_INVPER.Location = new System.Drawing.Point(174, 128);
            this.lkpSKL_INVPER.Name = "lkpSKL_INVPER";
            this.lkpSKL_INVPER.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpSKL_INVPER.Properties.View = this.gridView2;
            this.lkpSKL_INVPER.Size = new System.Drawing.Size(226, 20);
            this.lkpSKL_INVPER.TabIndex = 1;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // chkSKL_IZAL
            // 
            this.chkSKL_IZAL.Location = new System.Drawing.Point(172, 165);
            this.chkSKL_IZAL.Name = "chkSKL_IZAL";
            this.chkSKL_IZAL.Properties.Caption = "Dozvoljena negativna zaliha";
            this.chkSKL_IZAL.Size = new System.Drawing.Size(258, 19);
            this.chkSKL_IZAL.TabIndex = 2;
            // 
            // chkSKL_IPOZIC
            // 
            this.chkSKL_IPOZIC.Location = new System.Drawing.Point(172, 190);
            this.chkSKL_IPOZIC.Name = "chkSKL_IPOZIC";
            this.chkSKL_IPOZIC.Properties.Caption = "Vode se pozicije";
            this.chkSKL_IPOZIC.Size = new System.Drawing.Size(258, 19);
            this.chkSKL_IPOZIC.TabIndex = 3;
            // 
            // chkSKL_IAMB
            // 
            this.chkSKL_IAMB.Location = new System.Drawing.Point(172, 215);
            this.chkSKL_IAMB.Name = "chkSKL_IAMB";
            this.chkSKL_IAMB.Properties.Caption = "Automatsko vođenje ambalaže";
            this.chkSKL_IAMB.Size = new System.Drawing.Size(258, 19);
            this.chkSKL_IAMB.TabIndex = 4;
            // 
            // SklEditMod
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 290);
            this.Controls.Add(this.chkSKL_IAMB);
            this.Controls.Add(this.chkSKL_IPOZIC);
            this.Controls.Add(this.chkSKL_IZAL);
            this.Controls.Add(this.lkpSKL_INVPER);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lkpSKL_ISKL);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblOrg);
            this.Controls.Add(this.labelControl5);
            this.Name = "SklEditMod";
            this.Text = "SklEditMod";
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.lblOrg, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.lkpSKL_ISKL, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.lkpSKL_INVPER, 0);
            this.Controls.SetChildIndex(this.chkSKL_IZAL, 0);
            this.Controls.SetChildIndex(this.chkSKL_IPOZIC, 0);
            this.Controls.SetChildIndex(this.chkSKL_IAMB, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lkpSKL_ISKL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSKL_INVPER.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSKL_IZAL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSKL_IPOZIC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSKL_IAMB.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblOrg;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GridLookUpEdit lkpSKL_ISKL;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GridLookUpEdit lkpSKL_INVPER;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.CheckEdit chkSKL_IZAL;
        private DevExpress.XtraEditors.CheckEdit chkSKL_IPOZIC;
        private DevExpress.XtraEditors.CheckEdit chkSKL_IAMB;
    }
}
