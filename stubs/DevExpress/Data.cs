// Stands in for DevExpress (DevExpress.Data and DevExpress.Data.Linq): sort/summary enums, selection event arguments
// and LinqServerModeSource, which hands its query to the grid or lookup it is bound to. Own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; private set; }
        public int ControllerRow { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Linq
{
    /// <summary>
    /// A query for a grid or lookup. The real component pages the query on the server; this one runs it when the
    /// control binds to it (and on Reload) and the control sorts and filters the rows itself.
    /// </summary>
    public class LinqServerModeSource : Component, IListSource
    {
        private IQueryable queryableSource;
        private Type elementType;

        /// <summary>Raised by Reload (and when the query changes): bound controls read the rows again.</summary>
        internal event EventHandler Reloaded;

        public IQueryable QueryableSource
        {
            get { return queryableSource; }
            set { queryableSource = value; Reloaded?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>Type of the rows; by default the query's element type.</summary>
        public Type ElementType
        {
            get { return elementType ?? queryableSource?.ElementType; }
            set { elementType = value; }
        }

        /// <summary>Name of the key property (stored; row identity comes from the rows themselves).</summary>
        public string KeyExpression { get; set; }

        public void Reload()
        {
            Reloaded?.Invoke(this, EventArgs.Empty);
        }

        bool IListSource.ContainsListCollection
        {
            get { return false; }
        }

        /// <summary>Runs the query and returns its rows.</summary>
        IList IListSource.GetList()
        {
            ArrayList rows = new ArrayList();
            if (queryableSource != null)
            {
                foreach (object o in queryableSource)
                {
                    rows.Add(o);
                }
            }
            return rows;
        }
    }
}
