// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// DevExpress.XtraEditors.ImageComboBoxEdit: a drop-down list of Properties.Items (each a
// description shown and a value kept). EditValue is the chosen item's Value; choosing an item
// raises EditValueChanged, and CloseUp is raised when the list closes. Item images are not drawn.
// Where a grid column uses the repository item, a cell shows the description of the item whose
// value equals the cell's value (compared as numbers when both are; nothing when none does).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>One entry of an image combo box: the text shown and the value it stands for.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() : this("", null, -1) { }

        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description ?? "";
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString() => Description;
    }

    /// <summary>The entries of an image combo box; Changed is raised after each change.</summary>
    public class ImageComboBoxItemCollection : IEnumerable<ImageComboBoxItem>
    {
        private readonly List<ImageComboBoxItem> items = new List<ImageComboBoxItem>();

        internal event EventHandler Changed;

        public int Count => items.Count;

        public ImageComboBoxItem this[int index] => items[index];

        public int Add(ImageComboBoxItem item)
        {
            items.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
            return items.Count - 1;
        }

        public void AddRange(ImageComboBoxItem[] range)
        {
            items.AddRange(range);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Clear()
        {
            items.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The entry whose Value equals value, or null.</summary>
        public ImageComboBoxItem GetItem(object value) => items.FirstOrDefault(i => SameValue(i.Value, value));

        private static bool SameValue(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { return false; }
        }

        public IEnumerator<ImageComboBoxItem> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemImageComboBox : RepositoryItemPopupBaseAutoSearchEdit
    {
        public RepositoryItemImageComboBox()
        {
            CustomDisplayText += (s, e) =>
            {
                ImageComboBoxItem item = Items.GetItem(e.Value);
                e.DisplayText = item?.Description ?? "";
            };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();

        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public class ImageComboBoxEdit : PopupBaseAutoSearchEdit
    {
        private object editValue;
        private bool syncing;

        public ImageComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.Items.Changed += (s, e) => LoadItems();
        }

        public event EventHandler EditValueChanged;

        /// <summary>Raised after the list closed.</summary>
        public event CloseUpEventHandler CloseUp;

        protected override RepositoryItemButtonEdit CreateRepositoryItem() => new RepositoryItemImageComboBox();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

        /// <summary>The Value of the chosen entry; a value no entry has is kept, with nothing chosen.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Opens the list (when the editor is shown).</summary>
        public void ShowPopup()
        {
            if (Enabled && Visible && IsHandleCreated) DroppedDown = true;
        }

        private void LoadItems()
        {
            syncing = true;
            try
            {
                base.Items.Clear();
                foreach (ImageComboBoxItem item in Properties.Items) base.Items.Add(item);
            }
            finally
            {
                syncing = false;
            }
            ShowValue();
        }

        protected override void ShowValue()
        {
            syncing = true;
            try
            {
                ImageComboBoxItem item = Properties.Items.GetItem(editValue);
                int index = item == null ? -1 : base.Items.IndexOf(item);
                if (base.SelectedIndex != index) base.SelectedIndex = index;
            }
            finally
            {
                syncing = false;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!syncing && !DroppedDown && base.SelectedIndex >= 0) EditValue = ((ImageComboBoxItem)base.Items[base.SelectedIndex]).Value;
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            CloseUp?.Invoke(this, new CloseUpEventArgs(editValue));
        }
    }
}
