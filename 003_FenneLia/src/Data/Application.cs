/*
 * Supplies the rows and grid layouts for three list screens built on MasterSource. SrcApp merges
 * active reports from the inherited ctx with configured menu items into one searchable launcher
 * list, narrows it by AppLine, then sorts it and blanks repeated group labels for display. SrcStv
 * pages its rows from a server-side query; deleting one first clears the back-link on the document
 * it points to. SrcKlas shows Klas rows of one KLSTIP for the current IDPod, switching to a fixed
 * IDPod for partners.
 */
using Raverus.FiskalizacijaDEV;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using FenneLia.ModelLocal;
using MenuItem = FenneLia.ModelLocal.MenuItem;
using DevExpress.Data.Linq;
using FenneLia.Model;
using DevExpress.XtraEditors;
using CALNELIA.Utility;
using System.Linq.Expressions;
using DevExpress.XtraEditors.DXErrorProvider;

namespace FenneLia.Data {
    class SrcApp : MasterSource {
        public string SearchTerm { get; set; }
        public string AppLine { get; set; }
        public bool ReportOnly;
        public SrcApp() {
            SourceSet = typeof(Model.Report);
            EditableFormType = null;
            AppLine = ""; SearchTerm = "";
        }
        public IEnumerable<RunItem> AppDataSource() {
            LinqServerModeSource src = new LinqServerModeSource();
            List<RunItem> its = new List<RunItem>();
            List<RunItem> its2 = new List<RunItem>();
            // The lowered term is stored back into the property; an empty term matches every row
            // because Contains("") is true.
            SearchTerm = SearchTerm.ToLower();
            // Only active reports (Activity == 1) whose group name, code, name or description
            // contains the term are listed.
            its = (from r in ctx.Report join rg in ctx.ReportGroup on r.IDReportGroup equals rg.ID
                   where r.Activity == 1 && (rg.Name.ToLower().Contains(SearchTerm) || r.Code.ToLower().Contains(SearchTerm) || r.Name.ToLower().Contains(SearchTerm) || r.Desc.ToLower().Contains(SearchTerm))
                    orderby rg.Name, r.Code, r.SortOrder
                   select new RunItem() {
                       ID = r.ID, Grupa = "Izvještaji", Code = r.Code, Name = r.Name,
                       Desc = r.Desc, RunItemType = RunItem.ItemType.Report, SortOrder = r.SortOrder, OnTree=false
                   }).ToList();
            // Menu items whose PrgCode ends in "900R" are left out.
            if (!ReportOnly) {
                its2 = Cfg.Instance.MenuItems.OrderBy(r => r.PrgCode)
                    .Where(r => (r.PrgName.ToLower().Contains(SearchTerm) || r.PrgCode.ToLower().Contains(SearchTerm) || r.PrgDesc.ToLower().Contains(SearchTerm)) && !(r.PrgCode.EndsWith("900R")))
                        .Select(r => new RunItem() { ID = DateTime.Now.Millisecond, Grupa = "Aplikacije", Code = r.PrgCode, Name = r.PrgName, Desc = r.PrgDesc, MenuItem = r, RunItemType = RunItem.ItemType.App, SortOrder = 10, OnTree = r.MenuKind == ModelLocal.MenuType.OnTree }).ToList();

                // This placeholder's Code is AppLine plus four characters, so it always passes the
                // AppLine filter below. Its group "B-Fake" sorts between "Aplikacije" and
                // "Izvještaji", so once its Code and Grupa are blanked it shows as an empty row
                // between applications and reports.
                its2.Add(new RunItem() { RunItemType = RunItem.ItemType.Empty, Code = AppLine.ToLower() + "xxxx", Desc = "", Grupa = "B-Fake", ID = 0, MenuItem = null, Name = "", SortOrder = 20 });
            }
            
            its.AddRange(its2);
            // With no AppLine, its2 and its are the same list.
            its2 = its;
            if (AppLine.Length > 0) {
                // Keeps codes that start with AppLine, ignoring case, and are longer than four
                // characters, which produces a new list separate from its.
                its2 = its2.Where(x => x.Code.ToLower().StartsWith(AppLine.ToLower()) && x.Code.Length > 4).ToList();
            }
            AddFiskAndGroup(its, its2, AppLine);
            its2 = its2.OrderBy(x => x.Grupa).ThenBy(x => x.SortOrder).ToList();
            var groupName = "";
            int nInGroup = 0;
            // Only the first row of each group keeps its Grupa text. Sequence A, A, A becomes "A",
            // "", "": the second A matches with nInGroup 1, so it is blanked, the count resets to
            // 0 and goes back to 1, and so does every later A.
            foreach(var x in its2) {
                var newGroupName = x.Grupa;
                if (newGroupName == groupName && nInGroup > 0)
                    {x.Grupa = ""; nInGroup = 0;}

                ++nInGroup; groupName = newGroupName;
                if (x.RunItemType == RunItem.ItemType.Empty) {x.Code = ""; x.Grupa = "";}
                // Report rows get a MenuItem that holds only their code, so every row except the
                // placeholder carries a MenuItem.
                if (x.RunItemType == RunItem.ItemType.Report)
                    x.MenuItem = new MenuItem() { PrgCode = x.Code };
            }  // foreach
            return its2;
        } // AppDataSource
        /// <summary>
        /// When appLine starts with "BA", adds every src row whose code starts with "FI" or "KL"
        /// and is longer than four characters. These codes cannot also start with AppLine, so no
        /// row is added twice.
        /// </summary>
        void AddFiskAndGroup(List<RunItem> src, List<RunItem> dest, string appLine) {
            if (!appLine.ToUpper().StartsWith("BA")) return;
            foreach (var x in src) {
                if (x.Code.ToUpper().StartsWith("FI".ToUpper()) && x.Code.Length > 4)
                    dest.Add(x);
                if (x.Code.ToUpper().StartsWith("KL".ToUpper()) && x.Code.Length > 4)
                    dest.Add(x);
            }
        }
        string Rac(Model. Rac r) {
            return r.ID.ToString();
        }
        public override int Delete(object id) {
            MessageBox.Show("Not implemented!");
            return 0;
        }
        public override void RecInfo(object id) {
            base.RecInfoMaster(id, "Report");
        }
        /// <summary>
        /// Every column named here must exist on RunItem. Headers, grid lines and the filter row
        /// are hidden so the list reads as plain rows.
        /// </summary>
        public override void SetGridColumns(DevExpress.XtraGrid.Views.Grid.GridView gv) {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Visible = false; gv.Columns["SortOrder"].Visible = false;
            gv.Columns["RunItemType"].Visible = false; gv.Columns["MenuItem"].Visible = false;
            gv.Columns["Grupa"].Width = 150; gv.Columns["Code"].Width = 80;
            gv.Columns["Name"].Width = 200; gv.Columns["Desc"].Width= 300;

            gv.Columns["Grupa"].Caption = "Podsustav"; gv.Columns["Code"].Caption = "Oznaka";
            gv.Columns["Name"].Caption = "Naziv"; gv.Columns["Desc"].Caption = "Opis";
            gv.Columns["Grupa"].OptionsColumn.AllowFocus = false;
            gv.Columns["Code"].OptionsColumn.AllowFocus = false;
            gv.Columns["Desc"].OptionsColumn.AllowFocus = false;

            var rl = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            rl.Appearance.ForeColor = System.Drawing.Color.Navy;
            // Name is shown as a blue hyperlink cell.
            gv.Columns["Name"].ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            gv.Columns["Name"].AppearanceCell.ForeColor = System.Drawing.Color.Blue;
            gv.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            gv.OptionsView.ShowHorzLines = false; gv.OptionsView.ShowVertLines = false;
            gv.OptionsView.ShowAutoFilterRow = false;
            gv.OptionsView.ShowColumnHeaders = false;
            gv.OptionsSelection.EnableAppearanceFocusedCell = false;
            gv.OptionsSelection.EnableAppearanceFocusedRow = false;
            gv.OptionsSelection.EnableAppearanceHideSelection = true;
            SetGridFilterOperators(gv);
        }
    } // SrcApp

    class SrcStv : MasterSource {
        public SrcStv() {
            SourceSet = typeof(Model.Stv);
            EditableFormType = typeof(Forms.EditStv);
        }
        /// <summary>
        /// Rows come from SKHelper.GetStvDisp and are paged by LinqServerModeSource instead of
        /// being loaded all at once.
        /// </summary>
        public override LinqServerModeSource DataSource() {
            LinqServerModeSource ls = new LinqServerModeSource();
            ls.QueryableSource = new FenneLia.Helper.SKHelper().GetStvDisp(ctx);
            return ls;
        }
        /// <summary>
        /// Works in its own context. If the row points to a document, VS picks which table holds
        /// it: that document's IDStv is cleared and its screen is marked dirty. One SaveChanges
        /// then stores the unlink and the removal together.
        /// </summary>
        public override int Delete(object id) {
            FenneLiaEntities ctx = new Model.FenneLiaEntities();
            Model.Stv js = ctx.Stv.Find(id);
            if (js == null) return 0;
            if (js.IDVeza!=null)
                switch ((Enums.VSDoc) js.VS) {
                    case Enums.VSDoc.Racun:
                    case Enums.VSDoc.RacunStorno:
                        var rac = ctx.Rac.Find(js.IDVeza);
                        rac.IDStv = null;
                        Cfg.Instance.DirtyScreen(typeof(SrcRac));
                        break;
                    case Enums.VSDoc.RacunUlazni:
                    case Enums.VSDoc.PrimkaDobavljaca:
                        var racUlazni = ctx.RacUlazni.Find(js.IDVeza);
                        racUlazni.IDStv = null;
                        Cfg.Instance.DirtyScreen(typeof(SrcRacUlazni));
                        break;
                    // Any other VS only shows an error and returns, so the row stays.
                    default:
                        CALNELIA.Utility.Util.MBoxErr("Brisanje VS=" + js.VS.ToString() + " nije podržano!");
                        return 0;
                }
            ctx.Stv.Remove(js);
            ctx.SaveChanges();
            return 0;
        }
        public override void RecInfo(object id) {
            base.RecInfoMaster(id, "Stv");
        }
        public override void SetGridColumns(DevExpress.XtraGrid.Views.Grid.GridView gv) {
            Forms.Helper.SKGui.SetGridUpper(gv);
            Forms.Helper.SKGui.SetIznColor(gv);
            Forms.Helper.SKGui.ShowVal(gv, false);
            DevEx.HideGridCols(new List<string>() { "PozivPlat", "PozivPrim" }, gv);
            DevEx.ShowGridCols(new List<string>() { "BrojDokumenta" },gv);
            gv.CustomDrawCell += Gv_CustomDrawCell;
            SetGridFilterOperators(gv);
            // The default sort is ID, descending.
            gv.Columns["ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
        }
        private void Gv_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
            Forms.Helper.SKGui.SaldoDisplay(e);
            Forms.Helper.SKGui.CustomDrawCellSelectedRow(sender, e);
        }
        public override void AfterReload(DevExpress.XtraGrid.Views.Grid.GridView gv) {
            
        }
    } // SrcStv

    class SrcKlas : MasterSource {
        /// <summary>
        /// Picks which kind of Klas rows this screen lists.
        /// </summary>
        public Enums.KLSTIP KLSTIP { get; set; }
        public SrcKlas() {
            SourceSet = typeof(Model.Klas);
            EditableFormType = typeof(Forms.EditKlas);
        }
        /// <summary>
        /// For Partneri the filter uses Int32.MinValue as IDPod, so only rows stored with that
        /// value match, whatever IDPod is current. For every other KLSTIP, only rows of the current
        /// IDPod match.
        /// </summary>
        public override LinqServerModeSource DataSource() {
            int thePod = Cfg.Instance.IDPod;
            if (KLSTIP == Enums.KLSTIP.Partneri) thePod = Int32.MinValue;
            LinqServerModeSource src = new LinqServerModeSource() {
                QueryableSource = from i in ctx.Klas
                         where i.IDPod == thePod && i.KLSTIP == (int)KLSTIP
                         select new { ID=i.ID, KLSTIP=i.KLSTIP, i.Sifra, i.Naziv, i.SortOrder, i.PROM },
            };
            return src;
        }
        /// <summary>
        /// RecDelete only marks the row for removal; the SaveChanges call here writes it to the
        /// database.
        /// </summary>
        public override int Delete(object id) {
            FenneLiaEntities ctx = new Model.FenneLiaEntities();
            RecDelete(Convert.ToInt32(id),ctx);
            ctx.SaveChanges();
            return 0;
        }
        void RecDelete(int id, FenneLiaEntities ctx) {
            Model.Klas i = ctx.Klas.Find(id);
            ctx.Klas.Remove(i);
        }
        public override void RecInfo(object id) {
            base.RecInfoMaster(id, "Klas");
        }
        public override void SetGridColumns(DevExpress.XtraGrid.Views.Grid.GridView gv) {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Visible = false; gv.Columns["KLSTIP"].Visible = false;
            gv.Columns["PROM"].Visible = false;
            gv.Columns["Sifra"].Width = 100; gv.Columns["Naziv"].Width = 200;
            gv.Columns["SortOrder"].Width = 70; 
            gv.Columns["Sifra"].Caption = "Šifra"; gv.Columns["SortOrder"].Caption = "Redoslijed";
            SetGridFilterOperators(gv);
        }
    }
}
