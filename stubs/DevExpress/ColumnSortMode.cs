// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// How a grid column's rows are ordered: by value, by display text, or by the view's
// CustomColumnSort event.
namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
}
