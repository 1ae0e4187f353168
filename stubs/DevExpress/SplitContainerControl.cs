// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// SplitContainerControl: a SplitContainer; SplitterPosition is the first panel's size,
// PanelVisibility shows both panels or only one, Horizontal false stacks the panels.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    public class SplitContainerControl : SplitContainer
    {
        private SplitPanelVisibility panelVisibility;

        public SplitPanelVisibility PanelVisibility
        {
            get => panelVisibility;
            set
            {
                panelVisibility = value;
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        public int SplitterPosition
        {
            get => SplitterDistance;
            set { if (value > 0) SplitterDistance = value; }
        }

        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }

        public new SplitGroupPanel Panel1 => panel1 ?? (panel1 = new SplitGroupPanel(base.Panel1));

        public new SplitGroupPanel Panel2 => panel2 ?? (panel2 = new SplitGroupPanel(base.Panel2));

        private SplitGroupPanel panel1;
        private SplitGroupPanel panel2;
    }

    /// <summary>One side of a SplitContainerControl: the SplitterPanel with DevExpress's extra settings.</summary>
    public class SplitGroupPanel
    {
        private readonly SplitterPanel panel;

        internal SplitGroupPanel(SplitterPanel panel) { this.panel = panel; }

        public Control.ControlCollection Controls => panel.Controls;

        public int Width => panel.Width;

        public int Height => panel.Height;

        public string Text { get => panel.Text; set => panel.Text = value; }

        /// <summary>The smallest size the panel is given.</summary>
        public int MinSize
        {
            get => panel == ((SplitContainer)panel.Parent)?.Panel1 ? ((SplitContainer)panel.Parent).Panel1MinSize : ((SplitContainer)panel.Parent)?.Panel2MinSize ?? 0;
            set
            {
                var owner = (SplitContainer)panel.Parent;
                if (owner == null) return;
                if (panel == owner.Panel1) owner.Panel1MinSize = value; else owner.Panel2MinSize = value;
            }
        }

        public event System.EventHandler SizeChanged
        {
            add => panel.SizeChanged += value;
            remove => panel.SizeChanged -= value;
        }

        public System.Drawing.Point PointToClient(System.Drawing.Point p) => panel.PointToClient(p);

        /// <summary>
        /// Here SplitGroupPanel wraps a SplitterPanel and is not itself a Control, unlike
        /// DevExpress's SplitGroupPanel, which is one. This conversion hands the SplitterPanel to
        /// code that needs a control.
        /// </summary>
        public static implicit operator SplitterPanel(SplitGroupPanel p) => p.panel;
    }
}
