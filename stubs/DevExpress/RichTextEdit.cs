// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// Rich text drawn in a grid cell: RichTextEditViewInfo holds the RTF (EditValue) of one cell; its
// text is read through a RichTextBox and drawn word-wrapped with the appearance's font
// (RichTextEditPainter.DrawRTF); GetViewer().GetEditorHeight measures that text. Text that is not
// RTF is drawn as it is. Colours and fonts inside the RTF are not drawn.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRichTextEdit : RepositoryItem
    {
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Measures the text of a view info.</summary>
    public class RichTextViewer
    {
        private readonly RichTextEditViewInfo info;

        internal RichTextViewer(RichTextEditViewInfo info) { this.info = info; }

        /// <summary>The height the text takes at the width, at most maxHeight, scaled.</summary>
        public int GetEditorHeight(Graphics g, int width, int maxHeight, float scale)
        {
            SizeF size = g.MeasureString(info.PlainText, info.Appearance.GetFont(), Math.Max(1, width));
            int height = (int)Math.Ceiling(size.Height * scale) + 2;
            return maxHeight > 0 ? Math.Min(height, maxHeight) : height;
        }
    }

    public class RichTextEditViewInfo
    {
        private object editValue;

        public RichTextEditViewInfo(RepositoryItem item)
        {
            Item = item;
        }

        public RepositoryItem Item { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public Rectangle Bounds { get; private set; }

        /// <summary>The RTF (or plain text) shown.</summary>
        public object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                PlainText = ToPlainText(value as string ?? Convert.ToString(value) ?? "");
            }
        }

        /// <summary>The text of EditValue without its RTF markup.</summary>
        public string PlainText { get; private set; } = "";

        public void CalcViewInfo(Graphics g, MouseButtons buttons, Point mousePosition, Rectangle bounds) => Bounds = bounds;

        public RichTextViewer GetViewer() => new RichTextViewer(this);

        private static string ToPlainText(string text)
        {
            if (!text.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal)) return text;
            try
            {
                using (var box = new RichTextBox())
                {
                    box.Rtf = text;
                    return box.Text;
                }
            }
            catch (ArgumentException)
            {
                return text;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public static class RichTextEditPainter
    {
        /// <summary>Draws the view info's text in its bounds, word-wrapped.</summary>
        public static void DrawRTF(ViewInfo.RichTextEditViewInfo info, GraphicsCache cache)
        {
            if (info == null || cache == null || string.IsNullOrEmpty(info.PlainText)) return;
            TextRenderer.DrawText(cache.Graphics, info.PlainText, info.Appearance.GetFont(), info.Bounds,
                info.Appearance.GetForeColor(), TextFormatFlags.WordBreak | TextFormatFlags.Left | TextFormatFlags.Top);
        }
    }
}
