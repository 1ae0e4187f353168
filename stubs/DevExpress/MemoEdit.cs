// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// MemoEdit: a multi-line TextEdit with a vertical scroll bar; Enter makes a new line.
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
