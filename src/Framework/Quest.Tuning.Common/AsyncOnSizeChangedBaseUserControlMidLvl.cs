using System;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A panel of a screen (BaseUserControl) that registers itself with its owner under an ID.
    /// Size changes are laid out once the current message is handled, not while the owner is
    /// still resizing.
    /// </summary>
    public class AsyncOnSizeChangedBaseUserControlMidLvl : BaseXtraUserControl
    {
        private bool FSizePending;

        /// <summary>The ID the panel is registered under (null until registered).</summary>
        protected object CallerID { get; private set; }

        /// <summary>The owning screen (null until registered).</summary>
        protected BaseUserControl BaseUserControlObj { get; set; }

        protected void AddUserControlToBase(object aID, AsyncOnSizeChangedBaseUserControlMidLvl aUserControl)
        {
            CallerID = aID;
            if (BaseUserControlObj != null)
                BaseUserControlObj.AddUserControl(aID, aUserControl);
        }

        /// <summary>
        /// A command another panel sent to this one; by default nothing is done and null returned.
        /// </summary>
        public virtual object ExecuteFromUI(object aCommand, object aContent)
        {
            return null;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (!IsHandleCreated)
            {
                base.OnSizeChanged(e);
                return;
            }
            if (FSizePending)
                return;
            FSizePending = true;
            BeginInvoke(new Action(() =>
            {
                FSizePending = false;
                base.OnSizeChanged(e);
            }));
        }
    }
}
