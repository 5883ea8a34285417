namespace FenneLia.Forms
{
    partial class SKRacunZaprimanje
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
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dtFrom = new DevExpress.XtraEditors.DateEdit();
            this.dtTo = new DevExpress.XtraEditors.DateEdit();
            this.chkIFA = new DevExpress.XtraEditors.CheckEdit();
            this.chkUFA = new DevExpress.XtraEditors.CheckEdit();
            this.btnPreuzmi = new DevExpress.XtraEditors.SimpleButton();
            this.memLog = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIFA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUFA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memLog.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 19);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(100, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Računi od datuma";
            // 
            // dtFrom
            // 
            this.dtFrom.EditValue = null;
            this.dtFrom.Location = new System.Drawing.Point(118, 16);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(100, 20);
            this.dtFrom.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(230, 19);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(12, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "do";
            // 
            // dtTo
            // 
            this.dtTo.EditValue = null;
            this.dtTo.Location = new System.Drawing.Point(250, 16);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(100, 20);
            this.dtTo.TabIndex = 3;
            // 
            // chkIFA
            // 
            this.chkIFA.EditValue = true;
            this.chkIFA.Location = new System.Drawing.Point(116, 50);
            this.chkIFA.Name = "chkIFA";
            this.chkIFA.Properties.Caption = "Izlazni računi (IFA)";
            this.chkIFA.Size = new System.Drawing.Size(200, 19);
            this.chkIFA.TabIndex = 4;
            // 
            // chkUFA
            // 
            this.chkUFA.EditValue = true;
            this.chkUFA.Location = new System.Drawing.Point(116, 75);
            this.chkUFA.Name = "chkUFA";
            this.chkUFA.Properties.Caption = "Ulazni računi (UFA)";
            this.chkUFA.Size = new System.Drawing.Size(200, 19);
            this.chkUFA.TabIndex = 5;
            // 
            // btnPreuzmi
            // 
            this.btnPreuzmi.Location = new System.Drawing.Point(118, 106);
            this.btnPreuzmi.Name = "btnPreuzmi";
            this.btnPreuzmi.Size = new System.Drawing.Size(150, 36);
            this.btnPreuzmi.TabIndex = 6;
            this.btnPreuzmi.Text = "Preuzmi u SK";
            // 
            // memLog
            // 
            this.memLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memLog.Location = new System.Drawing.Point(12, 156);
            this.memLog.Name = "memLog";
            this.memLog.Properties.ReadOnly = true;
            this.memLog.Size = new System.Drawing.Size(560, 250);
            this.memLog.TabIndex = 7;
            // 
            // SKRacunZaprimanje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 418);
            this.Controls.Add(this.memLog);
            this.Controls.Add(this.btnPreuzmi);
            this.Controls.Add(this.chkUFA);
            this.Controls.Add(this.chkIFA);
            this.Controls.Add(this.dtTo);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.labelControl1);
            this.Name = "SKRacunZaprimanje";
            this.Text = "Preuzimanje računa u SK";
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIFA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUFA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memLog.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit dtFrom;
        private DevExpress.XtraEditors.DateEdit dtTo;
        private DevExpress.XtraEditors.CheckEdit chkIFA;
        private DevExpress.XtraEditors.CheckEdit chkUFA;
        private DevExpress.XtraEditors.SimpleButton btnPreuzmi;
        private DevExpress.XtraEditors.MemoEdit memLog;
    }
}
