// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// DevExpress.XtraGrid.Views.Grid.GridOptionsMenu: which of the grid's own menus are offered
// (kept; this stand-in's grid has no built-in menu entries).
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Grid
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }
}
