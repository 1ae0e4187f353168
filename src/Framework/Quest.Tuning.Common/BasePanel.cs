using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The product's plain panel, double-buffered so that its transparent background draws
    /// without flicker.
    /// </summary>
    public class BasePanel : Panel
    {
        public BasePanel()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
