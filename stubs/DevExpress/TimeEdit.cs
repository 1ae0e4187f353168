// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// TimeEdit: a time editor (a DateEdit showing the time with up/down arrows); Time is its value.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class TimeEdit : DateEdit
    {
        public TimeEdit()
        {
            ShowUpDown = true;
        }

        protected override DateTimePickerFormat ValueFormat => DateTimePickerFormat.Time;

        public DateTime Time
        {
            get { return DateTime; }
            set { EditValue = value; }
        }
    }
}
