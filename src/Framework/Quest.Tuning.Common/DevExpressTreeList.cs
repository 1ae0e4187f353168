using System.ComponentModel;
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

        public void UseCustomFont(CustomFontUserType aType, System.Drawing.Font aFont)
        {
            Font = aFont;
        }
    }
}
