// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs: a column header about to be
// drawn (GridView.CustomDrawColumnHeader). The handler draws on e.Graphics / e.Cache within
// e.Bounds, may draw the header's inner elements through e.Painter.DrawObject(e.Info), and sets
// Handled to keep the default header from being drawn.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class ColumnHeaderCustomDrawEventArgs : EventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, GridColumnInfoArgs info, ObjectPainter painter, AppearanceObject appearance)
        {
            Cache = cache;
            Info = info;
            Painter = painter;
            Appearance = appearance;
            info.Cache = cache;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public HeaderObjectInfoArgs Info { get; }
        public ObjectPainter Painter { get; }
        public AppearanceObject Appearance { get; }
        public GridColumn Column => ((GridColumnInfoArgs)Info).Column;
        public Rectangle Bounds => Info.Bounds;
        public bool Handled { get; set; }
    }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
}

namespace DevExpress.Utils
{
    public partial class AppearanceObject
    {
        /// <summary>Draws text in the given font and brush.</summary>
        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds, Font font, Brush foreBrush, StringFormat format)
        {
            if (format != null) cache.Graphics.DrawString(text, font, foreBrush, bounds, format);
            else cache.Graphics.DrawString(text, font, foreBrush, bounds);
        }
    }
}
