namespace FenneLia.Forms
{
    partial class LoadTecaj
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dtOd = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dtDo = new DevExpress.XtraEditors.DateEdit();
            this.chkForce = new DevExpress.XtraEditors.CheckEdit();
            this.lstTecaj = new DevExpress.XtraEditors.ListBoxControl();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtOd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkForce.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(36, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 101;
            this.labelControl1.Text = "Od datuma";
            // 
            // dtOd
            // 
            this.dtOd.EditValue = null;
            this.dtOd.Location = new System.Drawing.Point(171, 20);
            this.dtOd.Name = "dtOd";
            this.dtOd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtOd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtOd.Size = new System.Drawing.Size(138, 20);
            this.dtOd.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(36, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(54, 13);
            this.labelControl2.TabIndex = 102;
            this.labelControl2.Text = "Do datuma";
            // 
            // dtDo
            // 
            this.dtDo.EditValue = null;
            this.dtDo.Location = new System.Drawing.Point(171, 57);
            this.dtDo.Name = "dtDo";
            this.dtDo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDo.Size = new System.Drawing.Size(138, 20);
            this.dtDo.TabIndex = 1;
            // 
            // chkForce
            // 
            this.chkForce.Location = new System.Drawing.Point(171, 94);
            this.chkForce.Name = "chkForce";
            this.chkForce.Properties.Caption = "Ponovno učitaj postojeće tečajeve";
            this.chkForce.Size = new System.Drawing.Size(226, 19);
            this.chkForce.TabIndex = 2;
            // 
            // lstTecaj
            // 
            this.lstTecaj.Location = new System.Drawing.Point(36, 131);
            this.lstTecaj.Name = "lstTecaj";
            this.lstTecaj.Size = new System.Drawing.Size(500, 200);
            this.lstTecaj.TabIndex = 3;
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(316, 348);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(100, 23);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "Učitaj";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(426, 348);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Zatvori";
            // 
            // LoadTecaj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 425);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.lstTecaj);
            this.Controls.Add(this.chkForce);
            this.Controls.Add(this.dtDo);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dtOd);
            this.Controls.Add(this.labelControl1);
            this.Name = "LoadTecaj";
            this.Text = "Učitavanje tečajne liste";
            ((System.ComponentModel.ISupportInitialize)(this.dtOd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkForce.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dtOd;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit dtDo;
        private DevExpress.XtraEditors.CheckEdit chkForce;
        private DevExpress.XtraEditors.ListBoxControl lstTecaj;
        private DevExpress.XtraEditors.SimpleButton btnLoad;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
