using System.Drawing;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The product's advanced banded grid view: its rows and band headers follow the custom font
    /// of their kind.
    /// </summary>
    public class DevExpressAdvBandedGridView : AdvBandedGridView
    {
        public void UseCustomFont(CustomFontUserType aType, Font aFont)
        {
            Appearance.Row.Font = aFont;
            Appearance.HeaderPanel.Font = aFont;
            LayoutChanged();
        }
    }
}
