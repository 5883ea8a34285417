// Stands in for DevExpress (DevExpress.XtraGrid.Views.*): the grid views. A view holds the rows of its data source
// (lists, BindingList, DataTable/DataView, IQueryable, LinqServerModeSource), its columns, the sorted and filtered order
// of the rows (row handle = place in that order; with no sort or filter it is the list index), the focused row and
// cell, the selection, cell values and the events the program handles. GridControl shows it. Own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public class BaseView : Component, ISupportInitialize
    {
        internal GridControl Grid;

        public GridControl GridControl
        {
            get { return Grid; }
            set
            {
                if (Grid == value)
                {
                    return;
                }
                Grid = value;
                if (value != null && value.MainView == null)
                {
                    value.MainView = this;
                }
            }
        }

        public string Name { get; set; }
        public BorderStyles BorderStyle { get; set; }

        public virtual int RowCount
        {
            get { return 0; }
        }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;

        /// <summary>
        /// Does nothing in this stub. In DevExpress, BeginInit holds back the view's updates until
        /// EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseDoubleClick()
        {
            DoubleClick?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }
    }

    public class ColumnViewOptionsBehavior
    {
        internal ColumnView View;
        private bool editable = true;
        private bool readOnly;

        public bool Editable
        {
            get { return editable; }
            set { editable = value; View?.OnColumnsChanged(); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; View?.OnColumnsChanged(); }
        }

        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    /// <summary>Asks for (IsGetData) or hands on (IsSetData) the value of an unbound column in one row.</summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Row { get; private set; }
        public object Value { get; set; }
        public bool IsGetData { get; private set; }

        public bool IsSetData
        {
            get { return !IsGetData; }
        }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
            Valid = true;
        }

        public int RowHandle { get; private set; }
        public object Row { get; private set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; private set; }
        public object Row { get; private set; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    /// <summary>Painting one cell: handlers may change DisplayText and Appearance, or draw it and set Handled.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs(Graphics g, Rectangle bounds, int rowHandle, GridColumn column, object cellValue,
            string displayText, AppearanceObject appearance)
        {
            Graphics = g;
            Bounds = bounds;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
            Appearance = appearance;
            Cache = new GraphicsCache(g);
        }

        public Graphics Graphics { get; private set; }
        public GraphicsCache Cache { get; private set; }
        public Rectangle Bounds { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>The Graphics of a painting event.</summary>
    public class GraphicsCache
    {
        /// <summary>
        /// This stub only carries the Graphics. The DevExpress GraphicsCache also has drawing
        /// methods (FillRectangle, DrawString and others), which a CustomDraw handler cannot call
        /// on this one.
        /// </summary>
        public GraphicsCache(Graphics g)
        {
            Graphics = g;
        }

        public Graphics Graphics { get; private set; }
    }

    /// <summary>
    /// A view with columns over a data source. Row handles: 0..RowCount-1 in shown order; GetRowHandle/
    /// GetDataSourceRowIndex map them to and from places in the source list.
    /// </summary>
    public class ColumnView : BaseView
    {
        public const int InvalidRowHandle = GridControl.InvalidRowHandle;

        private object dataSource;
        private IList list = new ArrayList();
        private PropertyDescriptorCollection props = PropertyDescriptorCollection.Empty;
        private List<int> rows = new List<int>();
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;
        private readonly List<object> selected = new List<object>();
        private readonly Dictionary<GridColumn, Dictionary<int, object>> unbound = new Dictionary<GridColumn, Dictionary<int, object>>();
        private int nextSortIndex;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new ColumnViewOptionsBehavior { View = this };
        }

        public GridColumnCollection Columns { get; private set; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; private set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event ValidateRowEventHandler ValidateRow;
        public event RowObjectEventHandler RowUpdated;
        public event EventHandler ShownEditor;
        public event SelectionChangedEventHandler SelectionChanged;

        #region data

        /// <summary>Binds the rows of a data source (done by GridControl.DataSource and lookups' DataSource).</summary>
        internal void SetDataSource(object value)
        {
            if (dataSource is IBindingList)
            {
                ((IBindingList)dataSource).ListChanged -= Source_ListChanged;
            }
            if (dataSource is LinqServerModeSource)
            {
                ((LinqServerModeSource)dataSource).Reloaded -= Source_Reloaded;
            }
            dataSource = value;
            LoadList();
            if (dataSource is LinqServerModeSource)
            {
                ((LinqServerModeSource)dataSource).Reloaded += Source_Reloaded;
            }
            if (list is IBindingList)
            {
                ((IBindingList)list).ListChanged += Source_ListChanged;
            }
            if (Columns.Count == 0 && props.Count > 0)
            {
                PopulateColumns();
            }
            else
            {
                BindColumnTypes();
            }
            selected.Clear();
            unbound.Clear();
            RebuildRows(false);
        }

        private void LoadList()
        {
            if (list is IBindingList)
            {
                ((IBindingList)list).ListChanged -= Source_ListChanged;
            }
            object ds = dataSource;
            if (ds == null)
            {
                list = new ArrayList();
                props = PropertyDescriptorCollection.Empty;
                return;
            }
            LinqServerModeSource ls = ds as LinqServerModeSource;
            if (ls != null)
            {
                list = ((IListSource)ls).GetList();
                props = ls.ElementType != null ? TypeDescriptor.GetProperties(ls.ElementType) : PropertyDescriptorCollection.Empty;
                return;
            }
            object l = ListBindingHelper.GetList(ds);
            list = l as IList;
            if (list == null)
            {
                ArrayList a = new ArrayList();
                if (l is IEnumerable)
                {
                    foreach (object o in (IEnumerable)l)
                    {
                        a.Add(o);
                    }
                }
                list = a;
            }
            props = ListBindingHelper.GetListItemProperties(ds);
            Type item = ElementTypeOf(ds);
            if (item != null && item != typeof(object) && (props.Count == 0 || list is ArrayList))
            {
                props = TypeDescriptor.GetProperties(item);
            }
            if (props.Count == 0 && list.Count > 0 && list[0] != null)
            {
                props = TypeDescriptor.GetProperties(list[0]);
            }
        }

        private static Type ElementTypeOf(object ds)
        {
            if (ds is IQueryable)
            {
                return ((IQueryable)ds).ElementType;
            }
            foreach (Type t in ds.GetType().GetInterfaces())
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                {
                    return t.GetGenericArguments()[0];
                }
            }
            return null;
        }

        private void Source_Reloaded(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                Grid?.InvalidateRows();
                return;
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                props = ListBindingHelper.GetListItemProperties(dataSource);
                BindColumnTypes();
            }
            RebuildRows(true);
        }

        /// <summary>Reads the data source again (a LinqServerModeSource runs its query again).</summary>
        public void RefreshData()
        {
            LoadList();
            if (list is IBindingList)
            {
                ((IBindingList)list).ListChanged += Source_ListChanged;
            }
            BindColumnTypes();
            RebuildRows(true);
        }

        /// <summary>Makes one column per field of the data source's rows (replacing the columns there were).</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (PropertyDescriptor p in props)
            {
                if (!p.IsBrowsable)
                {
                    continue;
                }
                GridColumn c = new GridColumn { FieldName = p.Name, Name = "col" + p.Name };
                Columns.Add(c);
            }
            BindColumnTypes();
        }

        private void BindColumnTypes()
        {
            foreach (GridColumn c in Columns)
            {
                PropertyDescriptor p = FindProperty(c.FieldName);
                c.BoundType = p?.PropertyType;
            }
        }

        internal PropertyDescriptor FindProperty(string field)
        {
            if (string.IsNullOrEmpty(field))
            {
                return null;
            }
            return props.Find(field, false) ?? props.Find(field, true);
        }

        internal int ListCount
        {
            get { return list.Count; }
        }

        internal object GetListRow(int listIndex)
        {
            return listIndex >= 0 && listIndex < list.Count ? list[listIndex] : null;
        }

        /// <summary>Value of a field in a source row (a field of the row's own properties).</summary>
        internal object GetListValue(int listIndex, string field)
        {
            object row = GetListRow(listIndex);
            if (row == null)
            {
                return null;
            }
            GridColumn c = Columns.ColumnByFieldName(field);
            if (c != null && c.UnboundType != UnboundColumnType.Bound)
            {
                return GetUnboundValue(c, listIndex);
            }
            PropertyDescriptor p = FindProperty(field);
            if (p == null)
            {
                p = TypeDescriptor.GetProperties(row).Find(field, true);
            }
            return p?.GetValue(row);
        }

        /// <summary>Index in the source list of the first row whose field equals value (numbers of any type match), or -1.</summary>
        internal int FindListIndex(string field, object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return -1;
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (SameValue(GetListValue(i, field), value))
                {
                    return i;
                }
            }
            return -1;
        }

        internal static bool SameValue(object a, object b)
        {
            if (a == null || a == DBNull.Value || b == null || b == DBNull.Value)
            {
                return (a == null || a == DBNull.Value) && (b == null || b == DBNull.Value);
            }
            if (a.Equals(b))
            {
                return true;
            }
            try
            {
                if ((a is IConvertible) && (b is IConvertible) && !(a is string) && !(b is string) && !(a is DateTime) && !(b is DateTime))
                {
                    return Convert.ToDecimal(a) == Convert.ToDecimal(b);
                }
            }
            catch (Exception)
            {
            }
            return a.ToString() == b.ToString() && (a is string || b is string);
        }

        private object GetUnboundValue(GridColumn c, int listIndex)
        {
            Dictionary<int, object> d;
            object v = null;
            if (unbound.TryGetValue(c, out d))
            {
                d.TryGetValue(listIndex, out v);
            }
            if (CustomUnboundColumnData != null)
            {
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(c, listIndex, list[listIndex], v, true);
                CustomUnboundColumnData(this, e);
                v = e.Value;
            }
            return v;
        }

        #endregion

        #region rows

        /// <summary>Sorts and filters the rows again; keepFocus: the focused row keeps the focus if it is still there.</summary>
        internal void RebuildRows(bool keepFocus)
        {
            object focusedRow = keepFocus ? GetRow(focusedRowHandle) : null;
            int oldHandle = focusedRowHandle;
            List<GridColumn> filters = Columns.Cast<GridColumn>().Where(c => c.FilterText.Length > 0).ToList();
            IEnumerable<int> order = Enumerable.Range(0, list.Count);
            if (filters.Count > 0)
            {
                order = order.Where(i => filters.All(c => FilterFits(c, i)));
            }
            List<GridColumn> sorts = Columns.Cast<GridColumn>().Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex).ToList();
            if (sorts.Count > 0)
            {
                IOrderedEnumerable<int> sorted = null;
                foreach (GridColumn c in sorts)
                {
                    GridColumn col = c;
                    Func<int, object> key = i => SortKey(GetListValue(i, col.FieldName));
                    if (sorted == null)
                    {
                        sorted = col.SortOrder == ColumnSortOrder.Ascending ? order.OrderBy(key, ValueComparer.Instance) : order.OrderByDescending(key, ValueComparer.Instance);
                    }
                    else
                    {
                        sorted = col.SortOrder == ColumnSortOrder.Ascending ? sorted.ThenBy(key, ValueComparer.Instance) : sorted.ThenByDescending(key, ValueComparer.Instance);
                    }
                }
                order = sorted;
            }
            rows = order.ToList();
            if (!keepFocus)
            {
                RowModified = false;
            }
            selected.RemoveAll(o => !list.Contains(o));
            int h = focusedRow != null && oldHandle != 0 ? GetRowHandleOfRow(focusedRow) : GridControl.InvalidRowHandle;
            if (h < 0 && keepFocus && oldHandle >= 0 && oldHandle < rows.Count)
            {
                h = oldHandle;
            }
            if (h < 0 && rows.Count > 0)
            {
                h = 0;
            }
            Grid?.OnRowsChanged();
            SetFocusedRow(h, true);
        }

        private static object SortKey(object v)
        {
            return v == DBNull.Value ? null : v;
        }

        private bool FilterFits(GridColumn c, int listIndex)
        {
            string text = GetDisplayText(c, GetListValue(listIndex, c.FieldName));
            string f = c.FilterText;
            switch (c.OptionsFilter.AutoFilterCondition)
            {
                case AutoFilterCondition.Contains:
                    return text.IndexOf(f, StringComparison.CurrentCultureIgnoreCase) >= 0;
                case AutoFilterCondition.Equals:
                    return string.Equals(text, f, StringComparison.CurrentCultureIgnoreCase);
                case AutoFilterCondition.EndsWith:
                    return text.EndsWith(f, StringComparison.CurrentCultureIgnoreCase);
                default:
                    return text.StartsWith(f, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        internal void SetColumnFilter(GridColumn c, string text)
        {
            c.FilterText = text ?? "";
            RebuildRows(true);
        }

        /// <summary>Removes the filters typed in the auto filter row.</summary>
        public void ClearColumnsFilter()
        {
            // Only the text typed in each column's auto filter row is cleared, since this stub
            // keeps no other filter. In DevExpress, ClearColumnsFilter removes the view's whole
            // filter.
            foreach (GridColumn c in Columns)
            {
                c.FilterText = "";
            }
            RebuildRows(true);
            Grid?.OnColumnsChanged();
        }

        private int GetRowHandleOfRow(object row)
        {
            for (int h = 0; h < rows.Count; h++)
            {
                if (ReferenceEquals(list[rows[h]], row) || Equals(list[rows[h]], row))
                {
                    return h;
                }
            }
            return GridControl.InvalidRowHandle;
        }

        internal int NextSortIndex(GridColumn c)
        {
            return nextSortIndex++;
        }

        internal int NextVisibleIndex()
        {
            int max = -1;
            foreach (GridColumn c in Columns)
            {
                if (c.Visible && c.VisibleIndex > max)
                {
                    max = c.VisibleIndex;
                }
            }
            return max + 1;
        }

        internal void OnSortChanged()
        {
            RebuildRows(true);
            Grid?.OnColumnsChanged();
        }

        internal void OnColumnsChanged()
        {
            Grid?.OnColumnsChanged();
        }

        internal void OnColumnAdded(GridColumn c)
        {
            PropertyDescriptor p = FindProperty(c.FieldName);
            c.BoundType = p?.PropertyType;
            Grid?.OnColumnsChanged();
        }

        /// <summary>The visible columns in their order.</summary>
        internal List<GridColumn> VisibleColumns
        {
            get { return Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }
        }

        public override int RowCount
        {
            get { return rows.Count; }
        }

        /// <summary>Place in the source list of a row handle, or -1.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : -1;
        }

        /// <summary>Row handle of a place in the source list, or InvalidRowHandle (filtered out or none).</summary>
        internal int GetRowHandle(int dataSourceIndex)
        {
            int h = rows.IndexOf(dataSourceIndex);
            return h >= 0 ? h : GridControl.InvalidRowHandle;
        }

        public object GetRow(int rowHandle)
        {
            return GetListRow(GetDataSourceRowIndex(rowHandle));
        }

        public object GetFocusedRow()
        {
            return GetRow(focusedRowHandle);
        }

        #endregion

        #region values

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            return i < 0 ? null : GetListValue(i, fieldName);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(focusedRowHandle, fieldName);
        }

        public object GetFocusedRowCellValue(GridColumn column)
        {
            return GetRowCellValue(focusedRowHandle, column);
        }

        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName)
        {
            return GetListValue(listSourceRowIndex, fieldName);
        }

        internal string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            GridColumn c = Columns.ColumnByFieldName(fieldName);
            object v = GetRowCellValue(rowHandle, fieldName);
            return c == null ? Convert.ToString(v) : GetRowCellDisplayText(rowHandle, c, v);
        }

        internal string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return GetRowCellDisplayText(rowHandle, column, GetRowCellValue(rowHandle, column));
        }

        public string GetFocusedRowCellDisplayText(string fieldName)
        {
            return GetRowCellDisplayText(focusedRowHandle, fieldName);
        }

        public string GetFocusedRowCellDisplayText(GridColumn column)
        {
            return GetRowCellDisplayText(focusedRowHandle, column);
        }

        /// <summary>Text of a cell: the editor's text (lookups, image combos), else the column's format, then CustomColumnDisplayText.</summary>
        internal string GetRowCellDisplayText(int rowHandle, GridColumn c, object v)
        {
            string text = GetDisplayText(c, v);
            if (CustomColumnDisplayText != null)
            {
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(rowHandle, c, v, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? "";
        }

        private static string GetDisplayText(GridColumn c, object v)
        {
            if (c.ColumnEdit != null && !(c.ColumnEdit.GetType() == typeof(RepositoryItemTextEdit) && !string.IsNullOrEmpty(c.DisplayFormat.FormatString)))
            {
                if (!(c.ColumnEdit is RepositoryItemTextEdit) || c.ColumnEdit is RepositoryItemDateEdit || string.IsNullOrEmpty(c.DisplayFormat.FormatString))
                {
                    return c.ColumnEdit.GetDisplayText(v);
                }
            }
            if (v is bool)
            {
                return (bool)v ? "✓" : "";
            }
            if (v is DateTime && string.IsNullOrEmpty(c.DisplayFormat.FormatString))
            {
                DateTime d = (DateTime)v;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("d", CultureInfo.CurrentCulture) : d.ToString("g", CultureInfo.CurrentCulture);
            }
            if (v is byte[])
            {
                return "";
            }
            return c.DisplayFormat.GetDisplayText(v);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn c = Columns.ColumnByFieldName(fieldName);
            if (c != null)
            {
                SetRowCellValue(rowHandle, c, value);
                return;
            }
            int i = GetDataSourceRowIndex(rowHandle);
            PropertyDescriptor p = FindProperty(fieldName);
            if (i >= 0 && p != null && !p.IsReadOnly)
            {
                p.SetValue(list[i], ConvertValue(value, p.PropertyType));
                Grid?.InvalidateRows();
            }
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            if (i < 0 || column == null)
            {
                return;
            }
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                Dictionary<int, object> d;
                if (!unbound.TryGetValue(column, out d))
                {
                    unbound[column] = d = new Dictionary<int, object>();
                }
                // This stub keeps edited unbound values itself and passes them back as Value on
                // the next get. DevExpress keeps none, so there a handler that ignores IsSetData
                // loses the edit.
                d[i] = value;
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, i, list[i], value, false));
            }
            else
            {
                PropertyDescriptor p = FindProperty(column.FieldName);
                if (p == null || p.IsReadOnly)
                {
                    return;
                }
                object v = ConvertValue(value, p.PropertyType);
                if (SameValue(p.GetValue(list[i]), v) && Equals(p.GetValue(list[i]), v))
                {
                    return;
                }
                p.SetValue(list[i], v);
            }
            Grid?.EditorShows(rowHandle, column, value);
            Grid?.InvalidateRows();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public void SetFocusedRowCellValue(string fieldName, object value)
        {
            SetRowCellValue(focusedRowHandle, fieldName, value);
        }

        public void SetFocusedRowCellValue(GridColumn column, object value)
        {
            SetRowCellValue(focusedRowHandle, column, value);
        }

        /// <summary>Converts an edited value to the field's type (text typed into a number or date cell).</summary>
        internal static object ConvertValue(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value || (value is string && ((string)value).Length == 0 && t != typeof(string)))
            {
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            if (t.IsInstanceOfType(value) || t == typeof(object))
            {
                return value;
            }
            if (t.IsEnum)
            {
                return value is string ? Enum.Parse(t, (string)value) : Enum.ToObject(t, value);
            }
            if (value is string)
            {
                string s = ((string)value).Trim();
                if (t == typeof(decimal) || t == typeof(double) || t == typeof(float))
                {
                    return Convert.ChangeType(decimal.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture), t);
                }
                if (t == typeof(DateTime))
                {
                    return DateTime.Parse(s, CultureInfo.CurrentCulture);
                }
                return Convert.ChangeType(s, t, CultureInfo.CurrentCulture);
            }
            return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }

        /// <summary>Handle of the first row (from startRowHandle on) whose field equals value, or InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            return LocateByValue(0, Columns.ColumnByFieldName(fieldName), value, fieldName);
        }

        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            return LocateByValue(startRowHandle, column, value, column?.FieldName);
        }

        private int LocateByValue(int start, GridColumn column, object value, string fieldName)
        {
            for (int h = Math.Max(0, start); h < rows.Count; h++)
            {
                if (SameValue(GetRowCellValue(h, fieldName), value))
                {
                    return h;
                }
            }
            return GridControl.InvalidRowHandle;
        }

        /// <summary>Removes the row from the data source.</summary>
        public void DeleteRow(int rowHandle)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            if (i < 0)
            {
                return;
            }
            if (list.IsFixedSize || list.IsReadOnly)
            {
                return;
            }
            object row = list[i];
            list.RemoveAt(i);
            selected.Remove(row);
            if (!(list is IBindingList))
            {
                RebuildRows(true);
            }
        }

        /// <summary>Adds a new row to the data source (InitNewRow lets the program fill it) and returns its handle.</summary>
        internal int AddNewRow()
        {
            object row;
            IBindingList bl = list as IBindingList;
            if (bl != null && bl.AllowNew)
            {
                row = bl.AddNew();
                (row as IEditableObject)?.EndEdit();
            }
            else
            {
                Type t = ElementTypeOf(list) ?? ElementTypeOf(dataSource);
                if (t == null || t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null || list.IsFixedSize)
                {
                    return GridControl.InvalidRowHandle;
                }
                row = Activator.CreateInstance(t);
                list.Add(row);
                RebuildRows(true);
            }
            int i = list.IndexOf(row);
            int h = rows.IndexOf(i);
            if (h < 0)
            {
                rows.Add(i);
                h = rows.Count - 1;
                Grid?.OnRowsChanged();
            }
            SetFocusedRow(h, false);
            newRow = row;
            OnInitNewRow(h);
            Grid?.InvalidateRows();
            return h;
        }

        /// <summary>The row AddNewRow added, until ValidateRow takes it.</summary>
        private object newRow;

        /// <summary>Esc on the new row not yet saved: the row leaves the data source, as in DevExpress.</summary>
        internal bool CancelNewRow()
        {
            if (newRow == null || GetRow(focusedRowHandle) != newRow)
            {
                return false;
            }
            newRow = null;
            RowModified = false;
            DeleteRow(focusedRowHandle);
            return true;
        }

        internal virtual void OnInitNewRow(int rowHandle)
        {
        }

        internal bool CanAddRows
        {
            get { return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && OptionsBehavior.AllowAddRows != DefaultBoolean.False; }
        }

        #endregion

        #region focus and selection

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set { SetFocusedRow(value, false); }
        }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn ?? VisibleColumns.FirstOrDefault(); }
            set { focusedColumn = value; Grid?.SyncFocus(); }
        }

        internal void SetFocusedRow(int handle, bool dataChanged)
        {
            if (handle >= rows.Count || (handle < 0 && handle != GridControl.InvalidRowHandle))
            {
                handle = rows.Count > 0 ? (handle < 0 ? 0 : rows.Count - 1) : GridControl.InvalidRowHandle;
            }
            int prev = focusedRowHandle;
            if (prev == handle)
            {
                Grid?.SyncFocus();
                return;
            }
            if (!dataChanged && prev >= 0 && !ValidateFocusedRow())
            {
                Grid?.SyncFocus();
                return;
            }
            focusedRowHandle = handle;
            selected.Clear();
            object r = GetRow(handle);
            if (r != null)
            {
                selected.Add(r);
            }
            Grid?.SyncFocus();
            Grid?.SyncSelection();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
        }

        /// <summary>Runs ValidateRow for the focused row if it was edited; false keeps the focus on it.</summary>
        internal bool ValidateFocusedRow()
        {
            if (!RowModified)
            {
                return true;
            }
            ValidateRowEventArgs e = new ValidateRowEventArgs(focusedRowHandle, GetRow(focusedRowHandle));
            ValidateRow?.Invoke(this, e);
            if (!e.Valid)
            {
                // An invalid row gets only an OK warning here, and the focus stays on it. By
                // default DevExpress asks whether to correct the value, and answering No drops the
                // row's changes.
                MessageBox.Show(string.IsNullOrEmpty(e.ErrorText) ? "Neispravan redak." : e.ErrorText, "Pozor",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            RowModified = false;
            newRow = null;
            RowUpdated?.Invoke(this, new RowObjectEventArgs(e.RowHandle, e.Row));
            return true;
        }

        internal bool RowModified;

        internal virtual bool MultiSelectActive
        {
            get { return false; }
        }

        public int[] GetSelectedRows()
        {
            if (!MultiSelectActive)
            {
                return focusedRowHandle >= 0 ? new[] { focusedRowHandle } : new int[0];
            }
            List<int> r = new List<int>();
            for (int h = 0; h < rows.Count; h++)
            {
                if (selected.Contains(list[rows[h]]))
                {
                    r.Add(h);
                }
            }
            return r.ToArray();
        }

        public int SelectedRowsCount
        {
            get { return GetSelectedRows().Length; }
        }

        public bool IsRowSelected(int rowHandle)
        {
            object r = GetRow(rowHandle);
            return r != null && (MultiSelectActive ? selected.Contains(r) : rowHandle == focusedRowHandle);
        }

        public void SelectRow(int rowHandle)
        {
            object r = GetRow(rowHandle);
            if (r != null && !selected.Contains(r))
            {
                selected.Add(r);
                Grid?.SyncSelection();
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Add, rowHandle));
            }
        }

        public void ClearSelection()
        {
            selected.Clear();
            Grid?.SyncSelection();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        /// <summary>The grid's selection changed by mouse or keys: take it over (handles in shown order).</summary>
        internal void SetSelectionFromGrid(IEnumerable<int> handles)
        {
            List<object> now = handles.Select(h => GetRow(h)).Where(r => r != null).ToList();
            if (now.Count == selected.Count && now.All(selected.Contains))
            {
                return;
            }
            selected.Clear();
            selected.AddRange(now);
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        #endregion

        #region editing

        /// <summary>The editor open in the focused cell, or null.</summary>
        public BaseEdit ActiveEditor
        {
            get { return Grid?.ActiveEditor; }
        }

        internal void ShowEditor()
        {
            Grid?.ShowEditor();
        }

        /// <summary>Takes the value of the open editor into the cell.</summary>
        public void CloseEditor()
        {
            Grid?.CloseEditor();
        }

        /// <summary>Closes the editor and ends the row's edit (ValidateRow).</summary>
        public bool UpdateCurrentRow()
        {
            if (Grid != null && !Grid.CloseEditor())
            {
                return false;
            }
            return ValidateFocusedRow();
        }

        internal bool IsColumnEditable(GridColumn c)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly
                && c.OptionsColumn.AllowFocus && (c.UnboundType != UnboundColumnType.Bound || FindProperty(c.FieldName)?.IsReadOnly == false);
        }

        /// <summary>Runs ValidatingEditor on a value about to go into the focused cell; null ErrorText when valid.</summary>
        internal BaseContainerValidateEditorEventArgs ValidateEditorValue(object value)
        {
            BaseContainerValidateEditorEventArgs e = new BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor?.Invoke(this, e);
            return e;
        }

        internal void RaiseShownEditor()
        {
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region layout

        /// <summary>Writes the columns' visibility, order, width and sorting as XML.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            // Only field name, visible index, width, sort order and sort index are written.
            // DevExpress saves the whole view layout, so a file from either one cannot be read by
            // the other.
            System.Xml.Linq.XElement root = new System.Xml.Linq.XElement("Layout",
                Columns.Cast<GridColumn>().Select(c => new System.Xml.Linq.XElement("Column",
                    new System.Xml.Linq.XAttribute("FieldName", c.FieldName),
                    new System.Xml.Linq.XAttribute("VisibleIndex", c.VisibleIndex),
                    new System.Xml.Linq.XAttribute("Width", c.Width),
                    new System.Xml.Linq.XAttribute("SortOrder", c.SortOrder),
                    new System.Xml.Linq.XAttribute("SortIndex", c.SortIndex))));
            root.Save(xmlFile);
        }

        /// <summary>Reads a layout written by SaveLayoutToXml; columns not in it stay as they are.</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            // Expects the attributes SaveLayoutToXml writes. A missing attribute makes the int
            // cast or Enum.Parse throw.
            System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Load(xmlFile);
            foreach (System.Xml.Linq.XElement e in root.Elements("Column"))
            {
                GridColumn c = Columns.ColumnByFieldName((string)e.Attribute("FieldName"));
                if (c == null)
                {
                    continue;
                }
                c.VisibleIndex = (int)e.Attribute("VisibleIndex");
                c.Width = (int)e.Attribute("Width");
                ColumnSortOrder so = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)e.Attribute("SortOrder"));
                if (c.SortOrder != so)
                {
                    c.SortOrder = so;
                }
            }
        }

        #endregion
    }

    /// <summary>Compares cell values for sorting: nulls first, numbers of any type by value, else IComparable.</summary>
    internal class ValueComparer : IComparer<object>
    {
        public static readonly ValueComparer Instance = new ValueComparer();

        public int Compare(object a, object b)
        {
            if (a == null)
            {
                return b == null ? 0 : -1;
            }
            if (b == null)
            {
                return 1;
            }
            if (a.GetType() != b.GetType() && a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try
                {
                    return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
                }
                catch (Exception)
                {
                }
            }
            if (a is string && b is string)
            {
                return string.Compare((string)a, (string)b, StringComparison.CurrentCultureIgnoreCase);
            }
            IComparable ca = a as IComparable;
            return ca != null ? ca.CompareTo(b) : string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public enum NewItemRowPosition { None, Top, Bottom }

    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class GridOptionsView
    {
        internal GridView View;
        private bool showAutoFilterRow;
        private bool showColumnHeaders = true;
        private bool showFooter;
        private NewItemRowPosition newItemRowPosition;

        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;

        public bool ShowAutoFilterRow
        {
            get { return showAutoFilterRow; }
            set { showAutoFilterRow = value; View?.OnColumnsChanged(); }
        }

        public bool ShowColumnHeaders
        {
            get { return showColumnHeaders; }
            set { showColumnHeaders = value; View?.OnColumnsChanged(); }
        }

        public bool ShowFooter
        {
            get { return showFooter; }
            set { showFooter = value; View?.OnColumnsChanged(); }
        }

        public NewItemRowPosition NewItemRowPosition
        {
            get { return newItemRowPosition; }
            set { newItemRowPosition = value; View?.OnColumnsChanged(); }
        }
    }

    public class GridOptionsSelection
    {
        internal GridView View;
        private bool multiSelect;

        public bool MultiSelect
        {
            get { return multiSelect; }
            set { multiSelect = value; View?.OnColumnsChanged(); }
        }

        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        internal RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs me, int rowHandle) : base(me.Button, me.Clicks, me.X, me.Y, me.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs me, int rowHandle, GridColumn column, object cellValue)
            : base(me.Button, me.Clicks, me.X, me.Y, me.Delta)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    /// <summary>Lets the program choose the editor of one cell (RepositoryItem starts as the column's).</summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem, object cellValue)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
            CellValue = cellValue;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
        public object CellValue { get; private set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class FooterCellInfo
    {
        public string DisplayText { get; set; }
    }

    /// <summary>Painting one footer cell (the column's total).</summary>
    public class FooterCellCustomDrawEventArgs : EventArgs
    {
        internal FooterCellCustomDrawEventArgs(Graphics g, Rectangle bounds, GridColumn column, string text, AppearanceObject appearance)
        {
            Graphics = g;
            Cache = new GraphicsCache(g);
            Bounds = bounds;
            Column = column;
            Info = new FooterCellInfo { DisplayText = text };
            Appearance = appearance;
        }

        public Graphics Graphics { get; private set; }
        public GraphicsCache Cache { get; private set; }
        public Rectangle Bounds { get; private set; }
        public GridColumn Column { get; private set; }
        public FooterCellInfo Info { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);

    /// <summary>The grid view: a table of rows and columns with the events and options the program sets.</summary>
    public class GridView : ColumnView
    {
        public GridView()
        {
            OptionsView = new GridOptionsView { View = this };
            OptionsSelection = new GridOptionsSelection { View = this };
            OptionsDetail = new GridOptionsDetail();
            RowHeight = -1;
        }

        public GridView(GridControl ownerGrid) : this()
        {
            GridControl = ownerGrid;
        }

        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsDetail OptionsDetail { get; private set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        private int rowHeight;

        public int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = value; OnColumnsChanged(); }
        }

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event RowCellClickEventHandler RowCellClick;
        public event RowClickEventHandler RowClick;
        public event InitNewRowEventHandler InitNewRow;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        internal override bool MultiSelectActive
        {
            get { return OptionsSelection.MultiSelect; }
        }

        internal override void OnInitNewRow(int rowHandle)
        {
            RowModified = true;
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(rowHandle));
        }

        /// <summary>What is under a point of the GridControl.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            return Grid != null ? Grid.CalcHitInfo(pt) : new GridHitInfo();
        }

        public void MakeRowVisible(int rowHandle)
        {
            Grid?.MakeRowVisible(rowHandle);
        }

        /// <summary>Widths the columns to their texts.</summary>
        public void BestFitColumns()
        {
            Grid?.BestFitColumns();
        }

        internal RepositoryItem GetCellEditor(int rowHandle, GridColumn c)
        {
            RepositoryItem item = c.ColumnEdit;
            if (item == null)
            {
                Type t = Nullable.GetUnderlyingType(c.ColumnType) ?? c.ColumnType;
                item = t == typeof(bool) ? new RepositoryItemCheckEdit()
                    : t == typeof(DateTime) ? new RepositoryItemDateEdit()
                    : (RepositoryItem)new RepositoryItemTextEdit();
            }
            if (CustomRowCellEdit != null)
            {
                CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs(rowHandle, c, item, GetRowCellValue(rowHandle, c));
                CustomRowCellEdit(this, e);
                item = e.RepositoryItem ?? item;
            }
            return item;
        }

        internal bool HasCustomDrawCell
        {
            get { return CustomDrawCell != null; }
        }

        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e)
        {
            CustomDrawCell?.Invoke(this, e);
        }

        internal void RaiseCustomDrawFooterCell(FooterCellCustomDrawEventArgs e)
        {
            CustomDrawFooterCell?.Invoke(this, e);
        }

        /// <summary>The look of a cell: column appearance, then RowStyle and RowCellStyle handlers.</summary>
        internal AppearanceObject GetCellAppearance(int rowHandle, GridColumn c, object value)
        {
            AppearanceObject a = new AppearanceObject();
            CopyAppearance(c.AppearanceCell, a);
            if (c.ColumnEdit != null)
            {
                CopyAppearance(c.ColumnEdit.Appearance, a);
            }
            if (rowHandle >= 0)
            {
                RowStyle?.Invoke(this, new RowStyleEventArgs(rowHandle, a));
                RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, c, value, a));
            }
            return a;
        }

        private static void CopyAppearance(AppearanceObject from, AppearanceObject to)
        {
            if (!from.BackColor.IsEmpty)
            {
                to.BackColor = from.BackColor;
            }
            if (!from.ForeColor.IsEmpty)
            {
                to.ForeColor = from.ForeColor;
            }
            if (from.Options.UseFont)
            {
                to.Font = from.Font;
            }
            if (from.TextOptions.HAlignment != HorzAlignment.Default)
            {
                to.TextOptions.HAlignment = from.TextOptions.HAlignment;
            }
        }

        internal bool RaiseRowCellClick(RowCellClickEventArgs e)
        {
            RowCellClick?.Invoke(this, e);
            return e.Handled;
        }

        internal bool RaiseRowClick(RowClickEventArgs e)
        {
            RowClick?.Invoke(this, e);
            return e.Handled;
        }

        /// <summary>The total of a column over the shown rows, formatted by its SummaryItem.</summary>
        internal string GetSummaryText(GridColumn c)
        {
            SummaryItemType t = c.SummaryItem.SummaryType;
            if (t == SummaryItemType.None || t == SummaryItemType.Custom)
            {
                return "";
            }
            string field = string.IsNullOrEmpty(c.SummaryItem.FieldName) ? c.FieldName : c.SummaryItem.FieldName;
            List<decimal> vals = new List<decimal>();
            int count = 0;
            for (int h = 0; h < RowCount; h++)
            {
                object v = GetRowCellValue(h, field);
                count++;
                if (v != null && v != DBNull.Value && !(v is string))
                {
                    try
                    {
                        vals.Add(Convert.ToDecimal(v));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            object result;
            switch (t)
            {
                case SummaryItemType.Count: result = count; break;
                case SummaryItemType.Sum: result = vals.Sum(); break;
                case SummaryItemType.Min: result = vals.Count > 0 ? vals.Min() : 0m; break;
                case SummaryItemType.Max: result = vals.Count > 0 ? vals.Max() : 0m; break;
                default: result = vals.Count > 0 ? vals.Average() : 0m; break;
            }
            string fmt = c.SummaryItem.DisplayFormat;
            return string.IsNullOrEmpty(fmt) ? Convert.ToString(result, CultureInfo.CurrentCulture) : string.Format(CultureInfo.CurrentCulture, fmt, result);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>What lies under a point of the grid: a row cell, a row, a column header.</summary>
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRowCell { get; internal set; }
        public bool InRow { get; internal set; }
    }
}
