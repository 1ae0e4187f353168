using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using XtraTreeList = DevExpress.XtraTreeList.TreeList;

namespace Quest.Tuning.Common
{
    public static partial class TCommonPopupActions
    {
        /// <summary>
        /// The popup menu that the product's tree lists share: Copy (the focused node's shown
        /// values, tab-separated), Expand All, Collapse All, and Save As with a text, HTML or XML
        /// file. A form may hide an entry through its item's Visibility, found by name (biCopy,
        /// biExpandAll, biCollapseAll, bsiSaveAs with biText, biHtml and biXml).
        /// </summary>
        public static class TreeList
        {
            public const string cCopyName = "biCopy";
            public const string cExpandAllName = "biExpandAll";
            public const string cCollapseAllName = "biCollapseAll";
            public const string cSaveAsName = "bsiSaveAs";
            public const string cTextName = "biText";
            public const string cHtmlName = "biHtml";
            public const string cXmlName = "biXml";

            private const string cFilterHtml = "HTML files (*.html)|*.html";
            private const string cFilterXml = "XML files (*.xml)|*.xml";

            /// <summary>
            /// The tree list each menu was attached to; the menu's items act on it.
            /// </summary>
            private static readonly Dictionary<PopupMenu, XtraTreeList> FTrees = new Dictionary<PopupMenu, XtraTreeList>();

            /// <summary>
            /// Fills aMenu with the shared entries, acting on aTreeList. Attaching the same menu
            /// again only points it at aTreeList; the entries are not added twice.
            /// </summary>
            public static void AttachMenu(BarManager aManager, PopupMenu aMenu, XtraTreeList aTreeList)
            {
                if (aMenu == null || aTreeList == null)
                    return;

                lock (FTrees)
                {
                    bool known = FTrees.ContainsKey(aMenu);
                    FTrees[aMenu] = aTreeList;
                    if (known)
                        return;
                }
                aMenu.Disposed += (sender, e) => { lock (FTrees) FTrees.Remove(aMenu); };

                aMenu.AddItem(NewItem(aManager, cCopyName, "Copy", (tree) => CopyFocusedNode(tree)));
                aMenu.AddItem(NewItem(aManager, cExpandAllName, "Expand All", (tree) => tree.ExpandAll())).BeginGroup = true;
                aMenu.AddItem(NewItem(aManager, cCollapseAllName, "Collapse All", (tree) => tree.CollapseAll()));

                BarSubItem saveAs = new BarSubItem(aManager, "Save As");
                saveAs.Name = cSaveAsName;
                saveAs.AddItem(NewItem(aManager, cTextName, "Text File...", (tree) => SaveAs(tree, cTextName)));
                saveAs.AddItem(NewItem(aManager, cHtmlName, "HTML File...", (tree) => SaveAs(tree, cHtmlName)));
                saveAs.AddItem(NewItem(aManager, cXmlName, "XML File...", (tree) => SaveAs(tree, cXmlName)));
                aMenu.AddItem(saveAs).BeginGroup = true;
            }

            /// <summary>
            /// Opens aMenu at aScreenPoint for the tree list that raised a right mouse button
            /// (a MouseEventArgs) or a key (a KeyEventArgs, e.g. the menu key); other mouse
            /// buttons do nothing. The entries are enabled for what the tree list holds.
            /// </summary>
            public static void ShowPopupMenu(object sender, EventArgs e, PopupMenu aMenu, Point aScreenPoint)
            {
                XtraTreeList tree = sender as XtraTreeList;
                if (tree == null || aMenu == null)
                    return;
                MouseEventArgs mouse = e as MouseEventArgs;
                if (mouse != null && mouse.Button != MouseButtons.Right)
                    return;

                lock (FTrees)
                {
                    if (FTrees.ContainsKey(aMenu))
                        FTrees[aMenu] = tree;
                }
                bool hasNodes = tree.Nodes.Count > 0;
                bool hasChildren = false;
                foreach (TreeListNode node in tree.Nodes)
                    hasChildren |= node.HasChildren;
                SetEnabled(aMenu.ItemLinks, cCopyName, tree.FocusedNode != null);
                SetEnabled(aMenu.ItemLinks, cExpandAllName, hasChildren);
                SetEnabled(aMenu.ItemLinks, cCollapseAllName, hasChildren);
                SetEnabled(aMenu.ItemLinks, cSaveAsName, hasNodes);
                aMenu.ShowPopup(aScreenPoint);
            }

            /// <summary>
            /// Puts the focused node's shown values on the clipboard, tab-separated in column
            /// order. False when there is no focused node or the clipboard could not be set.
            /// </summary>
            public static bool CopyFocusedNode(XtraTreeList aTreeList)
            {
                TreeListNode node = aTreeList == null ? null : aTreeList.FocusedNode;
                if (node == null)
                    return false;

                List<TreeListColumn> shown = new List<TreeListColumn>();
                foreach (TreeListColumn column in aTreeList.Columns)
                    if (column.VisibleIndex >= 0)
                        shown.Add(column);
                shown.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));

                StringBuilder text = new StringBuilder();
                foreach (TreeListColumn column in shown)
                {
                    if (text.Length > 0)
                        text.Append('\t');
                    text.Append(aTreeList.GetDisplayText(node, column));
                }
                try
                {
                    Clipboard.SetText(text.Length > 0 ? text.ToString() : " ");
                    return true;
                }
                catch (ExternalException)
                {
                    return false;
                }
                catch (ThreadStateException)
                {
                    return false;
                }
            }

            private static BarButtonItem NewItem(BarManager aManager, string aName, string aCaption, Action<XtraTreeList> aAction)
            {
                BarButtonItem item = new BarButtonItem(aManager, aCaption);
                item.Name = aName;
                item.ItemClick += (sender, e) =>
                {
                    XtraTreeList tree = TreeOf(item);
                    if (tree != null && !tree.IsDisposed)
                        aAction(tree);
                };
                return item;
            }

            /// <summary>
            /// The tree list of the menu that holds aItem, directly or in its Save As submenu.
            /// </summary>
            private static XtraTreeList TreeOf(BarItem aItem)
            {
                lock (FTrees)
                {
                    foreach (KeyValuePair<PopupMenu, XtraTreeList> pair in FTrees)
                        if (Holds(pair.Key.ItemLinks, aItem))
                            return pair.Value;
                }
                return null;
            }

            private static bool Holds(IEnumerable<BarItemLink> aLinks, BarItem aItem)
            {
                foreach (BarItemLink link in aLinks)
                {
                    if (link.Item == aItem)
                        return true;
                    BarCustomContainerItem container = link.Item as BarCustomContainerItem;
                    if (container != null && Holds(container.ItemLinks, aItem))
                        return true;
                }
                return false;
            }

            private static void SetEnabled(IEnumerable<BarItemLink> aLinks, string aName, bool aEnabled)
            {
                foreach (BarItemLink link in aLinks)
                    if (link.Item.Name == aName)
                        link.Item.Enabled = aEnabled;
            }

            private static void SaveAs(XtraTreeList aTreeList, string aFormat)
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = (aFormat == cHtmlName ? cFilterHtml : aFormat == cXmlName ? cFilterXml : TFileActions.FilterTxt)
                        + "|" + TFileActions.FilterAll;
                    dialog.OverwritePrompt = true;
                    if (dialog.ShowDialog(aTreeList.FindForm()) != DialogResult.OK)
                        return;
                    if (aFormat == cHtmlName)
                        aTreeList.ExportToHtml(dialog.FileName);
                    else if (aFormat == cXmlName)
                        aTreeList.ExportToXml(dialog.FileName);
                    else
                        aTreeList.ExportToText(dialog.FileName);
                }
            }
        }
    }
}
