// Stands in for DevExpress (DevExpress.XtraGrid.Columns): grid columns. A column reads the field FieldName of each
// row (or, when UnboundType is set, asks the view's CustomUnboundColumnData); its settings tell the view how to show,
// sort, filter, edit and total it. Own code, written from the program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }

    public class OptionsColumn
    {
        internal ColumnView View;
        private bool allowEdit = true;

        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; View?.OnColumnsChanged(); }
        }

        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    /// <summary>Total shown in the view's footer under the column.</summary>
    public class GridColumnSummaryItem
    {
        internal GridColumn Column;
        private SummaryItemType summaryType = SummaryItemType.None;
        private string displayFormat = "";

        public SummaryItemType SummaryType
        {
            get { return summaryType; }
            set { summaryType = value; Column?.Changed(); }
        }

        public string DisplayFormat
        {
            get { return displayFormat; }
            set { displayFormat = value ?? ""; Column?.Changed(); }
        }

        public string FieldName { get; set; }
    }

    public class GridColumn
    {
        private string fieldName = "";
        private string caption;
        private bool visible = true;
        private int visibleIndex = -1;
        private int width = 75;
        private ColumnSortOrder sortOrder;
        private RepositoryItem columnEdit;
        private UnboundColumnType unboundType;
        internal string FilterText = "";
        internal Type BoundType;

        public GridColumn()
        {
            DisplayFormat = new FormatInfo();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            AppearanceCell.Changed += (s, e) => Changed();
            AppearanceHeader.Changed += (s, e) => Changed();
            OptionsColumn = new OptionsColumn();
            OptionsFilter = new OptionsColumnFilter();
            SummaryItem = new GridColumnSummaryItem { Column = this };
        }

        internal ColumnView OwnerView;

        public ColumnView View
        {
            get { return OwnerView; }
        }

        public string Name { get; set; }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; Changed(); }
        }

        public string Caption
        {
            get { return caption ?? SplitName(fieldName); }
            set { caption = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                {
                    return;
                }
                visible = value;
                if (value && visibleIndex < 0 && OwnerView != null)
                {
                    visibleIndex = OwnerView.NextVisibleIndex();
                }
                Changed();
            }
        }

        /// <summary>Place among the visible columns; negative hides the column.</summary>
        public int VisibleIndex
        {
            get { return visible ? visibleIndex : -1; }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                Changed();
            }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                SortIndex = value == ColumnSortOrder.None ? -1 : OwnerView?.NextSortIndex(this) ?? 0;
                OwnerView?.OnSortChanged();
            }
        }

        internal int SortIndex = -1;

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; Changed(); }
        }

        public UnboundColumnType UnboundType
        {
            get { return unboundType; }
            set { unboundType = value; Changed(); }
        }

        /// <summary>Type of the column's values (the bound field's type, or the unbound type).</summary>
        public Type ColumnType
        {
            get
            {
                switch (unboundType)
                {
                    case UnboundColumnType.Integer: return typeof(int);
                    case UnboundColumnType.Decimal: return typeof(decimal);
                    case UnboundColumnType.DateTime: return typeof(DateTime);
                    case UnboundColumnType.String: return typeof(string);
                    case UnboundColumnType.Boolean: return typeof(bool);
                    case UnboundColumnType.Object: return typeof(object);
                }
                return BoundType ?? typeof(object);
            }
        }

        public FormatInfo DisplayFormat { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public GridColumnSummaryItem SummaryItem { get; private set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        internal void Changed()
        {
            OwnerView?.OnColumnsChanged();
        }

        /// <summary>"DatDok" -> "Dat Dok", as captions of populated columns read.</summary>
        private static string SplitName(string name)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && char.IsLower(name[i - 1]))
                {
                    sb.Append(' ');
                }
                sb.Append(name[i]);
            }
            return sb.ToString();
        }
    }

    public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public GridColumn this[int index]
        {
            get { return (GridColumn)List[index]; }
        }

        /// <summary>The column with this FieldName (else with this Name), or null.</summary>
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in List)
            {
                if (c.FieldName == fieldName)
                {
                    return c;
                }
            }
            return null;
        }

        public GridColumn ColumnByName(string name)
        {
            foreach (GridColumn c in List)
            {
                if (c.Name == name)
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// This stub has only Add; the library's collection also has AddRange, AddField and
        /// AddVisible.
        /// </summary>
        public int Add(GridColumn column)
        {
            return List.Add(column);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            GridColumn c = (GridColumn)value;
            c.OwnerView = view;
            c.OptionsColumn.View = view;
            if (c.Visible && c.VisibleIndex < 0)
            {
                c.VisibleIndex = view.NextVisibleIndex();
            }
            view.OnColumnAdded(c);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((GridColumn)value).OwnerView = null;
            view.OnColumnsChanged();
        }

        protected override void OnClearComplete()
        {
            view.OnColumnsChanged();
        }

        IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator()
        {
            foreach (GridColumn c in List)
            {
                yield return c;
            }
        }
    }
}
