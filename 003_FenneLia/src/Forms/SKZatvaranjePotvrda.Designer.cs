namespace FenneLia.Forms
{
    partial class SKZatvaranjePotvrda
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
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblIznosZatvaranja = new DevExpress.XtraEditors.LabelControl();
            this.txtIznosZatvaranja = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIznosZatvaranja.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gc
            // 
            this.gc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gc.Location = new System.Drawing.Point(12, 25);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(1221, 203);
            this.gc.TabIndex = 0;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAccept.Location = new System.Drawing.Point(977, 290);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(125, 36);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.Text = "Prihvati (F2)";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCancel.Location = new System.Drawing.Point(1108, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(125, 36);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Odustani (ESC)";
            // 
            // lblIznosZatvaranja
            // 
            this.lblIznosZatvaranja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIznosZatvaranja.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblIznosZatvaranja.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblIznosZatvaranja.Location = new System.Drawing.Point(927, 252);
            this.lblIznosZatvaranja.Name = "lblIznosZatvaranja";
            this.lblIznosZatvaranja.Size = new System.Drawing.Size(175, 13);
            this.lblIznosZatvaranja.TabIndex = 3;
            this.lblIznosZatvaranja.Text = "Iznos zatvaranja";
            // 
            // txtIznosZatvaranja
            // 
            this.txtIznosZatvaranja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIznosZatvaranja.Location = new System.Drawing.Point(1108, 244);
            this.txtIznosZatvaranja.Name = "txtIznosZatvaranja";
            this.txtIznosZatvaranja.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtIznosZatvaranja.Properties.Appearance.Options.UseFont = true;
            this.txtIznosZatvaranja.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIznosZatvaranja.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtIznosZatvaranja.Size = new System.Drawing.Size(125, 26);
            this.txtIznosZatvaranja.TabIndex = 0;
            // 
            // SKZatvaranjePotvrda
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1245, 338);
            this.Controls.Add(this.txtIznosZatvaranja);
            this.Controls.Add(this.lblIznosZatvaranja);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.gc);
            this.KeyPreview = true;
            this.Name = "SKZatvaranjePotvrda";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Potvrdi zatvaranje";
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIznosZatvaranja.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblIznosZatvaranja;
        private DevExpress.XtraEditors.TextEdit txtIznosZatvaranja;
    }
}
