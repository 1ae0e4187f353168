// Stand-in for Actipro's docking (ActiproSoftware.UIStudio.Dock): a tool window, a panel with a
// caption bar that fills its container. Close hides it with its container, Activate shows and
// brings it forward.
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.ComponentModel;

namespace ActiproSoftware.UIStudio.Dock
{
    public class ToolWindow : Panel
    {
        private readonly Label FCaption;
        private DockManager FDockManager;

        public ToolWindow()
        {
            Dock = DockStyle.Fill;
            FCaption = new Label();
            FCaption.Dock = DockStyle.Top;
            FCaption.Height = 20;
            FCaption.TextAlign = ContentAlignment.MiddleLeft;
            FCaption.BackColor = SystemColors.ActiveCaption;
            FCaption.ForeColor = SystemColors.ActiveCaptionText;
            Controls.Add(FCaption);
        }

        public DefaultableBoolean CanClose { get; set; }

        public DefaultableBoolean CanFloat { get; set; }

        /// <summary>The width or height the window takes when docked at a side.</summary>
        public Size DockedSize { get; set; }

        public string Key { get; set; }

        public DockManager DockManager
        {
            get { return FDockManager; }
            set
            {
                FDockManager = value;
                if (value != null)
                    value.Register(this);
            }
        }

        /// <summary>The caption shown in the window's title bar.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (FCaption != null)
                    FCaption.Text = value;
            }
        }

        /// <summary>True while the window and its container are shown.</summary>
        public bool Active
        {
            get { return Visible && (Parent == null || Parent.Visible); }
        }

        public void Activate()
        {
            if (Parent != null)
            {
                Parent.Visible = true;
                Parent.BringToFront();
            }
            Visible = true;
            BringToFront();
            FCaption.SendToBack();
        }

        public void Close()
        {
            Visible = false;
            if (Parent is ToolWindowContainer)
                Parent.Visible = false;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The caption stays at the top, the content fills the rest.
            if (e.Control != FCaption)
                e.Control.BringToFront();
        }
    }
}
