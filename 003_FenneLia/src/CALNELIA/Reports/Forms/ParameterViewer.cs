/*
 * Lets the user fill in From/To values for each parameter of a configured report in a grid, then
 * runs the report with those values. On Load, LoadData reads the report's ReportParam rows into
 * `pars` and into a DataTable bound to the grid, FillDefaults resolves keyword defaults, and
 * FillInitialParams fetches descriptions for prefilled ranges. Grid rows are tied to `pars` by the
 * Rb column (GetParam reads index Rb-1), and every editor path ends in SetFromTo or a Clear call,
 * which updates the RepPar and refreshes the Desc cell. ShowReport checks ranges, builds SQL from
 * `pars` through WhereBuilder, merges extra parameters from optional user controls and opens
 * RepView. ReportConfig must be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CALNELIA.Reports.Data;
using FenneLia.Model;
using FenneLia.Forms.Reports;
using Max.Reports.Sources;
using FenneLia.Forms.Reports.Validation;
using FenneLia.Forms.Helper;
using CALNELIA.Reports.Helpers;
using CALNELIA.Utility;
using Microsoft.Reporting.WinForms;
using FenneLia.ModelLocal;

namespace CALNELIA.Reports.Forms
{
    /// <summary>
    /// Prikazovac parametara.
    /// </summary>
    public partial class ParameterViewer : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One RepPar per grid row, in Sn order, so row Rb maps to index Rb-1. LoadData fills it,
        /// LoadParameters replaces it by ref, and WhereBuilder and CollectParams read it.
        /// </summary>
        private List<RepPar> pars;
        /// <summary>
        /// Optional parameter control created by ShowUserControl. It is null when the report names
        /// none, and every use checks for null first.
        /// </summary>
        private IReportParam reportUserControl;

        public FenneLia.ModelLocal.MenuItem Module { get; set; }
        /// <summary>
        /// Read by Load, LoadData and ShowReport. LoadData writes ReportDescription back into
        /// ReportClass, and ShowReport writes the SQL text into it.
        /// </summary>
        public ReportCfg ReportConfig { get; set; }
        /// <summary>
        /// Starts as true in the constructor and is set to false only after ShowReport has shown a
        /// report, so a caller can tell whether any report was run.
        /// </summary>
        public bool Canceled { get; set; }

        /// <summary>
        /// These values are the image values used by the Tbl column. ImageEditor maps 0 and 1 to
        /// pictures and uses HasParams+1 (2) for the Del column's delete picture.
        /// </summary>
        private enum ParamPic
        {
            NoParams =0,
            HasParams=1
        }

        public ParameterViewer()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the handlers are attached to grid and bar
            // items created there.
            SetEvents();
            this.Canceled = true;
        }

        /// <summary>
        /// Shared context passed to validator classes (GetValClass) and to the PDV lookup.
        /// LoadData, ShowParamTable and ShowReport each open their own context instead.
        /// </summary>
        private FenneLiaEntities ctx = new FenneLiaEntities();
        private Tools hlp = new Tools();
        /// <summary>
        /// Caches lookup editors by DxSRC, so rows with the same source share one editor instead of
        /// building a new one on every CustomRowCellEdit call.
        /// </summary>
        private Dictionary<string, RepositoryItem> repItems = new Dictionary<string, RepositoryItem>();
        /// <summary>
        /// Both dictionaries are cleared and refilled on every ShowReport by
        /// ExtractAdditionalParameters. Report entries go to RepView.AddParameters. Query entries
        /// are substituted into the SQL text and passed to GetData.
        /// </summary>
        private Dictionary<string, RepParamFromScreen> additionalParamsReport = new Dictionary<string, RepParamFromScreen>();
        private Dictionary<string, RepParamFromScreen> additionalParamsQuery = new Dictionary<string, RepParamFromScreen>();

        private void SetEvents()
        {
            this.Load += new System.EventHandler(RepParams_Load);
            this.gv.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(gv_CustomRowCellEdit);
            this.gv.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(gv_RowCellClick);
            this.gv.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(gv_ValidatingEditor);
            this.gv.ShownEditor += new EventHandler(gv_ShownEditor);
            this.gv.KeyDown += new KeyEventHandler(Gv_KeyDown);
            this.btnReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnReport_ItemClick);
            this.btnClearParams.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnClearParams_ItemClick);
            this.btnSaveParam.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnSaveParam_ItemClick);
            this.btnLoadParam.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnLoadParam_ItemClick);
        }

        /// <summary>
        /// Turns Enter into a Right-arrow keystroke, so Enter moves to the next cell. Marking the
        /// key handled keeps the grid from also applying its own Enter behaviour.
        /// </summary>
        void Gv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{RIGHT}");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hooks the F1 handler into the active editor only when the focused row uses an OwnCheck
        /// editor.
        /// </summary>
        void gv_ShownEditor(object sender, EventArgs e)
        {
            if (GetParam(gv.FocusedRowHandle).GetEditor() == RepPar.DxEdt.OwnCheck)
                gv.ActiveEditor.KeyDown += ActiveEditor_KeyDown;
        }

        void ActiveEditor_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 opens the Lookup dialog, but only in the From or To cell of an OwnCheck row. This
            // is the help that CheckOwn's error text points to.
            if(e.KeyCode == Keys.F1)
            {
                if (gv.FocusedColumn.FieldName == "From" || gv.FocusedColumn.FieldName == "To")
                    if(GetParam(gv.FocusedRowHandle).GetEditor() == RepPar.DxEdt.OwnCheck)
                        Lookup();
            }
        }
        
        #region LoadSave
        
        /// <summary>
        /// After LoadParameters swaps in the stored list, each loaded parameter is found by its Rb
        /// value (search starts at row 0). Its From/To values, Tbl picture and Desc are written
        /// back into that row. A parameter with a table list shows the item count in Desc.
        /// Otherwise Desc shows the parameter's own text.
        /// </summary>
        void btnLoadParam_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            hlp.LoadParameters(ref pars, this.ReportConfig.ReportClass.ReportCode, ReportSavePrefix(),"MaX parametri (*.mxp)|*.mxp|All Files (*.*)|*.*");

            foreach (RepPar p in pars)
            {
                int rh = gv.LocateByValue(0, this.gv.Columns["Rb"] ,p.RB);
                this.gv.SetRowCellValue(rh,"From",p.From.Val);
                this.gv.SetRowCellValue(rh,"To",p.To.Val);
                this.gv.SetRowCellValue(rh,"Tbl",p.ParamTable.Count>0?(int)ParamPic.HasParams:(int)ParamPic.NoParams);
                if(p.ParamTable.Count>0)
                {
                    this.gv.SetRowCellValue(rh,"Desc",ParamTableDesc( p));
                    this.gv.SetRowCellValue(rh,"Tbl",(int)ParamPic.HasParams);
                }
                else
                {
                    this.gv.SetRowCellValue(rh,"Desc",p.ToString());
                    this.gv.SetRowCellValue(rh,"Tbl",(int)ParamPic.NoParams);

                }
            }
        }

        /// <summary>
        /// Joins the report code and description with a space, e.g. code "R1" with description
        /// "Sales" gives "R1 Sales". Both the save and load dialogs use it.
        /// </summary>
        private string ReportSavePrefix()
        {
            return $"{this.ReportConfig.ReportClass.ReportCode} {this.ReportConfig.ReportClass.ReportDescription}";
        }

        void btnSaveParam_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            hlp.SaveParameters(this.pars, this.ReportConfig.ReportClass.ReportCode, ReportSavePrefix(),"MaX parametri (*.mxp)|*.mxp|All Files (*.*)|*.*");
        }

        #endregion

        /// <summary>
        /// Clears every row handle from 0 to RowCount-1 through ClearParams, which resets both the
        /// grid cells and the RepPar.
        /// </summary>
        void btnClearParams_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            for (int i = 0; i < gv.RowCount; i++)
            {
                ClearParams(i);
            }
        }

        void btnReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowReport();
        }

        /// <summary>
        /// Any validated edit in From or To resets the Tbl picture to NoParams. Only OwnCheck
        /// parameters get further validation here. Other editors store their values through their
        /// own handlers (gle_Closed, datEit_Leave, Lookup).
        /// </summary>
        private void gv_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (gv.FocusedColumn.FieldName == "From" || gv.FocusedColumn.FieldName == "To")
            {
                this.gv.SetRowCellValue(this.gv.FocusedRowHandle, "Tbl", (int)ParamPic.NoParams);
                RepPar par = GetParam(this.gv.FocusedRowHandle);
                if (par.GetEditor() == RepPar.DxEdt.OwnCheck)
                    CheckOwn(par, e, gv.FocusedColumn.FieldName);
            }
        }

        /// <summary>
        /// An empty or null value clears the edited side and refreshes Desc without asking the
        /// validator. Otherwise the validator chosen by DxSRC runs CustomFunc on the typed value.
        /// If the result is invalid, e.Valid = false keeps the editor open and shows the error. On
        /// success, the validator's KeyVal and KeyDesc (read after CustomFunc ran) become the
        /// ParDesc stored on the edited side.
        /// </summary>
        private void CheckOwn(RepPar par, BaseContainerValidateEditorEventArgs e, string colName)
        {
            ReportValBase val = CALNELIA.Reports.Helpers.EdConfig.GetValClass(par.DxSRC, ctx);
            if (e.Value == null || e.Value.ToString() == "") //Setovanje na prazno samo ako je null ili ""
            {
                if (colName == "From")
                    par.From.Clear(); 
                else 
                    par.To.Clear();
                this.gv.SetRowCellValue(gv.FocusedRowHandle, "Desc", par.ToString());
                return;
            }
            else
            {
                // With no validator configured for DxSRC, the method returns here. The typed value
                // then stays only in the grid cell and is not copied into the RepPar.
                if (val == null)
                    return;
                CALNELIA.Validation.ModelResult mr = val.GetParamObject().CustomFunc(new CALNELIA.Validation.ValParamObject { Val =e.Value });
                if (!mr.IsValid)
                {
                    e.Valid = false;
                    e.ErrorText = mr.Error + " F1 za pomoć!";
                    return;
                }
            }
            SetFromTo(par, hlp.DescFromChk(val.KeyVal, val.KeyDesc), gv.FocusedColumn, gv.FocusedRowHandle);
        }

        /// <summary>
        /// Only rows where both From and To are non-empty get descriptions fetched. Rows with one
        /// side filled, or with DxSRC "none", get no lookup. The validator is run once per side,
        /// because KeyVal and KeyDesc reflect the last value passed to CustomFunc.
        /// </summary>
        private void FillInitialParams()
        {
            ReportValBase val;
            for(int r=0;r<gv.RowCount;r++)
            {
                if(!IsCellEmpty(r,"From") && !IsCellEmpty(r, "To"))
                {
                    RepPar p = GetParam(r);

                    if (p.DxSRC.ToLower() != "none")
                    {
                        val = CALNELIA.Reports.Helpers.EdConfig.GetValClass(p.DxSRC, ctx);
                        if (val != null)
                        {
                            val.GetParamObject().CustomFunc(new CALNELIA.Validation.ValParamObject {Val = gv.GetRowCellValue(r, "From") }); //Ne radi rezultat validacije ovdje: sigurno su prošli jer su spremani u bazi. To je sve što me zanima ovdje: da uzmem opise.
                            SetFromTo(p, hlp.DescFromChk(val.KeyVal, val.KeyDesc), gv.Columns["From"], r);
                            val.GetParamObject().CustomFunc(new CALNELIA.Validation.ValParamObject { Val =  gv.GetRowCellValue(r, "To") });
                            SetFromTo(p, hlp.DescFromChk(val.KeyVal, val.KeyDesc), gv.Columns["To"], r);
                        }
                    }
                    this.gv.SetRowCellValue(r, "Desc", p.ToString());
                }
            }
        }

        /// <summary>
        /// A cell counts as empty when its value is null or its text is only whitespace.
        /// </summary>
        private bool IsCellEmpty(int rh, string colName)
        {
            if (gv.GetRowCellValue(rh, colName) == null)
                return true;
            if (gv.GetRowCellValue(rh, colName).ToString().Trim().Length==0)
                return true;
            return false;
        }

        /// <summary>
        /// Clicking the Tbl picture opens the table-list dialog, except for parameters whose editor
        /// is "dat". Clicking the Del picture clears that row.
        /// </summary>
        private void gv_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "Tbl")
            {
                if (GetParam(gv.FocusedRowHandle).DxEDT.ToLower() == "dat")
                    return;
                ShowParamTable(e.RowHandle);
            }
            if (e.Column.FieldName == "Del")
                ClearParams(e.RowHandle);
        }

        /// <summary>
        /// The grid cells are reset first. Then the Tbl picture is recomputed from the editor type,
        /// and then the RepPar itself is cleared.
        /// </summary>
        private void ClearParams(int rh)
        {
            this.gv.SetRowCellValue(rh, "From", null);
            this.gv.SetRowCellValue(rh, "To", null);
            this.gv.SetRowCellValue(rh, "Desc","");
            RepPar par = GetParam(rh);
            this.gv.SetRowCellValue(rh, "Tbl",PicFromEditor(par));
            par.Clear();
        }

        /// <summary>
        /// Returns null (no picture) for parameters with an Unknown editor, or with an OwnCheck
        /// editor whose source is "no_check". Such rows show no table icon. All others get the
        /// NoParams picture.
        /// </summary>
        private int? PicFromEditor(RepPar p)
        {
            if (p.GetEditor() == RepPar.DxEdt.Unknown || ( p.GetEditor() == RepPar.DxEdt.OwnCheck && p.DxSRC.ToLower() == "no_check"))
                return null;
            return (int)ParamPic.NoParams;
        }

        /// <summary>
        /// Maps a grid row to its RepPar through the Rb cell. For example, Rb 3 gives pars[2]. This
        /// works only while Rb values run 1..n in the same order as `pars`.
        /// </summary>
        private RepPar GetParam(int rowHandle)
        {
            int rb = Convert.ToInt32(gv.GetRowCellValue(rowHandle, "Rb"));
            return pars[rb-1];
        }

        /// <summary>
        /// Opens the ParamTable dialog with the parameter's current list. If the dialog is
        /// confirmed, the list is replaced, Desc shows the item count, the Tbl picture becomes
        /// HasParams and the grid's From/To cells are emptied. A missing validator shows a message.
        /// An empty editor type returns before the dialog, after restoring the cursor.
        /// </summary>
        private void ShowParamTable(int rh)
        {
            RepPar p = GetParam(rh);
            FenneLiaEntities ctx = new FenneLiaEntities();
            ReportValBase reportVal = CALNELIA.Reports.Helpers.EdConfig.GetValClass(p.DxSRC,ctx);
            if (reportVal == null)
            {
                MessageBox.Show("not configured");
                return;
            }
            this.Cursor = Cursors.WaitCursor;

            if (p.DxEDT.Trim().Length == 0)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            ParamTable f = new ParamTable();
            f.MainForm = this;
            f.SetParams(p.ParamTable);
            f.ReportCfg = reportVal;
            f.ParamKey = p.NAZ;
            f.ReportClass = this.ReportConfig.ReportClass;
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog();
            if (!f.Canceled)
            {
                p.ParamTable = f.GetParams();
                this.gv.SetRowCellValue(rh, "Desc", ParamTableDesc(p));
                this.gv.SetRowCellValue(rh, "Tbl", (int)ParamPic.HasParams);
                this.gv.SetRowCellValue(rh, "From", null);
                this.gv.SetRowCellValue(rh, "To", null);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// For example, a list of 4 items gives "4 parametara u tablici.".
        /// </summary>
        private string ParamTableDesc(RepPar par)
        {
            return par.ParamTable.Count.ToString() + " parametara u tablici.";
        }

        /// <summary>
        /// Checks that From &lt;= To for each parameter. "string" types are not checked. "int" and
        /// "date" types are compared only when both sides are filled. An unknown type shows a
        /// message but still counts as valid. The first failing parameter shows an error and stops
        /// the check. For example, an int with From "10" and To "5" gives 10 &lt;= 5, which is
        /// false, so the report is not run.
        /// </summary>
        private bool CheckParamRange()
        {
            foreach (RepPar p in pars)
            {
                bool isValid = true;
                switch (p.TYP.ToLower())
                {
                    case "string":
                        break;
                    case "int":
                        isValid = IsBlankVal(p.From.Val) || IsBlankVal(p.To.Val) || Convert.ToInt32(p.From.Val) <= Convert.ToInt32(p.To.Val);
                        break;
                    case "date":
                        isValid = IsBlankVal(p.From.Val) || IsBlankVal(p.To.Val) || Convert.ToDateTime(p.From.Val) <= Convert.ToDateTime(p.To.Val);
                        break;
                    default:
                        MessageBox.Show("Type range checking, for type" + p.TYP + ". There is no valid converter!");
                        break;
                }
                if (!isValid)
                {
                    MessageBox.Show("Parametar " + p.NAZ + ": Od vrijednost " + p.From.Val + " je veća od do vrijednosti " + p.To.Val, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Null, empty and whitespace-only values all count as blank.
        /// </summary>
        private static bool IsBlankVal(object v)
        {
            return v == null || v.ToString().Trim().Length == 0;
        }

        private void ShowReport()
        {
            // Commits any cell still being edited, so its value has passed validation and reached
            // `pars` before the range check reads it.
            this.gv.CloseEditor();
            if (!CheckParamRange())
                return;
            if (this.reportUserControl != null)
                if (!this.reportUserControl.IsValid())
                    return;

            this.Cursor = Cursors.WaitCursor;
            // Single requires exactly one Report row with this code.
            FenneLia.Model.Report rp =new FenneLiaEntities().Report.Where(r => r.Code == ReportConfig.ReportClass.ReportCode).Single();
            WhereBuilder b = new WhereBuilder();
            string tableName = pars[0].TBL; //Tablica je ista i za svaki parametar
            string sql =$"SELECT * FROM {tableName} {b.Build(pars)}";
            // ReportConfig.SQL keeps the text before ReplaceParams, so it still contains the
            // placeholder keys of the query parameters.
            this.ReportConfig.SQL = sql;
            RepView f = new RepView { Visible = false };
            ExtractAdditionalParameters(rp);
            ReplaceParams(ref sql, additionalParamsQuery);
            var d = ReportConfig.ReportClass.GetData(sql, additionalParamsQuery);
            // The dataset name comes from ReportClass and must match the name the report
            // definition uses for its main data.
            ReportDataSource ds = new ReportDataSource(ReportConfig.ReportClass.ReportDataSet, d);
            ReportHeader rph = new ReportHeader {
                AppName = "FenneLia 3.1",
                FirmName = FenneLia.Cfg.Instance.PodName,
                ModuleName = Module.ParentName,
                ReportCode = rp.Code,
                ReportTitle =rp.Name
            };
            f.rpv.LocalReport.ReportEmbeddedResource = ReportConfig.ReportClass.ReportName;
            f.ReportName = ReportConfig.ReportClass.ReportName;
            f.SkipAddParameters = true;
            f.DataSourceCollection.Add(ds);
            // Second data source, used for the parameter list that CollectParams fills when the
            // checkbox is on.
            f.DataSourceCollection.Add(CollectParams());
            f.MainForm = this;
            f.AddParameters(rph, additionalParamsReport);
            f.ShowDialog();
            this.Cursor = Cursors.Default;
            // Set only after the report dialog has closed. Returns earlier in this method leave
            // Canceled unchanged.
            this.Canceled = false;
        }

        /// <summary>
        /// Collects screen parameters from two sources: the control shown on this form, and a
        /// separate instance created by type name "FenneLia.UC." + UserCode. Each entry is routed
        /// by ParamType: ForReport entries go to the report dictionary, all others to the query
        /// dictionary. Keys must be unique across both sources, because Dictionary.Add throws on a
        /// duplicate.
        /// </summary>
        private void ExtractAdditionalParameters(FenneLia.Model.Report rep)
        {
            additionalParamsQuery.Clear();
            additionalParamsReport.Clear();
            var all = reportUserControl == null ? new Dictionary<string, RepParamFromScreen>() : reportUserControl.GetParams();
            var addUser = new Dictionary<string, RepParamFromScreen>();

            if (rep.UserCode != null && rep.UserCode.Trim().Length!=0)
            {
                IReportParam ip = Activator.CreateInstance(Type.GetType("FenneLia.UC." + rep.UserCode)) as IReportParam; 
                foreach(var curr in ip.GetParams())
                {
                    addUser.Add(curr.Key, curr.Value);
                }
            }

            foreach(var param in all)
            {
                if (param.Value.ParamType == FenneLia.Enums.RepParamFromScreentype.ForReport)
                    additionalParamsReport.Add(param.Key, param.Value);
                else
                    additionalParamsQuery.Add(param.Key, param.Value);
            }
            foreach (var param in addUser)
            {
                if (param.Value.ParamType == FenneLia.Enums.RepParamFromScreentype.ForReport)
                    additionalParamsReport.Add(param.Key, param.Value);
                else
                    additionalParamsQuery.Add(param.Key, param.Value);
            }
        }

        private void ReplaceParams(ref string sql, Dictionary<string,RepParamFromScreen> dict)
        {
            foreach (var item in dict)
            {
                sql = sql.Replace(item.Key, item.Value.Value);
            }
        }

        /// <summary>
        /// When the checkbox is on, adds one row per parameter. A parameter with no value and no
        /// table list shows "Nije odabrano.". A table list replaces From with one "Id Name" line
        /// per item and leaves To as text from the range. Descriptions from the user control are
        /// appended whether or not the checkbox is on. The name "dsReportParams" must match a
        /// dataset in the report definition.
        /// </summary>
        private ReportDataSource CollectParams()
        {
            List<ReportParamItem> l = new List<ReportParamItem>();
            if (chkShowParams.Checked)
            {
                foreach (RepPar p in pars)
                {
                    string from = "";
                    string to = "";
                    if (p.ToString().Trim().Length == 0 && p.ParamTable.Count == 0)
                        from = "Nije odabrano.";
                    else
                    {
                        from = string.Format("{0} {1}", p.From.Val, p.From.Desc);
                        to = string.Format("{0} {1}", p.To.Val, p.To.Desc);
                        if (p.ParamTable.Count > 0)
                        {
                            from = "";
                            foreach (IdItem item in p.ParamTable)
                            {
                                from += string.Format("{0} {1}\r\n", item.Id, item.Name);
                            }
                        }
                    }
                    l.Add(new ReportParamItem { Name = p.NAZ, From = from, To = to }); 
                }
            }
            if (reportUserControl != null)
            {
                foreach (var item in reportUserControl.GetParamsDesc())
                {
                    l.Add(new ReportParamItem { Name =item.Key, From =item.Value, To = "" });
                }
            }
            ReportDataSource rds = new ReportDataSource("dsReportParams", l);
            return rds;
        }

        /// <summary>
        /// Returns the one shared date editor, whose mask and Leave handler are set in
        /// RepParams_Load.
        /// </summary>
        private RepositoryItem GetDatEditor()
        {
            return datEdit;
        }

        private RepositoryItem GetPdvDatEditor()
        {
            // The lookup is filled by PDVHelper using this form's shared context.
            RepositoryItemGridLookUpEdit e = new RepositoryItemGridLookUpEdit();
            PDVHelper h = new PDVHelper();
            h.RepositoryLoadLookup(e, ctx, new List<int> { 1, 0 });
            return e;
        }

        /// <summary>
        /// Shared by every date cell. Because all date cells use this one editor, datEit_Leave must
        /// work out the row and side from the grid's focus.
        /// </summary>
        RepositoryItemDateEdit datEdit = new RepositoryItemDateEdit();

        /// <summary>
        /// A new button editor is created on each call. Its first button (index 0) opens the Lookup
        /// dialog.
        /// </summary>
        private RepositoryItem GetTextEditor()
        {
            RepositoryItemButtonEdit bt = new RepositoryItemButtonEdit();
            bt.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(txtEdit_ButtonClick); 
            return bt;
        }

        void txtEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 0)
                Lookup();
        }

        /// <summary>
        /// Shows the lookup dialog for the focused row's validator. If a row is picked, its key
        /// (KeyFieldName) is written into the focused cell. The key and its description
        /// (KeyFieldDescName) are then stored on the matching side of the RepPar.
        /// </summary>
        private void Lookup()
        {
            RepPar p = GetParam(this.gv.FocusedRowHandle);
            ReportValBase reportVal = CALNELIA.Reports.Helpers.EdConfig.GetValClass(p.DxSRC, ctx);
            if (reportVal == null)
            {
                MessageBox.Show("not configured");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            Lookup f = new Lookup();
            f.MainForm = this;
            f.ReportVal = reportVal;
            f.ShowDialog();
            if (!f.Canceled)
            {
                ParDesc pd = new ParDesc();
                pd.Val = f.Row[reportVal.KeyFieldName].ToString();
                pd.Desc = f.Row[reportVal.KeyFieldDescName].ToString();
                this.gv.SetFocusedRowCellValue(gv.FocusedColumn, pd.Val);
                SetFromTo(p, pd, gv.FocusedColumn, gv.FocusedRowHandle);
                
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stores the picked day as a DateTime on the side being edited: D 00:00:00 for From, D
        /// 23:59:59 for To, so a range covers the whole last day. The side is always replaced with
        /// a new ParDesc. If the editor text is empty, that ParDesc keeps its default Val. A null
        /// EditValue changes nothing.
        /// </summary>
        private void datEit_Leave(object sender, EventArgs e)
        {
            DateEdit de = sender as DateEdit;
            if (de.EditValue == null)
                return;
            RepPar p = GetParam(this.gv.FocusedRowHandle);
            DateTime dt = de.DateTime;
            ParDesc n = new ParDesc();
            if (this.gv.FocusedColumn.FieldName == "From")
            {
                p.From = n;
                if (de.Text.Trim().Length != 0)
                    n.Val = new DateTime(dt.Year, dt.Month, dt.Day);
            }
            if (this.gv.FocusedColumn.FieldName == "To")
            {
                p.To = n;
                if (de.Text.Trim().Length != 0)
                    n.Val = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);
            }
            this.gv.SetFocusedRowCellValue("Desc", p.ToString());
        }
        
        #region grid

        private void gv_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Only the From and To cells get a custom editor. Other columns keep their defaults,
            // as does any row whose editor type is empty.
            if (e.Column.FieldName != "From" && e.Column.FieldName != "To")
                return;
            int rb = Convert.ToInt32(this.gv.GetRowCellValue(e.RowHandle, "Rb"));
            RepPar p = pars[rb - 1];

            if (p.DxEDT.Trim().Length == 0)
                return;
           
            switch (p.GetEditor())
            {
                case RepPar.DxEdt.Datum:
                    // The shared date editor is set only when the cell is not already using a
                    // DateEdit.
                    if(e.RepositoryItem.EditorTypeName !="DateEdit")
                        e.RepositoryItem = this.GetDatEditor();
                    break;
                case RepPar.DxEdt.Lookup:
                    // A lookup editor is built once per source, together with its close and
                    // Delete-key handlers, and reused from the cache afterwards.
                    if (!this.repItems.ContainsKey(p.DxSRC))
                        this.repItems.Add(p.DxSRC, EdConfig.GetEditor(p.DxSRC,gle_Closed,gle_KeyDown));
                    e.RepositoryItem = this.repItems[p.DxSRC];
                    break;
                case RepPar.DxEdt.OwnCheck:
                    e.RepositoryItem = this.GetTextEditor();
                    break;
                // PdvDat and any editor type not listed here throw while the grid is choosing a
                // cell editor.
                case RepPar.DxEdt.PdvDat:
                    throw new Exception("Editor PdvDat not supported!");
                default:
                    throw new NotImplementedException("Mx " + p.DxEDT + " editor not configured!");

            }
        }

        /// <summary>
        /// Brisanje parametra
        /// https://www.devexpress.com/Support/Center/Question/Details/Q364260
        /// </summary>
        void gle_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete clears the focused side in the RepPar and blanks the lookup's value, so the
            // parameter no longer constrains the query.
            if (e.KeyCode == Keys.Delete)
            {
                RepPar p = GetParam(this.gv.FocusedRowHandle);
                if (this.gv.FocusedColumn.FieldName == "From")
                    p.From.Clear();
                if (this.gv.FocusedColumn.FieldName == "To")
                    p.To.Clear();
                ((sender as GridLookUpEdit)).EditValue = null;
                this.gv.SetFocusedRowCellValue("Desc", p.ToString());
            }
        }

        /// <summary>
        /// After the popup closes, reads the chosen row from the lookup's data source. That row
        /// must have "ID" and "Name" columns, which become the stored value and description. A null
        /// value, or a key with no matching row, changes nothing.
        /// </summary>
        private void gle_Closed(object sender, ClosedEventArgs e)
        {
            GridLookUpEdit glu = sender as GridLookUpEdit;
            if (glu.EditValue == null)
                return;
            DataRowView row = glu.Properties.GetRowByKeyValue(glu.EditValue) as DataRowView;
            if (row == null)
                return;

            RepPar p = GetParam(this.gv.FocusedRowHandle);
             
            ParDesc n = new ParDesc();
            n.Val = row["ID"].ToString();
            n.Desc = row["Name"].ToString();
            SetFromTo(p, n, gv.FocusedColumn, gv.FocusedRowHandle);            
        }

        /// <summary>
        /// Replaces only the side named by the column. For any other column the RepPar is
        /// unchanged, but Desc is still refreshed from p.ToString().
        /// </summary>
        private void SetFromTo(RepPar p, ParDesc pd, GridColumn col, int rowHandle)
        {
            if (col.FieldName == "From")
                p.From = pd;
            if (col.FieldName == "To")
                p.To = pd;
            this.gv.SetRowCellValue(rowHandle, "Desc", p.ToString());
        }

        private void SetUpGrid()
        {
            this.gv.OptionsView.ShowGroupPanel = false;
            this.gv.OptionsBehavior.Editable = true;
            this.gv.OptionsView.ColumnAutoWidth = false;
            this.gv.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gv.OptionsSelection.EnableAppearanceFocusedCell = true;
            this.gv.BorderStyle = BorderStyles.NoBorder;


        }

        
        #endregion

        /// <summary>
        /// The order matters. LoadData builds `pars` and the grid rows before the date editor is
        /// configured. FillInitialParams runs last because it reads both. The checkbox is set from
        /// the cached option "ShowReportParams" by converting its Val to bool.
        /// </summary>
        private void RepParams_Load(object sender, EventArgs e)
        {
            SetUpGrid();
            LoadData();
            datEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            datEdit.Mask.EditMask = "dd.MM.yyyy";
            datEdit.Mask.UseMaskAsDisplayFormat = true;
            datEdit.Leave += new System.EventHandler(datEit_Leave);
            chkShowParams.Checked = Convert.ToBoolean(FenneLia.Cfg.Instance.Cache.Opc.Where(x => x.ID == "ShowReportParams").FirstOrDefault().Val);
            Text = "Parametri izvještaja - " + this.ReportConfig.ReportClass.ReportCode + " " + ReportConfig.ReportClass.ReportDescription;
            FillInitialParams();
        }

         

        #region LoadData

        /// <summary>
        /// The report is looked up by code. If it is missing, a message is shown and the grid is
        /// never bound. Parameters are read in Sn order and Sn becomes RB, so GetParam's Rb-1
        /// indexing needs Sn values 1..n. FillDefaults runs after each RepPar is added, resolving
        /// keyword defaults before the DataTable copies OD and DO into the From and To columns.
        /// </summary>
        private void LoadData()
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            this.pars = new List<RepPar>();
            var rep = ctx.Report.Where(x => x.Code == ReportConfig.ReportClass.ReportCode).FirstOrDefault();
            if (rep == null)
            {
                System.Windows.Forms.MessageBox.Show("Not configured " + ReportConfig.ReportClass.ReportCode);
                return;
            }
            ReportConfig.ReportClass.ReportDescription = rep.Desc;
            var repPars = ctx.ReportParam.Where(x => x.IDReport == rep.ID).OrderBy(x => x.Sn);
            if (repPars.Count() == 0)
            {
                System.Windows.Forms.MessageBox.Show("No  parameters for: " + rep.ID);
                return;
            }

            foreach (ReportParam p in repPars)
            {
                RepPar newParam = new RepPar();
                newParam.DAT = DateTime.Now;
                newParam.DxEDT = p.Editor;
                newParam.DxSRC = p.EditorSource;
                newParam.FLD = p.Field;
                newParam.FLDID = p.FieldID;
                newParam.ID = p.ID;
                newParam.NAZ = p.Name;
                newParam.OD = p.DefaultFrom ;
                newParam.DO = p.DefaultTo ;
                newParam.RAD = FenneLia.Cfg.Instance.IDUsr;
                newParam.RB = p.Sn;
                newParam.TBL = p.Table; 
                newParam.TYP = p.FieldType;
                this.pars.Add(newParam);
                FillDefaults(newParam);
            }

            // Every row's Del cell holds the delete picture's value (2), so each row shows a clear
            // icon. Tbl starts from PicFromEditor, and Desc starts empty.
            DataTable dt = new DataTable();
            dt.Columns.Add("Rb", typeof(int));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("From", typeof(object));
            dt.Columns.Add("To", typeof(object));
            dt.Columns.Add("Tbl", typeof(int));
            dt.Columns.Add("Desc", typeof(string));
            dt.Columns.Add("Del", typeof(int));
            int del = (int)ParamPic.HasParams + 1; // +1 da bude ideks preskre od 0..3 slika
            foreach (RepPar p in pars)
            {
                dt.Rows.Add(new object[] {  p.RB,p.NAZ,p.OD,p.DO,this.PicFromEditor(p),"",del});
            }
            this.gc.DataSource = dt;
            // Only From and To are editable. The picture columns react through RowCellClick
            // instead of through editing.
            this.gv.Columns["Rb"].OptionsColumn.AllowEdit = false;
            this.gv.Columns["Name"].OptionsColumn.AllowEdit = false;
            this.gv.Columns["Tbl"].OptionsColumn.AllowEdit = false;
            this.gv.Columns["Del"].OptionsColumn.AllowEdit = false;
            this.gv.Columns["Tbl"].ColumnEdit = this.ImageEditor();
            this.gv.Columns["Del"].ColumnEdit = this.ImageEditor();
            this.gv.Columns["Rb"].Caption = "Rb.";
            this.gv.Columns["Name"].Caption = "Parametar";
            this.gv.Columns["From"].Caption = "Od";
            this.gv.Columns["To"].Caption = "Do";
            this.gv.Columns["Tbl"].Caption = "Tablica";
            this.gv.Columns["Del"].Caption = "Očisti";
            this.gv.Columns["Desc"].Caption = "Opis";

            this.gv.Columns["Rb"].Width = 50;
            this.gv.Columns["Name"].Width = 150;
            this.gv.Columns["From"].Width = 85;
            this.gv.Columns["To"].Width = 85;
            this.gv.Columns["Tbl"].Width = 60;
            this.gv.Columns["Del"].Width = 50;
            this.gv.Columns["Desc"].Width = 300;
            Color fc = Color.WhiteSmoke;
            this.gv.Columns["Rb"].AppearanceCell.BackColor = fc;
            this.gv.Columns["Name"].AppearanceCell.BackColor = fc;
            this.gv.Columns["Desc"].AppearanceCell.BackColor = fc;

            this.gv.Columns["Rb"].OptionsColumn.AllowFocus = false;
            this.gv.Columns["Name"].OptionsColumn.AllowFocus = false;
            this.gv.Columns["Desc"].OptionsColumn.AllowFocus = false;
            this.gv.Columns["Tbl"].OptionsColumn.AllowFocus = false;
            this.gv.Columns["Del"].OptionsColumn.AllowFocus = false;
            // The optional control is placed after the grid is bound, so it can be positioned
            // below the grid's final size.
            ShowUserControl(rep);
        }

        /// <summary>
        /// Creates the control by type name "FenneLia.UC." + UserControl and places it 5 pixels
        /// below the grid, aligned with its left edge. The type must implement both IReportParam
        /// and Control. An empty or null name shows nothing.
        /// </summary>
        private void ShowUserControl(FenneLia.Model.Report r)
        {
            if (r.UserControl == null)
                return;
            if (r.UserControl.Trim().Length == 0)
                return;
            IReportParam irp= Activator.CreateInstance(Type.GetType("FenneLia.UC." + r.UserControl)) as IReportParam; 
            this.reportUserControl = irp;
            Control c =irp as Control;
            c.Top = this.gc.Top+this.gc.Height+5;
            c.Left = this.gc.Left;
            Controls.Add(c);
        }

        /// <summary>
        /// Replaces keyword defaults, matched case-insensitively. IDPod becomes the current firm
        /// id. StartEndMonth becomes the current month's first day 00:00:00 (From) or last day
        /// 23:59:59 (To). PdvPer on either side sets both sides to the previous full month and
        /// overrides earlier results. OD and DO keep "yyyy-MM-dd..." text, while From.Val and
        /// To.Val get display text, or DateTime values for PdvPer.
        /// </summary>
        private void FillDefaults(RepPar p)
        {
            const string Firm = "IDPod";
            const string PDV = "PdvPer";
            const string Start_End_Month = "StartEndMonth";

            if (p.OD.ToLower() == Firm.ToLower())
            {
                p.OD = FenneLia.Cfg.Instance.IDPod.ToString();
                p.From.Val = p.OD;
            }

            if (p.DO.ToLower() == Firm.ToLower())
            {
                p.DO = FenneLia.Cfg.Instance.IDPod.ToString();
                p.To.Val = p.DO;
            }

            if (p.OD.ToLower() == Start_End_Month.ToLower())
            {
                DateTime date=DateTime.Now;
                DateTime month = date.AddMonths(0);
                DateTime firstMonthDay = new DateTime(month.Year, month.Month, 1);
                p.OD = firstMonthDay.ToString("yyyy-MM-dd HH:mm:ss");
                p.From.Val = firstMonthDay.ToString("dd.MM.yyyy HH:mm:ss");
            }

            if (p.DO.ToLower() == Start_End_Month.ToLower())
            {
                DateTime date = DateTime.Now;
                DateTime month = date.AddMonths(0);
                DateTime firstMonthDay = new DateTime(month.Year, month.Month, 1);
                // First day plus one month minus one day gives the month's last day. For a 30-day
                // month that is day 30, then set to 23:59:59.
                DateTime lastMonthDay = firstMonthDay.AddMonths(1).AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59);
                p.DO = lastMonthDay.ToString("yyyy-MM-dd HH:mm:ss");
                p.To.Val = lastMonthDay.ToString("dd.MM.yyyy HH:mm:ss");
            }

            if (p.DO.ToLower() == PDV.ToLower() || p.OD.ToLower() == PDV.ToLower())
            {
                // For the previous month, date1 goes back one month and moves to day 1, and lastM
                // is that month's last day. Both are taken from today's date via Util.NullifyDate.
                DateTime date = Util.NullifyDate(DateTime.Now);
                DateTime date1=date.AddMonths(-1);
                date1 = new DateTime(date1.Year, date1.Month, 1);
                DateTime lastM = date1.AddMonths(1).AddDays(-1);
                p.OD = date1.ToString("yyyy-MM-dd"); //Svakko će biti prazan + docas svakako ide kroz stringliterale u SP i onaj converter radi ovo
                p.From.Val = date1;
                p.DO = lastM.ToString("yyyy-MM-dd");
                p.To.Val = lastM;
            }
        }

        /// <summary>
        /// Each call builds its own editor, so Tbl and Del each get their own instance. Values 0, 1
        /// and 2 show images 0, 1 and 2 of `img`, centred.
        /// </summary>
        private RepositoryItemImageComboBox ImageEditor()
        {
            RepositoryItemImageComboBox ri = new RepositoryItemImageComboBox();
            ri.SmallImages = this.img;
            ri.Items.Add(new ImageComboBoxItem("Nema", 0, (int)ParamPic.NoParams));
            ri.Items.Add(new ImageComboBoxItem("Ima", 1, (int)ParamPic.HasParams));
            ri.Items.Add(new ImageComboBoxItem("DelPic", 2, (int)(ParamPic.HasParams+1))); // +1 da bude ideks preskre od 0..3 slika
            ri.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            return ri;
        }


        #endregion
    }
}
