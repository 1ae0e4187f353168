// Stand-in for Actipro's docking (ActiproSoftware.UIStudio.Dock): the strip of tabs of
// auto-hidden tool windows along a side of the host. Nothing is auto-hidden here; it stays empty.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public class AutoHideTabStripPanel : Panel
    {
        public DockManager DockManager { get; set; }
    }
}
