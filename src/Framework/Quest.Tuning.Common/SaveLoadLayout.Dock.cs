using System.IO;
using System.Windows.Forms;
using System.Xml;
using ActiproSoftware.UIStudio.Dock;

namespace Quest.Tuning.Common
{
    public static partial class SaveLoadLayout
    {
        /// <summary>
        /// Saves where the manager's tool windows are as aFileName in the Layouts folder: for each
        /// window its key, whether it is shown, its docked size, and the side and size of the area
        /// it docks in.
        /// </summary>
        public static void SaveDockManager(DockManager aDockManager, string aFileName)
        {
            Directory.CreateDirectory(GetLayoutDirectory());
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter w = XmlWriter.Create(GetLayoutDirectory() + aFileName, settings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("DockLayout");
                foreach (ToolWindow window in aDockManager.ToolWindows)
                {
                    w.WriteStartElement("ToolWindow");
                    w.WriteAttributeString("Key", window.Key ?? window.Name);
                    w.WriteAttributeString("Visible", window.Active.ToString());
                    w.WriteAttributeString("DockedWidth", window.DockedSize.Width.ToString());
                    w.WriteAttributeString("DockedHeight", window.DockedSize.Height.ToString());
                    Control area = window.Parent;
                    if (area != null)
                    {
                        w.WriteAttributeString("Dock", area.Dock.ToString());
                        w.WriteAttributeString("Width", area.Width.ToString());
                        w.WriteAttributeString("Height", area.Height.ToString());
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }
    }
}
