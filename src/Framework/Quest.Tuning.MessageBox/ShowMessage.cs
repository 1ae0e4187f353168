/*
 * Each public method only picks the buttons, the icon and the default button, then hands over to
 * the private Show. Show works out the caption and the owner form, and shows the box on the
 * owner's thread. Every kind of box except Confirmation makes the first button the default.
 */
using System;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.MessageBox
{
    /// <summary>
    /// The product's message boxes, shown over OwnerForm (else the active form) with the product
    /// name as caption, or with aName when one is given. Each returns the button the user chose.
    /// </summary>
    public static class ShowMessage
    {
        /// <summary>
        /// The main form the boxes are shown over; the start program sets it.
        /// </summary>
        public static Form OwnerForm { get; set; }

        public static DialogResult Error(string aMessage)
        {
            return Show(aMessage, null, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Error(string aMessage, MessageBoxButtons aButtons)
        {
            return Show(aMessage, null, aButtons, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Error(string aMessage, string aName)
        {
            // With no buttons given, an error box shows OK alone.
            return Error(aMessage, aName, MessageBoxButtons.OK);
        }

        public static DialogResult Error(string aMessage, string aName, MessageBoxButtons aButtons)
        {
            return Show(aMessage, aName, aButtons, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Warning(string aMessage, MessageBoxButtons aButtons)
        {
            return Show(aMessage, null, aButtons, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Warning(string aMessage, string aName, MessageBoxButtons aButtons)
        {
            return Show(aMessage, aName, aButtons, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Information(string aMessage)
        {
            return Show(aMessage, null, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Information(string aMessage, MessageBoxButtons aButtons)
        {
            return Show(aMessage, null, aButtons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Question(string aMessage, MessageBoxButtons aButtons)
        {
            return Show(aMessage, null, aButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Asks to confirm something that cannot be undone, such as a delete; the second button
        /// (No, Cancel) is the default.
        /// </summary>
        public static DialogResult Confirmation(string aMessage, MessageBoxButtons aButtons)
        {
            // OK alone has no second button, so Button1 stays the default; for YesNo or OKCancel,
            // Button2 (No or Cancel) becomes the default, so pressing Enter does not confirm.
            MessageBoxDefaultButton defaultButton = aButtons == MessageBoxButtons.OK ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2;
            // Confirmations use the warning icon, not the question icon.
            return Show(aMessage, null, aButtons, MessageBoxIcon.Warning, defaultButton);
        }

        private static DialogResult Show(string aMessage, string aName, MessageBoxButtons aButtons, MessageBoxIcon aIcon, MessageBoxDefaultButton aDefaultButton)
        {
            // A null or empty aName both fall back to the product name.
            string caption = string.IsNullOrEmpty(aName) ? TCommon.QUESTSQLOPTIMIZER : aName;
            Form owner = OwnerForm;
            // A disposed OwnerForm counts as unset, so the box falls back to whatever form is
            // active.
            if (owner == null || owner.IsDisposed)
                owner = Form.ActiveForm;
            // With no usable form the box is shown without an owner; a null message shows as empty
            // text.
            if (owner == null || owner.IsDisposed)
                return System.Windows.Forms.MessageBox.Show(aMessage ?? string.Empty, caption, aButtons, aIcon, aDefaultButton);
            // Called off the owner's UI thread, Show runs again there through Invoke, which blocks
            // the caller until the user answers; that second run works out the owner again.
            if (owner.InvokeRequired)
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => Show(aMessage, aName, aButtons, aIcon, aDefaultButton)));
            // With an owner the box is modal to that form and centred over it.
            return System.Windows.Forms.MessageBox.Show(owner, aMessage ?? string.Empty, caption, aButtons, aIcon, aDefaultButton);
        }
    }
}
