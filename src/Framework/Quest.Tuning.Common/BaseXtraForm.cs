using System.Drawing;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The form the product's dialogs derive from. A dialog that subscribes to CustomFontUtil gets
    /// the chosen font through UseCustomFont.
    /// </summary>
    public class BaseXtraForm : XtraForm
    {
        /// <summary>
        /// Applies the font chosen for aType; by default it becomes the form's font.
        /// </summary>
        public virtual void UseCustomFont(CustomFontUserType aType, Font aFont)
        {
            Font = aFont;
        }
    }
}
