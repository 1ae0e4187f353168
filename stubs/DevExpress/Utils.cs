// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// Helper types of DevExpress.Utils, DevExpress.LookAndFeel and DevExpress.XtraTreeList.Nodes.
// Appearance and look-and-feel settings are kept as plain values and change nothing on screen.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    /// <summary>Text layout settings of an appearance (kept, not drawn).</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Flags telling which appearance values are in use (kept, not drawn).</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Looks of a control or of one of its parts (kept, not drawn).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    /// <summary>A key combination, such as the key that opens a hyperlink editor's link.</summary>
    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);

        public KeyShortcut() : this(Keys.None) { }

        public KeyShortcut(Keys key) { Key = key; }

        public Keys Key { get; }

        public bool IsExist => Key != Keys.None;

        public override string ToString() => IsExist ? Key.ToString() : "(none)";
    }

    /// <summary>Serialized image list as the designer stores it in resources.</summary>
    [Serializable]
    public class ImageCollectionStreamer : ISerializable
    {
        [NonSerialized]
        private readonly List<Image> images = new List<Image>();

        public ImageCollectionStreamer() { }

        // The image data of the real streamer has no meaning here, so it is skipped.
        protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context) { }

        public List<Image> Images => images;

        public void GetObjectData(SerializationInfo info, StreamingContext context) { }
    }

    /// <summary>A list of images that controls can share.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly List<Image> images = new List<Image>();
        private ImageCollectionStreamer imageStream;

        public ImageCollection() { }

        public ImageCollection(IContainer container) : this()
        {
            container?.Add(this);
        }

        public List<Image> Images => images;

        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionStreamer ImageStream
        {
            get => imageStream;
            set
            {
                imageStream = value;
                images.Clear();
                if (value != null) images.AddRange(value.Images);
            }
        }

        public void AddImage(Image image) => images.Add(image);

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Paint style settings of a control (kept, not drawn).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get; set; } = "";

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName ?? "";
            Style = LookAndFeelStyle.Skin;
            UseDefaultLookAndFeel = false;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list; only what a caller may hang data on.</summary>
    public class TreeListNode
    {
        public object Tag { get; set; }
    }
}
