/*
 * A modal editor for a list of single codes for one report parameter, shown as Id/Name rows in a
 * read-only grid. The caller sets ReportCfg, ParamKey and ReportClass, may preload rows with
 * SetParams, and afterwards reads Canceled and GetParams. A code is added in one of two ways.
 * Typing it and pressing Enter validates it through ReportCfg's parameter object and then adds
 * ReportCfg.KeyVal and KeyDesc. Pressing F1 or Add opens Lookup and adds the picked row's key and
 * description fields. Add skips codes already in the list. Save and Load store and restore the
 * list through Tools under a key built from the report code and ParamKey.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Reports.Data;
using CALNELIA.Reports.Helpers;
using FenneLia.Forms.Reports.Validation;

namespace CALNELIA.Reports.Forms
{
    /// <summary>
    /// Tablica pojedinačnih vrijednosti parametra (u upitu postaje IN (...)).
    /// </summary>
    public partial class ParamTable : DevExpress.XtraEditors.XtraForm
    {
        public Form MainForm { get; set; }
        public ReportValBase ReportCfg { get; set; }
        public string ParamKey { get; set; }
        public ReportBase ReportClass { get; set; }
        public bool Canceled { get; set; }

        /// <summary>
        /// The grid is bound to this exact BindingList when the form loads. If SetParams replaces
        /// it after Load, the grid keeps showing the old list while GetParams returns the new one,
        /// so SetParams belongs before ShowDialog.
        /// </summary>
        private BindingList<IdItem> items = new BindingList<IdItem>();
        private Tools hlp = new Tools();

        public ParamTable()
        {
            InitializeComponent();
            Canceled = true;
            this.Load += new EventHandler(ParamTable_Load);
            this.txtSifra.KeyDown += new KeyEventHandler(txtSifra_KeyDown);
            this.btnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnAdd_ItemClick);
            this.btnDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnDel_ItemClick);
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnSave_ItemClick);
            this.btnLoad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnLoad_ItemClick);
            this.btnAccept.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnAccept_ItemClick);
        }

        public void SetParams(List<IdItem> pars)
        {
            // Each item is copied into a new IdItem, so adding or deleting rows in the dialog does
            // not change the caller's list.
            items = new BindingList<IdItem>(pars.Select(x => new IdItem { Id = x.Id, Name = x.Name }).ToList());
        }

        public List<IdItem> GetParams()
        {
            // Returns a new list each call, so the caller's copy is not tied to the grid.
            return items.ToList();
        }

        private void ParamTable_Load(object sender, EventArgs e)
        {
            gv.OptionsBehavior.Editable = false;
            gv.OptionsView.ShowGroupPanel = false;
            gc.DataSource = items;
            // The column names come from IdItem's Id and Name properties, which the grid creates
            // from the bound list.
            gv.Columns["Id"].Caption = "Šifra";
            gv.Columns["Name"].Caption = "Naziv";
            Text = "Tablica parametra - " + ParamKey;
            if (MainForm != null)
                MainForm.Cursor = Cursors.Default;
        }

        private void Add(string id, string name)
        {
            // Duplicates are detected by the text of Id. For example, an existing Id of 5 blocks
            // adding "5".
            if (items.Any(x => x.Id.ToString() == id))
                return;
            items.Add(new IdItem { Id = id, Name = name });
        }

        /// <summary>
        /// Upisana šifra se provjerava i dodaje s opisom.
        /// </summary>
        private void txtSifra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ShowLookup();
                return;
            }
            if (e.KeyCode != Keys.Return || txtSifra.Text.Trim().Length == 0)
                return;
            // After a successful check, the code adds ReportCfg.KeyVal and KeyDesc rather than the
            // typed text, so the stored code and description are the ones ReportCfg holds after
            // validation.
            CALNELIA.Validation.ModelResult mr = ReportCfg.GetParamObject().CustomFunc(new CALNELIA.Validation.ValParamObject { Val = txtSifra.Text.Trim() });
            if (!mr.IsValid)
            {
                MessageBox.Show(mr.Error + " F1 za pomoć!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Add(ReportCfg.KeyVal, ReportCfg.KeyDesc);
            // The box is cleared only after a valid entry. On an error the typed text stays so it
            // can be corrected.
            txtSifra.Text = "";
        }

        private void ShowLookup()
        {
            Lookup f = new Lookup();
            f.MainForm = this;
            f.ReportVal = ReportCfg;
            f.ShowDialog();
            if (!f.Canceled)
            {
                // The picked row must contain the columns named by KeyFieldName and
                // KeyFieldDescName, because Row is indexed by those names.
                Add(f.Row[ReportCfg.KeyFieldName].ToString(), f.Row[ReportCfg.KeyFieldDescName].ToString());
            }
        }

        private void btnAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowLookup();
        }

        private void btnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The grid is bound to items, so deleting the focused row also removes it from the
            // list that GetParams returns.
            if (gv.FocusedRowHandle >= 0)
                gv.DeleteRow(gv.FocusedRowHandle);
        }

        private string SaveKey()
        {
            // For example, report code "R01" and ParamKey "Konto" give "R01 Konto". This one
            // string is passed as both key arguments to Save and Load.
            return ReportClass.ReportCode + " " + ParamKey;
        }

        private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            hlp.SaveParameters(GetParams(), SaveKey(), SaveKey(), Tools.ParamFilterTable);
        }

        private void btnLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<IdItem> l = GetParams();
            // The list is refilled in place rather than replaced, so the grid stays bound to the
            // same BindingList object.
            hlp.LoadParameters(ref l, SaveKey(), SaveKey(), Tools.ParamFilterTable);
            items.Clear();
            foreach (IdItem i in l)
            {
                items.Add(i);
            }
        }

        private void btnAccept_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This is the only place Canceled is cleared, so closing the window any other way
            // leaves it true.
            Canceled = false;
            Close();
        }
    }
}
