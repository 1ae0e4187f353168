// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The settings of a date editor: its buttons and the settings of the time part of its calendar.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }
}
