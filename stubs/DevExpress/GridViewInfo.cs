// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The grid view's layout as its callers read it (DevExpress.XtraGrid.Views.Grid.ViewInfo):
// GridView.GetViewInfo() gives a GridViewInfo whose ColumnsInfo holds each shown column
// header's bounds (a GridColumnInfoArgs), and whose GetGridCellInfo / GetGridRowInfo give the
// bounds of a cell or row on screen (the new-item row included), all in grid coordinates and
// read from the DataGridView at the time of the call. A header's elements are drawn by a
// HeaderObjectPainter: its inner elements (the sort glyph of GridElementsPainter.SortedShape).
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Grid.Drawing;

namespace DevExpress.Utils.Drawing
{
    /// <summary>A header: its bounds, state, caption and inner elements (such as the sort glyph).</summary>
    public class HeaderObjectInfoArgs : ObjectInfoArgs
    {
        public string Caption { get; set; } = "";
        public DrawElementInfoCollection InnerElements { get; } = new DrawElementInfoCollection();
    }

    /// <summary>Draws a header's inner elements.</summary>
    public class HeaderObjectPainter : ObjectPainter
    {
        public override void DrawObject(ObjectInfoArgs e)
        {
            if (e is HeaderObjectInfoArgs header) header.InnerElements.Draw(e.Cache);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Drawing
{
    /// <summary>The painters of the grid's parts.</summary>
    public class GridElementsPainter
    {
        public ObjectPainter SortedShape { get; } = new SortedShapePainter();
        public ObjectPainter Column { get; } = new HeaderObjectPainter();
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>A column header as shown.</summary>
    public class GridColumnInfoArgs : HeaderObjectInfoArgs
    {
        public GridColumnInfoArgs(GridColumn column, Rectangle bounds, GridElementsPainter painter)
        {
            Column = column;
            Bounds = bounds;
            ElementsPainter = painter;
        }

        public GridColumn Column { get; }

        // Non-public, as callers reach it by reflection.
        internal GridElementsPainter ElementsPainter { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>The headers of the shown columns, by column (null for a column not shown).</summary>
    public class GridColumnsInfo
    {
        private readonly GridView view;

        internal GridColumnsInfo(GridView view) { this.view = view; }

        public GridColumnInfoArgs this[GridColumn column] => view.ColumnInfoOf(column);
    }

    public class GridCellInfo
    {
        public GridCellInfo(int rowHandle, GridColumn column, Rectangle bounds)
        {
            RowHandle = rowHandle;
            Column = column;
            Bounds = bounds;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public Rectangle Bounds { get; }

        /// <summary>Where the cell's value is drawn: the cell's bounds.</summary>
        public Rectangle CellValueRect => Bounds;
    }

    public class GridRowInfo
    {
        public GridRowInfo(int rowHandle, Rectangle bounds)
        {
            RowHandle = rowHandle;
            Bounds = bounds;
        }

        public int RowHandle { get; }
        public Rectangle Bounds { get; }
    }

    public class GridViewInfo
    {
        private readonly GridView view;

        public GridViewInfo(GridView view)
        {
            this.view = view;
            ColumnsInfo = new GridColumnsInfo(view);
        }

        public GridView View => view;

        public GridColumnsInfo ColumnsInfo { get; }

        /// <summary>The cell on screen, or null.</summary>
        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column) => view.CellInfoOf(rowHandle, column);

        /// <summary>The cell under a hit, or null.</summary>
        public GridCellInfo GetGridCellInfo(GridHitInfo hit) => hit == null ? null : view.CellInfoOf(hit.RowHandle, hit.Column);

        /// <summary>The row on screen (also the new-item row), or null.</summary>
        public GridRowInfo GetGridRowInfo(int rowHandle) => view.RowInfoOf(rowHandle);
    }
}
