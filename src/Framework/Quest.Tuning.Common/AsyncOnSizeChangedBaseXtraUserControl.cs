using System;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A user control that handles a change of its size after the change is done: OnSizeChanged
    /// is posted to the message loop, and a burst of changes (a drag of a splitter, say) is handled
    /// once, so the layout code of the control does not run inside the layout pass that resized it.
    /// </summary>
    public class AsyncOnSizeChangedBaseXtraUserControl : BaseXtraUserControl
    {
        private bool FSizeChangePosted;

        protected override void OnSizeChanged(EventArgs e)
        {
            if (!IsHandleCreated || IsDisposed)
            {
                base.OnSizeChanged(e);
                return;
            }
            if (FSizeChangePosted)
                return;
            FSizeChangePosted = true;
            BeginInvoke(new Action(() =>
            {
                FSizeChangePosted = false;
                if (!IsDisposed)
                    base.OnSizeChanged(EventArgs.Empty);
            }));
        }
    }
}
