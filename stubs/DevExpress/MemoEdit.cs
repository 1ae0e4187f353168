// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// MemoEdit of DevExpress.XtraEditors: the TextEdit of TextEditors.cs shown over several lines,
// with a vertical scroll bar and words wrapped.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            WordWrap = true;
            ScrollBars = ScrollBars.Vertical;
            AcceptsReturn = true;
        }
    }
}
