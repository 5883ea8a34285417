namespace FenneLia.Forms
{
    partial class PDVDodajPeriodNaknadno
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
            this.lblNaslov = new DevExpress.XtraEditors.LabelControl();
            this.lblObracun = new DevExpress.XtraEditors.LabelControl();
            this.lblPoc = new DevExpress.XtraEditors.LabelControl();
            this.dtPoc = new DevExpress.XtraEditors.DateEdit();
            this.btnDodaj = new DevExpress.XtraEditors.SimpleButton();
            this.btnOdustani = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtPoc.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNaslov
            // 
            this.lblNaslov.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.lblNaslov.Location = new System.Drawing.Point(24, 20);
            this.lblNaslov.Name = "lblNaslov";
            this.lblNaslov.TabIndex = 100;
            this.lblNaslov.Text = "Naknadno dodavanje perioda";
            // 
            // lblObracun
            // 
            this.lblObracun.Location = new System.Drawing.Point(27, 70);
            this.lblObracun.Name = "lblObracun";
            this.lblObracun.TabIndex = 101;
            this.lblObracun.Text = "Obračun PDV-a";
            // 
            // lblPoc
            // 
            this.lblPoc.Location = new System.Drawing.Point(27, 103);
            this.lblPoc.Name = "lblPoc";
            this.lblPoc.TabIndex = 102;
            this.lblPoc.Text = "Početak perioda";
            // 
            // dtPoc
            // 
            this.dtPoc.EditValue = null;
            this.dtPoc.Location = new System.Drawing.Point(150, 100);
            this.dtPoc.Name = "dtPoc";
            this.dtPoc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtPoc.Size = new System.Drawing.Size(130, 20);
            this.dtPoc.TabIndex = 3;
            // 
            // btnDodaj
            // 
            this.btnDodaj.Location = new System.Drawing.Point(150, 150);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(90, 23);
            this.btnDodaj.TabIndex = 4;
            this.btnDodaj.Text = "Dodaj";
            // 
            // btnOdustani
            // 
            this.btnOdustani.Location = new System.Drawing.Point(250, 150);
            this.btnOdustani.Name = "btnOdustani";
            this.btnOdustani.Size = new System.Drawing.Size(90, 23);
            this.btnOdustani.TabIndex = 5;
            this.btnOdustani.Text = "Odustani";
            // 
            // PDVDodajPeriodNaknadno
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Controls.Add(this.lblNaslov);
            this.Controls.Add(this.lblObracun);
            this.Controls.Add(this.lblPoc);
            this.Controls.Add(this.dtPoc);
            this.Controls.Add(this.btnDodaj);
            this.Controls.Add(this.btnOdustani);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PDVDodajPeriodNaknadno";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PDV - naknadno dodavanje perioda";
            ((System.ComponentModel.ISupportInitialize)(this.dtPoc.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblNaslov;
        private DevExpress.XtraEditors.LabelControl lblObracun;
        private DevExpress.XtraEditors.LabelControl lblPoc;
        private DevExpress.XtraEditors.DateEdit dtPoc;
        private DevExpress.XtraEditors.SimpleButton btnDodaj;
        private DevExpress.XtraEditors.SimpleButton btnOdustani;
    }
}
