// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// Forms, containers, labels, buttons, list box, picture and progress bar of
// DevExpress.XtraEditors. Appearance and look-and-feel values are kept and not drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>The form's icon; IconOptions.Icon sets Form.Icon.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormIconOptions IconOptions { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>The icon settings of an XtraForm; Icon is the form's Icon.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FormIconOptions
    {
        private readonly Form owner;

        public FormIconOptions(Form owner) { this.owner = owner; }

        public Icon Icon
        {
            get => owner.Icon;
            set => owner.Icon = value;
        }

        public Image Image { get; set; }

        public bool ShowIcon
        {
            get => owner.ShowIcon;
            set => owner.ShowIcon = value;
        }
    }

    public class XtraUserControl : UserControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle = BorderStyles.Default;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>NoBorder removes the frame; every other style shows a single line.</summary>
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder
                    ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// BeginInit and EndInit are empty in this stub, unlike DevExpress controls, which hold
        /// back updates between the two calls.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>A captioned frame; Text is the caption.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>
        /// Only stored in this stub: the GroupBox caption is drawn whatever its value, unlike
        /// DevExpress, where false hides the group's caption.
        /// </summary>
        public bool ShowCaption { get; set; } = true;

        /// <summary>
        /// Stored only; the frame drawn is always the GroupBox one, unlike DevExpress, which draws
        /// the border this style names.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public enum LineLocation { Default, Top, Bottom, Left, Right, Center }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            AutoSize = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>None turns automatic sizing off; the other modes keep it on.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set
            {
                autoSizeMode = value;
                AutoSize = value != LabelAutoSizeMode.None;
            }
        }

        public LineLocation LineLocation { get; set; }
    }

    public class SimpleButton : Button
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public BorderStyles ButtonStyle { get; set; }

        public ImageLocation ImageLocation { get; set; }

        private object imageCollection;
        private int imageCollectionIndex = -1;

        /// <summary>The images ImageIndex picks from: an ImageCollection or an ImageList.</summary>
        public new object ImageList
        {
            get => imageCollection;
            set { imageCollection = value; ApplyCollectionImage(); }
        }

        public new int ImageIndex
        {
            get => imageCollectionIndex;
            set { imageCollectionIndex = value; ApplyCollectionImage(); }
        }

        private void ApplyCollectionImage()
        {
            if (imageCollection is System.Windows.Forms.ImageList list)
            {
                base.ImageList = list;
                base.ImageIndex = imageCollectionIndex;
            }
            else if (imageCollection is Utils.ImageCollection images && imageCollectionIndex >= 0 && imageCollectionIndex < images.Images.Count)
                Image = images.Images[imageCollectionIndex];
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
    }

    /// <summary>A list box; Items, SelectedIndex, SelectedItem and SelectedIndexChanged come from ListBox.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl()
        {
            IntegralHeight = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>
        /// Empty here too, unlike the DevExpress list box, which holds back updates until EndInit.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }

        private ListBoxDrawItemEventHandler drawItem;

        /// <summary>Lets a handler draw the items; subscribing makes the list owner-drawn.</summary>
        public new event ListBoxDrawItemEventHandler DrawItem
        {
            add { drawItem += value; DrawMode = DrawMode.OwnerDrawFixed; }
            remove { drawItem -= value; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (drawItem == null || e.Index < 0 || e.Index >= Items.Count)
            {
                base.OnDrawItem(e);
                return;
            }
            var appearance = new AppearanceObject { Font = e.Font ?? Font, ForeColor = e.ForeColor, BackColor = e.BackColor };
            var args = new ListBoxDrawItemEventArgs(new Utils.Drawing.GraphicsCache(e.Graphics), appearance, e.Bounds, Items[e.Index], e.Index, e.State);
            drawItem(this, args);
            if (!args.Handled)
            {
                e.DrawBackground();
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }

        public int ItemCount => Items.Count;

        public object GetItem(int index) => index >= 0 && index < Items.Count ? Items[index] : null;

        /// <summary>Reads the items of DataSource anew (a plain list tells nobody of its changes) and redraws.</summary>
        public override void Refresh()
        {
            if (DataSource != null && BindingContext != null && BindingContext[DataSource] is CurrencyManager manager)
                manager.Refresh();
            base.Refresh();
        }

        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }

        /// <summary>The text shown for the item at index; none for an index outside the items.</summary>
        public string GetItemText(int index) => GetItem(index) is object item ? GetItemText(item) : string.Empty;
    }

    /// <summary>Shows the image held in EditValue (an Image, or the bytes of one).</summary>
    public class PictureEdit : PictureBox
    {
        private object editValue;

        public PictureEdit()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                var args = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel) return;
                editValue = value;
                Image = ToImage(value);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private static Image ToImage(object value)
        {
            switch (value)
            {
                case Image image:
                    return image;
                case byte[] bytes when bytes.Length > 0:
                    try
                    {
                        using (var stream = new MemoryStream(bytes))
                            return new Bitmap(Image.FromStream(stream));
                    }
                    catch (ArgumentException)
                    {
                        return null;
                    }
                default:
                    return null;
            }
        }

        /// <summary>The tip the ToolTipController shows while the mouse rests on the picture.</summary>
        public SuperToolTip SuperTip { get; set; } = new SuperToolTip();

        private ToolTipController toolTipController;

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set
            {
                toolTipController = value;
                value?.Attach(this, () => SuperTip);
            }
        }
    }

    /// <summary>A progress bar that keeps moving; Properties.Stopped halts it.</summary>
    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            Properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemMarqueeProgressBar Properties { get; } = new RepositoryItemMarqueeProgressBar();

        private void ApplyProperties()
        {
            Style = Properties.Stopped ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
            MarqueeAnimationSpeed = Properties.Stopped ? 0 : Properties.MarqueeAnimationSpeed;
        }
    }
}
