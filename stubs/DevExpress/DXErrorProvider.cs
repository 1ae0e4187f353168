// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// DXErrorProvider: the error-marking component of the editors; the files name its namespace only.
using System.ComponentModel;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : Component
    {
    }
}
