// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// LayoutViewCard: the card template of a layout view. No layout view shows it here; its settings
// are kept without effect.
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Layout
{
    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    public class LayoutViewCard : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public GroupElementLocation ExpandButtonLocation { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();

        public void BeginInit() { }

        public void EndInit() { }
    }
}
