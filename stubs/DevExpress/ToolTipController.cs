// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// ToolTipController: shows a hint near the mouse (ShowHint/HideHint) through a WinForms ToolTip;
// controls that name it as their ToolTipController keep the reference.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }

    public class ToolTipController : Component
    {
        private readonly ToolTip FToolTip = new ToolTip();
        private Control FShownOn;

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public int AutoPopDelay
        {
            get { return FToolTip.AutoPopDelay; }
            set { FToolTip.AutoPopDelay = value; }
        }

        public ToolTipType ToolTipType { get; set; }

        /// <summary>The text of the hint shown last (empty once hidden).</summary>
        public string ShownHint { get; private set; } = "";

        /// <summary>Shows the text beside the mouse, over the form under it.</summary>
        public void ShowHint(string toolTip)
        {
            HideHint();
            ShownHint = toolTip ?? "";
            FShownOn = Form.ActiveForm;
            if (FShownOn != null)
                FToolTip.Show(ShownHint, FShownOn, FShownOn.PointToClient(Control.MousePosition + new System.Drawing.Size(12, 16)), AutoPopDelay);
        }

        public void HideHint()
        {
            if (FShownOn != null && !FShownOn.IsDisposed)
                FToolTip.Hide(FShownOn);
            FShownOn = null;
            ShownHint = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                FToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
