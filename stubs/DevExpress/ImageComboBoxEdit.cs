// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The image combo box's repository item: Items pair a value with a description and an image
// index into SmallImages. Where a grid column uses it, a cell shows the description of the item
// whose value equals the cell's value (nothing when none does).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description ?? "";
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; } = "";
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;

        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection : IEnumerable<ImageComboBoxItem>
    {
        private readonly List<ImageComboBoxItem> items = new List<ImageComboBoxItem>();

        public int Count => items.Count;

        public ImageComboBoxItem this[int index] => items[index];

        public void Add(ImageComboBoxItem item) => items.Add(item);

        public void AddRange(ImageComboBoxItem[] items) => this.items.AddRange(items ?? new ImageComboBoxItem[0]);

        public void Clear() => items.Clear();

        /// <summary>The item whose value equals the value (compared as numbers when both are), or null.</summary>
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
    public class RepositoryItemImageComboBox : RepositoryItemPopupBase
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
