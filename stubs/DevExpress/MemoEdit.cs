// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// RepositoryItemMemoEdit: the settings of a multi-line text editor, as a cell editor of a grid or
// tree list column (ColumnEdit). It is a text editor's settings; the cell shows its value as text.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }
}
