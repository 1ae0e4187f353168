// Stand-in for Actipro's docking (ActiproSoftware.UIStudio.Dock): the area an auto-hidden tool
// window slides out of. Nothing is auto-hidden here; the area stays empty.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public class AutoHideContainer : Panel
    {
        public AutoHideTabStripPanel AutoHideTabStripPanel { get; set; }

        public DockManager DockManager { get; set; }
    }
}
