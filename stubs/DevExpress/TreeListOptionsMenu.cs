// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// TreeListOptionsMenu of DevExpress.XtraTreeList: which built-in menus the tree list offers
// (kept without effect: the stand-in tree list shows no built-in menus).
namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }
}
