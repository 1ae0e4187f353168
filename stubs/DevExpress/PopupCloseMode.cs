// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// How a drop-down editor's popup was closed: Normal (the value is taken) or Cancel.
namespace DevExpress.XtraEditors
{
    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey, ButtonClick }
}
