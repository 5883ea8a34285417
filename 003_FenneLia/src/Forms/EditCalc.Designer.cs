namespace FenneLia.Forms
{
    partial class EditCalc
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblBroj = new DevExpress.XtraEditors.LabelControl();
            this.txtBrojac = new DevExpress.XtraEditors.TextEdit();
            this.lkpVS = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblTUSR = new DevExpress.XtraEditors.LabelControl();
            this.edtUlazniRacun = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.memNapomena = new DevExpress.XtraEditors.MemoEdit();
            this.lblDatumIsporuke = new DevExpress.XtraEditors.LabelControl();
            this.dtDatumIsporuke = new DevExpress.XtraEditors.DateEdit();
            this.lblDatumIzrade = new DevExpress.XtraEditors.LabelControl();
            this.dtDatumIzrade = new DevExpress.XtraEditors.DateEdit();
            this.lbRacPartner = new DevExpress.XtraEditors.LabelControl();
            this.lbRacIznos = new DevExpress.XtraEditors.LabelControl();
            this.lbRacBroj_DatumIsporuke = new DevExpress.XtraEditors.LabelControl();
            this.lblRacBroj_DatumIsporuke = new DevExpress.XtraEditors.LabelControl();
            this.lblRacIznos = new DevExpress.XtraEditors.LabelControl();
            this.lblRacPartner = new DevExpress.XtraEditors.LabelControl();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.memNapomenaDet = new DevExpress.XtraEditors.MemoEdit();
            this.lblNapomenaDet = new DevExpress.XtraEditors.LabelControl();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barMy = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.btnDelDetail = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowAllCols = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrojac.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUlazniRacun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNapomena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumIsporuke.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumIsporuke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumIzrade.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumIzrade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNapomenaDet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMy)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBroj
            // 
            this.lblBroj.Location = new System.Drawing.Point(12, 74);
            this.lblBroj.Name = "lblBroj";
            this.lblBroj.Size = new System.Drawing.Size(75, 13);
            this.lblBroj.TabIndex = 95;
            this.lblBroj.Text = "Broj dokumenta";
            // 
            // txtBrojac
            // 
            this.txtBrojac.Location = new System.Drawing.Point(138, 71);
            this.txtBrojac.MenuManager = this.barMgr;
            this.txtBrojac.Name = "txtBrojac";
            this.txtBrojac.Size = new System.Drawing.Size(144, 20);
            this.txtBrojac.TabIndex = 93;
            // 
            // lkpVS
            // 
            this.lkpVS.Location = new System.Drawing.Point(138, 46);
            this.lkpVS.Name = "lkpVS";
            this.lkpVS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVS.Properties.View = this.gridLookUpEdit1View;
            this.lkpVS.Size = new System.Drawing.Size(226, 20);
            this.lkpVS.TabIndex = 92;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Location = new System.Drawing.Point(12, 47);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(129, 17);
            this.labelControl6.TabIndex = 94;
            this.labelControl6.Text = "Vrsta dokumenta";
            // 
            // lblTUSR
            // 
            this.lblTUSR.Location = new System.Drawing.Point(12, 101);
            this.lblTUSR.Name = "lblTUSR";
            this.lblTUSR.Size = new System.Drawing.Size(72, 13);
            this.lblTUSR.TabIndex = 97;
            this.lblTUSR.Text = "Ulazni račun ID";
            // 
            // edtUlazniRacun
            // 
            this.edtUlazniRacun.Location = new System.Drawing.Point(138, 98);
            this.edtUlazniRacun.Name = "edtUlazniRacun";
            this.edtUlazniRacun.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtUlazniRacun.Size = new System.Drawing.Size(144, 20);
            this.edtUlazniRacun.TabIndex = 98;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 277);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(51, 13);
            this.labelControl5.TabIndex = 180;
            this.labelControl5.Text = "Napomena";
            // 
            // memNapomena
            // 
            this.memNapomena.Location = new System.Drawing.Point(138, 275);
            this.memNapomena.MenuManager = this.barMgr;
            this.memNapomena.Name = "memNapomena";
            this.memNapomena.Size = new System.Drawing.Size(512, 85);
            this.memNapomena.TabIndex = 179;
            this.memNapomena.TabStop = false;
            // 
            // lblDatumIsporuke
            // 
            this.lblDatumIsporuke.Location = new System.Drawing.Point(12, 206);
            this.lblDatumIsporuke.Name = "lblDatumIsporuke";
            this.lblDatumIsporuke.Size = new System.Drawing.Size(74, 13);
            this.lblDatumIsporuke.TabIndex = 178;
            this.lblDatumIsporuke.Text = "Datum isporuke";
            // 
            // dtDatumIsporuke
            // 
            this.dtDatumIsporuke.EditValue = null;
            this.dtDatumIsporuke.Location = new System.Drawing.Point(138, 203);
            this.dtDatumIsporuke.MenuManager = this.barMgr;
            this.dtDatumIsporuke.Name = "dtDatumIsporuke";
            this.dtDatumIsporuke.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatumIsporuke.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDatumIsporuke.Size = new System.Drawing.Size(144, 20);
            this.dtDatumIsporuke.TabIndex = 177;
            // 
            // lblDatumIzrade
            // 
            this.lblDatumIzrade.Location = new System.Drawing.Point(12, 239);
            this.lblDatumIzrade.Name = "lblDatumIzrade";
            this.lblDatumIzrade.Size = new System.Drawing.Size(63, 13);
            this.lblDatumIzrade.TabIndex = 182;
            this.lblDatumIzrade.Text = "Datum izrade";
            // 
            // dtDatumIzrade
            // 
            this.dtDatumIzrade.EditValue = null;
            this.dtDatumIzrade.Location = new System.Drawing.Point(138, 236);
            this.dtDatumIzrade.MenuManager = this.barMgr;
            this.dtDatumIzrade.Name = "dtDatumIzrade";
            this.dtDatumIzrade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatumIzrade.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDatumIzrade.Size = new System.Drawing.Size(144, 20);
            this.dtDatumIzrade.TabIndex = 181;
            // 
            // lbRacPartner
            // 
            this.lbRacPartner.Location = new System.Drawing.Point(144, 150);
            this.lbRacPartner.Name = "lbRacPartner";
            this.lbRacPartner.Size = new System.Drawing.Size(36, 13);
            this.lbRacPartner.TabIndex = 184;
            this.lbRacPartner.Text = "Partner";
            // 
            // lbRacIznos
            // 
            this.lbRacIznos.Location = new System.Drawing.Point(144, 168);
            this.lbRacIznos.Name = "lbRacIznos";
            this.lbRacIznos.Size = new System.Drawing.Size(26, 13);
            this.lbRacIznos.TabIndex = 185;
            this.lbRacIznos.Text = "Iznos";
            // 
            // lbRacBroj_DatumIsporuke
            // 
            this.lbRacBroj_DatumIsporuke.Location = new System.Drawing.Point(144, 132);
            this.lbRacBroj_DatumIsporuke.Name = "lbRacBroj_DatumIsporuke";
            this.lbRacBroj_DatumIsporuke.Size = new System.Drawing.Size(102, 13);
            this.lbRacBroj_DatumIsporuke.TabIndex = 186;
            this.lbRacBroj_DatumIsporuke.Text = "Broj / datum isporuke";
            // 
            // lblRacBroj_DatumIsporuke
            // 
            this.lblRacBroj_DatumIsporuke.Location = new System.Drawing.Point(262, 132);
            this.lblRacBroj_DatumIsporuke.Name = "lblRacBroj_DatumIsporuke";
            this.lblRacBroj_DatumIsporuke.Size = new System.Drawing.Size(102, 13);
            this.lblRacBroj_DatumIsporuke.TabIndex = 189;
            this.lblRacBroj_DatumIsporuke.Text = "Broj / datum isporuke";
            // 
            // lblRacIznos
            // 
            this.lblRacIznos.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblRacIznos.Location = new System.Drawing.Point(262, 168);
            this.lblRacIznos.Name = "lblRacIznos";
            this.lblRacIznos.Size = new System.Drawing.Size(26, 13);
            this.lblRacIznos.TabIndex = 188;
            this.lblRacIznos.Text = "Iznos";
            // 
            // lblRacPartner
            // 
            this.lblRacPartner.Appearance.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblRacPartner.Location = new System.Drawing.Point(262, 150);
            this.lblRacPartner.Name = "lblRacPartner";
            this.lblRacPartner.Size = new System.Drawing.Size(36, 13);
            this.lblRacPartner.TabIndex = 187;
            this.lblRacPartner.Text = "Partner";
            // 
            // gc
            // 
            this.gc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gc.Location = new System.Drawing.Point(12, 394);
            this.gc.MainView = this.gv;
            this.gc.MenuManager = this.barMgr;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(1087, 154);
            this.gc.TabIndex = 190;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Tools";
            // 
            // memNapomenaDet
            // 
            this.memNapomenaDet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memNapomenaDet.Location = new System.Drawing.Point(158, 554);
            this.memNapomenaDet.MenuManager = this.barMgr;
            this.memNapomenaDet.Name = "memNapomenaDet";
            this.memNapomenaDet.Size = new System.Drawing.Size(941, 67);
            this.memNapomenaDet.TabIndex = 191;
            this.memNapomenaDet.TabStop = false;
            // 
            // lblNapomenaDet
            // 
            this.lblNapomenaDet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNapomenaDet.Location = new System.Drawing.Point(12, 557);
            this.lblNapomenaDet.Name = "lblNapomenaDet";
            this.lblNapomenaDet.Size = new System.Drawing.Size(100, 13);
            this.lblNapomenaDet.TabIndex = 192;
            this.lblNapomenaDet.Text = "Napomena uz stavku";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(12, 366);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(1087, 29);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barMy
            // 
            this.barMy.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barMy.DockControls.Add(this.barDockControl1);
            this.barMy.DockControls.Add(this.barDockControl2);
            this.barMy.DockControls.Add(this.barDockControl3);
            this.barMy.DockControls.Add(this.barDockControl4);
            this.barMy.Form = this;
            this.barMy.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnDelDetail,
            this.btnShowAllCols});
            this.barMy.MaxItemId = 2;
            // 
            // bar3
            // 
            this.bar3.BarName = "Tools";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelDetail),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowAllCols)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar3.Text = "Tools";
            // 
            // btnDelDetail
            // 
            this.btnDelDetail.Caption = "Obriši stavku";
            this.btnDelDetail.Id = 9;
            this.btnDelDetail.Name = "btnDelDetail";
            // 
            // btnShowAllCols
            // 
            this.btnShowAllCols.Caption = "Prikaži sve kolone";
            this.btnShowAllCols.Id = 1;
            this.btnShowAllCols.Name = "btnShowAllCols";
            this.btnShowAllCols.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(1111, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 667);
            this.barDockControl2.Size = new System.Drawing.Size(1111, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 667);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(1111, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 667);
            // 
            // EditCalc
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1111, 667);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.lblNapomenaDet);
            this.Controls.Add(this.memNapomenaDet);
            this.Controls.Add(this.gc);
            this.Controls.Add(this.lblRacBroj_DatumIsporuke);
            this.Controls.Add(this.lblRacIznos);
            this.Controls.Add(this.lblRacPartner);
            this.Controls.Add(this.lbRacBroj_DatumIsporuke);
            this.Controls.Add(this.lbRacIznos);
            this.Controls.Add(this.lbRacPartner);
            this.Controls.Add(this.lblDatumIzrade);
            this.Controls.Add(this.dtDatumIzrade);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.memNapomena);
            this.Controls.Add(this.lblDatumIsporuke);
            this.Controls.Add(this.dtDatumIsporuke);
            this.Controls.Add(this.edtUlazniRacun);
            this.Controls.Add(this.lblTUSR);
            this.Controls.Add(this.lblBroj);
            this.Controls.Add(this.txtBrojac);
            this.Controls.Add(this.lkpVS);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "EditCalc";
            this.Text = "EditCalc";
            this.Controls.SetChildIndex(this.barDockControl1, 0);
            this.Controls.SetChildIndex(this.barDockControl2, 0);
            this.Controls.SetChildIndex(this.barDockControl4, 0);
            this.Controls.SetChildIndex(this.barDockControl3, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.lkpVS, 0);
            this.Controls.SetChildIndex(this.txtBrojac, 0);
            this.Controls.SetChildIndex(this.lblBroj, 0);
            this.Controls.SetChildIndex(this.lblTUSR, 0);
            this.Controls.SetChildIndex(this.edtUlazniRacun, 0);
            this.Controls.SetChildIndex(this.dtDatumIsporuke, 0);
            this.Controls.SetChildIndex(this.lblDatumIsporuke, 0);
            this.Controls.SetChildIndex(this.memNapomena, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.dtDatumIzrade, 0);
            this.Controls.SetChildIndex(this.lblDatumIzrade, 0);
            this.Controls.SetChildIndex(this.lbRacPartner, 0);
            this.Controls.SetChildIndex(this.lbRacIznos, 0);
            this.Controls.SetChildIndex(this.lbRacBroj_DatumIsporuke, 0);
            this.Controls.SetChildIndex(this.lblRacPartner, 0);
            this.Controls.SetChildIndex(this.lblRacIznos, 0);
            this.Controls.SetChildIndex(this.lblRacBroj_DatumIsporuke, 0);
            this.Controls.SetChildIndex(this.gc, 0);
            this.Controls.SetChildIndex(this.memNapomenaDet, 0);
            this.Controls.SetChildIndex(this.lblNapomenaDet, 0);
            this.Controls.SetChildIndex(this.standaloneBarDockControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtBrojac.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUlazniRacun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNapomena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumIsporuke.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumIsporuke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumIzrade.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumIzrade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNapomenaDet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblBroj;
        private DevExpress.XtraEditors.TextEdit txtBrojac;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblTUSR;
        private DevExpress.XtraEditors.ButtonEdit edtUlazniRacun;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.MemoEdit memNapomena;
        private DevExpress.XtraEditors.LabelControl lblDatumIsporuke;
        private DevExpress.XtraEditors.DateEdit dtDatumIsporuke;
        private DevExpress.XtraEditors.LabelControl lblDatumIzrade;
        private DevExpress.XtraEditors.DateEdit dtDatumIzrade;
        private DevExpress.XtraEditors.LabelControl lbRacPartner;
        private DevExpress.XtraEditors.LabelControl lbRacIznos;
        private DevExpress.XtraEditors.LabelControl lbRacBroj_DatumIsporuke;
        private DevExpress.XtraEditors.LabelControl lblRacBroj_DatumIsporuke;
        private DevExpress.XtraEditors.LabelControl lblRacIznos;
        private DevExpress.XtraEditors.LabelControl lblRacPartner;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraEditors.MemoEdit memNapomenaDet;
        private DevExpress.XtraEditors.LabelControl lblNapomenaDet;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barMy;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarButtonItem btnDelDetail;
        private DevExpress.XtraBars.BarButtonItem btnShowAllCols;
    }
}
