/*
 * Lists the applications and reports returned by SrcApp.AppDataSource, filtered by the search box,
 * and runs the chosen one. DataClass must be an SrcApp, because Src casts it directly. Load binds
 * the data and then lets DataClass set up the grid columns, and Enter in the search box reloads.
 * The focused row runs on a double click on a row, a single click on the Name cell, or Enter in
 * the grid. Applications open through FormDispatcher inside the MDI parent; reports are found by
 * code and shown in a ParameterViewer. Closing the form notifies DataListHelper with Module.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Reports.Data;
using CALNELIA.Reports.Forms;
using FenneLia.Data;
using FenneLia.Forms.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using MK.Utility;

namespace FenneLia.Forms
{
    /// <summary>
    /// Popis aplikacija i izvještaja linije (SrcApp.AppDataSource); pokretanje odabrane stavke.
    /// </summary>
    public partial class TableListAppRep : DevExpress.XtraEditors.XtraForm, IDataListForm
    {
        public MasterSource DataClass { get; set; }
        public ModelLocal.MenuItem Module { get; set; }

        private SrcApp Src
        {
            // This direct cast throws InvalidCastException if DataClass is some other
            // MasterSource.
            get { return (SrcApp)DataClass; }
        }

        public TableListAppRep()
        {
            InitializeComponent();
            this.Load += new EventHandler(TableListAppRep_Load);
            this.FormClosing += new FormClosingEventHandler(TableListAppRep_FormClosing);
            this.txtSearch.KeyDown += new KeyEventHandler(txtSearch_KeyDown);
            this.gv.DoubleClick += new EventHandler(gv_DoubleClick);
            this.gv.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(gv_RowCellClick);
            this.gv.KeyDown += new KeyEventHandler(gv_KeyDown);
        }

        private void TableListAppRep_Load(object sender, EventArgs e)
        {
            gv.OptionsBehavior.Editable = false;
            gv.OptionsView.ShowGroupPanel = false;
            LoadData();
            // This runs once, after the first LoadData. Later reloads only replace the data source
            // and keep the columns as set here.
            DataClass.SetGridColumns(gv);
        }

        private void LoadData()
        {
            // The search term is set on the source before the query, so the filter applies to it.
            Src.SearchTerm = txtSearch.Text.Trim();
            gc.DataSource = Src.AppDataSource().ToList();
        }

        private void TableListAppRep_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataListHelper.CloseForm(Module);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LoadData();
                // Marking Enter as handled stops it from being processed further.
                e.Handled = true;
            }
        }

        private void gv_DoubleClick(object sender, EventArgs e)
        {
            var info = gv.CalcHitInfo(gc.PointToClient(Control.MousePosition));
            if (info.InRow || info.InRowCell)
                Run();
        }

        private void gv_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "Name" && e.Clicks == 1)
                Run();
        }

        private void gv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Run();
                e.Handled = true;
            }
        }

        private void Run()
        {
            // Rows that are not RunItem are ignored, and item types other than App and Report fall
            // through the switch without doing anything.
            RunItem item = gv.GetFocusedRow() as RunItem;
            if (item == null)
                return;
            switch (item.RunItemType)
            {
                case RunItem.ItemType.App:
                    new FormDispatcher { Main = MdiParent }.ShowForm(item.MenuItem);
                    break;
                case RunItem.ItemType.Report:
                    ShowReport(item.Code);
                    break;
            }
        }

        /// <summary>
        /// Izvještaj se nalazi po oznaci (Report.Code); klasa izvora podataka je zapisana u Report.Class.
        /// </summary>
        private void ShowReport(string code)
        {
            // Uses the first report whose Code matches. Type.GetType returns null for a name it
            // cannot resolve, so a missing row, an empty Class and an unknown type all lead to the
            // same message.
            Report rep = new FenneLiaEntities().Report.Where(x => x.Code == code).FirstOrDefault();
            Type t = rep == null ? null : Type.GetType(rep.Class ?? "");
            if (t == null)
            {
                Util.MBoxErr("Izvještaj " + code + " nije podešen!");
                return;
            }
            // The configured type must derive from ReportBase and have a parameterless
            // constructor; otherwise CreateInstance or the cast throws.
            ReportBase rb = (ReportBase)Activator.CreateInstance(t);
            rb.ReportCode = rep.Code;
            ParameterViewer v = new ParameterViewer { ReportConfig = new ReportCfg(rb), Module = Module };
            v.ShowDialog();
        }
    }
}
