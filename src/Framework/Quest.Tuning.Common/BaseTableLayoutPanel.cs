using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The table layout panel of the product's forms; double-buffered, so it does not flicker
    /// while it lays out.
    /// </summary>
    public class BaseTableLayoutPanel : TableLayoutPanel
    {
        public BaseTableLayoutPanel()
        {
            DoubleBuffered = true;
        }
    }
}
