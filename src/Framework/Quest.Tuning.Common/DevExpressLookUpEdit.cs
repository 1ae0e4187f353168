using System.Drawing;
using System.Resources;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Where a lookup keeps the layout of its drop-down list.
    /// </summary>
    public interface ILookUpEditLayout
    {
        bool UseLayout { get; set; }
        string LayoutFileName { get; set; }
        ResourceManager LayoutResourceManager { get; set; }
    }

    /// <summary>
    /// The product's lookup editor.
    /// </summary>
    public class DevExpressLookUpEdit : LookUpEdit, ILookUpEditLayout
    {
        public bool UseLayout { get; set; }
        public string LayoutFileName { get; set; }
        public ResourceManager LayoutResourceManager { get; set; }

        public void UseCustomFont(CustomFontUserType aType, Font aFont)
        {
            Font = aFont;
        }
    }
}
