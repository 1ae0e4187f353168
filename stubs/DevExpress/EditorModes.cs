// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// Editor settings the designers set: how a check box shows a null value, how a picture editor
// stores its picture, and how a tree list draws its lines. Kept as plain values.
namespace DevExpress.XtraEditors.Controls
{
    public enum StyleIndeterminate { Checked, Unchecked, Grayed, Inactive }

    public enum PictureStoreMode { Default, Image, ByteArray, Object }
}

namespace DevExpress.XtraTreeList
{
    public enum LineStyle { None, Percent50, Dark, Solid, Light, Wide, Large }
}
