// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The namespaces DevExpress.Data.Helpers and DevExpress.Utils.Drawing.Helpers: frmRetrieveResult
// names them in using directives but calls nothing in them, so each holds only an internal marker
// that makes the namespace exist.
namespace DevExpress.Data.Helpers
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Utils.Drawing.Helpers
{
    internal static class NamespaceMarker
    {
    }
}
