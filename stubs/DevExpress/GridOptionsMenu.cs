// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// A grid view's OptionsMenu: which of its built-in menus the user may open (kept; this stand-in
// has no built-in menus).
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Grid
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridOptionsMenu
    {
        public bool EnableGroupPanelMenu { get; set; } = true;
    }
}
