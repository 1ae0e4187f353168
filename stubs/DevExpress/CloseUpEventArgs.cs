// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// CloseUp: raised when a drop-down editor's popup closes, with the value the popup holds and how
// it was closed; a handler may replace the value or refuse it (AcceptValue).
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue, PopupCloseMode closeMode)
        {
            Value = value;
            AcceptValue = acceptValue;
            CloseMode = closeMode;
        }

        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
}
