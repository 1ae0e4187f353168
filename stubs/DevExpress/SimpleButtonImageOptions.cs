// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The image settings of a button (which picture of which list, and where); kept, pictures are
// placeholders.
using System.ComponentModel;

namespace DevExpress.XtraEditors
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SimpleButtonImageOptions
    {
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
        public ImageLocation Location { get; set; }
    }
}
