using System.Collections.Generic;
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

        private bool FEnableFixedRows;
        private readonly List<int> FFixedRowsList = new List<int>();

        /// <summary>
        /// True shows the rows of FixedRowsList at the top, frozen there while the others scroll;
        /// the change shows at the next RefreshData.
        /// </summary>
        public bool EnableFixedRows
        {
            get { return FEnableFixedRows; }
            set { FEnableFixedRows = value; }
        }

        /// <summary>The data source positions of the fixed rows.</summary>
        public List<int> FixedRowsList
        {
            get { return FFixedRowsList; }
        }

        /// <summary>The colour of the line under the fixed rows.</summary>
        public Color FixedRowLineColor { get; set; }

        protected override ICollection<int> RowsShownFirst
        {
            get { return FEnableFixedRows ? FFixedRowsList : null; }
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
