/*
 * Modal lookup window over a data source. On load the grid is bound to DataClass.DataSource() and
 * DataClass sets its columns, so DataClass must be assigned before the form is shown. Enter in the
 * grid, a double-click and the accept button all go through Accept, which copies the focused row
 * into Row as column name to value and clears Canceled. Escape and the cancel button only close
 * the form, leaving Canceled true. Callers read Canceled and Row once ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Data;

namespace FenneLia.Forms
{
    /// <summary>
    /// Traženje zapisa: lista izvora podataka (DataClass) s filtrom; izabrani redak vraća se kao Row (naziv stupca - vrijednost)
    /// </summary>
    public class FindForm : XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        public MasterSource DataClass { get; set; }

        public Form MainForm { get; set; }

        /// <summary>
        /// Starts true in the constructor and only Accept sets it false, so every other way of
        /// closing counts as cancelled.
        /// </summary>
        public bool Canceled { get; private set; }

        /// <summary>
        /// Filled only by Accept; keys are column names for DataRowView rows and property names for
        /// other row objects.
        /// </summary>
        public Dictionary<string, object> Row { get; private set; }

        public FindForm()
        {
            InitializeComponent();
            SetEvents();
            Canceled = true;
            Row = new Dictionary<string, object>();
        }

        private void SetEvents()
        {
            this.Load += new EventHandler(FindForm_Load);
            this.KeyDown += new KeyEventHandler(FindForm_KeyDown);
            this.gv.DoubleClick += new EventHandler(gv_DoubleClick);
            this.btnAccept.Click += new EventHandler(btnAccept_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        private void FindForm_Load(object sender, EventArgs e)
        {
            gv.OptionsView.ShowGroupPanel = false;
            // The grid is read-only, with a filter row above the columns for narrowing the list
            // before choosing.
            gv.OptionsView.ShowAutoFilterRow = true;
            gv.OptionsBehavior.Editable = false;
            gc.DataSource = DataClass.DataSource();
            DataClass.SetGridColumns(gv);

            if (MainForm != null)
            {
                MainForm.Cursor = Cursors.Default;
            }
        }

        private void FindForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before its controls. Enter accepts only
            // while the grid holds focus, but Escape closes from anywhere.
            if (e.KeyCode == Keys.Enter && gc.ContainsFocus)
            {
                Accept();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void gv_DoubleClick(object sender, EventArgs e)
        {
            Accept();
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            Accept();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Vrijednosti izabranog retka po nazivu stupca izvora
        /// </summary>
        private void Accept()
        {
            object rec = gv.GetFocusedRow();
            // Negative handles are not data rows (the auto filter row, for example), so accepting
            // there does nothing and the form stays open.
            if (gv.FocusedRowHandle < 0 || rec == null)
            {
                return;
            }

            // Cleared first so keys from an earlier accepted row cannot linger alongside the new
            // ones.
            Row.Clear();
            // DataTable/DataView rows are read by their table's columns; any other row object is
            // read through its component properties, so an entity's public properties become the
            // keys.
            DataRowView drv = rec as DataRowView;
            if (drv != null)
            {
                foreach (DataColumn c in drv.Row.Table.Columns)
                {
                    Row[c.ColumnName] = drv[c.ColumnName];
                }
            }
            else
            {
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(rec))
                {
                    Row[p.Name] = p.GetValue(rec);
                }
            }

            Canceled = false;
            this.Close();
        }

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
        /// Grid fills the area above a 40-pixel bottom button panel; KeyPreview set here is what
        /// lets FindForm_KeyDown see keys typed in the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gc
            // 
            this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc.Location = new System.Drawing.Point(0, 0);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(784, 421);
            this.gc.TabIndex = 0;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnAccept);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 421);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(784, 40);
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Location = new System.Drawing.Point(576, 6);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(95, 28);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.Text = "Prihvati";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(677, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Odustani";
            // 
            // FindForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.gc);
            this.Controls.Add(this.pnlButtons);
            this.KeyPreview = true;
            this.Name = "FindForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Traženje";
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private System.Windows.Forms.Panel pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
