using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The product's tree list. Its popup menu (copy, expand, save as) comes from
    /// TCommonPopupActions.TreeList.AttachMenu.
    /// </summary>
    public class DevExpressTreeList : TreeList
    {
        public DevExpressTreeList()
        {
        }

        public DevExpressTreeList(IContainer aContainer) : this()
        {
            aContainer?.Add(this);
        }

        /// <summary>
        /// The popup menu kept with the tree list; its owner opens it (TCommonPopupActions.TreeList.ShowPopupMenu).
        /// </summary>
        public PopupMenu PopupMenu { get; set; }

        public void UseCustomFont(CustomFontUserType aType, System.Drawing.Font aFont)
        {
            Font = aFont;
        }
    }
}
