/*
 * Shows a classification rule as HTML in a WebBrowser and lets the user change its parameters by
 * clicking links in that page. Assigning Rule renders FRule.ToHtml(), and each time a page is
 * written or finishes loading, every link gets Click and KeyDown handlers while navigation stays
 * cancelled. A link's href, taken after its first underscore, is matched to an HtmlLinkActions
 * value, and ShowPopupList fills the combo with the choices for that action and stores the action
 * in its Tag. Picking an item writes the value into FRule, or opens the count dialog for the More
 * entry, and then re-renders the page. FRule is the state that every one of these paths reads and
 * writes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using Quest.Tuning.Common;
using Quest.Tuning.Common.SQLClassification;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    /// <summary>
    /// Uses a hidden combo over the browser as a drop-down and a label as a text-width measure.
    /// </summary>
    public class ucSCRuleDescBrowser : BaseXtraUserControl
    {
        private TSCRule FRule;
        /// <summary>
        /// Preset choices; combo item i maps to element i, because ShowPopupList adds items in
        /// array order and the selection handler indexes these arrays with SelectedIndex; the More
        /// item appended after them is handled by its text before any indexing.
        /// </summary>
        private int[] FOperCountItems = new int[] { 1, 2, 3, 4, 6, 8 };
        private int[] FObjCountItems = new int[] { 2, 4, 6, 8, 12, 16 };
        /// <summary>
        /// Decimal so a fractional size such as 0.5 can be offered; shown through the decimal
        /// overload of GetStringList.
        /// </summary>
        private decimal[] FObjectSizeItems = new decimal[] { (decimal)0.5, (decimal)2, (decimal)4, (decimal)16, (decimal)64, (decimal)128 };
        private int[] FCardinalitySizeItems = new int[] { 10, 100, 1000, 10000, 100000, 1000000 };
        private int[] FNestedLoopCardinalitySizeItems = new int[] { 10, 100, 1000, 5000, 10000, 100000 };
        /// <summary>
        /// The chosen operation is passed on as its text, not its index, so this list is not tied
        /// to any other array.
        /// </summary>
        private string[] FOperations = new string[]
            {
                "AND-EQUAL",
                "BITMAP CONVERSION",
                "BITMAP INDEX",
                "BITMAP MERGE",
                "BITMAP MINUS",
                "BITMAP OR",
                "BITMAP AND",
                "BITMAP KEY ITERATION",
                "CONNECT BY",
                "CONCATENATION",
                "COUNT",
                "COUNT STOPKEY",
                "DOMAIN INDEX",
                "FILTER",
                "FIRST ROW",
                "FOR UPDATE",
                "HASH GROUP BY",
                "HASH JOIN",
                "HASH JOIN ANTI",
                "HASH JOIN SEMI",
                "HASH JOIN RIGHT ANTI",
                "HASH JOIN RIGHT SEMI",
                "HASH JOIN OUTER",
                "HASH JOIN RIGHT OUTER",
                "INDEX UNIQUE SCAN",
                "INDEX RANGE SCAN",
                "INDEX RANGE SCAN DESCENDING",
                "INDEX FAST FULL SCAN",
                "INDEX SKIP SCAN",
                "INLIST ITERATOR",
                "INTERSECTION",
                "MERGE JOIN",
                "MERGE JOIN OUTER",
                "MERGE JOIN ANTI",
                "MERGE JOIN SEMI",
                "MERGE JOIN CARTESIAN",
                "CONNECT BY",
                "MAT_VIEW REWRITE ACCESS FULL",
                "MAT_VIEW REWRITE ACCESS SAMPLE",
                "MAT_VIEW REWRITE ACCESS CLUSTER",
                "MAT_VIEW REWRITE ACCESS HASH",
                "MAT_VIEW REWRITE ACCESS BY ROWID RANGE",
                "MAT_VIEW REWRITE ACCESS SAMPLE BY ROWID RANGE",
                "MAT_VIEW REWRITE ACCESS BY USER ROWID",
                "MAT_VIEW REWRITE ACCESS BY INDEX ROWID",
                "MAT_VIEW REWRITE ACCESS BY GLOBAL INDEX ROWID",
                "MAT_VIEW REWRITE ACCESS BY LOCAL INDEX ROWID",
                "MINUS",
                "NESTED LOOPS",
                "NESTED LOOPS OUTER",
                "PARTITION",
                "PARTITION SINGLE",
                "PARTITION ITERATOR",
                "PARTITION ALL",
                "PARTITION INLIST",
                "PARTITION INVALID",
                "PX ITERATOR BLOCK, CHUNK",
                "PX COORDINATOR",
                "PX PARTITION",
                "PX RECEIVE",
                "PX SEND QC (RANDOM), HASH, RANGE",
                "REMOTE",
                "SEQUENCE",
                "SORT AGGREGATE",
                "SORT UNIQUE",
                "SORT GROUP BY",
                "SORT JOIN",
                "SORT ORDER BY",
                "TABLE ACCESS FULL",
                "TABLE ACCESS SAMPLE",
                "TABLE ACCESS CLUSTER",
                "TABLE ACCESS HASH",
                "TABLE ACCESS BY ROWID RANGE",
                "TABLE ACCESS SAMPLE BY ROWID RANGE",
                "TABLE ACCESS BY USER ROWID",
                "TABLE ACCESS BY INDEX ROWID",
                "TABLE ACCESS BY GLOBAL INDEX ROWID",
                "TABLE ACCESS BY LOCAL INDEX ROWID",
                "UNION",
                "VIEW"
            };
                 

        /// <summary>
        /// A blank page gives the browser a Document to write into later; SetHtml falls back to
        /// DocumentText when there is none.
        /// </summary>
        public ucSCRuleDescBrowser()
        {
            InitializeComponent();

            this.wbDesc.Navigate("about:blank");
            this.wbDesc.Navigating += new WebBrowserNavigatingEventHandler(this.wbDesc_Navigating);
            this.wbDesc.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.wbDesc_DocumentCompleted);
        }

        /// <summary>
        /// Every navigation is cancelled, so a link click never leaves the generated page.
        /// Link_Click does the work instead, or this handler when the link's address comes here.
        /// </summary>
        private void wbDesc_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // can't be navigated
            e.Cancel = true;
            // Without a rendering engine (Mono) no link raises Click; its address arrives here.
            HtmlLinkActions action = StrToLinkActions(TSCRuleLink.ActionName(e.Url));
            // Any URL that does not name a known action, such as the blank page, stays cancelled
            // and does nothing more.
            if (action != HtmlLinkActions.Unknow)
                ShowPopupList(action, this.wbDesc.Location);
        }

        /// <summary>
        /// Write-only; each assignment re-renders at once, and null shows an empty page.
        /// </summary>
        internal TSCRule Rule
        {
            set 
            {
                FRule = value;
                string html = FRule == null ? "" : FRule.ToHtml();
                this.SetHtml(html);
            }
        }

        private void wbDesc_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            ConvertLink();
        }

        #region Link related functions

        /// <summary>
        /// Runs both on DocumentCompleted and directly after SetHtml writes, so links get their
        /// handlers however the page arrives; it ends by blocking navigation, which SetHtml
        /// re-allows before the next write.
        /// </summary>
        private void ConvertLink()
        {
            if (this.wbDesc.Document == null)
                return;
            // Active and visited links keep the same colour, so a link looks unchanged after it
            // has been used.
            this.wbDesc.Document.ActiveLinkColor = Color.Blue;
            this.wbDesc.Document.VisitedLinkColor = Color.Blue;
            foreach (HtmlElement link in this.wbDesc.Document.Links)
            {
                link.Click+=new HtmlElementEventHandler(this.Link_Click);
                link.KeyDown += new HtmlElementEventHandler(Link_KeyDown);
            }
            this.wbDesc.AllowNavigation = false;
        }

        private void Link_KeyDown(object sender, HtmlElementEventArgs e)
        {
            if (e.KeyPressedCode == 32/*space*/)
            {
                ActivateFocusedLink(sender, e);
            }
        }

        private void Link_Click(object sender, HtmlElementEventArgs e)
        {
            ActivateFocusedLink(sender, e);
        }

        /// <summary>
        /// Reads the href from the document's ActiveElement rather than from sender, so the clicked
        /// or focused link must be the active element. For "x_SelectOperCount" the first underscore
        /// is at 1 and the text after it, "SelectOperCount", is used. With no underscore IndexOf
        /// gives -1, the test passes and Substring(0, Length) keeps the whole href. An underscore
        /// at index 0 does nothing.
        /// </summary>
        private void ActivateFocusedLink(object sender, HtmlElementEventArgs e)
        {
            string ss = this.wbDesc.Document.ActiveElement.GetAttribute("href");
            int count = ss.IndexOf("_");
            if (count != 0)
            {
                ss = ss.Substring(count + 1, ss.Length - count - 1);
                HtmlLinkActions action = StrToLinkActions(ss);
                ShowPopupList(action, this.wbDesc.Location);
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against seven enum names; any other text, including an empty
        /// string, gives Unknow.
        /// </summary>
        private HtmlLinkActions StrToLinkActions(string aStr)
        {
            HtmlLinkActions action = HtmlLinkActions.Unknow;
            if (aStr == HtmlLinkActions.ExcludingDUAL.ToString())
            {
                action = HtmlLinkActions.ExcludingDUAL;
            }
            else if (aStr == HtmlLinkActions.SelectOperCount.ToString())
            {
                action = HtmlLinkActions.SelectOperCount;
            }
            else if (aStr == HtmlLinkActions.SelectOperation.ToString())
            {
                action = HtmlLinkActions.SelectOperation;
            }
            else if (aStr == HtmlLinkActions.SelectObjCount.ToString())
            {
                action = HtmlLinkActions.SelectObjCount;
            }
            else if (aStr == HtmlLinkActions.SelectObjectSize.ToString())
            {
                action = HtmlLinkActions.SelectObjectSize;
            }
            else if (aStr == HtmlLinkActions.SelectCardinalitySize.ToString())
            {
                action = HtmlLinkActions.SelectCardinalitySize;
            }
            else if (aStr == HtmlLinkActions.NestedLoopCardinalitySize.ToString())
            {
                action = HtmlLinkActions.NestedLoopCardinalitySize;
            }
            return action;
        }

        /// <summary>
        /// Navigation must be re-allowed before writing because ConvertLink turns it off;
        /// OpenNew(true) replaces the current history entry, so repeated rewrites do not build up
        /// history.
        /// </summary>
        private void SetHtml(string strHtml)
        {
            this.wbDesc.AllowNavigation = true;
            if (this.wbDesc.Document == null)
            {
                // No rendering engine (Mono) gives no document to write to: the page goes in whole.
                this.wbDesc.DocumentText = strHtml;
                return;
            }
            this.wbDesc.Document.OpenNew(true);
            this.wbDesc.Document.Write(strHtml);
            ConvertLink();
        }

        /// <summary>
        /// Re-renders from the current FRule after a value changes; with no rule nothing is
        /// redrawn.
        /// </summary>
        private void ResetHtml()
        {
            if (FRule != null)
            {
                SetHtml(FRule.ToHtml());
            }
        }

        #endregion
        #region Transform methods

        /// <summary>
        /// Keeps the array's order, which the index mapping in cboPopupList_SelectedIndexChanged
        /// relies on.
        /// </summary>
        private List<string> GetStringList(int[] aIntArray)
        {
            List<string> result = new List<string>();
            foreach (int item in aIntArray)
            {
                result.Add(DisplayFormat.ToDisplay(item));
            }
            return result;
        }

        private List<string> GetStringList(decimal[] aDecimalArray)
        {
            List<string> result = new List<string>();
            foreach (decimal item in aDecimalArray)
            {
                result.Add(DisplayFormat.ToDisplay(item));
            }
            return result;
        }

        #endregion
        #region Custom methods

        /// <summary>
        /// ExcludingDUAL offers just two fixed texts, the numeric actions offer their presets plus
        /// a trailing More, and Unknow leaves list null, so the combo is cleared but no popup
        /// opens. The Tag carries the action to the selection handler.
        /// </summary>
        private void ShowPopupList(HtmlLinkActions aAction, Point aLocation)
        {
            List<string> list = null;

            switch (aAction)
            {
                case HtmlLinkActions.SelectOperation:
                    list = new List<string>(FOperations);
                    break;
                case HtmlLinkActions.ExcludingDUAL:
                    list = new List<string>(new string[] { rsOracleCommon.ExcludingDual, rsOracleCommon.IncludingDual });
                    break;
                case HtmlLinkActions.SelectOperCount:
                    list = GetStringList(FOperCountItems);
                    list.Add(rsOracleCommon.More);
                    break;
                case HtmlLinkActions.SelectObjCount:
                    list = GetStringList(FObjCountItems);
                    list.Add(rsOracleCommon.More);
                    break;
                case HtmlLinkActions.SelectObjectSize:
                    list = GetStringList(FObjectSizeItems);
                    list.Add(rsOracleCommon.More);
                    break;
                case HtmlLinkActions.SelectCardinalitySize:
                    list = GetStringList(FCardinalitySizeItems);
                    list.Add(rsOracleCommon.More);
                    break;
                case HtmlLinkActions.NestedLoopCardinalitySize:
                    list = GetStringList(FNestedLoopCardinalitySizeItems);
                    list.Add(rsOracleCommon.More);
                    break;
                case HtmlLinkActions.Unknow:
                    break;
            }
            this.cboPopupList.Text = "";
            this.cboPopupList.Properties.Items.Clear();
            if (list != null)
            {
                lblTemp.Text = "";
                foreach (string item in list)
                {
                    this.cboPopupList.Properties.Items.Add(item);
                    // Picks the longest item by character count, keeping the first on ties; the
                    // auto-sized label's width plus 10 pixels then becomes the combo width.
                    if (item.Length > lblTemp.Text.Length)
                    {
                        lblTemp.Text = item;
                    }
                }
                this.cboPopupList.Width = lblTemp.Width + 10;
                this.cboPopupList.Location = aLocation;
                this.cboPopupList.Tag = aAction;
                this.cboPopupList.BringToFront();
                this.cboPopupList.ShowPopup();
            }
        }

        /// <summary>
        /// Returns -1 when the dialog is not confirmed; callers treat -1 as "no change" and skip
        /// ChangeValue.
        /// </summary>
        private decimal ShowCustomDialog(HtmlLinkActions aAction, decimal aCurrValue)
        {
            decimal result = aCurrValue;
            if (!frmSCSelectCount.Show(aAction, ref result))
            {
                result = -1m;
            }
            return result;
        }

        /// <summary>
        /// The int value goes through decimal for the dialog, and the cast back truncates toward
        /// zero, so an entered 2.7 becomes 2.
        /// </summary>
        private int ShowCustomDialog(HtmlLinkActions aAction, int aCurrValue)
        {
            decimal result = (decimal)aCurrValue;
            if (!frmSCSelectCount.Show(aAction, ref result))
            {
                result = -1;
            }
            return (int)result;
        }

        #endregion
        #region ComboBoxEditor

        /// <summary>
        /// Moving the combo behind the browser hides it again; ShowPopupList brings it forward
        /// before each popup.
        /// </summary>
        private void cboPopupList_QueryCloseUp(object sender, CancelEventArgs e)
        {
            //Don't want to waste space 
            this.cboPopupList.SendToBack();
        }

        private void cboPopupList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text is emptied by ShowPopupList and at the end of this handler, so an empty
            // text means no pick to apply.
            if (this.cboPopupList.Text == "")
                return;

            if (this.cboPopupList.Tag != null)
            {
                HtmlLinkActions action = (HtmlLinkActions)this.cboPopupList.Tag;
                decimal dTemp;
                int iTemp;
                switch (action)
                {
                    case HtmlLinkActions.SelectOperation:
                        FRule.ChangeValue(action, this.cboPopupList.Text);
                        break;
                    case HtmlLinkActions.ExcludingDUAL:
                        // True only when the text equals the ExcludingDual resource; any other
                        // item means including DUAL.
                        FRule.ExcludingDUAL = (this.cboPopupList.Text == rsOracleCommon.ExcludingDual);
                        break;
                    case HtmlLinkActions.SelectOperCount:
                        // For More, the dialog opens at the rule's current value; otherwise
                        // SelectedIndex picks the preset, so presets must stay in the order they
                        // were listed.
                        iTemp = (this.cboPopupList.Text == rsOracleCommon.More) ? ShowCustomDialog(action, (int)FRule.GetValue(action)) : FOperCountItems[this.cboPopupList.SelectedIndex];
                        if (iTemp != -1)
                            FRule.ChangeValue(action, iTemp);
                        break;
                    case HtmlLinkActions.SelectObjCount:
                        iTemp = (this.cboPopupList.Text == rsOracleCommon.More) ? ShowCustomDialog(action, (int)FRule.GetValue(action)) : FObjCountItems[this.cboPopupList.SelectedIndex];
                        if (iTemp != -1)
                            FRule.ChangeValue(action, iTemp);
                        break;
                    case HtmlLinkActions.SelectObjectSize:
                        dTemp = (this.cboPopupList.Text == rsOracleCommon.More) ? ShowCustomDialog(action, (decimal)FRule.GetValue(action)) : FObjectSizeItems[this.cboPopupList.SelectedIndex];
                        if (dTemp != -1)
                            FRule.ChangeValue(action, dTemp);
                        break;
                    case HtmlLinkActions.SelectCardinalitySize:
                        iTemp = (this.cboPopupList.Text == rsOracleCommon.More) ? ShowCustomDialog(action, (int)FRule.GetValue(action)) : FCardinalitySizeItems[this.cboPopupList.SelectedIndex];
                        if (iTemp != -1)
                            FRule.ChangeValue(action, iTemp);
                        break;
                    case HtmlLinkActions.NestedLoopCardinalitySize:
                        iTemp = (this.cboPopupList.Text == rsOracleCommon.More) ? ShowCustomDialog(action, (int)FRule.GetValue(action)) : FNestedLoopCardinalitySizeItems[this.cboPopupList.SelectedIndex];
                        if (iTemp != -1)
                            FRule.ChangeValue(action, iTemp);
                        break;
                    case HtmlLinkActions.Unknow:
                        break;
                }
                
                // Re-renders even after a cancelled dialog, so the page always reflects FRule as
                // it is now.
                ResetHtml();
            }
            // Clearing the text after every pick leaves the next popup opening with no item shown.
            this.cboPopupList.Text = "";
        }

        #endregion
        #region Component Designer generated code

        private IContainer components = null;
        private WebBrowser wbDesc;
        private ComboBoxEdit cboPopupList;
        private Label lblTemp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls added first sit on top, so the combo starts above the browser, and lblTemp,
        /// added last, lies under the full-size browser where it can measure text unseen; the
        /// combo's initial items are replaced by ShowPopupList before each use.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.wbDesc = new WebBrowser();
            this.cboPopupList = new ComboBoxEdit();
            this.lblTemp = new Label();
            ((ISupportInitialize)(this.cboPopupList.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wbDesc
            // 
            this.wbDesc.Dock = DockStyle.Fill;
            this.wbDesc.IsWebBrowserContextMenuEnabled = false;
            this.wbDesc.Location = new Point(0, 0);
            this.wbDesc.Margin = new Padding(0);
            this.wbDesc.MinimumSize = new Size(20, 20);
            this.wbDesc.Name = "wbDesc";
            this.wbDesc.ScrollBarsEnabled = false;
            this.wbDesc.Size = new Size(322, 185);
            this.wbDesc.TabIndex = 2;
            this.wbDesc.WebBrowserShortcutsEnabled = false;
            // 
            // cboPopupList
            // 
            this.cboPopupList.EditValue = "Including";
            this.cboPopupList.Location = new Point(19, 28);
            this.cboPopupList.Name = "cboPopupList";
            this.cboPopupList.Properties.AutoHeight = false;
            this.cboPopupList.Properties.BorderStyle = BorderStyles.NoBorder;
            this.cboPopupList.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, "", null, null, false)});
            this.cboPopupList.Properties.DisplayFormat.FormatString = "N00";
            this.cboPopupList.Properties.Items.AddRange(new object[] {
                "Excluding",
                "Including"});
            this.cboPopupList.Size = new Size(100, 0);
            this.cboPopupList.TabIndex = 4;
            this.cboPopupList.TabStop = false;
            this.cboPopupList.SelectedIndexChanged += new EventHandler(this.cboPopupList_SelectedIndexChanged);
            this.cboPopupList.QueryCloseUp += new CancelEventHandler(this.cboPopupList_QueryCloseUp);
            // 
            // lblTemp
            // 
            this.lblTemp.AutoSize = true;
            this.lblTemp.Location = new Point(77, 70);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.Size = new Size(35, 13);
            this.lblTemp.TabIndex = 5;
            this.lblTemp.Text = "label1";
            // 
            // ucSCRuleDescBrowser
            // 
            this.Controls.Add(this.cboPopupList);
            this.Controls.Add(this.wbDesc);
            this.Controls.Add(this.lblTemp);
            this.Name = "ucSCRuleDescBrowser";
            this.Size = new Size(322, 185);
            ((ISupportInitialize)(this.cboPopupList.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
