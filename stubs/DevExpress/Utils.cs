// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// Helper types of DevExpress.Utils (and .Drawing, .Menu), DevExpress.Data, DevExpress.LookAndFeel and
// DevExpress.XtraTreeList.Nodes.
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
        public Trimming Trimming { get; set; }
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
    public partial class AppearanceObject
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

    /// <summary>An appearance as the designer stores it for editor buttons (kept, not drawn).</summary>
    [Serializable]
    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>Draws an appearance's text: its font (or the default font) and fore colour (or black).</summary>
    public partial class AppearanceObject
    {
        public Font GetFont() => Font ?? Control.DefaultFont;

        public Color GetForeColor() => ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor;

        /// <summary>The string format of TextOptions: word wrap, trimming, left and top.</summary>
        public StringFormat GetStringFormat()
        {
            var format = new StringFormat();
            if (TextOptions.WordWrap != WordWrap.Wrap) format.FormatFlags |= StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.LineAlignment = StringAlignment.Center;
            return format;
        }

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds) =>
            DrawString(cache, text, bounds, null);

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds, StringFormat format)
        {
            if (cache == null || string.IsNullOrEmpty(text)) return;
            using (var brush = new SolidBrush(GetForeColor()))
            {
                if (format != null) cache.Graphics.DrawString(text, GetFont(), brush, bounds, format);
                else cache.Graphics.DrawString(text, GetFont(), brush, bounds);
            }
        }

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds, Brush foreBrush, StringFormat format)
        {
            if (cache == null || string.IsNullOrEmpty(text)) return;
            if (format != null) cache.Graphics.DrawString(text, GetFont(), foreBrush, bounds, format);
            else cache.Graphics.DrawString(text, GetFont(), foreBrush, bounds);
        }

        public void FillRectangle(Drawing.GraphicsCache cache, Rectangle bounds)
        {
            if (cache == null || BackColor.IsEmpty) return;
            using (var brush = new SolidBrush(BackColor)) cache.Graphics.FillRectangle(brush, bounds);
        }
    }

    /// <summary>A tool tip with a title and several lines; a ToolTipController shows it.</summary>
    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();

        public bool IsEmpty => Items.Count == 0;
    }

    public enum GroupElementLocation { Default, BeforeText, AfterText }

    public enum ToolTipAnchor { Default, Object, Cursor }

    public enum DefaultBoolean { True, False, Default }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>How a value is turned into text: FormatString used as in String.Format ("{0:G}" or "G").</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FormatInfo
    {
        private FormatType formatType;
        private string formatString = "";

        internal event EventHandler Changed;

        public FormatType FormatType
        {
            get => formatType;
            set { if (formatType != value) { formatType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        }

        public string FormatString
        {
            get => formatString;
            set { value = value ?? ""; if (formatString != value) { formatString = value; Changed?.Invoke(this, EventArgs.Empty); } }
        }

        public IFormatProvider Format { get; set; }

        /// <summary>The format of a .NET format string ("G" out of "{0:G}"), or "" when none applies.</summary>
        internal string NetFormat
        {
            get
            {
                if (formatType == FormatType.None || string.IsNullOrEmpty(formatString)) return "";
                string f = formatString;
                if (f.StartsWith("{0:", StringComparison.Ordinal) && f.EndsWith("}", StringComparison.Ordinal)) f = f.Substring(3, f.Length - 4);
                return f.Contains("{") ? "" : f;
            }
        }

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (formatType != FormatType.None && !string.IsNullOrEmpty(formatString))
            {
                try
                {
                    string f = formatString.Contains("{") ? formatString : "{0:" + formatString + "}";
                    return string.Format(Format ?? System.Globalization.CultureInfo.CurrentCulture, f, value);
                }
                catch (FormatException)
                {
                }
            }
            return Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
        }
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
        private readonly ImageCollectionImages images;
        private ImageCollectionStreamer imageStream;

        public ImageCollection() { images = new ImageCollectionImages(this); }

        public ImageCollection(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ImageCollectionImages Images => images;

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

namespace DevExpress.Utils.Drawing
{
    /// <summary>Hands the Graphics of a paint event to custom drawing code.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public GraphicsCache(PaintEventArgs e) : this(e.Graphics) { }

        public Graphics Graphics { get; }

        public void FillRectangle(Brush brush, Rectangle bounds) => Graphics.FillRectangle(brush, bounds);

        public void FillRectangle(Color color, Rectangle bounds)
        {
            using (var brush = new SolidBrush(color)) Graphics.FillRectangle(brush, bounds);
        }

        public void DrawImage(Image image, Point location) => Graphics.DrawImage(image, location);

        public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) =>
            Graphics.DrawString(text, font, brush, bounds, format);

        public void Dispose() { }

        /// <summary>A brush of the colour, kept for the cache's life.</summary>
        public SolidBrush GetSolidBrush(Color color)
        {
            if (!brushes.TryGetValue(color, out SolidBrush brush)) brushes[color] = brush = new SolidBrush(color);
            return brush;
        }

        private readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>What owns the menus a control shows (a bar manager).</summary>
    public interface IDXMenuManager
    {
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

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
        /// <summary>The look the whole program shares.</summary>
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list; only what a caller may hang data on.</summary>
    public partial class TreeListNode
    {
        public object Tag { get; set; }
    }
}
