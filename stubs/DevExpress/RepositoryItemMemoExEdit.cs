// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// RepositoryItemMemoExEdit: the settings of a grid cell editor whose drop-down is a multi-line
// text box; RaiseCloseUp raises CloseUp with the text and how the drop-down was closed.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public event CloseUpEventHandler CloseUp;

        public bool ShowIcon { get; set; } = true;

        /// <summary>Raises CloseUp; returns the value to keep (the old one when not accepted).</summary>
        public object RaiseCloseUp(object sender, object oldValue, object value, PopupCloseMode mode)
        {
            var e = new CloseUpEventArgs(value, mode == PopupCloseMode.Normal, mode);
            CloseUp?.Invoke(sender, e);
            return e.AcceptValue ? e.Value : oldValue;
        }
    }
}
