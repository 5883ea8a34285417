namespace FenneLia.Forms
{
    partial class EditAuth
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
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lkpUsr = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpUsrView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lkpPrg = new DevExpress.XtraEditors.GridLookUpEdit();
            this.lkpPrgView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.lkpUsr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpUsrView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPrgView)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl1.Location = new System.Drawing.Point(33, 47);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(300, 33);
            this.labelControl1.TabIndex = 101;
            this.labelControl1.Text = "Ovlaštenje";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(36, 103);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 13);
            this.labelControl2.TabIndex = 102;
            this.labelControl2.Text = "Korisnik";
            // 
            // lkpUsr
            // 
            this.lkpUsr.Location = new System.Drawing.Point(171, 100);
            this.lkpUsr.Name = "lkpUsr";
            this.lkpUsr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpUsr.Properties.View = this.lkpUsrView;
            this.lkpUsr.Size = new System.Drawing.Size(300, 20);
            this.lkpUsr.TabIndex = 0;
            // 
            // lkpUsrView
            // 
            this.lkpUsrView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpUsrView.Name = "lkpUsrView";
            this.lkpUsrView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpUsrView.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(36, 140);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 103;
            this.labelControl3.Text = "Program";
            // 
            // lkpPrg
            // 
            this.lkpPrg.Location = new System.Drawing.Point(171, 137);
            this.lkpPrg.Name = "lkpPrg";
            this.lkpPrg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPrg.Properties.View = this.lkpPrgView;
            this.lkpPrg.Size = new System.Drawing.Size(300, 20);
            this.lkpPrg.TabIndex = 1;
            // 
            // lkpPrgView
            // 
            this.lkpPrgView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lkpPrgView.Name = "lkpPrgView";
            this.lkpPrgView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lkpPrgView.OptionsView.ShowGroupPanel = false;
            // 
            // EditAuth
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 214);
            this.Controls.Add(this.lkpPrg);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lkpUsr);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "EditAuth";
            this.Text = "EditAuth";
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.lkpUsr, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.lkpPrg, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lkpUsr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpUsrView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPrgView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GridLookUpEdit lkpUsr;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpUsrView;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPrg;
        private DevExpress.XtraGrid.Views.Grid.GridView lkpPrgView;
    }
}
