using System.ComponentModel;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The flow layout panel of the product's forms (button rows and the like); double-buffered.
    /// </summary>
    public class VSFlowLayoutPanel : FlowLayoutPanel
    {
        public VSFlowLayoutPanel()
        {
            DoubleBuffered = true;
        }

        public VSFlowLayoutPanel(IContainer aContainer) : this()
        {
            aContainer?.Add(this);
        }
    }
}
