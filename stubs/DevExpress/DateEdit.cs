// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// DateEdit: a date editor on a DateTimePicker. EditValue holds a DateTime (or null, shown blank);
// DateTime reads it (DateTime.MinValue for none); EditValueChanged follows every change, in code
// or by the user.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : DateTimePicker
    {
        private object FEditValue;
        private bool FSyncing;

        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
            ShowBlank();
        }

        public event EventHandler EditValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();

        /// <summary>The date (a DateTime) or null.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get { return FEditValue; }
            set
            {
                if (value is DBNull) value = null;
                if (Equals(FEditValue, value)) return;
                FEditValue = value;
                FSyncing = true;
                try
                {
                    if (value == null) ShowBlank();
                    else
                    {
                        CustomFormat = null;
                        Format = ValueFormat;
                        Value = Convert.ToDateTime(value);
                    }
                }
                finally
                {
                    FSyncing = false;
                }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public DateTime DateTime
        {
            get { return FEditValue == null ? DateTime.MinValue : Convert.ToDateTime(FEditValue); }
            set { EditValue = value; }
        }

        /// <summary>The text of the value (empty for none).</summary>
        public override string Text
        {
            get { return FEditValue == null ? "" : base.Text; }
            set { base.Text = value; }
        }

        protected virtual DateTimePickerFormat ValueFormat => DateTimePickerFormat.Short;

        private void ShowBlank()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = " ";
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (!FSyncing) EditValue = Value;
        }
    }
}
