// Stands in for DevExpress: namespaces the program names only in using directives (no type of them is used).
// A namespace exists only through a type, so each holds one internal marker.
namespace DevExpress.XtraTreeList
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraCharts
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraSplashScreen
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraBars.Docking
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraLayout.Utils
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraExport
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Data.Filtering.Helpers
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Data.Linq.Helpers
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Xpo.DB.Helpers
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraPivotGrid.Data
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraPrintingLinks
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Data.Async
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Data.Filtering
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class NamespaceMarker
    {
    }
}
