using System.Drawing;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The user control the product's controls derive from. A control that subscribes to
    /// CustomFontUtil gets the chosen font through UseCustomFont.
    /// </summary>
    public class BaseXtraUserControl : XtraUserControl
    {
        /// <summary>
        /// Applies the font chosen for aType; by default it becomes the control's font.
        /// </summary>
        public virtual void UseCustomFont(CustomFontUserType aType, Font aFont)
        {
            Font = aFont;
        }
    }
}
