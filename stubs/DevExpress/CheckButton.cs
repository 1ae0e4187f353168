// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// CheckButton: a SimpleButton that stays down when checked (drawn with the highlight colour).
// Buttons with the same GroupIndex (0 or more) in one parent act as a group: checking one
// unchecks the others, and a click on a checked button of a group leaves it checked.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class CheckButton : SimpleButton
    {
        private bool isChecked;

        public event EventHandler CheckedChanged;

        /// <summary>Buttons with the same index (0 or more) are checked one at a time; -1 is no group.</summary>
        [DefaultValue(-1)]
        public int GroupIndex { get; set; } = -1;

        [DefaultValue(false)]
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                BackColor = value ? SystemColors.ControlDark : SystemColors.Control;
                if (value && GroupIndex >= 0 && Parent != null)
                {
                    foreach (Control c in Parent.Controls)
                        if (c is CheckButton other && !ReferenceEquals(other, this) && other.GroupIndex == GroupIndex) other.Checked = false;
                }
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = GroupIndex < 0 ? !Checked : true;
            base.OnClick(e);
        }
    }
}
