// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// Enums, editor buttons, item collections and event arguments of
// DevExpress.XtraEditors.Controls, and the mask settings of DevExpress.XtraEditors.Mask.
using System;
using System.Collections;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    /// <summary>Standard: the text can be typed; DisableTextEditor and HideTextEditor: items can only be picked.</summary>
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum CheckStyles
    {
        Default = 0,
        Standard = 0,
        Radio = 1,
        UserDefined = 2,
        UserDefined1 = 2,
        UserDefined2 = 3,
        UserDefined3 = 4,
        UserDefined4 = 5,
    }

    public enum ButtonPredefines
    {
        Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft,
        Plus, Minus, Redo, Undo, Delete, OK, DropDown, Search, Clear,
    }

    /// <summary>
    /// A button of an editor (Properties.Buttons). A ButtonEdit shows it and raises ButtonPressed
    /// and ButtonClick for it; a change of Kind, Caption, Width, Enabled, Visible, IsLeft or Image
    /// raises Changed so the editor shows it anew. Appearance and tool tips are kept, not shown.
    /// </summary>
    public class EditorButton
    {
        private ButtonPredefines kind;
        private string caption = "";
        private int width = -1;
        private bool enabled = true;
        private bool visible = true;
        private bool isLeft;

        public EditorButton() : this(ButtonPredefines.Combo) { }

        public EditorButton(ButtonPredefines kind) { this.kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption) : this(kind) { this.caption = caption ?? ""; }

        /// <summary>The designer's full form with image location and image.</summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            DevExpress.XtraEditors.ImageLocation imageLocation, System.Drawing.Image image, DevExpress.Utils.KeyShortcut shortcut,
            DevExpress.Utils.AppearanceObject appearance, string toolTip, object tag, DevExpress.Utils.SuperToolTip superTip,
            bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, shortcut, toolTip, tag, superTip)
        {
            ImageOptions.Location = imageLocation;
            ImageOptions.Image = image;
            ImageOptions.EnableTransparency = enableImageTransparency;
            if (appearance != null) Appearance = appearance;
        }

        /// <summary>The designer's full form with image options and four appearances.</summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, DevExpress.Utils.KeyShortcut shortcut,
            DevExpress.Utils.AppearanceObject appearance, DevExpress.Utils.AppearanceObject appearanceHovered,
            DevExpress.Utils.AppearanceObject appearancePressed, DevExpress.Utils.AppearanceObject appearanceDisabled,
            string toolTip, object tag, DevExpress.Utils.SuperToolTip superTip, DevExpress.Utils.ToolTipAnchor toolTipAnchor)
            : this(kind, caption, width, enabled, visible, isLeft, shortcut, toolTip, tag, superTip)
        {
            if (imageOptions != null) ImageOptions = imageOptions;
            if (appearance != null) Appearance = appearance;
            ToolTipAnchor = toolTipAnchor;
        }

        private EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            DevExpress.Utils.KeyShortcut shortcut, string toolTip, object tag, DevExpress.Utils.SuperToolTip superTip)
            : this(kind)
        {
            this.caption = caption ?? "";
            this.width = width;
            this.enabled = enabled;
            this.visible = visible;
            this.isLeft = isLeft;
            Shortcut = shortcut ?? DevExpress.Utils.KeyShortcut.Empty;
            ToolTip = toolTip ?? "";
            Tag = tag;
            SuperTip = superTip;
        }

        /// <summary>Raised after a setting that changes how the button is shown.</summary>
        internal event EventHandler Changed;

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public ButtonPredefines Kind
        {
            get => kind;
            set { if (kind != value) { kind = value; OnChanged(); } }
        }

        public string Caption
        {
            get => caption;
            set { value = value ?? ""; if (caption != value) { caption = value; OnChanged(); } }
        }

        /// <summary>Width in pixels; -1 (or 0) sizes the button to its caption.</summary>
        public int Width
        {
            get => width;
            set { if (width != value) { width = value; OnChanged(); } }
        }

        public bool Enabled
        {
            get => enabled;
            set { if (enabled != value) { enabled = value; OnChanged(); } }
        }

        public bool Visible
        {
            get => visible;
            set { if (visible != value) { visible = value; OnChanged(); } }
        }

        /// <summary>True puts the button at the left end of the editor.</summary>
        public bool IsLeft
        {
            get => isLeft;
            set { if (isLeft != value) { isLeft = value; OnChanged(); } }
        }

        /// <summary>The key that clicks the button while the editor has the focus.</summary>
        public DevExpress.Utils.KeyShortcut Shortcut { get; set; } = DevExpress.Utils.KeyShortcut.Empty;

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EditorButtonImageOptions ImageOptions { get; private set; } = new EditorButtonImageOptions();

        /// <summary>Shown on the button; the same as ImageOptions.Image.</summary>
        public System.Drawing.Image Image
        {
            get => ImageOptions.Image;
            set { if (!ReferenceEquals(ImageOptions.Image, value)) { ImageOptions.Image = value; OnChanged(); } }
        }

        public DevExpress.Utils.AppearanceObject Appearance { get; private set; } = new DevExpress.Utils.AppearanceObject();
        public string ToolTip { get; set; } = "";
        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }
        public DevExpress.Utils.ToolTipAnchor ToolTipAnchor { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>Base of the item lists below: raises Changed after every change unless an update is open.</summary>
    public abstract class NotifyingCollection : CollectionBase
    {
        private int updateCount;

        internal event EventHandler Changed;

        public void BeginUpdate() => updateCount++;

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) RaiseChanged();
        }

        protected void RaiseChanged()
        {
            if (updateCount == 0) Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnInsertComplete(int index, object value) => RaiseChanged();
        protected override void OnRemoveComplete(int index, object value) => RaiseChanged();
        protected override void OnSetComplete(int index, object oldValue, object newValue) => RaiseChanged();
        protected override void OnClearComplete() => RaiseChanged();

        protected void AddRangeCore(IEnumerable items)
        {
            if (items == null) return;
            BeginUpdate();
            try
            {
                foreach (object item in items) List.Add(item);
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class EditorButtonCollection : NotifyingCollection
    {
        public EditorButton this[int index] => (EditorButton)List[index];
        public int Add(EditorButton button) => List.Add(button);
        public void AddRange(EditorButton[] buttons) => AddRangeCore(buttons);
        public void Insert(int index, EditorButton button) => List.Insert(index, button);
        public void Remove(EditorButton button) => List.Remove(button);
        public int IndexOf(EditorButton button) => List.IndexOf(button);
        public bool Contains(EditorButton button) => List.Contains(button);
    }

    /// <summary>The items of a combo box editor.</summary>
    public class ComboBoxItemCollection : NotifyingCollection
    {
        public object this[int index]
        {
            get => List[index];
            set => List[index] = value;
        }

        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items) => AddRangeCore(items);
        public void AddRange(ICollection items) => AddRangeCore(items);
        public void Insert(int index, object item) => List.Insert(index, item);
        public void Remove(object item) => List.Remove(item);
        public int IndexOf(object item) => List.IndexOf(item);
        public bool Contains(object item) => List.Contains(item);
    }

    /// <summary>One choice of a radio group: the value it stands for and the text shown.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem() : this(null, "") { }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description ?? "";
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }

        public override string ToString() => Description;
    }

    public class RadioGroupItemCollection : NotifyingCollection
    {
        public RadioGroupItem this[int index]
        {
            get => (RadioGroupItem)List[index];
            set => List[index] = value;
        }

        public int Add(RadioGroupItem item) => List.Add(item);
        public void AddRange(RadioGroupItem[] items) => AddRangeCore(items);
        public void Insert(int index, RadioGroupItem item) => List.Insert(index, item);
        public void Remove(RadioGroupItem item) => List.Remove(item);
        public int IndexOf(RadioGroupItem item) => List.IndexOf(item);
        public bool Contains(RadioGroupItem item) => List.Contains(item);

        /// <summary>Index of the first item whose Value equals the given value, or -1.</summary>
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++)
                if (Equals(this[i].Value, value)) return i;
            return -1;
        }
    }

    /// <summary>Raised before an editor's value changes; setting Cancel keeps the old value.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) : this(oldValue, newValue, false) { }

        public ChangingEventArgs(object oldValue, object newValue, bool cancel) : base(cancel)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>Raised when a hyperlink editor's link is opened; Handled stops the editor's own open action.</summary>
    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }

        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    /// <summary>Input mask settings of a text editor (kept; input is not masked).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
