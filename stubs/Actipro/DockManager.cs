// Stand-in for Actipro's docking (ActiproSoftware.UIStudio.Dock): the manager of a form's tool
// windows. The windows' places come from their containers' Dock settings; the manager keeps the
// host and the MDI style.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public enum DocumentMdiStyle
    {
        Tabbed,
        ToolWindowInnerFill
    }

    public class DockManager : Component, ISupportInitialize
    {
        private readonly List<ToolWindow> FToolWindows = new List<ToolWindow>();

        public DocumentMdiStyle DocumentMdiStyle { get; set; }

        /// <summary>The form or control the tool windows dock in.</summary>
        public ContainerControl HostContainerControl { get; set; }

        /// <summary>The tool windows this manager holds, in the order they were given to it.</summary>
        public IList<ToolWindow> ToolWindows
        {
            get { return FToolWindows.AsReadOnly(); }
        }

        internal void Register(ToolWindow aToolWindow)
        {
            if (!FToolWindows.Contains(aToolWindow))
                FToolWindows.Add(aToolWindow);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
