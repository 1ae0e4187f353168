// Stand-in for Actipro's docking (ActiproSoftware.UIStudio.Dock): the docked area that holds a
// tool window; its Dock and Size place the window in the host.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public class ToolWindowContainer : Panel
    {
        public DockManager DockManager { get; set; }
    }
}
