/*
 * Contract for list forms: each exposes its menu item and its MasterSource data class.
 */
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Data;
using FenneLia.ModelLocal;
using MenuItem = FenneLia.ModelLocal.MenuItem;
using System.Windows.Forms;

namespace FenneLia.Forms
{
    interface IDataListForm
    {
        MenuItem Module { get; set; }

        MasterSource DataClass { get; set; }
    }
}
