/*
 * Runs pivot analyses of the kind set in TipForme over a date range and lets the user drill into
 * the records behind a cell. Analysis sources are found by reflection and listed. Selecting one
 * fills the field checklist, and Run executes it on a BackgroundWorker. When the run completes,
 * ShowDataFields applies the checked fields and calls PostShowReport. Double-clicking a cell fills
 * the drill grid; double-clicking drill rows then steps through the source's DrillDownSources. The
 * src, shown and drillLevel fields tie these steps together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using FenneLia.Data;
using FenneLia.Data.Pivot;
using FenneLia.Data.Pivot.DrillDown;
using FenneLia.Enums;
using FenneLia.Forms.Helper;
using MK.Utility;

namespace FenneLia.Forms
{
    /// <summary>
    /// Pivot analize jedne vrste (prodaja, novac, PDV, nabava) za razdoblje, s pregledom stavaka ćelije (drill-down).
    /// </summary>
    public partial class PivotReport : DevExpress.XtraEditors.XtraForm, IDataListForm, IModal
    {
        public enum TipPregleda
        {
            Prodaja,
            Novac,
            PDV,
            Nabava
        }

        public TipPregleda TipForme { get; set; }
        public ModelLocal.MenuItem Module { get; set; }
        public MasterSource DataClass { get; set; }
        public Form MainForm { get; set; }

        /// <summary>
        /// The source last run and bound to pv. It can differ from the list's selected item when
        /// another source is selected but not run.
        /// </summary>
        private SrcPivot src;
        /// <summary>
        /// True only after src's run completed without error. Until then checklist changes do not
        /// touch the pivot fields.
        /// </summary>
        private bool shown;
        /// <summary>
        /// Index of the next entry in src.DrillDownSources; a new run or a cell double-click resets
        /// it to 0.
        /// </summary>
        private int drillLevel;

        public PivotReport()
        {
            InitializeComponent();
            this.Load += new EventHandler(PivotReport_Load);
            this.FormClosing += new FormClosingEventHandler(PivotReport_FormClosing);
            this.lbSrc.SelectedIndexChanged += new EventHandler(lbSrc_SelectedIndexChanged);
            this.lbSrc.DoubleClick += new EventHandler(btnRun_Click);
            this.btnRun.Click += new EventHandler(btnRun_Click);
            this.clbFields.ItemCheck += new ItemCheckEventHandler(clbFields_ItemCheck);
            this.pv.CellDoubleClick += new PivotCellEventHandler(pv_CellDoubleClick);
            this.gvDrill.DoubleClick += new EventHandler(gvDrill_DoubleClick);
        }

        /// <summary>
        /// Izvori analiza vrste TipForme: klase Data/Pivot/Src* s prefiksom vrste (SrcPR, SrcNO, SrcPD, SrcNB), po ID-u.
        /// </summary>
        private List<SrcPivot> Sources()
        {
            // Maps the kind to a class name prefix. For example, PDV gives "SrcPD". All four enum
            // values have entries, so the indexer always finds a key.
            string prefix = "Src" + new Dictionary<TipPregleda, string>
            {
                { TipPregleda.Prodaja, "PR" },
                { TipPregleda.Novac, "NO" },
                { TipPregleda.PDV, "PD" },
                { TipPregleda.Nabava, "NB" }
            }[TipForme];

            // Every concrete SrcPivot subclass in its assembly whose name starts with the prefix
            // is created through its parameterless constructor, and the list is ordered by ID.
            return typeof(SrcPivot).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(SrcPivot)) && !t.IsAbstract && t.Name.StartsWith(prefix))
                .Select(t => (SrcPivot)Activator.CreateInstance(t))
                .OrderBy(s => s.ID)
                .ToList();
        }

        private void PivotReport_Load(object sender, EventArgs e)
        {
            // The default range runs from 1 January of the current year to today.
            dtOd.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
            dtDo.DateTime = DateTime.Now.Date;
            gvDrill.OptionsBehavior.Editable = false;
            gvDrill.OptionsView.ShowGroupPanel = false;
            lbSrc.DisplayMember = "Name";
            lbSrc.DataSource = Sources();
        }

        private void PivotReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataListHelper.CloseForm(Module);
        }

        private void lbSrc_SelectedIndexChanged(object sender, EventArgs e)
        {
            SrcPivot s = lbSrc.SelectedItem as SrcPivot;
            if (s == null)
                return;
            // The checklist is rebuilt in DataFields order, so a checklist index equals a
            // DataFields index, which clbFields_ItemCheck relies on.
            clbFields.Items.Clear();
            foreach (DataField d in s.DataFields)
            {
                clbFields.Items.Add(d.Name, d.Checked);
            }
            // A source may bring its own initial date range, which replaces the dates in the
            // editors.
            if (s.InitialParams.UseParams)
            {
                dtOd.DateTime = s.InitialParams.From;
                dtDo.DateTime = s.InitialParams.To;
            }
        }

        private void clbFields_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            SrcPivot s = lbSrc.SelectedItem as SrcPivot;
            if (s == null)
                return;
            // ItemCheck is raised before the check state changes, so NewValue is the state being
            // set.
            s.DataFields[e.Index].Checked = e.NewValue == CheckState.Checked;
            // Field visibility is applied at once only for the source already shown; other sources
            // keep the choice until they are run.
            if (s == src && shown)
            {
                ShowDataFields();
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // A double-click on the list also comes here, so a disabled button stops a second run
            // while one is still running.
            if (lbSrc.SelectedItem == null || !btnRun.Enabled)
                return;
            src = (SrcPivot)lbSrc.SelectedItem;
            // The source gets the pivot control before the worker starts, because ShowReport runs
            // on the worker thread.
            src.PV = pv;
            shown = false;
            drillLevel = 0;
            gcDrill.DataSource = null;
            btnRun.Enabled = false;
            Cursor = Cursors.WaitCursor;

            // The end date runs to 23:59:59 of the chosen day.
            RunArgs args = new RunArgs { From = dtOd.DateTime.Date, To = dtDo.DateTime.Date.AddDays(1).AddSeconds(-1) };
            BackgroundWorker bw = new BackgroundWorker();
            // An exception from ShowReport is not thrown here; BackgroundWorker passes it to the
            // completed handler as e.Error.
            bw.DoWork += (s, ev) => src.ShowReport(args);
            bw.RunWorkerCompleted += Bw_RunWorkerCompleted;
            bw.RunWorkerAsync();
        }

        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The button and cursor are restored whether or not the run failed. After an error
            // shown stays false, so field changes are not applied to a failed report.
            btnRun.Enabled = true;
            Cursor = Cursors.Default;
            if (e.Error != null)
            {
                Util.DisplayError(e.Error, "Analiza " + src.Name, Module);
                return;
            }
            shown = true;
            ShowDataFields();
        }

        /// <summary>
        /// Polja podataka su vidljiva prema izboru u popisu (Checked).
        /// </summary>
        private void ShowDataFields()
        {
            foreach (PivotGridField f in pv.Fields)
            {
                // A pivot field is matched to a data field by an int Tag equal to the data field's
                // ID. Fields without an int Tag keep their visibility.
                DataField d = f.Tag is int ? src.DataFields.FirstOrDefault(x => x.ID == (int)f.Tag) : null;
                if (d != null)
                    f.Visible = d.Checked;
            }
            src.PostShowReport();
        }

        private void pv_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            if (src == null)
                return;
            drillLevel = 0;
            // Shows the records behind the clicked cell and rebuilds the grid's columns for them.
            // Drilling restarts from the first level.
            gcDrill.DataSource = e.CreateDrillDownDataSource();
            gvDrill.PopulateColumns();
        }

        /// <summary>
        /// Sljedeća razina pregleda stavaka: redovi izvora (Grid) ili dokument (Form).
        /// </summary>
        private void gvDrill_DoubleClick(object sender, EventArgs e)
        {
            // Does nothing without a run source, without a focused row, or after the last drill
            // level.
            if (src == null || gvDrill.FocusedRowHandle < 0 || drillLevel >= src.DrillDownSources.Count)
                return;
            DrillDownMaster d = src.DrillDownSources[drillLevel];
            try
            {
                // The level advances only for sources that fill the grid. A Form source stays on
                // the same level, so each further double-click opens another row's document.
                d.GetData(gvDrill);
                if (d.DrillType != DrillType.Form)
                    drillLevel++;
            }
            catch (Exception ex)
            {
                Util.DisplayError(ex, "Pregled stavaka", Module);
            }
        }
    }
}
