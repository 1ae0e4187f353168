// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The arguments of RepositoryItemPopupContainerEdit.QueryResultValue: when its drop-down closes
// with a value, the handler gives the value the editor takes (Value starts as the old one).
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);
}
