// Stand-in for Actipro's WinForms UI library, built on System.Windows.Forms: only what the
// callers name.
using System.ComponentModel;

namespace ActiproSoftware.WinUICore
{
    /// <summary>
    /// Chooses the look of Actipro controls; here it keeps no state.
    /// </summary>
    public class UIRendererManager : Component
    {
        public UIRendererManager()
        {
        }

        public UIRendererManager(IContainer aContainer)
        {
            aContainer.Add(this);
        }
    }
}
