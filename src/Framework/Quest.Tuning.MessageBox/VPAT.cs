using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace Quest.Tuning.MessageBox
{
    /// <summary>
    /// Keyboard access for screens (accessibility): keys that move through a list without the mouse.
    /// </summary>
    public static class VPAT
    {
        /// <summary>
        /// Ctrl+Home and Ctrl+End move a tree list's focus to its first and its last node.
        /// </summary>
        public static void HandleKeyScroll(Control aControl, Keys aKeyData)
        {
            TreeList tree = aControl as TreeList;
            if (tree == null || tree.Nodes.Count == 0)
                return;
            if (aKeyData == (Keys.Control | Keys.Home))
                tree.FocusedNode = tree.Nodes[0];
            else if (aKeyData == (Keys.Control | Keys.End))
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = tree.Nodes[tree.Nodes.Count - 1];
                while (node.Expanded && node.Nodes.Count > 0)
                    node = node.Nodes[node.Nodes.Count - 1];
                tree.FocusedNode = node;
            }
        }
    }
}
