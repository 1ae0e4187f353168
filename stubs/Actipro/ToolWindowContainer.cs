// Stand-in for Actipro's docking (ActiproSoftware.UIStudio.Dock): the docked area that holds a
// tool window; its Dock and Size place the window in the host. The area that fills the host is
// laid out after those docked at its sides.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public class ToolWindowContainer : Panel
    {
        public DockManager DockManager { get; set; }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            FillLast();
        }

        protected override void OnDockChanged(System.EventArgs e)
        {
            base.OnDockChanged(e);
            FillLast();
        }

        // The control in front is docked last, so the filling area goes to the front.
        private void FillLast()
        {
            if (Dock == DockStyle.Fill && Parent != null)
                BringToFront();
        }
    }
}
