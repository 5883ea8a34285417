// Stands in for DevExpress (DevExpress.XtraPivotGrid): a pivot table. The rows of DataSource are grouped by the
// visible fields of the row and column areas (dates by year or month when GroupInterval says so) and the data-area
// fields are totalled per group, with grand totals; the result is shown in a read-only DataGridView;
// a double click on a cell hands out the source rows behind it (drill-down). Own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }

    [Flags]
    public enum PivotGridAllowedAreas { All = 15, RowArea = 1, ColumnArea = 2, FilterArea = 4, DataArea = 8 }

    public enum PivotGroupInterval { Default, Date, DateYear, DateMonth, DateQuarter, DateDay }

    public enum PivotSortOrder { Ascending, Descending }

    public enum PivotTotalsVisibility { AutomaticTotals, CustomTotals, None }

    public class PivotGridField
    {
        internal PivotGridControl Owner;
        private PivotArea area;
        private int areaIndex = -1;
        private bool visible = true;
        private PivotSortOrder sortOrder;

        public PivotGridField()
        {
            CellFormat = new FormatInfo();
            Width = 100;
        }

        public PivotGridField(string fieldName, PivotArea area) : this()
        {
            FieldName = fieldName;
            this.area = area;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public int Width { get; set; }
        public FormatInfo CellFormat { get; private set; }
        /// <summary>
        /// AllowedAreas is stored but never checked in this stub, and it starts at 0; in DevExpress
        /// it defaults to All and limits the areas the field may be moved to.
        /// </summary>
        public PivotGridAllowedAreas AllowedAreas { get; set; }
        public PivotGroupInterval GroupInterval { get; set; }
        /// <summary>
        /// TotalsVisibility is stored but never read, because this stub builds no per-field
        /// subtotals.
        /// </summary>
        public PivotTotalsVisibility TotalsVisibility { get; set; }

        public PivotArea Area
        {
            get { return area; }
            set { area = value; Owner?.RefreshData(); }
        }

        public int AreaIndex
        {
            get { return areaIndex; }
            set { areaIndex = value; Owner?.RefreshData(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Owner?.RefreshData(); }
        }

        public PivotSortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; Owner?.RefreshData(); }
        }

        internal string Title
        {
            get { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }
        }

        /// <summary>The group a value falls into (year or month of a date when GroupInterval says so).</summary>
        internal object GroupValue(object v)
        {
            if (v is DateTime)
            {
                DateTime d = (DateTime)v;
                switch (GroupInterval)
                {
                    case PivotGroupInterval.DateYear: return d.Year;
                    case PivotGroupInterval.DateMonth: return d.Month;
                    case PivotGroupInterval.DateQuarter: return (d.Month - 1) / 3 + 1;
                    case PivotGroupInterval.DateDay: return d.Day;
                    case PivotGroupInterval.Date: return d.Date;
                }
            }
            return v == DBNull.Value ? null : v;
        }
    }

    public class PivotGridFieldCollection : CollectionBase
    {
        private readonly PivotGridControl owner;

        internal PivotGridFieldCollection(PivotGridControl owner)
        {
            this.owner = owner;
        }

        public PivotGridField this[int index]
        {
            get { return (PivotGridField)List[index]; }
        }

        public int Add(PivotGridField field)
        {
            return List.Add(field);
        }

        public void AddRange(PivotGridField[] fields)
        {
            foreach (PivotGridField f in fields)
            {
                List.Add(f);
            }
        }

        public PivotGridField GetFieldByName(string name)
        {
            return List.Cast<PivotGridField>().FirstOrDefault(f => f.Name == name);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((PivotGridField)value).Owner = owner;
            owner.RefreshData();
        }

        protected override void OnClearComplete()
        {
            owner.RefreshData();
        }
    }

    public class PivotGridOptionsView
    {
        /// <summary>
        /// ShowRowTotals and ShowColumnTotals are never read in this stub, which shows no subtotal
        /// rows or columns for outer fields, while DevExpress shows those subtotals when these
        /// options are true.
        /// </summary>
        public bool ShowRowTotals { get; set; } = true;
        public bool ShowColumnTotals { get; set; } = true;
        public bool ShowRowGrandTotals { get; set; } = true;
        public bool ShowColumnGrandTotals { get; set; } = true;
    }

    public delegate void PivotCellEventHandler(object sender, PivotCellEventArgs e);

    public class PivotCellEventArgs : EventArgs
    {
        private readonly PivotGridControl pivot;
        private readonly string rowKey;
        private readonly string colKey;

        internal PivotCellEventArgs(PivotGridControl pivot, string rowKey, string colKey)
        {
            this.pivot = pivot;
            this.rowKey = rowKey;
            this.colKey = colKey;
        }

        /// <summary>The data source rows totalled in this cell.</summary>
        public PivotDrillDownDataSource CreateDrillDownDataSource()
        {
            return new PivotDrillDownDataSource(pivot.DrillDownRows(rowKey, colKey));
        }
    }

    /// <summary>The rows behind a pivot cell, bindable to a grid.</summary>
    public class PivotDrillDownDataSource : IListSource
    {
        private readonly DataTable rows;

        internal PivotDrillDownDataSource(DataTable rows)
        {
            this.rows = rows;
        }

        public int RowCount
        {
            get { return rows.Rows.Count; }
        }

        public bool ContainsListCollection
        {
            get { return false; }
        }

        public IList GetList()
        {
            return rows.DefaultView;
        }
    }

    public class PivotGridControl : UserControl, IPrintable, IPrintTable
    {
        private readonly DataGridView grid;
        private object dataSource;
        private bool refreshPending;
        private List<string> shownRowKeys = new List<string>();
        private List<string> shownColKeys = new List<string>();

        /// <summary>Double click on a cell of the table; e.CreateDrillDownDataSource() gives the rows behind it.</summary>
        public event PivotCellEventHandler CellDoubleClick;

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this);
            OptionsView = new PivotGridOptionsView();
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                BackgroundColor = System.Drawing.SystemColors.Window
            };
            Controls.Add(grid);
            grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.RowIndex < shownRowKeys.Count && e.ColumnIndex >= 0 && e.ColumnIndex < shownColKeys.Count
                    && shownColKeys[e.ColumnIndex] != null)
                {
                    CellDoubleClick?.Invoke(this, new PivotCellEventArgs(this, shownRowKeys[e.RowIndex], shownColKeys[e.ColumnIndex]));
                }
            };
        }

        public PivotGridFieldCollection Fields { get; private set; }
        public PivotGridOptionsView OptionsView { get; private set; }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshData(); }
        }

        /// <summary>Groups and totals again (once, after the settings of this round are made).</summary>
        public void RefreshData()
        {
            if (refreshPending)
            {
                return;
            }
            if (IsHandleCreated)
            {
                refreshPending = true;
                BeginInvoke((Action)Rebuild);
            }
            else
            {
                Rebuild();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }

        private List<PivotGridField> AreaFields(PivotArea a)
        {
            return Fields.Cast<PivotGridField>().Where(f => f.Visible && f.Area == a)
                .Select((f, i) => new { f, i }).OrderBy(x => x.f.AreaIndex < 0 ? int.MaxValue : x.f.AreaIndex).ThenBy(x => x.i)
                .Select(x => x.f).ToList();
        }

        /// <summary>The pivot table: one row per group of the row fields, one column per group of the column fields and data field.</summary>
        internal DataTable BuildTable()
        {
            List<string> rk, ck;
            return BuildTable(out rk, out ck);
        }

        /// <summary>The table, with the group key of each table row and of each data column (null for row-field columns, "*" for totals).</summary>
        private DataTable BuildTable(out List<string> tableRowKeys, out List<string> tableColKeys)
        {
            tableRowKeys = new List<string>();
            tableColKeys = new List<string>();
            List<PivotGridField> rowF = AreaFields(PivotArea.RowArea);
            List<PivotGridField> colF = AreaFields(PivotArea.ColumnArea);
            // Fields in the filter area are never read here, so they neither appear nor limit the
            // rows, unlike DevExpress, which shows them in a filter header area and applies their
            // filter values.
            List<PivotGridField> dataF = AreaFields(PivotArea.DataArea);
            DataTable t = new DataTable();
            foreach (PivotGridField f in rowF)
            {
                t.Columns.Add(Unique(t, f.Title), typeof(object));
                tableColKeys.Add(null);
            }
            IList rows = dataSource == null ? new ArrayList() : ListBindingHelper.GetList(dataSource) as IList ?? new ArrayList();
            PropertyDescriptorCollection props = dataSource == null ? PropertyDescriptorCollection.Empty : ListBindingHelper.GetListItemProperties(dataSource);
            Func<object, PivotGridField, object> get = (r, f) =>
            {
                PropertyDescriptor p = props.Find(f.FieldName ?? "", true);
                return p == null ? null : p.GetValue(r);
            };
            KeyComparer kc = new KeyComparer();
            Dictionary<string, object[]> rowKeys = new Dictionary<string, object[]>();
            Dictionary<string, object[]> colKeys = new Dictionary<string, object[]>();
            Dictionary<string, decimal> sums = new Dictionary<string, decimal>();
            foreach (object r in rows)
            {
                object[] rk = rowF.Select(f => f.GroupValue(get(r, f))).ToArray();
                object[] ck = colF.Select(f => f.GroupValue(get(r, f))).ToArray();
                string rs = KeyComparer.Text(rk);
                string cs = KeyComparer.Text(ck);
                rowKeys[rs] = rk;
                colKeys[cs] = ck;
                for (int d = 0; d < dataF.Count; d++)
                {
                    object v = get(r, dataF[d]);
                    // Every data field is summed as decimal, because this stub has no SummaryType
                    // to pick count, average, minimum or maximum as DevExpress does; a value
                    // Convert.ToDecimal cannot read throws here.
                    decimal x = v == null || v == DBNull.Value ? 0m : Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                    Add(sums, rs + "\u0001" + cs + "\u0001" + d, x);
                    Add(sums, rs + "\u0001*\u0001" + d, x);
                    Add(sums, "*\u0001" + cs + "\u0001" + d, x);
                    Add(sums, "*\u0001*\u0001" + d, x);
                }
            }
            List<object[]> rowOrder = Sorted(rowKeys.Values, rowF, kc);
            List<object[]> colOrder = Sorted(colKeys.Values, colF, kc);
            bool colTotals = OptionsView.ShowColumnGrandTotals && colF.Count > 0;
            List<string> dataCols = new List<string>();
            foreach (object[] ck in colOrder)
            {
                foreach (PivotGridField f in dataF)
                {
                    string name = string.Join(" | ", ck.Select(Convert.ToString).Concat(dataF.Count > 1 || ck.Length == 0 ? new[] { f.Title } : new string[0]));
                    dataCols.Add(Unique(t, name));
                    t.Columns.Add(dataCols.Last(), typeof(decimal));
                    tableColKeys.Add(KeyComparer.Text(ck));
                }
            }
            if (colTotals)
            {
                foreach (PivotGridField f in dataF)
                {
                    // The total caption is the fixed text "Ukupno" here, in place of DevExpress's
                    // default "Grand Total" text.
                    t.Columns.Add(Unique(t, "Ukupno" + (dataF.Count > 1 ? " | " + f.Title : "")), typeof(decimal));
                    tableColKeys.Add("*");
                }
            }
            foreach (object[] rk in rowOrder)
            {
                AddRow(t, rk, KeyComparer.Text(rk), colOrder, dataF, sums, colTotals);
                tableRowKeys.Add(KeyComparer.Text(rk));
            }
            if (OptionsView.ShowRowGrandTotals && rowF.Count > 0)
            {
                object[] total = new object[rowF.Count];
                total[0] = "Ukupno";
                AddRow(t, total, "*", colOrder, dataF, sums, colTotals);
                tableRowKeys.Add("*");
            }
            return t;
        }

        private static void AddRow(DataTable t, object[] rk, string rs, List<object[]> colOrder, List<PivotGridField> dataF,
            Dictionary<string, decimal> sums, bool colTotals)
        {
            DataRow row = t.NewRow();
            int c = 0;
            foreach (object v in rk)
            {
                row[c++] = v ?? DBNull.Value;
            }
            foreach (object[] ck in colOrder)
            {
                for (int d = 0; d < dataF.Count; d++)
                {
                    decimal s;
                    row[c++] = sums.TryGetValue(rs + "\u0001" + KeyComparer.Text(ck) + "\u0001" + d, out s) ? (object)s : DBNull.Value;
                }
            }
            if (colTotals)
            {
                for (int d = 0; d < dataF.Count; d++)
                {
                    decimal s;
                    row[c++] = sums.TryGetValue(rs + "\u0001*\u0001" + d, out s) ? (object)s : DBNull.Value;
                }
            }
            t.Rows.Add(row);
        }

        private static void Add(Dictionary<string, decimal> sums, string key, decimal x)
        {
            decimal s;
            sums.TryGetValue(key, out s);
            sums[key] = s + x;
        }

        private static List<object[]> Sorted(IEnumerable<object[]> keys, List<PivotGridField> fields, KeyComparer kc)
        {
            List<object[]> l = keys.ToList();
            l.Sort((a, b) =>
            {
                for (int i = 0; i < fields.Count; i++)
                {
                    int r = kc.Compare(a[i], b[i]);
                    if (r != 0)
                    {
                        return fields[i].SortOrder == PivotSortOrder.Descending ? -r : r;
                    }
                }
                return 0;
            });
            return l;
        }

        private static string Unique(DataTable t, string name)
        {
            string n = string.IsNullOrEmpty(name) ? "-" : name;
            int i = 2;
            while (t.Columns.Contains(n))
            {
                n = name + " (" + i++ + ")";
            }
            return n;
        }

        private void Rebuild()
        {
            refreshPending = false;
            if (IsDisposed)
            {
                return;
            }
            DataTable t = BuildTable(out shownRowKeys, out shownColKeys);
            grid.DataSource = t;
            List<PivotGridField> rowF = AreaFields(PivotArea.RowArea);
            List<PivotGridField> dataF = AreaFields(PivotArea.DataArea);
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                if (i < rowF.Count)
                {
                    grid.Columns[i].Width = rowF[i].Width;
                    grid.Columns[i].Frozen = true;
                    continue;
                }
                PivotGridField f = dataF.Count > 0 ? dataF[(i - rowF.Count) % dataF.Count] : null;
                grid.Columns[i].DefaultCellStyle.Format = f != null && !string.IsNullOrEmpty(f.CellFormat.FormatString) ? f.CellFormat.FormatString : "N2";
                grid.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>The rows of DataSource whose row and column groups are the given keys ("*" = any).</summary>
        internal DataTable DrillDownRows(string rowKey, string colKey)
        {
            List<PivotGridField> rowF = AreaFields(PivotArea.RowArea);
            List<PivotGridField> colF = AreaFields(PivotArea.ColumnArea);
            IList rows = dataSource == null ? new ArrayList() : ListBindingHelper.GetList(dataSource) as IList ?? new ArrayList();
            PropertyDescriptorCollection props = dataSource == null ? PropertyDescriptorCollection.Empty : ListBindingHelper.GetListItemProperties(dataSource);
            Func<object, PivotGridField, object> get = (r, f) =>
            {
                PropertyDescriptor p = props.Find(f.FieldName ?? "", true);
                return p == null ? null : p.GetValue(r);
            };
            DataTable source = rows.Count > 0 && rows[0] is DataRowView ? ((DataRowView)rows[0]).Row.Table : null;
            DataTable t = source != null ? source.Clone() : new DataTable();
            if (source == null)
            {
                foreach (PropertyDescriptor p in props)
                {
                    t.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                }
            }
            foreach (object r in rows)
            {
                if ((rowKey != "*" && KeyComparer.Text(rowF.Select(f => f.GroupValue(get(r, f))).ToArray()) != rowKey)
                    || (colKey != "*" && KeyComparer.Text(colF.Select(f => f.GroupValue(get(r, f))).ToArray()) != colKey))
                {
                    continue;
                }
                if (source != null)
                {
                    t.ImportRow(((DataRowView)r).Row);
                }
                else
                {
                    t.Rows.Add(props.Cast<PropertyDescriptor>().Select(p => p.GetValue(r) ?? DBNull.Value).ToArray());
                }
            }
            return t;
        }

        PrintTable IPrintTable.GetPrintTable()
        {
            return PrintTable.FromDataTable(BuildTable());
        }

        private class KeyComparer : IComparer<object>
        {
            public int Compare(object a, object b)
            {
                if (a == null || b == null)
                {
                    return a == null ? (b == null ? 0 : -1) : 1;
                }
                if (a.GetType() == b.GetType() && a is IComparable)
                {
                    return ((IComparable)a).CompareTo(b);
                }
                return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
            }

            public static string Text(object[] key)
            {
                return string.Join("\u0002", key.Select(k => k == null ? "" : k.GetType().Name + ":" + Convert.ToString(k, CultureInfo.InvariantCulture)));
            }
        }
    }
}
