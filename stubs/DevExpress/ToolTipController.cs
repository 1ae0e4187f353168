// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// ToolTipController of DevExpress.Utils: shows, while the mouse rests on a control that names it,
// the lines of that control's SuperTip (title and items) in a System.Windows.Forms.ToolTip, for
// AutoPopDelay milliseconds. ImageList and ImageIndex are kept and not drawn. ShowHint shows a
// hint (a title over its text) at a screen point, in the active form, until HideHint or another
// hint replaces it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }

    public enum ToolTipStyle { Default, WindowsXP, Windows7 }

    public class ToolTipController : Component
    {
        private readonly ToolTip FToolTip = new ToolTip();

        public ToolTipController() { }

        public ToolTipController(IContainer container) : this()
        {
            container?.Add(this);
        }

        public int AutoPopDelay
        {
            get => FToolTip.AutoPopDelay;
            set => FToolTip.AutoPopDelay = value;
        }

        public ToolTipType ToolTipType { get; set; }

        public object ImageList { get; set; }

        public int ImageIndex { get; set; } = -1;

        /// <summary>
        /// Shows the control's tip, read when the mouse enters it (so items changed later show),
        /// and hides it when the mouse leaves.
        /// </summary>
        internal void Attach(Control aControl, Func<SuperToolTip> aTip)
        {
            aControl.MouseEnter += (s, e) =>
            {
                string text = TextOf(aTip());
                if (text.Length > 0) FToolTip.Show(text, aControl, aControl.Width / 2, aControl.Height, FToolTip.AutoPopDelay);
            };
            aControl.MouseLeave += (s, e) => FToolTip.Hide(aControl);
        }

        /// <summary>The tip's lines: each item's text, items indented by their LeftIndent.</summary>
        internal static string TextOf(SuperToolTip aTip)
        {
            StringBuilder text = new StringBuilder();
            if (aTip == null) return "";
            foreach (BaseToolTipItem item in aTip.Items)
            {
                if (string.IsNullOrEmpty(item.Text)) continue;
                if (text.Length > 0) text.AppendLine();
                text.Append(new string(' ', Math.Max(0, item.LeftIndent) / 3)).Append(item.Text);
            }
            return text.ToString();
        }

        public ToolTipStyle ToolTipStyle { get; set; }

        private IWin32Window FShownOn;

        /// <summary>The title and text of the hint on screen; null while none is shown.</summary>
        public string ActiveTitle { get; private set; }
        public string ActiveText { get; private set; }

        /// <summary>Shows text under the title at the screen point; "&amp;&amp;" shows one ampersand.</summary>
        public void ShowHint(string toolTip, string title, Point screenPoint)
        {
            ActiveText = toolTip ?? "";
            ActiveTitle = title ?? "";
            Form form = Form.ActiveForm;
            if (form == null || !form.Visible)
                return;
            FToolTip.ToolTipTitle = ActiveTitle.Replace("&&", "&");
            FShownOn = form;
            // A super tip's <br> breaks the line.
            FToolTip.Show(ActiveText.Replace("&&", "&").Replace("<br>", "\n"), form, form.PointToClient(new Point(screenPoint.X, screenPoint.Y + 20)));
        }

        public void ShowHint(string toolTip, Point screenPoint) => ShowHint(toolTip, "", screenPoint);

        /// <summary>Shows the text beside the mouse.</summary>
        public void ShowHint(string toolTip) => ShowHint(toolTip, "", Control.MousePosition);

        public void HideHint()
        {
            ActiveText = null;
            ActiveTitle = null;
            if (FShownOn != null) FToolTip.Hide(FShownOn);
            FShownOn = null;
            FToolTip.ToolTipTitle = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) FToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
