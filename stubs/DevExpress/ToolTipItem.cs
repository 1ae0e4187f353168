// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The lines of a SuperToolTip (DevExpress.Utils): a title line and text lines indented by
// LeftIndent pixels; ToolTipController shows them.
namespace DevExpress.Utils
{
    public class BaseToolTipItem
    {
        public string Text { get; set; } = "";

        public int LeftIndent { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem
    {
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
    }
}
