/*
 * Shows a local report in the `rpv` report viewer. The caller sets `ReportName`, fills
 * `DataSourceCollection` and optionally calls `AddParameters` before the form is shown. On `Load`
 * the form points the local report at the embedded resource and attaches the data sources. Unless
 * `SkipAddParameters` is set, it fills the header parameters with defaults. It then renders the
 * report and restores the main form's cursor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenneLia.ModelLocal;
using Max.Reports.Sources;
using Microsoft.Reporting.WinForms;

namespace FenneLia.Forms.Reports
{
    /// <summary>
    /// Pregled izvještaja (ReportViewer) s izvorima podataka i parametrima.
    /// </summary>
    public partial class RepView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// When set, its cursor is reset to the default once the report has rendered. When null,
        /// the cursor is left alone.
        /// </summary>
        public Form MainForm { get; set; }
        public string ReportName { get; set; }
        public bool SkipAddParameters { get; set; }
        public List<ReportDataSource> DataSourceCollection { get; set; }

        public RepView()
        {
            InitializeComponent();
            // The list starts empty, so `Load` can iterate it even if the caller adds nothing.
            DataSourceCollection = new List<ReportDataSource>();
            // Work is deferred to `Load` so that properties set after construction, such as the
            // report name and data sources, are in place before the viewer renders.
            this.Load += new EventHandler(RepView_Load);
        }

        /// <summary>
        /// Parametri zaglavlja izvještaja i parametri s ekrana (ForReport).
        /// </summary>
        public void AddParameters(ReportHeader h, Dictionary<string, RepParamFromScreen> p)
        {
            rpv.LocalReport.SetParameters(new ReportParameter("AppName", h.AppName));
            rpv.LocalReport.SetParameters(new ReportParameter("FirmName", h.FirmName));
            rpv.LocalReport.SetParameters(new ReportParameter("ModuleName", h.ModuleName));
            rpv.LocalReport.SetParameters(new ReportParameter("ReportCode", h.ReportCode));
            rpv.LocalReport.SetParameters(new ReportParameter("ReportTitle", h.ReportTitle));
            // With a null dictionary only the five header parameters are set. Otherwise each key
            // becomes a report parameter name, and the `Value` of its entry becomes that
            // parameter's value.
            if (p == null)
                return;
            foreach (var item in p)
            {
                rpv.LocalReport.SetParameters(new ReportParameter(item.Key, item.Value.Value));
            }
        }

        private void RepView_Load(object sender, EventArgs e)
        {
            // An empty name keeps whatever embedded resource the viewer already has and leaves the
            // window title unchanged.
            if (!string.IsNullOrEmpty(ReportName))
            {
                rpv.LocalReport.ReportEmbeddedResource = ReportName;
                Text = "Pregled - " + ReportName;
            }
            foreach (ReportDataSource ds in DataSourceCollection)
            {
                rpv.LocalReport.DataSources.Add(ds);
            }
            // The default header leaves `ModuleName` and `ReportCode` empty and uses the window
            // title as the report title. Setting `SkipAddParameters` stops these defaults from
            // replacing header values already passed through `AddParameters`.
            if (!SkipAddParameters)
            {
                AddParameters(new ReportHeader
                {
                    AppName = "FenneLia",
                    FirmName = Cfg.Instance.PodName,
                    ModuleName = "",
                    ReportCode = "",
                    ReportTitle = Text
                }, null);
            }
            // Rendering comes last so the resource, data sources and parameters are all applied
            // first.
            rpv.RefreshReport();
            if (MainForm != null)
                MainForm.Cursor = Cursors.Default;
        }
    }
}
