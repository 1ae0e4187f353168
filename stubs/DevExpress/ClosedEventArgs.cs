// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// Closed: raised after a drop-down editor's popup has closed, with how it was closed.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode)
        {
            CloseMode = closeMode;
        }

        public PopupCloseMode CloseMode { get; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}
