// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// ToolTipController of DevExpress.Utils: shows, while the mouse rests on a control that names it,
// the lines of that control's SuperTip (title and items) in a System.Windows.Forms.ToolTip, for
// AutoPopDelay milliseconds. ImageList and ImageIndex are kept and not drawn.
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipType { Default, Standard, SuperTip }

    public class ToolTipController : Component
    {
        private readonly ToolTip FToolTip = new ToolTip();

        public ToolTipController() { }

        public ToolTipController(IContainer container) : this()
        {
            container?.Add(this);
        }

        public int AutoPopDelay
        {
            get => FToolTip.AutoPopDelay;
            set => FToolTip.AutoPopDelay = value;
        }

        public ToolTipType ToolTipType { get; set; }

        public object ImageList { get; set; }

        public int ImageIndex { get; set; } = -1;

        /// <summary>
        /// Shows the control's tip, read when the mouse enters it (so items changed later show),
        /// and hides it when the mouse leaves.
        /// </summary>
        internal void Attach(Control aControl, Func<SuperToolTip> aTip)
        {
            aControl.MouseEnter += (s, e) =>
            {
                string text = TextOf(aTip());
                if (text.Length > 0) FToolTip.Show(text, aControl, aControl.Width / 2, aControl.Height, FToolTip.AutoPopDelay);
            };
            aControl.MouseLeave += (s, e) => FToolTip.Hide(aControl);
        }

        /// <summary>The tip's lines: each item's text, items indented by their LeftIndent.</summary>
        internal static string TextOf(SuperToolTip aTip)
        {
            StringBuilder text = new StringBuilder();
            if (aTip == null) return "";
            foreach (BaseToolTipItem item in aTip.Items)
            {
                if (string.IsNullOrEmpty(item.Text)) continue;
                if (text.Length > 0) text.AppendLine();
                text.Append(new string(' ', Math.Max(0, item.LeftIndent) / 3)).Append(item.Text);
            }
            return text.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) FToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
