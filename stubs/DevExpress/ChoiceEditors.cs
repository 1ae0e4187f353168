// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// Choice editors of DevExpress.XtraEditors: CheckEdit (a CheckBox), ComboBoxEdit, FontEdit and
// LookUpEdit (ComboBoxes, through the ButtonEdit of ButtonEdit.cs, so their Properties.Buttons
// work) and RadioGroup (a panel of RadioButtons). Each keeps an EditValue, raises
// EditValueChanging (which can cancel) before and EditValueChanged after every change, whether
// made in code or by the user.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A check box; Text is Properties.Caption and EditValue is Properties.ValueChecked,
    /// ValueUnchecked or ValueGrayed (true, false, null). With Properties.RadioGroupIndex 0 or more
    /// it acts as a radio button among the editors of its parent that have the same index.
    /// </summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties;

        public CheckEdit()
        {
            properties = new RepositoryItemCheckEdit();
            AutoCheck = false;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit Properties => properties;

        /// <summary>
        /// Only stored here and read by nothing in these editors, whereas in DevExpress this
        /// setting lets the editor fit its size to its content inside a LayoutControl.
        /// </summary>
        public bool AutoSizeInLayoutControl { get; set; }

        public new bool Checked
        {
            get => base.Checked;
            set => ChangeState(value ? CheckState.Checked : CheckState.Unchecked);
        }

        public new CheckState CheckState
        {
            get => base.CheckState;
            set => ChangeState(value);
        }

        [Bindable(true)]
        public object EditValue
        {
            get => StateToValue(base.CheckState);
            set => ChangeState(ValueToState(value));
        }

        /// <summary>The caption; setting it sets Properties.Caption.</summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                if (properties == null) { base.Text = value; return; }
                properties.Caption = value;
            }
        }

        private bool appliedAutoWidth;
        private bool appliedAllowGrayed;

        // Only settings that changed are pushed, so AutoSize or ThreeState set directly stay.
        private void ApplyProperties()
        {
            if (base.Text != properties.Caption) base.Text = properties.Caption;
            if (appliedAutoWidth != properties.AutoWidth) AutoSize = appliedAutoWidth = properties.AutoWidth;
            if (appliedAllowGrayed != properties.AllowGrayed) ThreeState = appliedAllowGrayed = properties.AllowGrayed;
        }

        private void ChangeState(CheckState state)
        {
            CheckState old = base.CheckState;
            if (state == old) return;
            var args = new ChangingEventArgs(StateToValue(old), StateToValue(state));
            OnEditValueChanging(args);
            if (args.Cancel) return;
            base.CheckState = state;
        }

        private object StateToValue(CheckState state)
        {
            switch (state)
            {
                case CheckState.Checked: return properties.ValueChecked;
                case CheckState.Unchecked: return properties.ValueUnchecked;
                default: return properties.ValueGrayed;
            }
        }

        private CheckState ValueToState(object value)
        {
            if (Equals(value, properties.ValueChecked)) return CheckState.Checked;
            if (Equals(value, properties.ValueUnchecked)) return CheckState.Unchecked;
            if (Equals(value, properties.ValueGrayed) || value == null || value is DBNull) return CheckState.Indeterminate;
            try
            {
                return Convert.ToBoolean(value, CultureInfo.InvariantCulture) ? CheckState.Checked : CheckState.Unchecked;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException)
            {
                return CheckState.Indeterminate;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (!properties.ReadOnly)
            {
                if (properties.RadioGroupIndex >= 0)
                {
                    if (!Checked) ChangeState(CheckState.Checked);
                }
                else if (properties.AllowGrayed)
                {
                    ChangeState(CheckState == CheckState.Unchecked ? CheckState.Checked
                        : CheckState == CheckState.Checked ? CheckState.Indeterminate
                        : CheckState.Unchecked);
                }
                else
                {
                    ChangeState(Checked ? CheckState.Unchecked : CheckState.Checked);
                }
            }
            base.OnClick(e);
        }

        // The other radio of the group is cleared (and tells its handlers) before this one's
        // handlers hear it was checked.
        protected override void OnCheckedChanged(EventArgs e)
        {
            if (base.Checked && properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (CheckEdit other in Parent.Controls.OfType<CheckEdit>().ToList())
                {
                    if (other != this && other.Checked && other.Properties.RadioGroupIndex == properties.RadioGroupIndex)
                        other.Checked = false;
                }
            }
            base.OnCheckedChanged(e);
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            OnEditValueChanged(EventArgs.Empty);
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e) => EditValueChanging?.Invoke(this, e);

        protected virtual void OnEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(this, e);

        /// <summary>The bar manager whose menus the editor's callers show (kept).</summary>
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
    }

    /// <summary>
    /// A drop-down list of Properties.Items. EditValue is the chosen item, or the typed text when
    /// Properties.TextEditStyle is Standard; a value not in the list is kept, with SelectedIndex -1.
    /// Text is EditValue as a string; setting it sets EditValue.
    /// </summary>
    public class ComboBoxEdit : PopupBaseAutoSearchEdit
    {
        private readonly RepositoryItemComboBox properties;
        private object editValue;
        private bool syncing;
        private bool loadingItems;

        public ComboBoxEdit()
        {
            properties = (RepositoryItemComboBox)base.Properties;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            properties.Items.Changed += (s, e) => LoadItems();
            ApplyProperties();
            LoadItems();
        }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        protected virtual RepositoryItemComboBox CreateProperties() => new RepositoryItemComboBox();

        protected sealed override RepositoryItemButtonEdit CreateRepositoryItem() => CreateProperties();

        /// <summary>Raised as the drop-down list closes; Cancel opens it again.</summary>
        public event CancelEventHandler QueryCloseUp;

        /// <summary>Opens the drop-down list (when the editor is shown).</summary>
        public void ShowPopup()
        {
            if (Enabled && Visible && IsHandleCreated) DroppedDown = true;
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            // QueryCloseUp is raised only after the list has already closed, and Cancel reopens it
            // through a posted call; in DevExpress the event comes while the popup is about to
            // close, and Cancel keeps it open.
            var args = new CancelEventArgs();
            QueryCloseUp?.Invoke(this, args);
            if (args.Cancel && IsHandleCreated) BeginInvoke(new Action(() => DroppedDown = true));
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemComboBox Properties => properties;

        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set => ChangeEditValue(value, false);
        }

        public override string Text
        {
            get
            {
                if (properties == null) return base.Text;
                return editValue == null || editValue is DBNull ? "" : Convert.ToString(editValue, CultureInfo.CurrentCulture);
            }
            set
            {
                if (properties == null) { base.Text = value; return; }
                int index = FindItem(value);
                EditValue = index >= 0 ? properties.Items[index] : (string.IsNullOrEmpty(value) ? null : value);
            }
        }

        /// <summary>An index outside the items selects nothing.</summary>
        public override int SelectedIndex
        {
            get => base.SelectedIndex;
            set => base.SelectedIndex = value < -1 || value >= base.Items.Count ? -1 : value;
        }

        private void ApplyProperties()
        {
            ComboBoxStyle style = properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (DropDownStyle != style)
            {
                syncing = true;
                try
                {
                    DropDownStyle = style;
                }
                finally
                {
                    syncing = false;
                }
                ShowValue();
            }
            if (style == ComboBoxStyle.DropDown) base.MaxLength = Math.Max(0, properties.MaxLength);
            MaxDropDownItems = Math.Max(1, Math.Min(100, properties.DropDownRows));
        }

        private void LoadItems()
        {
            loadingItems = true;
            syncing = true;
            BeginUpdate();
            try
            {
                base.Items.Clear();
                foreach (object item in properties.Items) base.Items.Add(item);
            }
            finally
            {
                EndUpdate();
                syncing = false;
                loadingItems = false;
            }
            ShowValue();
        }

        private int FindItem(object value)
        {
            if (value == null) return -1;
            int index = properties.Items.IndexOf(value);
            if (index < 0 && value is string text)
            {
                for (int i = 0; i < properties.Items.Count; i++)
                {
                    if (Convert.ToString(properties.Items[i], CultureInfo.CurrentCulture) == text) return i;
                }
            }
            return index;
        }

        /// <summary>A list that can show none but its items draws a value that is no item itself.</summary>
        protected override string ValueText => DropDownStyle != ComboBoxStyle.DropDownList || editValue == null || editValue is DBNull ? null : Convert.ToString(editValue, CultureInfo.CurrentCulture);

        /// <summary>Shows editValue in the box without changing it.</summary>
        protected override void ShowValue()
        {
            syncing = true;
            try
            {
                int index = FindItem(editValue);
                // A value that is no item but reads as one is shown as that item (the list can show
                // no other text).
                if (index < 0 && editValue != null && DropDownStyle == ComboBoxStyle.DropDownList)
                    index = FindItem(Convert.ToString(editValue, CultureInfo.CurrentCulture));
                if (base.SelectedIndex != index) base.SelectedIndex = index;
                ApplyNullText();
                if (index < 0 && DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    string text = editValue == null || editValue is DBNull ? "" : Convert.ToString(editValue, CultureInfo.CurrentCulture);
                    if (base.Text != text) base.Text = text;
                }
            }
            finally
            {
                syncing = false;
            }
        }

        private void ChangeEditValue(object value, bool fromUser)
        {
            if (Equals(editValue, value)) return;
            var args = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(args);
            if (args.Cancel)
            {
                if (fromUser) ShowValue();
                return;
            }
            editValue = value;
            if (!fromUser) ShowValue();
            OnEditValueChanged(EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (loadingItems) return;
            if (!syncing && !DroppedDown)
            {
                string text = Text;
                int index = base.SelectedIndex;
                object value = index >= 0 ? base.Items[index]
                    : (DropDownStyle == ComboBoxStyle.DropDownList || string.IsNullOrEmpty(base.Text) ? null : base.Text);
                ChangeEditValue(value, true);
                // Mono raises no TextChanged for an item taken as the list closes, nor in a list with no text box.
                if (Text != text) base.OnTextChanged(EventArgs.Empty);
            }
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (properties != null && DropDownStyle != ComboBoxStyle.DropDownList)
            {
                string text = base.Text;
                int index = base.SelectedIndex;
                bool isItem = index >= 0 && Convert.ToString(base.Items[index], CultureInfo.CurrentCulture) == text;
                // An item highlighted in the open list, or the value that Escape shows again, changes no
                // text: the item is taken, with TextChanged, as the list closes. Typed text is taken at once.
                if (DroppedDown && (isItem || syncing)) return;
                if (!syncing) ChangeEditValue(isItem ? base.Items[index] : (text.Length == 0 ? null : text), true);
            }
            base.OnTextChanged(e);
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e) => EditValueChanging?.Invoke(this, e);

        protected virtual void OnEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(this, e);
    }

    /// <summary>A combo box of the installed font family names; EditValue is a font name.</summary>
    public class FontEdit : ComboBoxEdit
    {
        public FontEdit()
        {
            Properties.Items.AddRange(InstalledFontNames());
        }

        protected override RepositoryItemComboBox CreateProperties() => new RepositoryItemFontEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemFontEdit Properties => (RepositoryItemFontEdit)base.Properties;

        private static object[] InstalledFontNames()
        {
            try
            {
                return FontFamily.Families.Select(f => (object)f.Name).Distinct().ToArray();
            }
            catch (Exception ex) when (ex is ArgumentException || ex is ExternalException || ex is TypeInitializationException || ex is DllNotFoundException)
            {
                // No font system available (e.g. no GDI+): the list stays empty, typed names still work.
                return new object[0];
            }
        }
    }

    /// <summary>
    /// One radio button for each of Properties.Items. EditValue is the Value of the chosen item;
    /// a value matching no item is kept with SelectedIndex -1.
    /// </summary>
    public class RadioGroup : Panel
    {
        private readonly RepositoryItemRadioGroup properties;
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private object editValue;
        private int selectedIndex = -1;
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        private Point spacing = new Point(3, 3);

        public RadioGroup()
        {
            properties = new RepositoryItemRadioGroup();
            properties.Items.Changed += (s, e) => LoadItems();
            properties.PropertiesChanged += (s, e) => PerformLayout();
            TabStop = true;
        }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;
        public event EventHandler SelectedIndexChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemRadioGroup Properties => properties;

        public new LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; PerformLayout(); }
        }

        /// <summary>Gap between items: X across columns, Y between rows.</summary>
        public Point Spacing
        {
            get => spacing;
            set { spacing = value; PerformLayout(); }
        }

        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set => SelectItem(properties.Items.GetItemIndexByValue(value), value);
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < -1 || value >= properties.Items.Count) value = -1;
                SelectItem(value, value >= 0 ? properties.Items[value].Value : null);
            }
        }

        private void SelectItem(int index, object value)
        {
            if (Equals(editValue, value) && index == selectedIndex) return;
            bool valueChanges = !Equals(editValue, value);
            if (valueChanges)
            {
                var args = new ChangingEventArgs(editValue, value);
                OnEditValueChanging(args);
                if (args.Cancel) return;
            }
            bool indexChanges = index != selectedIndex;
            editValue = value;
            selectedIndex = index;
            ShowSelection();
            if (valueChanges) OnEditValueChanged(EventArgs.Empty);
            if (indexChanges) OnSelectedIndexChanged(EventArgs.Empty);
        }

        private void ShowSelection()
        {
            for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == selectedIndex;
        }

        private void LoadItems()
        {
            SuspendLayout();
            try
            {
                foreach (RadioButton button in buttons)
                {
                    Controls.Remove(button);
                    button.Dispose();
                }
                buttons.Clear();
                for (int i = 0; i < properties.Items.Count; i++)
                {
                    RadioGroupItem item = properties.Items[i];
                    int index = i;
                    var button = new RadioButton
                    {
                        Text = item.Description,
                        Enabled = item.Enabled,
                        AutoCheck = false,
                        AutoSize = true,
                        TabStop = i == 0,
                    };
                    button.Click += (s, e) =>
                    {
                        if (!properties.ReadOnly && index < properties.Items.Count) SelectedIndex = index;
                    };
                    buttons.Add(button);
                    Controls.Add(button);
                }
            }
            finally
            {
                ResumeLayout(false);
            }
            // The selected value stays; its index is looked up in the new items.
            selectedIndex = properties.Items.GetItemIndexByValue(editValue);
            if (editValue == null && selectedIndex >= 0 && properties.Items[selectedIndex].Value != null) selectedIndex = -1;
            ShowSelection();
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (buttons.Count == 0) return;
            int columns = Math.Max(1, properties.Columns);
            Rectangle area = DisplayRectangle;
            int columnWidth = Math.Max(1, (area.Width - spacing.X * (columns - 1)) / columns);
            int y = area.Top;
            for (int i = 0; i < buttons.Count; i += columns)
            {
                int rowHeight = 0;
                for (int c = 0; c < columns && i + c < buttons.Count; c++)
                {
                    RadioButton button = buttons[i + c];
                    button.Location = new Point(area.Left + c * (columnWidth + spacing.X), y);
                    rowHeight = Math.Max(rowHeight, button.Height);
                }
                y += rowHeight + spacing.Y;
            }
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e) => EditValueChanging?.Invoke(this, e);

        protected virtual void OnEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(this, e);

        protected virtual void OnSelectedIndexChanged(EventArgs e) => SelectedIndexChanged?.Invoke(this, e);
    }

    /// <summary>
    /// A drop-down list of the rows of Properties.DataSource (a list, or a DataTable or other
    /// IListSource), each shown by its Properties.DisplayMember. EditValue is the ValueMember of
    /// the chosen row (the row itself when ValueMember is empty); a value matching no row is kept,
    /// with nothing shown and SelectedIndex -1.
    /// </summary>
    public class LookUpEdit : LookUpEditBase
    {
        private readonly RepositoryItemLookUpEdit properties;
        private readonly List<object> values = new List<object>();
        private readonly List<object> rowObjects = new List<object>();
        private object editValue;
        private bool syncing;

        public LookUpEdit()
        {
            properties = (RepositoryItemLookUpEdit)base.Properties;
            DropDownStyle = ComboBoxStyle.DropDownList;
            properties.PropertiesChanged += (s, e) => LoadRows();
        }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        protected override RepositoryItemButtonEdit CreateRepositoryItem() => new RepositoryItemLookUpEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEdit Properties => properties;

        /// <summary>Index of the chosen row in the data source; -1 when none. An index out of range chooses none.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ItemIndex
        {
            get => values.FindIndex(v => Equals(v, editValue));
            set => EditValue = value >= 0 && value < values.Count ? values[value] : null;
        }

        /// <summary>The chosen row (a DataRowView for a DataTable source), or null.</summary>
        public object GetSelectedDataRow()
        {
            int index = ItemIndex;
            return index >= 0 && index < rowObjects.Count ? rowObjects[index] : null;
        }

        /// <summary>The value of a field (column or property) of the chosen row, or null.</summary>
        public object GetColumnValue(string fieldName)
        {
            object row = GetSelectedDataRow();
            return row == null ? null : GetMember(row, fieldName);
        }

        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set => ChangeEditValue(value, false);
        }

        private void LoadRows()
        {
            syncing = true;
            BeginUpdate();
            try
            {
                base.Items.Clear();
                values.Clear();
                rowObjects.Clear();
                object source = properties.DataSource is IListSource listSource ? listSource.GetList() : properties.DataSource;
                WatchRows(source as IBindingList);
                if (source is IEnumerable rows && !(source is string))
                {
                    foreach (object row in rows)
                    {
                        object display = GetMember(row, properties.DisplayMember);
                        base.Items.Add(display == null || display is DBNull ? "" : Convert.ToString(display, CultureInfo.CurrentCulture));
                        values.Add(GetMember(row, properties.ValueMember));
                        rowObjects.Add(row);
                    }
                }
            }
            finally
            {
                EndUpdate();
                syncing = false;
            }
            ShowValue();
        }

        private static object GetMember(object row, string member)
        {
            if (string.IsNullOrEmpty(member) || row == null) return row;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(member, true);
            return property?.GetValue(row);
        }

        protected override void ShowValue()
        {
            syncing = true;
            try
            {
                int index = values.FindIndex(v => Equals(v, editValue));
                if (base.SelectedIndex != index) base.SelectedIndex = index;
            }
            finally
            {
                syncing = false;
            }
        }

        private void ChangeEditValue(object value, bool fromUser)
        {
            if (Equals(editValue, value)) return;
            var args = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(args);
            if (args.Cancel)
            {
                ShowValue();
                return;
            }
            editValue = value;
            if (!fromUser) ShowValue();
            OnEditValueChanged(EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!syncing && !DroppedDown)
            {
                int index = base.SelectedIndex;
                ChangeEditValue(index >= 0 && index < values.Count ? values[index] : null, true);
            }
            base.OnSelectedIndexChanged(e);
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e) => EditValueChanging?.Invoke(this, e);

        protected virtual void OnEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(this, e);

        private IBindingList watchedRows;

        /// <summary>Rows added to or removed from the data source later are listed too.</summary>
        private void WatchRows(IBindingList rows)
        {
            if (ReferenceEquals(rows, watchedRows)) return;
            if (watchedRows != null) watchedRows.ListChanged -= WatchedRowsChanged;
            watchedRows = rows;
            if (watchedRows != null) watchedRows.ListChanged += WatchedRowsChanged;
        }

        private void WatchedRowsChanged(object sender, ListChangedEventArgs e)
        {
            if (!syncing) LoadRows();
        }
    }
}
