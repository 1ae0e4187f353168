/*
 * Modal dialog that builds a new classification rule from a template chosen in a tree. The
 * constructor loads the rule manager's templates into the tree, and focusing a template of another
 * type asks the manager for a fresh rule. The rule's DescChanged event and edits to the name box
 * decide when OK is enabled. Closing with OK is refused while the manager already has a rule with
 * that name, and Show returns the rule with its name and classification type applied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
  public partial class frmSCNewRule : BaseXtraForm
  {
    /// <summary>
    /// Rule under construction; it is replaced whenever a template of a different type gets focus.
    /// </summary>
    private TSCRule                     FRule;
    /// <summary>
    /// Type of the template FRule was built from; starting at Unknow makes the first focused
    /// template build a rule.
    /// </summary>
    private TSCRuleTypes                FCurrnetRuleType = TSCRuleTypes.Unknow;
    /// <summary>
    /// Raised while code writes the default name into edtName, so edtName_EditValueChanged does not
    /// copy it into FRule.Name.
    /// </summary>
    private bool                        FInitName;
    private TSCRulesManager             FRuleMgr;
    /// <summary>
    /// Set by the Cancel button so that FormClosing skips the duplicate-name check.
    /// </summary>
    private bool                        FCancel;

    private frmSCNewRule(TSCRulesManager aRuleMgr)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      FRuleMgr = aRuleMgr;

      // Must run after FRuleMgr is assigned, because it reads the manager's templates.
      InitRuleTemplates();

      CustomFontUtil.Subscribe(CustomFontUserType.SQLEditor, this);

      Quest.Tuning.Common.TCommonPopupActions.TreeList.AttachMenu(barManager1, pumSCNewRules, trvRuleTemplates);
      // Hides the "biXml" entry inside the "bsiSaveAs" submenu of the shared tree popup menu; each
      // loop stops at its first match.
      foreach(DevExpress.XtraBars.BarItemLink ItemLink in pumSCNewRules.ItemLinks)
        if(ItemLink.Item.Name == "bsiSaveAs")
        {
          foreach(DevExpress.XtraBars.BarItemLink SubitemLink in ((DevExpress.XtraBars.BarCustomContainerItem)(ItemLink.Item as DevExpress.XtraBars.BarSubItem)).ItemLinks)
            if(SubitemLink.Item.Name == "biXml")
            {
              SubitemLink.Item.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
              break;
            }

          break;
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Pairs with the Subscribe call in the constructor and runs whether or not disposing is
      // true.
      CustomFontUtil.Unsubscribe(this);
      if( disposing )
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    public override void UseCustomFont(CustomFontUserType type, Font font)
    {
      this.edtName.Font =  font;
    }

    /// <summary>
    /// Returns true and the built rule only when the dialog closes with OK; otherwise aRule stays
    /// null. NewRule is read before the using block disposes the form.
    /// </summary>
    public static bool Show(out TSCRule aRule, TSCRulesManager aRuleMgr)
    {
      bool result = false;
      aRule = null;

      using (frmSCNewRule fm = new frmSCNewRule(aRuleMgr))
        if (fm.ShowDialog() == DialogResult.OK)
          {
          aRule = fm.NewRule;
          result = true;
          }

      return result;
    }

    private void InitRuleTemplates()
    {
      foreach (TSCRuleTemplate template in FRuleMgr.Templates)
        this.trvRuleTemplates.AppendNode(new object[] { template }, -1);

      // Builds a rule for the node focused after loading, if there is one.
      if (FRule == null && this.trvRuleTemplates.FocusedNode != null)
        CreateRule((TSCRuleTemplate)this.trvRuleTemplates.FocusedNode.GetValue(0));

      this.ucDescBrowser.Rule = FRule;
    }


    private void trvRuleTemplates_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
    {
      TSCRuleTemplate template = (TSCRuleTemplate)e.Node.GetValue(0);
      // Templates of the current type keep the existing rule; clearing e.CanFocus leaves the old
      // node focused when the user refuses to discard changes.
      if (template.Type != FCurrnetRuleType)
      {
        if (FRule != null && FRule.Modified)
          if (MessageBox.ShowMessage.Question(Quest.Tuning.Oracle.Common.rsOracleCommon.ChangingTheTemplateWillDiscardPreviouslySpecifiedInformationAreYouSureYouWantToContinue, MessageBoxButtons.YesNo) == DialogResult.No)
          {
            e.CanFocus = false;
            return;
          }

        CreateRule(template);
      }
    }

    private void CreateRule(TSCRuleTemplate aTemplate)
    {
      if (FRule != null)
      {
        // Detaches the old rule so its description changes no longer drive this form.
        FRule.DescChanged -= new EventHandler(Rule_DescChanged);
        FRule = null;
      }

      // OK stays off until DescChanged or a name edit finds a valid rule and a name.
      this.btnOK.Enabled = false;


      FRule = FRuleMgr.BuildRule(aTemplate.Type, "");

      if (FRule != null)
      {
        FRule.DescChanged += new EventHandler(Rule_DescChanged);

        FInitName = true;
        this.edtName.Text = FRule.DefaultName;
        FInitName = false;
      }

      // Recorded even when BuildRule returns null.
      FCurrnetRuleType = aTemplate.Type;
    }

    private void trvRuleTemplates_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
    {
      // BeforeFocusNode has already rebuilt FRule by the time focus moves.
      this.ucDescBrowser.Rule = FRule;
    }

    private void Rule_DescChanged(object sender, EventArgs e)
    {
      TSCRule rule = (TSCRule)sender;

      // Whitespace-only names such as "   " trim to empty and keep OK disabled.
      this.btnOK.Enabled = rule.IsValid && this.edtName.Text.Trim() != "";

      // The name box follows the rule's default name until the rule's name has been modified.
      if (!rule.NameModified)
      {
        FInitName = true;
        this.edtName.Text = rule.DefaultName;
        FInitName = false;
      }
    }

    private TClassificationType SelectedClassificationType
    {
      get
      {
        TClassificationType result = TClassificationType.Simple;
        // Both boxes share radio group 1; Problematic is checked first, and Simple is used when
        // neither box is checked.
        if (this.chkProblematicSQL.Checked)
          result = TClassificationType.Problematic;
        else
          if (this.chkComplexSQL.Checked)
            result = TClassificationType.Complex;

        return result;
      }
    }

    private TSCRule NewRule
    {
      get
      {
        // Reading this property writes the name and classification type into FRule.
        FRule.Name = this.RuleName;
        FRule.ClassificationType = this.SelectedClassificationType;

        return this.FRule;
      }
    }

    private string RuleName
    {
      get
      {
        return this.edtName.Text.Trim();
      }
    }

    private void edtName_EditValueChanged(object sender, EventArgs e)
    {
      this.btnOK.Enabled = FRule != null && FRule.IsValid && this.edtName.Text.Trim() != "";

      if (!FInitName && FRule != null)
        FRule.Name = this.edtName.Text.Trim();
    }

    private void frmSCNewRule_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Only a close with OK checks the name; setting e.Cancel keeps the dialog open.
      if (FCancel || this.DialogResult != DialogResult.OK)
        return;

      if (FRuleMgr.RuleNameExists(this.RuleName))
      {
        MessageBox.ShowMessage.Information(Quest.Tuning.Oracle.Common.rsOracleCommon.TheRuleNameHasAlreadyExists, MessageBoxButtons.OK);
        e.Cancel = true;
      }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      FCancel = true;
    }

    private void trvRuleTemplates_MouseDown(object sender, MouseEventArgs e)
    {
      TCommonPopupActions.TreeList.ShowPopupMenu(sender, e, pumSCNewRules, MousePosition);
    }

    private void trvRuleTemplates_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
    {
    }

    private void trvRuleTemplates_KeyDown(object sender, KeyEventArgs e)
    {
      // With the Apps key the menu opens at the tree's top-left corner on screen.
      if(e.KeyCode == Keys.Apps)
        TCommonPopupActions.TreeList.ShowPopupMenu(sender, e, pumSCNewRules, trvRuleTemplates.PointToScreen(new Point(0,0)));       // show popup menu when the context menu key is pressed
  }
  }
}
