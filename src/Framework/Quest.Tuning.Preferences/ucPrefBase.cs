using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;

namespace Quest.Tuning.Preferences
{
    /// <summary>
    /// The base of a preferences page. The preferences dialog calls LoadSetting when it shows the
    /// page, and on OK ValidateInput and then SaveSetting. The page's controls go into grpContent;
    /// pnlSpace is the gap below it.
    /// </summary>
    public class ucPrefBase : BaseXtraUserControl
    {
        /// <summary>
        /// Brings the page to the front of the preferences dialog, given the object (the tree
        /// node) that stands for the page there.
        /// </summary>
        public delegate void DelegateForBringToFront(object aObjectThatIsTheRespectiveTreeListNode);

        protected DevExpressGroupControl grpContent;
        protected PanelControl pnlSpace;

        private DelegateForBringToFront FBringToFront;
        private object FTreeListNode;

        public ucPrefBase()
        {
            grpContent = new DevExpressGroupControl();
            pnlSpace = new PanelControl();
            ((System.ComponentModel.ISupportInitialize)grpContent).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlSpace).BeginInit();
            SuspendLayout();
            grpContent.Name = "grpContent";
            grpContent.Dock = DockStyle.Fill;
            grpContent.TabIndex = 0;
            pnlSpace.Name = "pnlSpace";
            pnlSpace.BorderStyle = BorderStyles.NoBorder;
            pnlSpace.Dock = DockStyle.Bottom;
            pnlSpace.Height = 8;
            pnlSpace.TabIndex = 1;
            Controls.Add(grpContent);
            Controls.Add(pnlSpace);
            Name = "ucPrefBase";
            ((System.ComponentModel.ISupportInitialize)grpContent).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlSpace).EndInit();
            ResumeLayout(false);
        }

        #region settings

        /// <summary>
        /// Shows the stored settings in the page; false with aErrMsg when that failed. The base
        /// has nothing to load.
        /// </summary>
        public virtual bool LoadSetting(out string aErrMsg)
        {
            aErrMsg = string.Empty;
            return true;
        }

        /// <summary>
        /// Checks the input before SaveSetting; the base accepts any input.
        /// </summary>
        public virtual ValidateResult ValidateInput(out string aErrMsg)
        {
            aErrMsg = string.Empty;
            return ValidateResult.Success;
        }

        /// <summary>
        /// Stores the page's settings; false with aErrMsg when that failed. The base has nothing
        /// to store.
        /// </summary>
        public virtual bool SaveSetting(out string aErrMsg)
        {
            aErrMsg = string.Empty;
            return true;
        }

        /// <summary>
        /// Sets the range and step of aEdit from aProp, then its value.
        /// </summary>
        protected void SetSpinEdit(SpinEdit aEdit, TParaBase.SpeProp aProp)
        {
            aEdit.Properties.MinValue = aProp.MinValue;
            aEdit.Properties.MaxValue = aProp.MaxValue;
            aEdit.Properties.Increment = aProp.Increment;
            aEdit.Value = aProp.Value;
        }

        protected void SetCheckBox(CheckEdit aEdit, TParaBase.ChkProp aProp)
        {
            aEdit.Checked = aProp.Value;
        }

        #endregion

        #region bring to front

        /// <summary>
        /// Keeps what BringSelfToFront needs: the dialog's delegate and the page's tree node.
        /// </summary>
        protected void SettingForBringToFront(DelegateForBringToFront aDelegateForBringToFront, object aObjectThatIsTheRespectiveTreeListNode)
        {
            FBringToFront = aDelegateForBringToFront;
            FTreeListNode = aObjectThatIsTheRespectiveTreeListNode;
        }

        /// <summary>
        /// Shows this page in the preferences dialog, e.g. before asking about its input. Nothing
        /// happens when SettingForBringToFront was not called.
        /// </summary>
        protected void BringSelfToFront()
        {
            FBringToFront?.Invoke(FTreeListNode);
        }

        #endregion
    }
}
