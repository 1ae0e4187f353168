// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// DevExpress.Utils.Drawing: what a painter draws (ObjectInfoArgs: bounds, state and the
// GraphicsCache to draw on), the painter (ObjectPainter.DrawObject), the inner elements of an
// element (DrawElementInfoCollection: added with their painters, laid out at the right of the
// owner by CalcBounds) and the sort glyph of a column header (SortedShapeObjectInfoArgs, drawn
// by SortedShapePainter as a small triangle).
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
    }

    public class ObjectPainter
    {
        /// <summary>Draws the element on e.Cache.</summary>
        public virtual void DrawObject(ObjectInfoArgs e) { }

        /// <summary>The width and height the element needs.</summary>
        public virtual Size CalcObjectMinBounds(ObjectInfoArgs e) => Size.Empty;
    }

    /// <summary>An inner element and the painter that draws it.</summary>
    public class DrawElementInfo
    {
        public DrawElementInfo(ObjectPainter painter, ObjectInfoArgs elementInfo)
        {
            ElementPainter = painter;
            ElementInfo = elementInfo;
        }

        public ObjectPainter ElementPainter { get; }
        public ObjectInfoArgs ElementInfo { get; }
        public bool Visible { get; set; } = true;
    }

    public class DrawElementInfoCollection : IEnumerable<DrawElementInfo>
    {
        private readonly List<DrawElementInfo> items = new List<DrawElementInfo>();

        public int Count => items.Count;

        public DrawElementInfo this[int index] => items[index];

        public DrawElementInfo Add(ObjectPainter painter, ObjectInfoArgs info)
        {
            var element = new DrawElementInfo(painter, info);
            items.Add(element);
            return element;
        }

        public void Clear() => items.Clear();

        /// <summary>Places the elements side by side from the right edge of bounds inwards.</summary>
        public void CalcBounds(ObjectInfoArgs owner, GraphicsCache cache, Rectangle client, Rectangle bounds)
        {
            int right = bounds.Right;
            foreach (DrawElementInfo element in items)
            {
                Size size = element.ElementPainter.CalcObjectMinBounds(element.ElementInfo);
                right -= size.Width;
                element.ElementInfo.Bounds = new Rectangle(right, bounds.Top + (bounds.Height - size.Height) / 2, size.Width, size.Height);
                element.ElementInfo.Cache = cache ?? owner?.Cache;
            }
        }

        /// <summary>Draws the visible elements.</summary>
        public void Draw(GraphicsCache cache)
        {
            foreach (DrawElementInfo element in items)
            {
                if (!element.Visible) continue;
                if (cache != null) element.ElementInfo.Cache = cache;
                element.ElementPainter.DrawObject(element.ElementInfo);
            }
        }

        public IEnumerator<DrawElementInfo> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SortedShapeObjectInfoArgs : ObjectInfoArgs
    {
        public bool Ascending { get; set; } = true;
    }

    /// <summary>A triangle pointing up (ascending) or down (descending).</summary>
    public class SortedShapePainter : ObjectPainter
    {
        public override Size CalcObjectMinBounds(ObjectInfoArgs e) => new Size(16, 8);

        public override void DrawObject(ObjectInfoArgs e)
        {
            if (e.Graphics == null) return;
            Rectangle r = e.Bounds;
            int cx = r.Left + r.Width / 2;
            Point[] shape = ((SortedShapeObjectInfoArgs)e).Ascending
                ? new[] { new Point(cx - 4, r.Bottom - 1), new Point(cx + 4, r.Bottom - 1), new Point(cx, r.Top + 1) }
                : new[] { new Point(cx - 4, r.Top + 1), new Point(cx + 4, r.Top + 1), new Point(cx, r.Bottom - 1) };
            e.Graphics.FillPolygon(Brushes.DimGray, shape);
        }
    }
}
