// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The editors' "Properties" objects (DevExpress.XtraEditors.Repository). An editor listens to
// PropertiesChanged and applies the settings that change its behaviour; the looks-only settings
// are kept as plain values.
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int initCount;
        private bool readOnly;

        /// <summary>Raised after a setting that the owning editor applies has changed.</summary>
        public event EventHandler PropertiesChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public string Name { get; set; } = "";
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }

        public bool ReadOnly
        {
            get => readOnly;
            set { if (readOnly != value) { readOnly = value; OnPropertiesChanged(); } }
        }

        public bool IsLoading => initCount > 0;

        /// <summary>How the value is turned into text where the item shows it in a cell.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        /// <summary>
        /// Raised by a control that edits a cell with this item (a tree list, a grid's check box)
        /// before the value the user chose is taken; Cancel keeps the old value.
        /// </summary>
        public event ChangingEventHandler EditValueChanging;

        internal void RaiseEditValueChanging(ChangingEventArgs e) => EditValueChanging?.Invoke(this, e);

        /// <summary>Lets a handler replace the text shown for a value (raised by the grid for its cells).</summary>
        public event CustomDisplayTextEventHandler CustomDisplayText;

        internal bool HasCustomDisplayText => CustomDisplayText != null;

        internal void RaiseCustomDisplayText(object sender, CustomDisplayTextEventArgs e) => CustomDisplayText?.Invoke(sender, e);

        public virtual void BeginInit() => initCount++;

        public virtual void EndInit()
        {
            if (initCount > 0 && --initCount == 0) OnPropertiesChanged();
        }

        protected void OnPropertiesChanged()
        {
            if (initCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>How the value is turned into text while it is edited (kept).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormatInfo EditFormat { get; } = new FormatInfo();

        /// <summary>
        /// A new item of the same kind with the same settings and event handlers; its lists (combo
        /// box items, buttons) are copies, so items added to the copy are its own.
        /// </summary>
        public virtual object Clone()
        {
            var copy = (RepositoryItem)Activator.CreateInstance(GetType());
            for (Type type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(this);
                    if (value is IList items && field.GetValue(copy) is IList target && !ReferenceEquals(items, target))
                    {
                        target.Clear();
                        foreach (object item in items) target.Add(item);
                    }
                    else if (!field.IsInitOnly)
                    {
                        field.SetValue(copy, value);
                    }
                }
            }
            return copy;
        }

        /// <summary>Raised when a grid cell's editor made from this item loses the focus.</summary>
        public event EventHandler Leave;

        internal void RaiseLeave(object sender, EventArgs e) => Leave?.Invoke(sender, e);
        /// <summary>The editor's key, focus, mouse and validation events, raised by the editors that use the item.</summary>
        public event KeyEventHandler KeyDown;
        public event EventHandler Enter;
        public event EventHandler MouseHover;
        public event EventHandler DoubleClick;
        public event CancelEventHandler Validating;

        internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);

        internal void RaiseEnter(object sender, EventArgs e) => Enter?.Invoke(sender, e);

        internal void RaiseMouseHover(object sender, EventArgs e) => MouseHover?.Invoke(sender, e);

        internal void RaiseDoubleClick(object sender, EventArgs e) => DoubleClick?.Invoke(sender, e);

        internal void RaiseValidating(object sender, CancelEventArgs e) => Validating?.Invoke(sender, e);
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;

        /// <summary>0 or less means no limit.</summary>
        public int MaxLength
        {
            get => maxLength;
            set { if (maxLength != value) { maxLength = value; OnPropertiesChanged(); } }
        }

        private char passwordChar;

        /// <summary>The character shown in place of each typed one; '\0' shows the text.</summary>
        public char PasswordChar
        {
            get => passwordChar;
            set { if (passwordChar != value) { passwordChar = value; OnPropertiesChanged(); } }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MaskProperties Mask { get; } = new MaskProperties();

        public string NullValuePrompt { get; set; } = "";
        public bool NullValuePromptShowForEmptyValue { get; set; }

        /// <summary>The text shown for an empty value (kept).</summary>
        public string NullText { get; set; } = "";
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle = TextEditStyles.Standard;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get => textEditStyle;
            set { if (textEditStyle != value) { textEditStyle = value; OnPropertiesChanged(); } }
        }

        /// <summary>Raised when a button of the item is clicked in a cell.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBaseAutoSearchEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public int DropDownRows { get; set; } = 7;

        public bool PopupSizeable { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
    }

    /// <summary>The rows a lookup editor offers and the members it shows and returns.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        private object dataSource;
        private string displayMember = "";
        private string valueMember = "";

        public object DataSource
        {
            get => dataSource;
            set { if (!ReferenceEquals(dataSource, value)) { dataSource = value; OnPropertiesChanged(); } }
        }

        public string DisplayMember
        {
            get => displayMember;
            set { value = value ?? ""; if (displayMember != value) { displayMember = value; OnPropertiesChanged(); } }
        }

        public string ValueMember
        {
            get => valueMember;
            set { value = value ?? ""; if (valueMember != value) { valueMember = value; OnPropertiesChanged(); } }
        }

        /// <summary>The columns of the drop-down (kept; the list shows DisplayMember).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();

        /// <summary>Index in Columns of the column the drop-down is sorted by (kept, not applied).</summary>
        public int SortColumnIndex { get; set; }

        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal minValue;
        private decimal maxValue;

        /// <summary>With MaxValue not above MinValue the value is not limited.</summary>
        public decimal MinValue
        {
            get => minValue;
            set { if (minValue != value) { minValue = value; OnPropertiesChanged(); } }
        }

        public decimal MaxValue
        {
            get => maxValue;
            set { if (maxValue != value) { maxValue = value; OnPropertiesChanged(); } }
        }

        public decimal Increment { get; set; } = 1m;

        /// <summary>False keeps what the user enters or spins to whole numbers.</summary>
        public bool IsFloatValue { get; set; } = true;

        internal bool HasRange => maxValue > minValue;

        internal decimal Constrain(decimal value)
        {
            if (!HasRange) return value;
            if (value < minValue) return minValue;
            if (value > maxValue) return maxValue;
            return value;
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";
        private int radioGroupIndex = -1;
        private bool autoWidth;
        private bool allowGrayed;

        public string Caption
        {
            get => caption;
            set { value = value ?? ""; if (caption != value) { caption = value; OnPropertiesChanged(); } }
        }

        /// <summary>
        /// -1: a plain check box. 0 or more: checking this editor unchecks the editors with the same
        /// index in the same parent, and a click does not uncheck it.
        /// </summary>
        public int RadioGroupIndex
        {
            get => radioGroupIndex;
            set { if (radioGroupIndex != value) { radioGroupIndex = value; OnPropertiesChanged(); } }
        }

        public bool AutoWidth
        {
            get => autoWidth;
            set { if (autoWidth != value) { autoWidth = value; OnPropertiesChanged(); } }
        }

        public bool AllowGrayed
        {
            get => allowGrayed;
            set { if (allowGrayed != value) { allowGrayed = value; OnPropertiesChanged(); } }
        }

        public CheckStyles CheckStyle { get; set; }

        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }

        public string DisplayValueChecked { get; set; } = "";
        public string DisplayValueUnchecked { get; set; } = "";
        public string DisplayValueGrayed { get; set; } = "";

        public Image PictureChecked { get; set; }
        public Image PictureUnchecked { get; set; }
        public Image PictureGrayed { get; set; }

        public StyleIndeterminate NullStyle { get; set; } = StyleIndeterminate.Grayed;
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        private string caption = "";

        /// <summary>Text shown instead of the edit value when not empty.</summary>
        public string Caption
        {
            get => caption;
            set { value = value ?? ""; if (caption != value) { caption = value; OnPropertiesChanged(); } }
        }

        /// <summary>The key that opens the link, besides a click.</summary>
        public KeyShortcut StartKey { get; set; } = new KeyShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Enter);

        public Color LinkColor { get; set; } = Color.Empty;

        /// <summary>Raised when a cell that uses the item opens its link.</summary>
        public event OpenLinkEventHandler OpenLink;

        internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) => OpenLink?.Invoke(sender, e);

        public BorderStyles ButtonsStyle { get; set; }
        public bool AllowFocused { get; set; } = true;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int columns;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();

        /// <summary>0 or 1 lays the items out in one column.</summary>
        public int Columns
        {
            get => columns;
            set { if (columns != value) { columns = value; OnPropertiesChanged(); } }
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool ShowMenu { get; set; } = true;

        public PictureStoreMode PictureStoreMode { get; set; }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        private int marqueeAnimationSpeed = 100;
        private bool stopped;

        public bool ShowTitle { get; set; }

        public int MarqueeAnimationSpeed
        {
            get => marqueeAnimationSpeed;
            set { if (marqueeAnimationSpeed != value) { marqueeAnimationSpeed = value; OnPropertiesChanged(); } }
        }

        public bool Stopped
        {
            get => stopped;
            set { if (stopped != value) { stopped = value; OnPropertiesChanged(); } }
        }
    }
}
