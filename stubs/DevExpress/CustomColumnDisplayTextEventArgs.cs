// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The arguments of a grid view's CustomColumnDisplayText: the cell's value and the text to show.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
            DisplayText = displayText ?? "";
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }

        /// <summary>The text the cell shows; a handler may change it.</summary>
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
}
