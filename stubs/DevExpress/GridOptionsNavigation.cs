// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// DevExpress.XtraGrid.Views.Grid.GridOptionsNavigation: how the keys move the focus (the grid view
// honours EnterMoveNextColumn; the others are kept).
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Grid
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridOptionsNavigation
    {
        public bool EnterMoveNextColumn { get; set; }
        public bool UseTabKey { get; set; } = true;
        public bool AutoFocusNewRow { get; set; }
    }
}
