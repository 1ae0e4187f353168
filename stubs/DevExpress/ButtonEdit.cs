// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The editors with buttons of DevExpress.XtraEditors: ButtonEdit and the drop-down editors built on
// it (PopupBaseEdit, PopupBaseAutoSearchEdit, LookUpEditBase; ComboBoxEdit and LookUpEdit are in
// ChoiceEditors.cs). Here a ButtonEdit is a ComboBox: the first Combo or DropDown button of a
// drop-down editor is the box's own arrow, every other visible button of Properties.Buttons is a
// small button inside the box that raises ButtonPressed and ButtonClick (also for its Shortcut
// key). A plain ButtonEdit has no list and looks like a text box. With Properties.NullText set, a
// drop-down list shows that text in grey while nothing is chosen.
// Also PopupContainerControl (the panel a popup container editor shows), SplitterControl, and the
// repository items of these editors.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : ComboBox
    {
        private readonly RepositoryItemButtonEdit properties;
        private readonly List<EditorButton> watchedButtons = new List<EditorButton>();
        private readonly List<EditorButtonControl> buttonControls = new List<EditorButtonControl>();

        public ButtonEdit()
        {
            properties = CreateRepositoryItem();
            if (GetType() == typeof(ButtonEdit))
            {
                // No list: a one-line box that looks like a text box.
                DropDownStyle = ComboBoxStyle.Simple;
                Height = PreferredHeight;
            }
            properties.Buttons.Changed += (s, e) => WatchButtons();
            properties.PropertiesChanged += (s, e) => OnButtonEditPropertiesChanged();
            WatchButtons();
        }

        /// <summary>Raised when the mouse goes down on one of the buttons inside the box.</summary>
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>Raised when one of the buttons inside the box is clicked, or its Shortcut is pressed.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Creates the Properties object; the editors built on this one return their own kind.</summary>
        protected virtual RepositoryItemButtonEdit CreateRepositoryItem() => new RepositoryItemButtonEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemButtonEdit Properties => properties;

        /// <summary>Acts as if the button were clicked: ButtonPressed, then ButtonClick.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null) return;
            OnPressButton(new ButtonPressedEventArgs(button));
            OnClickButton(new ButtonPressedEventArgs(button));
        }

        protected virtual void OnPressButton(ButtonPressedEventArgs e) => ButtonPressed?.Invoke(this, e);

        protected virtual void OnClickButton(ButtonPressedEventArgs e) => ButtonClick?.Invoke(this, e);

        /// <summary>True for the button that the box's own drop-down arrow stands for.</summary>
        protected virtual bool IsArrowButton(EditorButton button) => false;

        /// <summary>Width the box's own arrow takes at the right, 0 when it has none.</summary>
        private int ArrowWidth => DropDownStyle == ComboBoxStyle.Simple ? 0 : SystemInformation.VerticalScrollBarWidth + 1;

        /// <summary>Room the buttons inside the box take at the left and at the right of the text.</summary>
        protected internal Padding ButtonsArea
        {
            get
            {
                int left = 0, right = 0;
                foreach (EditorButtonControl control in buttonControls)
                {
                    if (!control.Visible) continue;
                    if (control.Button.IsLeft) left += control.Width;
                    else right += control.Width;
                }
                return new Padding(left, 0, right, 0);
            }
        }

        private void WatchButtons()
        {
            foreach (EditorButton button in watchedButtons) button.Changed -= Button_Changed;
            watchedButtons.Clear();
            foreach (EditorButton button in properties.Buttons)
            {
                button.Changed += Button_Changed;
                watchedButtons.Add(button);
            }
            CreateButtonControls();
        }

        private void Button_Changed(object sender, EventArgs e)
        {
            if (sender is EditorButton button && IsArrowButton(button)) OnArrowButtonChanged(button);
            CreateButtonControls();
        }

        /// <summary>The arrow's button was hidden, disabled or changed.</summary>
        protected virtual void OnArrowButtonChanged(EditorButton button) { }

        private void OnButtonEditPropertiesChanged()
        {
            foreach (EditorButtonControl control in buttonControls) control.Invalidate();
        }

        private void CreateButtonControls()
        {
            SuspendLayout();
            try
            {
                foreach (EditorButtonControl control in buttonControls)
                {
                    Controls.Remove(control);
                    control.Dispose();
                }
                buttonControls.Clear();
                foreach (EditorButton button in properties.Buttons)
                {
                    if (!button.Visible || IsArrowButton(button)) continue;
                    var control = new EditorButtonControl(this, button);
                    buttonControls.Add(control);
                    Controls.Add(control);
                    control.BringToFront();
                }
            }
            finally
            {
                ResumeLayout(false);
            }
            LayoutButtons();
            Invalidate();
        }

        private void LayoutButtons()
        {
            if (buttonControls.Count == 0) return;
            Rectangle area = ClientRectangle;
            int top = 2;
            int height = Math.Max(8, Math.Min(area.Height, PreferredHeight) - 4);
            int right = area.Right - 2 - ArrowWidth;
            int left = area.Left + 2;
            foreach (EditorButtonControl control in buttonControls)
            {
                int width = control.PreferredButtonWidth(height);
                if (control.Button.IsLeft)
                {
                    control.SetBounds(left, top, width, height);
                    left += width;
                }
                else
                {
                    right -= width;
                    control.SetBounds(right, top, width, height);
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            LayoutButtons();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutButtons();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutButtons();
        }

        private bool ClickShortcut(Keys keyData)
        {
            foreach (EditorButton button in properties.Buttons)
            {
                if (button.Visible && button.Enabled && button.Shortcut != null && button.Shortcut.IsExist && button.Shortcut.Key == keyData)
                {
                    PerformClick(button);
                    return true;
                }
            }
            return false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ClickShortcut(keyData)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Where the keys do not pass ProcessCmdKey (Mono), the shortcut is found here.
            if (ClickShortcut(e.KeyData))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }

        /// <summary>One button of Properties.Buttons drawn inside the box.</summary>
        private sealed class EditorButtonControl : Control
        {
            private readonly ButtonEdit owner;
            private bool pressed;

            public EditorButtonControl(ButtonEdit owner, EditorButton button)
            {
                this.owner = owner;
                Button = button;
                SetStyle(ControlStyles.Selectable, false);
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                TabStop = false;
                Cursor = Cursors.Default;
                Enabled = button.Enabled;
            }

            public EditorButton Button { get; }

            private string GlyphText
            {
                get
                {
                    if (!string.IsNullOrEmpty(Button.Caption)) return Button.Caption;
                    if (Button.Image != null) return "";
                    switch (Button.Kind)
                    {
                        case ButtonPredefines.Ellipsis: return "...";
                        case ButtonPredefines.Plus: return "+";
                        case ButtonPredefines.Minus: return "-";
                        case ButtonPredefines.Close:
                        case ButtonPredefines.Delete:
                        case ButtonPredefines.Clear: return "x";
                        case ButtonPredefines.OK: return "OK";
                        case ButtonPredefines.Left:
                        case ButtonPredefines.SpinLeft: return "<";
                        case ButtonPredefines.Right:
                        case ButtonPredefines.SpinRight: return ">";
                        case ButtonPredefines.Up:
                        case ButtonPredefines.SpinUp: return "^";
                        case ButtonPredefines.Down:
                        case ButtonPredefines.SpinDown:
                        case ButtonPredefines.Combo:
                        case ButtonPredefines.DropDown: return "v";
                        case ButtonPredefines.Search: return "?";
                        case ButtonPredefines.Undo: return "<-";
                        case ButtonPredefines.Redo: return "->";
                        default: return "";
                    }
                }
            }

            public int PreferredButtonWidth(int height)
            {
                if (Button.Width > 0) return Button.Width;
                int width = height;
                string text = GlyphText;
                if (text.Length > 1) width = Math.Max(width, TextRenderer.MeasureText(text, owner.Font).Width + 8);
                if (Button.Image != null) width = Math.Max(width, Button.Image.Width + 6);
                return width;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Rectangle r = ClientRectangle;
                ControlPaint.DrawButton(e.Graphics, r, !Enabled ? ButtonState.Inactive : pressed ? ButtonState.Pushed : ButtonState.Normal);
                if (pressed) r.Offset(1, 1);
                if (Button.Image != null)
                {
                    Image image = Button.Image;
                    var at = new Point(r.Left + (r.Width - image.Width) / 2, r.Top + (r.Height - image.Height) / 2);
                    if (Enabled) e.Graphics.DrawImage(image, at.X, at.Y, image.Width, image.Height);
                    else ControlPaint.DrawImageDisabled(e.Graphics, image, at.X, at.Y, BackColor);
                }
                string text = GlyphText;
                if (text.Length > 0)
                {
                    TextRenderer.DrawText(e.Graphics, text, owner.Font, r, Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                if (e.Button != MouseButtons.Left || !Enabled) return;
                pressed = true;
                Capture = true;
                Invalidate();
                owner.OnPressButton(new ButtonPressedEventArgs(Button));
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                if (e.Button != MouseButtons.Left || !pressed) return;
                pressed = false;
                Capture = false;
                Invalidate();
                if (Enabled && ClientRectangle.Contains(e.Location)) owner.OnClickButton(new ButtonPressedEventArgs(Button));
            }
        }
    }

    /// <summary>
    /// A ButtonEdit with a drop-down list. With Properties.NullText set and a drop-down list style,
    /// the box shows NullText in grey while nothing is chosen (ValueText, a value that is no item,
    /// in black). While Properties.ReadOnly is true the list does not open.
    /// </summary>
    public class PopupBaseEdit : ButtonEdit
    {
        public PopupBaseEdit()
        {
            Properties.PropertiesChanged += (s, e) => ApplyNullText();
            ApplyNullText();
        }

        protected override RepositoryItemButtonEdit CreateRepositoryItem() => new RepositoryItemPopupBase();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        /// <summary>The first Combo or DropDown button is the box's own arrow.</summary>
        protected override bool IsArrowButton(EditorButton button)
        {
            foreach (EditorButton candidate in base.Properties.Buttons)
            {
                if (candidate.Kind == ButtonPredefines.Combo || candidate.Kind == ButtonPredefines.DropDown)
                    return ReferenceEquals(candidate, button);
            }
            return false;
        }

        /// <summary>The text of a value that is none of the items, drawn while no item is chosen (null: NullText is).</summary>
        protected virtual string ValueText => null;

        protected void ApplyNullText()
        {
            DrawMode wanted = string.IsNullOrEmpty(Properties.NullText) && ValueText == null ? DrawMode.Normal : DrawMode.OwnerDrawFixed;
            if (DrawMode != wanted)
            {
                DrawMode = wanted;
                if (wanted == DrawMode.OwnerDrawFixed) ItemHeight = Math.Max(ItemHeight, Font.Height + 2);
            }
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (DrawMode == DrawMode.OwnerDrawFixed) ItemHeight = Font.Height + 2;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (DrawMode == DrawMode.Normal)
            {
                base.OnDrawItem(e);
                return;
            }
            Rectangle bounds = e.Bounds;
            bool editArea = (e.State & DrawItemState.ComboBoxEdit) != 0 || e.Index < 0;
            if (editArea)
            {
                // Text under the buttons inside the box is not drawn.
                Padding room = ButtonsArea;
                bounds = new Rectangle(bounds.Left + room.Left, bounds.Top, Math.Max(0, bounds.Width - room.Horizontal), bounds.Height);
            }
            if (e.Index < 0)
            {
                string value = ValueText;
                using (var brush = new SolidBrush(Enabled ? BackColor : SystemColors.Control)) e.Graphics.FillRectangle(brush, e.Bounds);
                TextRenderer.DrawText(e.Graphics, value ?? Properties.NullText, Font, bounds, value == null ? SystemColors.GrayText : ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                return;
            }
            e.DrawBackground();
            string text = GetItemText(Items[e.Index]);
            bool selected = (e.State & DrawItemState.Selected) != 0;
            TextRenderer.DrawText(e.Graphics, text, e.Font ?? Font, bounds, selected ? SystemColors.HighlightText : ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The list opens on a mouse press; a read-only editor keeps it closed.
            if (Properties.ReadOnly) return;
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (Properties.ReadOnly && IsChoiceKey(e.KeyCode))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }

        private static bool IsChoiceKey(Keys key) =>
            key == Keys.Up || key == Keys.Down || key == Keys.PageUp || key == Keys.PageDown
            || key == Keys.Home || key == Keys.End || key == Keys.F4 || key == Keys.Delete || key == Keys.Back;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Properties.ReadOnly)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Enter or Escape in the open list closes it only (Mono hands them on to the form): Enter
        /// chooses the highlighted item, Escape shows the editor's value again and leaves it as it was.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (!DroppedDown || (keyData != Keys.Enter && keyData != Keys.Escape)) return base.ProcessDialogKey(keyData);
            if (keyData == Keys.Escape) ShowValue();
            DroppedDown = false;
            return true;
        }

        private int indexAtOpen = -1;

        /// <summary>Shows the editor's value in the box; by default the item chosen when the list opened.</summary>
        protected virtual void ShowValue() => SelectedIndex = indexAtOpen;

        // While the list is open, the arrow keys only highlight an item: the editors built on this
        // one take no value from it, and SelectedIndexChanged waits until the list closes.
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!DroppedDown) base.OnSelectedIndexChanged(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            if (SelectedIndex != indexAtOpen) OnSelectedIndexChanged(EventArgs.Empty);
            base.OnDropDownClosed(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            indexAtOpen = SelectedIndex;
            bool empty = Items.Count == 0;
            bool open = RaiseQueryPopUp();
            base.OnDropDown(e);
            if ((Properties.ReadOnly || !open) && IsHandleCreated) BeginInvoke(new Action(() => DroppedDown = false));
            // Mono opens no list that was empty when clicked: one that QueryPopUp filled is opened again.
            else if (empty && Items.Count > 0 && IsHandleCreated) BeginInvoke(new Action(() => DroppedDown = true));
        }

        /// <summary>Raised before the list opens; Cancel keeps it closed.</summary>
        public event CancelEventHandler QueryPopUp;

        /// <summary>Raises QueryPopUp; false when a handler cancels the opening.</summary>
        protected bool RaiseQueryPopUp()
        {
            var e = new CancelEventArgs();
            QueryPopUp?.Invoke(this, e);
            return !e.Cancel;
        }
    }

    public class PopupBaseAutoSearchEdit : PopupBaseEdit
    {
        protected override RepositoryItemButtonEdit CreateRepositoryItem() => new RepositoryItemPopupBaseAutoSearchEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupBaseAutoSearchEdit Properties => (RepositoryItemPopupBaseAutoSearchEdit)base.Properties;
    }

    public class LookUpEditBase : PopupBaseAutoSearchEdit
    {
        protected override RepositoryItemButtonEdit CreateRepositoryItem() => new RepositoryItemLookUpEditBase();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
    }

    /// <summary>
    /// The panel that a popup container editor (RepositoryItemPopupContainerEdit.PopupControl)
    /// shows in its drop-down. It stays hidden where the designer put it until it is shown.
    /// </summary>
    public class PopupContainerControl : PanelControl
    {
        private bool showing;

        public PopupContainerControl()
        {
            base.Visible = false;
        }

        /// <summary>The editor that shows this panel now, or null.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object OwnerEdit { get; internal set; }

        protected override void SetVisibleCore(bool value)
        {
            // Only shown inside a drop-down, never where the designer placed it.
            base.SetVisibleCore(value && showing);
        }

        private ToolStripDropDown dropDown;
        private EventHandler pendingClosed;
        private Control opener;

        /// <summary>
        /// Shows the panel in a drop-down whose top left corner is at the screen point; the control
        /// that opens it gets the focus back when it closes.
        /// </summary>
        internal void ShowPopup(Control openedBy, Point screenLocation, EventHandler closed)
        {
            if (dropDown == null)
            {
                showing = true;
                Size size = Size;
                // The panel leaves its place for the drop-down; it goes with the control it left.
                Control home = Parent;
                if (home != null)
                {
                    home.Controls.Remove(this);
                    home.Disposed += (s, e) => Dispose();
                }
                // Its place in the form would offset its children inside the drop-down.
                Location = Point.Empty;
                var host = new ToolStripControlHost(this) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = size };
                dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                dropDown.Items.Add(host);
                dropDown.Closed += (s, e) =>
                {
                    EventHandler handler = pendingClosed;
                    pendingClosed = null;
                    OwnerEdit = null;
                    // No focus stays behind in the hidden panel, where it would keep the keys.
                    if (ContainsFocus) opener?.Focus();
                    handler?.Invoke(this, EventArgs.Empty);
                };
            }
            pendingClosed = closed;
            opener = openedBy;
            Visible = true;
            dropDown.Show(screenLocation);
            // Children shown while the panel was away get their layout (a grid its scroll bars)
            // only from a change of size: of width for those docked at the top or bottom.
            Size shown = Size;
            Size = new Size(shown.Width + 1, shown.Height + 1);
            // A grid there opens at its focused row, set before the size is put back: Mono's grid draws
            // its rows from the scroll bar's place only after a change of size.
            foreach (Control child in Controls)
                if (child is XtraGrid.GridControl grid && grid.CurrentCell != null) grid.TopRow = grid.CurrentCell.RowIndex;
            Size = shown;
        }

        /// <summary>True while the drop-down with the panel is open.</summary>
        [Browsable(false)]
        public bool IsPopupOpen => dropDown != null && dropDown.Visible;

        /// <summary>Closes the drop-down that shows the panel.</summary>
        public void ClosePopup() => dropDown?.Close();

        protected override void Dispose(bool disposing)
        {
            if (disposing && dropDown != null)
            {
                ToolStripDropDown owner = dropDown;
                dropDown = null;
                owner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A bar the user drags to resize the control docked beside it.</summary>
    public class SplitterControl : Splitter
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The editor button that was pressed or clicked.</summary>
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>Lets a handler replace the text shown for a value.</summary>
    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText)
        {
            Value = value;
            DisplayText = displayText ?? "";
        }

        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    /// <summary>Image settings of an editor button; Image is shown on the button.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public ImageLocation Location { get; set; }
        public object Images { get; set; }
        public int ImageIndex { get; set; } = -1;
        public bool EnableTransparency { get; set; } = true;
    }

    /// <summary>A column of a lookup editor's drop-down (kept; the list shows DisplayMember only).</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() : this("", "") { }

        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }

        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName ?? "";
            Caption = caption ?? "";
        }

        public LookUpColumnInfo(string fieldName, int width) : this(fieldName, fieldName) { Width = width; }

        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption) { Width = width; }

        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width)
        {
            FormatType = formatType;
            FormatString = formatString ?? "";
            Visible = visible;
            Alignment = alignment;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, Data.ColumnSortOrder sortOrder)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment)
        {
            SortOrder = sortOrder;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment, sortOrder)
        {
            AllowSort = allowSort;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
        public Data.ColumnSortOrder SortOrder { get; set; }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;

        public override string ToString() => Caption;
    }

    public class LookUpColumnInfoCollection : NotifyingCollection
    {
        public LookUpColumnInfo this[int index] => (LookUpColumnInfo)List[index];

        public LookUpColumnInfo this[string fieldName]
        {
            get
            {
                foreach (LookUpColumnInfo column in List)
                    if (string.Equals(column.FieldName, fieldName, StringComparison.Ordinal)) return column;
                return null;
            }
        }

        public int Add(LookUpColumnInfo column) => List.Add(column);
        public void AddRange(LookUpColumnInfo[] columns) => AddRangeCore(columns);
        public void Insert(int index, LookUpColumnInfo column) => List.Insert(index, column);
        public void Remove(LookUpColumnInfo column) => List.Remove(column);
        public int IndexOf(LookUpColumnInfo column) => List.IndexOf(column);
        public bool Contains(LookUpColumnInfo column) => List.Contains(column);
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        private string nullText = "";

        /// <summary>Shown in grey while the editor has no value (drop-down list style).</summary>
        public new string NullText
        {
            get => nullText;
            set { value = value ?? ""; if (nullText != value) { nullText = value; OnPropertiesChanged(); } }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();

        public int PopupWidth { get; set; }
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool ShowPopupShadow { get; set; } = true;
        public bool CloseOnOuterMouseClick { get; set; } = true;

        /// <summary>Raised before the drop-down shows (by the editors and grids that show one).</summary>
        public event EventHandler Popup;

        /// <summary>Raised after the drop-down closed.</summary>
        public event EventHandler Closed;

        internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);

        internal void RaiseClosed(object sender) => Closed?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemPopupBaseAutoSearchEdit : RepositoryItemPopupBase
    {
        public bool ImmediatePopup { get; set; }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBaseAutoSearchEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
    }

    /// <summary>An editor whose drop-down shows PopupControl; Popup is raised before it shows.</summary>
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool ShowPopupCloseButton { get; set; } = true;
        public bool PopupSizeable { get; set; } = true;
        public bool CloseOnLostFocus { get; set; } = true;

        /// <summary>Raised before the drop-down shows; Cancel keeps it closed.</summary>
        public event CancelEventHandler QueryPopUp;

        /// <summary>Raised when the drop-down closes with a value: the handler gives the value taken.</summary>
        public event QueryResultValueEventHandler QueryResultValue;

        internal bool RaiseQueryPopUp(object sender)
        {
            var args = new CancelEventArgs();
            QueryPopUp?.Invoke(sender, args);
            return !args.Cancel;
        }

        internal object RaiseQueryResultValue(object sender, object value)
        {
            var args = new QueryResultValueEventArgs(value);
            QueryResultValue?.Invoke(sender, args);
            return args.Value;
        }
        public Point PopupOffset { get; set; }
        public KeyShortcut CloseUpKey { get; set; } = new KeyShortcut(Keys.None);
    }
}
