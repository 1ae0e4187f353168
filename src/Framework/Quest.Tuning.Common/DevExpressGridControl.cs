using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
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

        /// <summary>
        /// The point, in the grid control's coordinates, where a popup for a cell opens: the cell's
        /// bottom left corner. False when the cell is not shown.
        /// </summary>
        public static bool GetCellPopupPoint(GridView aView, int aRowHandle, GridColumn aColumn, out Point aPoint)
        {
            Rectangle bounds = aView == null ? Rectangle.Empty : aView.GetCellBounds(aRowHandle, aColumn);
            aPoint = new Point(bounds.Left, bounds.Bottom);
            return !bounds.IsEmpty;
        }
    }
}
