// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// DevExpress.Utils.ToolTipController: shows a hint (a title over its text) at a screen point, in
// a WinForms ToolTip of the active form, until HideHint or another hint replaces it.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipStyle { Default, WindowsXP, Windows7 }

    public enum ToolTipType { Default, Standard, SuperTip, Flyout }

    public class ToolTipController : Component
    {
        private readonly ToolTip tip = new ToolTip();
        private IWin32Window shownOn;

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
            Form form = Form.ActiveForm;
            if (form == null || !form.Visible)
                return;
            tip.ToolTipTitle = ActiveTitle.Replace("&&", "&");
            shownOn = form;
            // A super tip's <br> breaks the line.
            tip.Show(ActiveText.Replace("&&", "&").Replace("<br>", "\n"), form, form.PointToClient(new Point(screenPoint.X, screenPoint.Y + 20)));
        }

        public void ShowHint(string toolTip, Point screenPoint) => ShowHint(toolTip, "", screenPoint);

        public void HideHint()
        {
            ActiveText = null;
            ActiveTitle = null;
            if (shownOn != null) tip.Hide(shownOn);
            shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
