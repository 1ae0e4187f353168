// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// DevExpress.Utils.ToolTipController: shows a hint (a bold title over its text) in a small
// borderless window at a screen point until HideHint, or until another hint replaces it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipStyle { Default, WindowsXP, Windows7 }

    public enum ToolTipType { Default, Standard, SuperTip, Flyout }

    public class ToolTipController : Component
    {
        private HintWindow window;

        public ToolTipController() { }

        public ToolTipController(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ToolTipStyle ToolTipStyle { get; set; }
        public ToolTipType ToolTipType { get; set; }

        /// <summary>The title and text of the hint on screen; null while none is shown.</summary>
        public string ActiveTitle { get; private set; }
        public string ActiveText { get; private set; }

        /// <summary>Shows text under the title at the screen point; "&amp;&amp;" shows one ampersand.</summary>
        public void ShowHint(string toolTip, string title, Point screenPoint)
        {
            ActiveText = toolTip ?? "";
            ActiveTitle = title ?? "";
            if (window == null || window.IsDisposed) window = new HintWindow();
            window.ShowHint(ActiveTitle.Replace("&&", "&"), ActiveText.Replace("&&", "&"), screenPoint);
        }

        public void ShowHint(string toolTip, Point screenPoint) => ShowHint(toolTip, "", screenPoint);

        public void HideHint()
        {
            ActiveText = null;
            ActiveTitle = null;
            if (window != null && !window.IsDisposed) window.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && window != null && !window.IsDisposed) window.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>The hint itself: a window that never takes the focus.</summary>
        private sealed class HintWindow : Form
        {
            private const int MaxWidth = 360;
            private string title = "";
            private string text = "";

            public HintWindow()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
                BackColor = SystemColors.Info;
                ForeColor = SystemColors.InfoText;
            }

            protected override bool ShowWithoutActivation => true;

            public void ShowHint(string aTitle, string aText, Point screenPoint)
            {
                title = aTitle;
                text = aText;
                using (Font bold = new Font(Font, FontStyle.Bold))
                {
                    Size titleSize = title.Length == 0 ? Size.Empty : TextRenderer.MeasureText(title, bold, new Size(MaxWidth, 0), TextFormatFlags.WordBreak);
                    Size textSize = TextRenderer.MeasureText(text, Font, new Size(MaxWidth, 0), TextFormatFlags.WordBreak);
                    Size = new Size(Math.Max(titleSize.Width, textSize.Width) + 12, titleSize.Height + textSize.Height + 12);
                }
                Location = new Point(screenPoint.X, screenPoint.Y - Height - 2);
                if (!Visible) Show();
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.DrawRectangle(SystemPens.WindowFrame, 0, 0, Width - 1, Height - 1);
                int y = 6;
                if (title.Length > 0)
                {
                    using (Font bold = new Font(Font, FontStyle.Bold))
                    {
                        Size size = TextRenderer.MeasureText(title, bold, new Size(MaxWidth, 0), TextFormatFlags.WordBreak);
                        TextRenderer.DrawText(e.Graphics, title, bold, new Rectangle(6, y, MaxWidth, size.Height), ForeColor, TextFormatFlags.WordBreak);
                        y += size.Height;
                    }
                }
                TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(6, y, MaxWidth, Height - y), ForeColor, TextFormatFlags.WordBreak);
            }
        }
    }
}
