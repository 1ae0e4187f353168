// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// Text-based editors of DevExpress.XtraEditors: TextEdit (a TextBox), SpinEdit (a NumericUpDown)
// and HyperLinkEdit (a LinkLabel). Each keeps an EditValue, raises EditValueChanging (which can
// cancel) before and EditValueChanged after every change, whether made in code or by the user.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;
        private object editValue;
        private bool syncing;

        public TextEdit()
        {
            properties = CreateProperties();
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit Properties => properties;

        /// <summary>The value being edited; the text shows it as a string.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set => ChangeEditValue(value, false);
        }

        /// <summary>Setting the text sets EditValue to it.</summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                if (properties == null) { base.Text = value; return; }
                EditValue = value;
            }
        }

        private int appliedMaxLength;
        private bool appliedReadOnly;

        // Only settings that changed are pushed, so MaxLength or ReadOnly set directly stay.
        private void ApplyProperties()
        {
            if (appliedMaxLength != properties.MaxLength)
            {
                appliedMaxLength = properties.MaxLength;
                // A MaxLength of 0 leaves the TextBox's 32767-character limit in place, while
                // DevExpress takes 0 as no limit.
                base.MaxLength = appliedMaxLength > 0 ? appliedMaxLength : 32767;
            }
            if (appliedReadOnly != properties.ReadOnly) base.ReadOnly = appliedReadOnly = properties.ReadOnly;
            if (base.PasswordChar != properties.PasswordChar) base.PasswordChar = properties.PasswordChar;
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

        private void ShowValue()
        {
            syncing = true;
            try
            {
                base.Text = editValue == null || editValue is DBNull ? "" : Convert.ToString(editValue, CultureInfo.CurrentCulture);
            }
            finally
            {
                syncing = false;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!syncing && properties != null) ChangeEditValue(base.Text, true);
            base.OnTextChanged(e);
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e) => EditValueChanging?.Invoke(this, e);

        protected virtual void OnEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(this, e);
    }

    /// <summary>
    /// A number editor. Value and EditValue hold a decimal. Values set in code are kept as given;
    /// what the user types or spins to is kept within Properties.MinValue..MaxValue (when MaxValue
    /// is above MinValue) and made whole when Properties.IsFloatValue is false.
    /// </summary>
    public class SpinEdit : NumericUpDown
    {
        private const decimal Limit = 1000000000000000000000000m;

        private readonly RepositoryItemSpinEdit properties;

        public SpinEdit()
        {
            base.Maximum = Limit;
            base.Minimum = -Limit;
            properties = new RepositoryItemSpinEdit();
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
            UpdateEditText();
        }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemSpinEdit Properties => properties;

        public new decimal Value
        {
            get => base.Value;
            set => SetValue(value);
        }

        /// <summary>The value as a decimal; null and empty text set 0.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => base.Value;
            set => SetValue(ToDecimal(value));
        }

        /// <summary>The value as plain text without group separators, e.g. "5000" or "10.5".</summary>
        public override string Text
        {
            get => properties != null && UserEdit ? base.Text : Format(base.Value);
            set
            {
                if (properties == null) { base.Text = value; return; }
                if (string.IsNullOrWhiteSpace(value)) SetValue(0m);
                else if (TryParse(value, out decimal parsed)) SetValue(parsed);
                UserEdit = false;
                UpdateEditText();
            }
        }

        public void SelectAll() => Select(0, base.Text.Length);

        public override void UpButton()
        {
            if (properties == null || properties.ReadOnly) return;
            SetValue(ConstrainUserValue(Value + properties.Increment));
        }

        public override void DownButton()
        {
            if (properties == null || properties.ReadOnly) return;
            SetValue(ConstrainUserValue(Value - properties.Increment));
        }

        protected override void ValidateEditText()
        {
            if (UserEdit)
            {
                string text = base.Text;
                UserEdit = false;
                if (properties != null)
                {
                    if (string.IsNullOrWhiteSpace(text)) SetValue(ConstrainUserValue(0m));
                    else if (TryParse(text, out decimal parsed)) SetValue(ConstrainUserValue(parsed));
                }
            }
            UpdateEditText();
        }

        protected override void UpdateEditText()
        {
            // Typed text is taken first; ValidateEditText comes back here with UserEdit cleared.
            if (UserEdit)
            {
                ValidateEditText();
                return;
            }
            ChangingText = true;
            base.Text = Format(base.Value);
            ChangingText = false;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (properties != null) OnEditValueChanged(EventArgs.Empty);
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e) => EditValueChanging?.Invoke(this, e);

        protected virtual void OnEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(this, e);

        private bool appliedReadOnly;

        private void ApplyProperties()
        {
            if (appliedReadOnly != properties.ReadOnly) base.ReadOnly = appliedReadOnly = properties.ReadOnly;
        }

        private void SetValue(decimal value)
        {
            // The NumericUpDown range is set to ±Limit in the constructor, so larger values are
            // clipped here. DevExpress's SpinEdit has no such bound of its own.
            if (value > Limit) value = Limit;
            if (value < -Limit) value = -Limit;
            decimal old = base.Value;
            if (value == old) return;
            var args = new ChangingEventArgs(old, value);
            OnEditValueChanging(args);
            if (args.Cancel)
            {
                UpdateEditText();
                return;
            }
            base.Value = value;
        }

        private decimal ConstrainUserValue(decimal value)
        {
            if (!properties.IsFloatValue) value = Math.Round(value, 0, MidpointRounding.AwayFromZero);
            return properties.Constrain(value);
        }

        private static decimal ToDecimal(object value)
        {
            if (value == null || value is DBNull) return 0m;
            if (value is string s)
            {
                if (string.IsNullOrWhiteSpace(s)) return 0m;
                if (TryParse(s, out decimal parsed)) return parsed;
            }
            return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
        }

        private static bool TryParse(string text, out decimal value) =>
            decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
            || decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value);

        private static string Format(decimal value) =>
            value.ToString("0.############################", CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// A link. A click, or the Properties.StartKey key, raises Properties.OpenLink, then OpenLink;
    /// when no handler sets Handled, an http, https or mailto address in EditValue is opened with
    /// the shell.
    /// </summary>
    public class HyperLinkEdit : LinkLabel
    {
        /// <summary>
        /// Being a LinkLabel, this control cannot be typed into. DevExpress's HyperLinkEdit is a
        /// text editor whose text the user can edit unless it is read-only.
        /// </summary>
        private readonly RepositoryItemHyperLinkEdit properties;
        private object editValue;

        public HyperLinkEdit()
        {
            properties = new RepositoryItemHyperLinkEdit();
            properties.PropertiesChanged += (s, e) => ShowValue();
            Cursor = Cursors.Hand;
            TabStop = true;
        }

        public event OpenLinkEventHandler OpenLink;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemHyperLinkEdit Properties => properties;

        [Bindable(true)]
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
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Setting the text sets EditValue to it.</summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                if (properties == null) { base.Text = value; return; }
                EditValue = value;
            }
        }

        /// <summary>Opens the link as a click would.</summary>
        public void ShowBrowser()
        {
            var args = new OpenLinkEventArgs(editValue);
            OnOpenLink(args);
            if (!args.Handled) StartLink(args.EditValue);
        }

        protected virtual void OnOpenLink(OpenLinkEventArgs e)
        {
            properties.RaiseOpenLink(this, e);
            OpenLink?.Invoke(this, e);
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            if (properties.ReadOnly || !Enabled) return;
            ShowBrowser();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (properties.StartKey.IsExist && e.KeyData == properties.StartKey.Key)
            {
                e.Handled = true;
                if (!properties.ReadOnly) ShowBrowser();
                return;
            }
            base.OnKeyDown(e);
        }

        private void ShowValue()
        {
            string text = !string.IsNullOrEmpty(properties.Caption)
                ? properties.Caption
                : (editValue == null || editValue is DBNull ? "" : Convert.ToString(editValue, CultureInfo.CurrentCulture));
            if (base.Text != text) base.Text = text;
        }

        private static void StartLink(object value)
        {
            string link = value as string;
            if (string.IsNullOrWhiteSpace(link)) return;
            if (!Uri.TryCreate(link.Trim(), UriKind.Absolute, out Uri uri)) return;
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeMailto) return;
            try
            {
                Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
            }
            catch (Exception ex) when (ex is Win32Exception || ex is InvalidOperationException || ex is System.IO.FileNotFoundException)
            {
                // No program to open the link: nothing else to do.
            }
        }
    }
}
