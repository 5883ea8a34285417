namespace FenneLia.Forms
{
    partial class PivotReport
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.grpSrc = new DevExpress.XtraEditors.GroupControl();
            this.lbSrc = new DevExpress.XtraEditors.ListBoxControl();
            this.lblOd = new DevExpress.XtraEditors.LabelControl();
            this.dtOd = new DevExpress.XtraEditors.DateEdit();
            this.lblDo = new DevExpress.XtraEditors.LabelControl();
            this.dtDo = new DevExpress.XtraEditors.DateEdit();
            this.btnRun = new DevExpress.XtraEditors.SimpleButton();
            this.grpFields = new DevExpress.XtraEditors.GroupControl();
            this.clbFields = new System.Windows.Forms.CheckedListBox();
            this.split = new DevExpress.XtraEditors.SplitContainerControl();
            this.pv = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.gcDrill = new DevExpress.XtraGrid.GridControl();
            this.gvDrill = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.dtOd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDrill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDrill)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.grpSrc.SuspendLayout();
            this.grpFields.SuspendLayout();
            this.split.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.grpFields);
            this.pnlLeft.Controls.Add(this.btnRun);
            this.pnlLeft.Controls.Add(this.dtDo);
            this.pnlLeft.Controls.Add(this.lblDo);
            this.pnlLeft.Controls.Add(this.dtOd);
            this.pnlLeft.Controls.Add(this.lblOd);
            this.pnlLeft.Controls.Add(this.grpSrc);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(270, 640);
            this.pnlLeft.TabIndex = 0;
            // 
            // grpSrc
            // 
            this.grpSrc.Controls.Add(this.lbSrc);
            this.grpSrc.Location = new System.Drawing.Point(6, 6);
            this.grpSrc.Name = "grpSrc";
            this.grpSrc.Size = new System.Drawing.Size(258, 200);
            this.grpSrc.TabIndex = 0;
            this.grpSrc.Text = "Analize";
            // 
            // lbSrc
            // 
            this.lbSrc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSrc.Name = "lbSrc";
            this.lbSrc.TabIndex = 0;
            // 
            // lblOd
            // 
            this.lblOd.Location = new System.Drawing.Point(8, 219);
            this.lblOd.Name = "lblOd";
            this.lblOd.Size = new System.Drawing.Size(40, 13);
            this.lblOd.Text = "Od";
            // 
            // dtOd
            // 
            this.dtOd.Location = new System.Drawing.Point(60, 216);
            this.dtOd.Name = "dtOd";
            this.dtOd.Size = new System.Drawing.Size(110, 20);
            this.dtOd.TabIndex = 1;
            // 
            // lblDo
            // 
            this.lblDo.Location = new System.Drawing.Point(8, 245);
            this.lblDo.Name = "lblDo";
            this.lblDo.Size = new System.Drawing.Size(40, 13);
            this.lblDo.Text = "Do";
            // 
            // dtDo
            // 
            this.dtDo.Location = new System.Drawing.Point(60, 242);
            this.dtDo.Name = "dtDo";
            this.dtDo.Size = new System.Drawing.Size(110, 20);
            this.dtDo.TabIndex = 2;
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(179, 240);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(85, 23);
            this.btnRun.TabIndex = 3;
            this.btnRun.Text = "Prikaži";
            // 
            // grpFields
            // 
            this.grpFields.Controls.Add(this.clbFields);
            this.grpFields.Location = new System.Drawing.Point(6, 272);
            this.grpFields.Name = "grpFields";
            this.grpFields.Size = new System.Drawing.Size(258, 220);
            this.grpFields.TabIndex = 4;
            this.grpFields.Text = "Podaci";
            // 
            // clbFields
            // 
            this.clbFields.CheckOnClick = true;
            this.clbFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbFields.Name = "clbFields";
            this.clbFields.TabIndex = 0;
            // 
            // split
            // 
            this.split.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split.Horizontal = false;
            this.split.Location = new System.Drawing.Point(270, 0);
            this.split.Name = "split";
            this.split.Panel1.Controls.Add(this.pv);
            this.split.Panel2.Controls.Add(this.gcDrill);
            this.split.Size = new System.Drawing.Size(730, 640);
            this.split.SplitterPosition = 400;
            this.split.TabIndex = 1;
            // 
            // pv
            // 
            this.pv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pv.Name = "pv";
            this.pv.TabIndex = 0;
            // 
            // gcDrill
            // 
            this.gcDrill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDrill.MainView = this.gvDrill;
            this.gcDrill.Name = "gcDrill";
            this.gcDrill.TabIndex = 0;
            this.gcDrill.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDrill});
            // 
            // gvDrill
            // 
            this.gvDrill.GridControl = this.gcDrill;
            this.gvDrill.Name = "gvDrill";
            // 
            // PivotReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.split);
            this.Controls.Add(this.pnlLeft);
            this.Name = "PivotReport";
            this.Text = "Analize";
            ((System.ComponentModel.ISupportInitialize)(this.dtOd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDrill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDrill)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.grpSrc.ResumeLayout(false);
            this.grpFields.ResumeLayout(false);
            this.split.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlLeft;
        private DevExpress.XtraEditors.GroupControl grpSrc;
        private DevExpress.XtraEditors.ListBoxControl lbSrc;
        private DevExpress.XtraEditors.LabelControl lblOd;
        private DevExpress.XtraEditors.DateEdit dtOd;
        private DevExpress.XtraEditors.LabelControl lblDo;
        private DevExpress.XtraEditors.DateEdit dtDo;
        private DevExpress.XtraEditors.SimpleButton btnRun;
        private DevExpress.XtraEditors.GroupControl grpFields;
        private System.Windows.Forms.CheckedListBox clbFields;
        private DevExpress.XtraEditors.SplitContainerControl split;
        private DevExpress.XtraPivotGrid.PivotGridControl pv;
        private DevExpress.XtraGrid.GridControl gcDrill;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDrill;
    }
}
