// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// MemoEdit of DevExpress.XtraEditors: a TextEdit of several lines with a vertical scroll bar.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
            WordWrap = true;
        }
    }
}
