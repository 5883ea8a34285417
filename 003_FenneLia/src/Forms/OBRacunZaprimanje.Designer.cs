namespace FenneLia.Forms
{
    partial class OBRacunZaprimanje
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblKpi;
        private DevExpress.XtraEditors.GridLookUpEdit lkpKpi;
        private DevExpress.XtraGrid.Views.Grid.GridView gvKpi;
        private DevExpress.XtraEditors.LabelControl lblOd;
        private DevExpress.XtraEditors.DateEdit dtOd;
        private DevExpress.XtraEditors.LabelControl lblDo;
        private DevExpress.XtraEditors.DateEdit dtDo;
        private DevExpress.XtraEditors.CheckEdit chkIFA;
        private DevExpress.XtraEditors.CheckEdit chkUFA;
        private DevExpress.XtraEditors.SimpleButton btnPreuzmi;
        private DevExpress.XtraEditors.MemoEdit memLog;
        private DevExpress.XtraEditors.LabelControl lblBroj;
        private System.ComponentModel.BackgroundWorker bw;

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
            this.components = new System.ComponentModel.Container();
            this.lblKpi = new DevExpress.XtraEditors.LabelControl();
            this.lkpKpi = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gvKpi = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblOd = new DevExpress.XtraEditors.LabelControl();
            this.dtOd = new DevExpress.XtraEditors.DateEdit();
            this.lblDo = new DevExpress.XtraEditors.LabelControl();
            this.dtDo = new DevExpress.XtraEditors.DateEdit();
            this.chkIFA = new DevExpress.XtraEditors.CheckEdit();
            this.chkUFA = new DevExpress.XtraEditors.CheckEdit();
            this.btnPreuzmi = new DevExpress.XtraEditors.SimpleButton();
            this.memLog = new DevExpress.XtraEditors.MemoEdit();
            this.lblBroj = new DevExpress.XtraEditors.LabelControl();
            this.bw = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKpi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKpi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIFA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUFA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memLog.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKpi
            // 
            this.lblKpi.Location = new System.Drawing.Point(24, 27);
            this.lblKpi.Name = "lblKpi";
            this.lblKpi.Size = new System.Drawing.Size(47, 13);
            this.lblKpi.TabIndex = 0;
            this.lblKpi.Text = "Knjiga KPI";
            // 
            // lkpKpi
            // 
            this.lkpKpi.Location = new System.Drawing.Point(110, 24);
            this.lkpKpi.Name = "lkpKpi";
            this.lkpKpi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpKpi.Properties.View = this.gvKpi;
            this.lkpKpi.Size = new System.Drawing.Size(180, 20);
            this.lkpKpi.TabIndex = 1;
            // 
            // gvKpi
            // 
            this.gvKpi.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvKpi.Name = "gvKpi";
            this.gvKpi.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvKpi.OptionsView.ShowGroupPanel = false;
            // 
            // lblOd
            // 
            this.lblOd.Location = new System.Drawing.Point(24, 61);
            this.lblOd.Name = "lblOd";
            this.lblOd.Size = new System.Drawing.Size(48, 13);
            this.lblOd.TabIndex = 2;
            this.lblOd.Text = "Od datuma";
            // 
            // dtOd
            // 
            this.dtOd.EditValue = null;
            this.dtOd.Location = new System.Drawing.Point(110, 58);
            this.dtOd.Name = "dtOd";
            this.dtOd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtOd.Size = new System.Drawing.Size(120, 20);
            this.dtOd.TabIndex = 3;
            // 
            // lblDo
            // 
            this.lblDo.Location = new System.Drawing.Point(250, 61);
            this.lblDo.Name = "lblDo";
            this.lblDo.Size = new System.Drawing.Size(46, 13);
            this.lblDo.TabIndex = 4;
            this.lblDo.Text = "Do datuma";
            // 
            // dtDo
            // 
            this.dtDo.EditValue = null;
            this.dtDo.Location = new System.Drawing.Point(320, 58);
            this.dtDo.Name = "dtDo";
            this.dtDo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDo.Size = new System.Drawing.Size(120, 20);
            this.dtDo.TabIndex = 5;
            // 
            // chkIFA
            // 
            this.chkIFA.Location = new System.Drawing.Point(108, 92);
            this.chkIFA.Name = "chkIFA";
            this.chkIFA.Properties.Caption = "Izlazni računi (primici)";
            this.chkIFA.Size = new System.Drawing.Size(160, 19);
            this.chkIFA.TabIndex = 6;
            // 
            // chkUFA
            // 
            this.chkUFA.Location = new System.Drawing.Point(280, 92);
            this.chkUFA.Name = "chkUFA";
            this.chkUFA.Properties.Caption = "Ulazni računi (izdaci)";
            this.chkUFA.Size = new System.Drawing.Size(160, 19);
            this.chkUFA.TabIndex = 7;
            // 
            // btnPreuzmi
            // 
            this.btnPreuzmi.Location = new System.Drawing.Point(110, 125);
            this.btnPreuzmi.Name = "btnPreuzmi";
            this.btnPreuzmi.Size = new System.Drawing.Size(120, 26);
            this.btnPreuzmi.TabIndex = 8;
            this.btnPreuzmi.Text = "Preuzmi u KPI";
            // 
            // lblBroj
            // 
            this.lblBroj.Location = new System.Drawing.Point(250, 131);
            this.lblBroj.Name = "lblBroj";
            this.lblBroj.Size = new System.Drawing.Size(0, 13);
            this.lblBroj.TabIndex = 9;
            // 
            // memLog
            // 
            this.memLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memLog.Location = new System.Drawing.Point(24, 165);
            this.memLog.Name = "memLog";
            this.memLog.Properties.ReadOnly = true;
            this.memLog.Size = new System.Drawing.Size(536, 260);
            this.memLog.TabIndex = 10;
            // 
            // bw
            // 
            this.bw.WorkerReportsProgress = true;
            // 
            // OBRacunZaprimanje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 441);
            this.Controls.Add(this.memLog);
            this.Controls.Add(this.lblBroj);
            this.Controls.Add(this.btnPreuzmi);
            this.Controls.Add(this.chkUFA);
            this.Controls.Add(this.chkIFA);
            this.Controls.Add(this.dtDo);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.dtOd);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.lkpKpi);
            this.Controls.Add(this.lblKpi);
            this.Name = "OBRacunZaprimanje";
            this.Text = "Preuzimanje računa u KPI";
            ((System.ComponentModel.ISupportInitialize)(this.lkpKpi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKpi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIFA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUFA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memLog.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
