using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Quest.Tuning.Common.Foundation;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The execution plan view; here the editor of its colours that the plan preferences page
    /// hosts. CreatePropertyEditor puts the editor into a panel, GlobalPreferencesXML gives the
    /// edited colours back as the XML that TExplainPlan.GlobalPreferences keeps.
    /// </summary>
    public class ucExplainPlan : BaseXtraUserControl
    {
        private const string cPropertyEditorName = "ucExplainPlanPropertyEditor";

        private TDatabaseType FDatabaseType = TDatabaseType.Oracle;
        private string FLanguage = string.Empty;
        private TPlanColors FColors;

        /// <summary>
        /// Sets the database whose plans are shown and the language of the view (a culture name).
        /// </summary>
        public void Init(TDatabaseType aDatabaseType, string aLanguage)
        {
            FDatabaseType = aDatabaseType;
            FLanguage = aLanguage ?? string.Empty;
        }

        /// <summary>
        /// Fills aParent with an editor of the colours in aGlobalPreferencesXML (the default colours
        /// when it is empty or unreadable). An editor an earlier call put there is replaced.
        /// </summary>
        public void CreatePropertyEditor(string aGlobalPreferencesXML, Control aParent)
        {
            FColors = TPlanColors.FromXml(aGlobalPreferencesXML);
            aParent.SuspendLayout();
            try
            {
                foreach (Control old in aParent.Controls.Find(cPropertyEditorName, false))
                {
                    aParent.Controls.Remove(old);
                    old.Dispose();
                }
                PropertyGrid editor = new PropertyGrid();
                editor.Name = cPropertyEditorName;
                editor.Dock = DockStyle.Fill;
                editor.ToolbarVisible = false;
                editor.PropertySort = PropertySort.Categorized;
                editor.SelectedObject = FColors;
                aParent.Controls.Add(editor);
            }
            finally
            {
                aParent.ResumeLayout(true);
            }
        }

        /// <summary>
        /// The colours as edited, as XML; TExplainPlan.GlobalPreferences before an editor exists.
        /// </summary>
        public string GlobalPreferencesXML
        {
            get { return FColors == null ? TExplainPlan.GlobalPreferences : FColors.ToXml(); }
        }

        /// <summary>
        /// The colours of a plan view, as the property editor shows them. The XML form is
        /// &lt;PlanColors&gt;&lt;Color Name="FullTableScan" Value="-65536"/&gt;...&lt;/PlanColors&gt;,
        /// each value a Color.ToArgb().
        /// </summary>
        private sealed class TPlanColors
        {
            private const string cCategory = "Plan colors";

            [Category(cCategory), DisplayName("Background"), Description("Background of the plan.")]
            [DefaultValue(typeof(Color), "White")]
            public Color Background { get; set; } = Color.White;

            [Category(cCategory), DisplayName("Text"), Description("Text of the plan steps.")]
            [DefaultValue(typeof(Color), "Black")]
            public Color Text { get; set; } = Color.Black;

            [Category(cCategory), DisplayName("Full table scan"), Description("Full table scans above the warning threshold.")]
            [DefaultValue(typeof(Color), "Red")]
            public Color FullTableScan { get; set; } = Color.Red;

            [Category(cCategory), DisplayName("Index access"), Description("Steps that read an index.")]
            [DefaultValue(typeof(Color), "DarkGreen")]
            public Color IndexAccess { get; set; } = Color.DarkGreen;

            [Category(cCategory), DisplayName("Join"), Description("Join steps.")]
            [DefaultValue(typeof(Color), "Navy")]
            public Color Join { get; set; } = Color.Navy;

            [Category(cCategory), DisplayName("Comparison warning"), Description("Steps of compared plans that differ by more than the comparison threshold.")]
            [DefaultValue(typeof(Color), "DarkOrange")]
            public Color ComparisonWarning { get; set; } = Color.DarkOrange;

            private static IEnumerable<PropertyDescriptor> ColorProperties()
            {
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(typeof(TPlanColors)))
                {
                    if (property.PropertyType == typeof(Color))
                        yield return property;
                }
            }

            public static TPlanColors FromXml(string aXml)
            {
                TPlanColors colors = new TPlanColors();
                if (string.IsNullOrWhiteSpace(aXml))
                    return colors;
                SecurityXmlDocument doc = new SecurityXmlDocument();
                try
                {
                    doc.LoadXml(aXml);
                }
                catch (XmlException)
                {
                    return colors;
                }
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(TPlanColors));
                foreach (XmlElement element in doc.SelectNodes("/PlanColors/Color"))
                {
                    PropertyDescriptor property = properties.Find(element.GetAttribute("Name"), false);
                    int argb;
                    if (property != null && property.PropertyType == typeof(Color)
                        && int.TryParse(element.GetAttribute("Value"), NumberStyles.Integer, CultureInfo.InvariantCulture, out argb))
                        property.SetValue(colors, Color.FromArgb(argb));
                }
                return colors;
            }

            public string ToXml()
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("PlanColors");
                doc.AppendChild(root);
                foreach (PropertyDescriptor property in ColorProperties())
                {
                    XmlElement element = doc.CreateElement("Color");
                    element.SetAttribute("Name", property.Name);
                    element.SetAttribute("Value", ((Color)property.GetValue(this)).ToArgb().ToString(CultureInfo.InvariantCulture));
                    root.AppendChild(element);
                }
                return doc.OuterXml;
            }
        }
    }
}
