// Stand-in for DevExpress namespaces the project imports but uses nothing from
// (DevExpress.XtraBars.Helpers, DevExpress.XtraGrid.Views.Layout, DevExpress.XtraGrid.Views.Grid.ViewInfo).
namespace DevExpress.XtraBars.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class NamespaceMarker { } }
