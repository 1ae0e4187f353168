// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The arguments of ColumnView.CustomColumnSort: raised for two rows' values of a column whose
// SortMode is Custom; a handler that sets Handled gives the order in Result (<0, 0, >0).
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, object row1, object row2)
        {
            Column = column;
            Value1 = value1;
            Value2 = value2;
            RowObject1 = row1;
            RowObject2 = row2;
        }

        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public object RowObject1 { get; }
        public object RowObject2 { get; }
        public bool Handled { get; set; }
        public int Result { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
}
