// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// MemoEdit of DevExpress.XtraEditors: the TextEdit of TextEditors.cs shown over several lines,
// with a vertical scroll bar and words wrapped. RepositoryItemMemoEdit: the settings of a
// multi-line text editor, as a cell editor of a grid or tree list column (ColumnEdit). It is a
// text editor's settings; the cell shows its value as text.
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

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }
}
