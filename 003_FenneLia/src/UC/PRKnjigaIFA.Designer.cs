namespace FenneLia.UC
{
    partial class PRKnjigaIFA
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblSort = new DevExpress.XtraEditors.LabelControl();
            this.rgSort = new DevExpress.XtraEditors.RadioGroup();
            this.SuspendLayout();
            // 
            // lblSort
            // 
            this.lblSort.Location = new System.Drawing.Point(3, 6);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(80, 13);
            this.lblSort.Text = "Sortiranje:";
            // 
            // rgSort
            // 
            this.rgSort.Location = new System.Drawing.Point(90, 3);
            this.rgSort.Name = "rgSort";
            this.rgSort.Size = new System.Drawing.Size(200, 100);
            // 
            // PRKnjigaIFA
            // 
            this.Controls.Add(this.rgSort);
            this.Controls.Add(this.lblSort);
            this.Name = "PRKnjigaIFA";
            this.Size = new System.Drawing.Size(300, 106);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSort;
        private DevExpress.XtraEditors.RadioGroup rgSort;
    }
}
