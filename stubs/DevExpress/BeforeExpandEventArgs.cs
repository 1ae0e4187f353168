// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// BeforeExpand of the tree list: raised before a node's children are shown; a handler may fill
// the node's children then, or set CanExpand false to keep it collapsed.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { CanExpand = true; }

        public bool CanExpand { get; set; }
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
}
