/*
 * A modal picker that fills a read-only grid from ReportVal.GetLookupSource() and lets
 * ReportVal.SetGridColumns shape the grid, with an auto-filter row for searching. A row is picked
 * by double-clicking it, pressing Enter or clicking OK, and all three paths go through Accept.
 * Accept copies each grid column's value for the focused row into Row, keyed by field name, then
 * clears Canceled and closes. The caller sets ReportVal before showing the form, then reads
 * Canceled and Row after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenneLia.Forms.Reports.Validation;

namespace CALNELIA.Reports.Forms
{
    /// <summary>
    /// Izbor jednog retka iz izvora provjere parametra (ReportValBase.GetLookupSource).
    /// </summary>
    public partial class Lookup : DevExpress.XtraEditors.XtraForm
    {
        public Form MainForm { get; set; }
        public ReportValBase ReportVal { get; set; }
        public bool Canceled { get; set; }

        /// <summary>Vrijednosti kolona odabranog retka.</summary>
        public Dictionary<string, object> Row { get; private set; }

        public Lookup()
        {
            InitializeComponent();
            // Canceled starts true, so closing with Cancel or the window's close box reports a
            // cancel. Only Accept sets it to false.
            Canceled = true;
            Row = new Dictionary<string, object>();
            this.Load += new EventHandler(Lookup_Load);
            this.gv.DoubleClick += new EventHandler(gv_DoubleClick);
            this.gv.KeyDown += new KeyEventHandler(gv_KeyDown);
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        private void Lookup_Load(object sender, EventArgs e)
        {
            gv.OptionsBehavior.Editable = false;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ShowAutoFilterRow = true;
            // ReportVal is dereferenced here, so it must be assigned before the form is shown.
            gc.DataSource = ReportVal.GetLookupSource();
            ReportVal.SetGridColumns(gv);
            // Restores the default cursor on the calling form once the grid has its data.
            if (MainForm != null)
                MainForm.Cursor = Cursors.Default;
        }

        private void Accept()
        {
            // A negative handle is not a data row, so Accept does nothing and the dialog stays
            // open.
            if (gv.FocusedRowHandle < 0)
                return;
            // Row is cleared first so that columns from an earlier pick do not remain.
            Row.Clear();
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gv.Columns)
            {
                Row[col.FieldName] = gv.GetFocusedRowCellValue(col);
            }
            Canceled = false;
            Close();
        }

        private void gv_DoubleClick(object sender, EventArgs e)
        {
            // The hit test keeps double-clicks on headers or empty grid space from accepting.
            var info = gv.CalcHitInfo(gc.PointToClient(Control.MousePosition));
            if (info.InRow || info.InRowCell)
                BeginInvoke((Action)Accept);
        }

        private void gv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Accept();
                e.Handled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Accept();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
