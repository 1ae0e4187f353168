using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The product's grid control.
    /// </summary>
    public class DevExpressGridControl : GridControl
    {
    }

    /// <summary>
    /// The product's grid view: its rows and headers follow the custom font of their kind.
    /// </summary>
    public class DevExpressGridView : GridView
    {
        public void UseCustomFont(CustomFontUserType aType, Font aFont)
        {
            Appearance.Row.Font = aFont;
            Appearance.HeaderPanel.Font = aFont;
            LayoutChanged();
        }
    }
}
