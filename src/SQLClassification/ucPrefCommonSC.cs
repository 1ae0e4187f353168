/*
 * Lets the user view, add, delete, rename, enable and reclassify SQL classification rules kept in
 * a TSCRulesManager, each shown as a tree-list row whose Tag holds its rule object. LoadSetting
 * parses the stored XML into the manager and rebuilds the rows. Cell edits change the tagged rule
 * objects directly, and SaveSetting serializes the manager back to storage. The description
 * browser follows the focused row, and a rule's description change can reset its name to its
 * default. Restore reloads the default rules and rebuilds the rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Preferences;

#region Using directives
// Member of Quest.Tuning.Oracle.Common.SQLClassification
#endregion

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    public partial class ucPrefCommonSC : ucPrefBase
    {
        /// <summary>
        /// Holds the rules being edited; the rows only mirror them, and SaveSetting serializes this
        /// object, not the tree.
        /// </summary>
        private TSCRulesManager FRulesManager = new TSCRulesManager();
        

        #region Property

        /// <summary>
        /// Returns null when no row has focus, such as on an empty list; the cast relies on every
        /// node's Tag being a TSCRule, as AppendRule sets it.
        /// </summary>
        private TSCRule CurrentRule
        {
            get
            {
                if (trvRuleList.FocusedNode != null)
                    return (TSCRule)trvRuleList.FocusedNode.Tag;
                else
                    return null;
            }
        }
        #endregion

        private void UpdateControls()
        {
            // Delete is enabled only when there is at least one row and one of them has focus.
            btnDel.Enabled = trvRuleList.Nodes.Count > 0 && trvRuleList.FocusedNode != null;
        }

        private void AppendRule(TSCRule aRule)
        {
            // Each appended rule gets this handler so its row's name can follow its default name
            // when the description changes.
            aRule.DescChanged += Rule_DescChanged;
            // Values follow the column order Enabled, RuleName, Classification; a parent of -1
            // makes the row a root node.
            TreeListNode lNode = trvRuleList.AppendNode(new object[]
                {
                    aRule.Enabled, aRule.Name, TClassificationType_ToString.Text(aRule.ClassificationType)
                }
                    , -1);
            // Every handler reads the rule back from this Tag with a cast.
            lNode.Tag = aRule;
        }

        private void InitRuleList()
        {
            // Unbound load batches the node changes; the finally block makes sure EndUnboundLoad
            // runs even if appending throws.
            trvRuleList.BeginUnboundLoad();
            try
            {
                trvRuleList.ClearNodes();
                foreach (TSCRule lRule in FRulesManager.Rules)
                {
                    AppendRule(lRule);
                }


                // After the rebuild, the browser shows whichever row has focus, or null if none.
                ucDescBrowser.Rule = CurrentRule;

                UpdateControls();
            }
            finally
            {
                trvRuleList.EndUnboundLoad();
            }

        }

        private void InitHelp()
        {
            hpSC.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopicCascade(hpSC, this, HelpTopics.PrefSQL_Classification_Rules);
        }


        public ucPrefCommonSC()
        {
            InitializeComponent();
            TCommonPopupActions.TreeList.AttachMenu(barManager1, pumCommonSC, trvRuleList);
        }


        /// <summary>
        /// Failures come back as false with the exception message in aErrMsg instead of being
        /// thrown; on success aErrMsg is empty.
        /// </summary>
        public override bool LoadSetting(out string aErrMsg)
        {
            bool lResult = true;
            aErrMsg = "";
            try
            {
                // If parsing throws, InitRuleList is skipped and the previous rows stay on screen.
                FRulesManager.LoadFromXml(TParaComm.Instance.SQLClassificationXml);

                InitRuleList();

                InitHelp();
            }
            catch (Exception ex)
            {
                aErrMsg = ex.Message;
                lResult = false;
            }
            return lResult;
        }

        public override bool SaveSetting(out string aErrMsg)
        {
            bool lResult = true;
            aErrMsg = "";
            try
            {
                string lNewXml = FRulesManager.ToXml();
                // The registry is written only when the new XML text differs from the stored
                // string.
                if (TParaComm.Instance.SQLClassificationXml != lNewXml)
                {
                    TParaComm.Instance.SQLClassificationXml = lNewXml;
                    TParaComm.Instance.SaveSQLClassificationRulesToReg();
                }
            }
            catch (Exception ex)
            {
                aErrMsg = ex.Message;
                lResult = false;
            }
            return lResult;
        }





        private void btnNew_Click(object sender, EventArgs e)
        {
            TSCRule lRule;

            // Show returns true only when the dialog produced a rule through the out parameter;
            // the manager is passed in for the dialog's own use.
            if (frmSCNewRule.Show(out lRule, FRulesManager))
            {
                AppendRule(lRule);

                ucDescBrowser.Rule = CurrentRule;

                // The row is appended before the manager receives the rule.
                FRulesManager.Add(lRule);

                UpdateControls();
            }
        }

        private void trvRuleList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            ucDescBrowser.Rule = CurrentRule;
        }

        private void ucPrefCommonSC_Load(object sender, EventArgs e)
        {
  
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (trvRuleList.FocusedNode != null)
            {
                TSCRule lRule = (TSCRule)trvRuleList.FocusedNode.Tag;
                // The rule is taken from the Tag before its node is deleted, then removed from the
                // manager.
                trvRuleList.DeleteNode(trvRuleList.FocusedNode);
                FRulesManager.Delete(lRule);
                UpdateControls();
            }
        }
        private void ricboClassification_EditValueChanging(object sender, ChangingEventArgs e)
        {
            TreeListNode lNode = trvRuleList.FocusedNode;
            if (lNode != null)
            {
                TSCRule lRule = (TSCRule)lNode.Tag;

                // The chosen text is matched against resource strings; any other text leaves the
                // classification unchanged.
                if (e.NewValue.ToString() == rsOracleCommon.Complex)
                {
                    lRule.ClassificationType = TClassificationType.Complex;
                }
                else if (e.NewValue.ToString() == rsOracleCommon.Problematic)
                {
                    lRule.ClassificationType = TClassificationType.Problematic;
                }
            }
        }

        private void richkRuleEnabled_EditValueChanging(object sender, ChangingEventArgs e)
        {
            TreeListNode lNode = trvRuleList.FocusedNode;
            if (lNode != null)
            {
                TSCRule lRule = (TSCRule)lNode.Tag;

                // The cast assumes the check editor always supplies a bool.
                lRule.Enabled = (bool)e.NewValue;
            }
        }

        private void riedtRuleName_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // A duplicate name shows a message and cancels the edit, so the cell keeps its old
            // text and the rule is not renamed.
            if (FRulesManager.RuleNameExists(e.NewValue.ToString()))
            {
                ShowMessage.Information(rsOracleCommon.TheRuleNameHasAlreadyExists, MessageBoxButtons.OK);
                e.Cancel = true;
                return;
            }

            TreeListNode lNode = trvRuleList.FocusedNode;
            if (lNode != null)
            {
                TSCRule lRule = (TSCRule)lNode.Tag;

                lRule.Name = e.NewValue.ToString();
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            // The defaults replace the rules in the manager only; nothing reaches storage until
            // SaveSetting runs.
            FRulesManager.LoadFromXml(TSCRulesManager.DefaultRules);
            InitRuleList();
        }

        /// <summary>
        /// Works on the focused rule, not on sender. A name the user changed is replaced only after
        /// a Yes answer; an unchanged name is replaced silently with DefaultName.
        /// </summary>
        private void Rule_DescChanged(object sender, EventArgs e)
        {
            if (CurrentRule != null)
            {
                if (CurrentRule.NameModified)
                {
                    if (ShowMessage.Question(rsOracleCommon.TheRuleHasBeModifiedDoYouWantToChangeTheRuleName, MessageBoxButtons.YesNo)
                        == DialogResult.Yes)
                    {
                        CurrentRule.Name = CurrentRule.DefaultName;
                        // Writing the cell keeps the row in step with the renamed rule.
                        trvRuleList.FocusedNode.SetValue(colRuleName, CurrentRule.Name);
                    }
                }
                else
                {
                    CurrentRule.Name = CurrentRule.DefaultName;
                    trvRuleList.FocusedNode.SetValue(colRuleName, CurrentRule.Name);
                }
            }


        }

        private void trvRuleList_MouseDown(object sender, MouseEventArgs e)
        {
            // The shared helper decides from the mouse event whether to open the popup.
            TCommonPopupActions.TreeList.ShowPopupMenu(sender, e, pumCommonSC, MousePosition);
        }

        private void trvRuleList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {

        }

        private void trvRuleList_KeyDown(object sender, KeyEventArgs e)
        {
            // The Apps (context menu) key opens the same popup at the tree's top-left corner in
            // screen coordinates.
            if (e.KeyCode == Keys.Apps)
            {
                TCommonPopupActions.TreeList.ShowPopupMenu(sender, e, pumCommonSC, trvRuleList.PointToScreen(new Point(0, 0)));
            }
        }
    }
}
