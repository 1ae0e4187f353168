/*
 * Keeps buttons that share a group ID at one common width. Whenever a button is created, its
 * caption or font changes, or its group ID is set, it climbs to the top-level control and gathers
 * every button in that tree with the same ID. It then sets each of them to the largest width any
 * of them needs. A button's width when it first takes part in a pass acts as its floor, so a short
 * caption never shrinks a button below that width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// The product's button. Buttons of one form with the same AutosizeGroupID all take the width
    /// of the widest of them, so translated captions fit and the row stays even.
    /// </summary>
    public class DevExpressSimpleButton : SimpleButton
    {
        /// <summary>
        /// Empty means the button belongs to no group, and SizeGroup returns at once.
        /// </summary>
        private string FAutosizeGroupID = string.Empty;
        /// <summary>
        /// Stays -1 until the button first takes part in a sizing pass. It then keeps the width it
        /// had at that moment, which becomes its minimum from then on.
        /// </summary>
        private int FDesignWidth = -1;

        [DefaultValue("")]
        public string AutosizeGroupID
        {
            get { return FAutosizeGroupID; }
            set
            {
                FAutosizeGroupID = value ?? string.Empty;
                SizeGroup();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            SizeGroup();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            SizeGroup();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            SizeGroup();
        }

        private void SizeGroup()
        {
            // Sets made before the handle exists, such as designer initialisation, are skipped.
            // OnCreateControl runs the pass again once the button is created.
            if (FAutosizeGroupID.Length == 0 || !Created)
                return;
            // Climbing to the root lets buttons in other panels of the same form join the group.
            Control root = this;
            while (root.Parent != null)
                root = root.Parent;
            List<DevExpressSimpleButton> group = new List<DevExpressSimpleButton>();
            CollectGroup(root, group);
            int width = 0;
            foreach (DevExpressSimpleButton button in group)
            {
                if (button.FDesignWidth < 0)
                    button.FDesignWidth = button.Width;
                // Each button contributes the larger of its floor and its caption's need. For
                // example, floor 75 with a caption needing 90 gives 90, and the group then takes
                // the maximum over all its members.
                width = Math.Max(width, Math.Max(button.FDesignWidth, button.TextWidth()));
            }
            foreach (DevExpressSimpleButton button in group)
            {
                // Widths that already match are left alone, which avoids needless resizes and
                // layout passes.
                if (button.Width != width)
                    button.Width = width;
            }
        }

        /// <summary>
        /// The width the caption (and image) needs, borders included.
        /// </summary>
        private int TextWidth()
        {
            // Example: a caption 50 wide with padding of 4 on each side gives 50 + 8 + 16 = 74. An
            // image 16 wide adds 16 + 4, making 94.
            int width = TextRenderer.MeasureText(Text ?? string.Empty, Font).Width + Padding.Horizontal + 16;
            if (Image != null)
                width += Image.Width + 4;
            return width;
        }

        private void CollectGroup(Control aParent, List<DevExpressSimpleButton> aGroup)
        {
            foreach (Control child in aParent.Controls)
            {
                DevExpressSimpleButton button = child as DevExpressSimpleButton;
                // The ID test is an ordinal, case-sensitive string compare against this button's
                // ID. The group also includes this button itself and any matching button not yet
                // created.
                if (button != null && button.FAutosizeGroupID == FAutosizeGroupID)
                    aGroup.Add(button);
                CollectGroup(child, aGroup);
            }
        }
    }
}
