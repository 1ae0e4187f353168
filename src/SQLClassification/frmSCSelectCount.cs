/*
 * Shows a small modal dialog with one spin editor whose bounds and decimal mode follow the link
 * action. Show first turns away actions that carry no number. The constructor then takes the range
 * from GetRange, sets the caption and label, and clamps the starting value. When OK closes the
 * dialog, Value passes the entered number through Constrain once more before Show hands it back
 * through the ref argument.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    /// <summary>
    /// The dialog that the "More" entry of a rule's count or size link opens, for a value the
    /// short list does not offer: a count of operations or objects (a whole number from 1), a size
    /// in megabytes (from 0.01, with decimals) or a cardinality (a whole number of rows from 1).
    /// </summary>
    public class frmSCSelectCount : BaseXtraForm
    {
        /// <summary>
        /// cMaxCardinality is int.MaxValue, 2147483647, so every value this dialog keeps for a
        /// count or a cardinality fits in an int.
        /// </summary>
        private const decimal cMaxCount = 9999m;
        private const decimal cMinSize = 0.01m;
        private const decimal cMaxSize = 1048576m;
        private const decimal cMaxCardinality = int.MaxValue;

        private IContainer components = null;
        private LabelControl lblValue;
        private SpinEdit speValue;
        private DevExpressSimpleButton btnOK;
        private DevExpressSimpleButton btnCancel;

        /// <summary>
        /// Set once in the constructor from GetRange and read by Constrain. FIsFloat is false for
        /// counts and cardinalities, which are then rounded to whole numbers.
        /// </summary>
        private readonly decimal FMin;
        private readonly decimal FMax;
        private readonly bool FIsFloat;

        /// <summary>
        /// Private, so the dialog is built only through Show, which has already checked that
        /// aAction carries a number.
        /// </summary>
        private frmSCSelectCount(HtmlLinkActions aAction, decimal aValue)
        {
            InitializeComponent();

            GetRange(aAction, out FMin, out FMax, out FIsFloat);
            // Only the two count actions get the count caption. Object size and both cardinality
            // actions get the size caption, and only object size adds the MB unit to its label.
            bool count = aAction == HtmlLinkActions.SelectOperCount || aAction == HtmlLinkActions.SelectObjCount;
            this.Text = count ? rsOracleCommon.SelectCount : rsOracleCommon.SelectSize;
            if (count)
                this.lblValue.Text = rsOracleCommon.Count + ":";
            else if (aAction == HtmlLinkActions.SelectObjectSize)
                this.lblValue.Text = string.Format("{0} ({1}):", rsOracleCommon.Size, ConstOraCommon.MB);
            else
                this.lblValue.Text = rsOracleCommon.Size + ":";

            // The spin editor holds the same bounds while the user types. Increment 1 steps whole
            // units even when decimals are allowed.
            this.speValue.Properties.MinValue = FMin;
            this.speValue.Properties.MaxValue = FMax;
            this.speValue.Properties.IsFloatValue = FIsFloat;
            this.speValue.Properties.Increment = 1m;
            // A value not chosen yet (-1 or 0) or out of range starts at the nearest bound.
            this.speValue.Value = Constrain(aValue);
        }

        /// <summary>
        /// Asks for the value of the link aAction, starting from aValue. True, with the chosen
        /// value in aValue, when the user pressed OK; false, with aValue unchanged, when the dialog
        /// was cancelled or aAction stands for no number (an operation or the DUAL choice).
        /// </summary>
        public static bool Show(HtmlLinkActions aAction, ref decimal aValue)
        {
            // Operation and DUAL links carry no number, so no dialog opens and aValue stays as it
            // was passed.
            if (!IsNumeric(aAction))
            {
                return false;
            }

            // Value is read inside the using block, before the form and its editor are disposed.
            using (frmSCSelectCount fm = new frmSCSelectCount(aAction, aValue))
            {
                if (fm.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                aValue = fm.Value;
                return true;
            }
        }

        /// <summary>
        /// The entered value, made whole for a count or cardinality and kept within the range.
        /// </summary>
        private decimal Value
        {
            get { return Constrain(this.speValue.Value); }
        }

        /// <summary>
        /// Rounds first, then clamps. For a count, 2.5 becomes 3, 12000 becomes 9999, and -1
        /// becomes 1. For a size nothing is rounded, so 0 and 0.004 both rise to 0.01, and 2000000
        /// drops to 1048576.
        /// </summary>
        private decimal Constrain(decimal aValue)
        {
            if (!FIsFloat)
            {
                // AwayFromZero rounds .5 up for these positive values; the default banker's
                // rounding would turn 2.5 into 2.
                aValue = Math.Round(aValue, 0, MidpointRounding.AwayFromZero);
            }
            // Clamping after rounding keeps a whole-number result whole, because the bounds of
            // those ranges are whole.
            return Math.Min(FMax, Math.Max(FMin, aValue));
        }

        /// <summary>
        /// The actions listed here must be the ones GetRange and the constructor's caption logic
        /// handle. Show refuses any other action before a range is looked up.
        /// </summary>
        private static bool IsNumeric(HtmlLinkActions aAction)
        {
            switch (aAction)
            {
                case HtmlLinkActions.SelectOperCount:
                case HtmlLinkActions.SelectObjCount:
                case HtmlLinkActions.SelectObjectSize:
                case HtmlLinkActions.SelectCardinalitySize:
                case HtmlLinkActions.NestedLoopCardinalitySize:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Any action not matched below falls to the count range 1 to 9999, which is how both count
        /// actions get their range.
        /// </summary>
        private static void GetRange(HtmlLinkActions aAction, out decimal aMin, out decimal aMax, out bool aIsFloat)
        {
            switch (aAction)
            {
                case HtmlLinkActions.SelectObjectSize:
                    aMin = cMinSize;
                    aMax = cMaxSize;
                    aIsFloat = true;
                    break;
                case HtmlLinkActions.SelectCardinalitySize:
                case HtmlLinkActions.NestedLoopCardinalitySize:
                    aMin = 1m;
                    aMax = cMaxCardinality;
                    aIsFloat = false;
                    break;
                default:
                    aMin = 1m;
                    aMax = cMaxCount;
                    aIsFloat = false;
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not from a finalizer, then
        /// lets the base form release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblValue = new LabelControl();
            this.speValue = new SpinEdit();
            this.btnOK = new DevExpressSimpleButton();
            this.btnCancel = new DevExpressSimpleButton();
            this.SuspendLayout();
            //
            // lblValue
            //
            this.lblValue.Location = new Point(12, 19);
            this.lblValue.Name = "lblValue";
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "Count:";
            //
            // speValue
            //
            this.speValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.speValue.Location = new Point(100, 16);
            this.speValue.Name = "speValue";
            this.speValue.Size = new Size(152, 20);
            this.speValue.TabIndex = 1;
            //
            // btnOK
            //
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.AutosizeGroupID = "frmSCSelectCount";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(96, 54);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.AutosizeGroupID = "frmSCSelectCount";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(177, 54);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            //
            // frmSCSelectCount
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(264, 89);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.speValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSCSelectCount";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select count";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
