using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Quest.Tuning.Common
{
    public static partial class TCommonPopupActions
    {
        /// <summary>
        /// The popup menu of the product's text editors: Cut, Copy, Paste and Select All, opened
        /// by a right click on the editor.
        /// </summary>
        public static class Editor
        {
            /// <summary>
            /// Fills aMenu with the edit entries acting on aEditor (Cut and Paste left out for a
            /// read-only editor) and opens it on the editor's right click.
            /// </summary>
            public static void AttachMenu(BarManager aManager, PopupMenu aMenu, TextBoxBase aEditor, bool aReadOnly)
            {
                if (aMenu == null || aEditor == null)
                    return;
                if (aMenu.ItemLinks.Count == 0)
                {
                    if (!aReadOnly)
                        AddItem(aManager, aMenu, "Cut", aEditor.Cut);
                    AddItem(aManager, aMenu, "Copy", aEditor.Copy);
                    if (!aReadOnly)
                        AddItem(aManager, aMenu, "Paste", aEditor.Paste);
                    AddItem(aManager, aMenu, "Select All", aEditor.SelectAll);
                }
                aManager?.SetPopupContextMenu(aEditor, aMenu);
            }

            private static void AddItem(BarManager aManager, PopupMenu aMenu, string aCaption, System.Action aAction)
            {
                BarButtonItem item = new BarButtonItem(aManager, aCaption);
                item.ItemClick += (sender, e) => aAction();
                aMenu.AddItem(item);
            }
        }
    }
}
