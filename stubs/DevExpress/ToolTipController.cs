// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// ToolTipController: ShowHint shows a title and text near a screen point through a
// System.Windows.Forms.ToolTip on the active form; HideHint hides it. LastHint keeps what was shown.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }

    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private IWin32Window shownOn;

        public ToolTipController() { }

        public ToolTipController(IContainer container) : this()
        {
            container?.Add(this);
        }

        public int AutoPopDelay { get; set; } = 5000;
        public int InitialDelay { get; set; } = 500;
        public ToolTipType ToolTipType { get; set; }

        /// <summary>The title and text of the hint shown last (null after HideHint).</summary>
        [Browsable(false)]
        public string LastHint { get; private set; }

        public void ShowHint(string toolTip, string title, Point screenPoint)
        {
            HideHint();
            LastHint = string.IsNullOrEmpty(title) ? toolTip : title + "\n" + toolTip;
            Form form = Form.ActiveForm ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null);
            if (form == null || string.IsNullOrEmpty(toolTip)) return;
            this.toolTip.ToolTipTitle = title ?? "";
            Point at = form.PointToClient(new Point(screenPoint.X + 12, screenPoint.Y + 16));
            this.toolTip.Show(toolTip, form, at, AutoPopDelay);
            shownOn = form;
        }

        public void ShowHint(string toolTip, Point screenPoint) => ShowHint(toolTip, null, screenPoint);

        public void HideHint()
        {
            LastHint = null;
            if (shownOn != null) toolTip.Hide(shownOn);
            shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
