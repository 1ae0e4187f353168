// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// DevExpress.Data.SelectionChangedEventArgs: the selected rows of a view changed. Also
// UnboundColumnType, the kind of value an unbound column (one whose values the view's
// CustomUnboundColumnData handler gives and takes) holds.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue) { }

        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>Bound: the column shows its data source field; the others are unbound.</summary>
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
