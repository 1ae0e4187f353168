/*
 * Extends the link editor in two ways. Underlining follows FontLineStyle, and is off by default.
 * Optionally, the background tracks the parent's colour. Tracking starts once BackColor is seen as
 * Transparent, and it is reapplied when the parent or the parent's colour changes. Any BackColor
 * set from outside ends it; the control tells its own sets apart by the FApplying flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The product's link editor: a HyperLinkEdit whose text is underlined only when FontLineStyle
    /// says so.
    /// </summary>
    public class DevExpressHyperLinkEdit : HyperLinkEdit
    {
        /// <summary>
        /// The default None matches the NeverUnderline behaviour the constructor sets.
        /// </summary>
        private TFontLineStyle FFontLineStyle = TFontLineStyle.None;
        private bool FUseParentColorIfTransparent;
        /// <summary>
        /// Set once BackColor is seen as Transparent. It stays true after the parent's colour has
        /// replaced Transparent, until a colour is set from outside.
        /// </summary>
        private bool FFollowsParent;
        /// <summary>
        /// True only while ApplyParentColor assigns BackColor, so OnBackColorChanged does not treat
        /// that change as an outside one.
        /// </summary>
        private bool FApplying;

        public DevExpressHyperLinkEdit()
        {
            LinkBehavior = LinkBehavior.NeverUnderline;
        }

        public DevExpressHyperLinkEdit(IContainer aContainer) : this()
        {
            // A null container is allowed; the control is then added to no container.
            aContainer?.Add(this);
        }

        [DefaultValue(TFontLineStyle.None)]
        public TFontLineStyle FontLineStyle
        {
            get { return FFontLineStyle; }
            set
            {
                FFontLineStyle = value;
                // Every value other than Underline turns underlining off.
                LinkBehavior = value == TFontLineStyle.Underline ? LinkBehavior.AlwaysUnderline : LinkBehavior.NeverUnderline;
            }
        }

        /// <summary>
        /// A transparent background takes the parent's colour instead.
        /// </summary>
        [DefaultValue(false)]
        public bool UseParentColorIfTransparent
        {
            get { return FUseParentColorIfTransparent; }
            set
            {
                FUseParentColorIfTransparent = value;
                ApplyParentColor();
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            ApplyParentColor();
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            ApplyParentColor();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            // A colour set from outside ends the following of the parent's colour.
            if (!FApplying)
                FFollowsParent = false;
            base.OnBackColorChanged(e);
        }

        private void ApplyParentColor()
        {
            if (!FUseParentColorIfTransparent || Parent == null)
                return;
            // After the first copy BackColor is no longer Transparent, so it is FFollowsParent
            // that keeps the following going on later parent changes.
            if (BackColor == Color.Transparent)
                FFollowsParent = true;
            if (!FFollowsParent)
                return;
            FApplying = true;
            // The finally block clears the flag even if the assignment throws, so later outside
            // sets still end the following.
            try
            {
                BackColor = Parent.BackColor;
            }
            finally
            {
                FApplying = false;
            }
        }
    }
}
