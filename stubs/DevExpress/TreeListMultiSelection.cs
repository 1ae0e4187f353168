// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The selected nodes of a tree list. Moving the focus selects the focused node alone (or adds it,
// with Ctrl held in a multi-select list); Add and Clear change the selection in code.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> FNodes = new List<TreeListNode>();

        public int Count => FNodes.Count;

        public TreeListNode this[int index] => FNodes[index];

        public void Add(TreeListNode node)
        {
            if (node != null && !FNodes.Contains(node)) FNodes.Add(node);
        }

        public void Clear() => FNodes.Clear();

        internal void FocusMoved(TreeListNode node, bool keep)
        {
            if (!keep) FNodes.Clear();
            Add(node);
        }

        public IEnumerator<TreeListNode> GetEnumerator() => FNodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
}
