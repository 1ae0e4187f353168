// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// A grid view's built-in menu settings; kept as plain values (the stand-in grid has no built-in
// menus, the callers show their own from ShowGridMenu).
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsMenu
    {
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }
}
