/*
 * Runs a modal dialog for choosing one of three optimization modules. The three module check edits
 * share RadioGroupIndex 1, so they act as one radio group. Load copies the current choice and the
 * default flag from the shared TParaComm.Instance into the controls. OK writes them back and calls
 * the two save methods before closing. The three rich-text blurbs each carry a link that opens a
 * help topic.
 */
using System;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
  public partial class frmQAITOptimizeSQLOption : DevExpress.XtraEditors.XtraForm
  {
    public frmQAITOptimizeSQLOption()
    {
      InitializeComponent();

      // Each blurb gets one link whose text is the shared "Here" resource; clicking it raises
      // LinkClicked, handled below.
      rchRewrite.RtfFormatWithLink(Quest.Tuning.Common.RTF.WrapInHeader(rsOracleCommon.OptimizeModuleSelector_Click0ToLearnMoreAboutSQLRewriteAndIndexGeneration),
          new RichEditLink(rsOracleCommon.OptimizeModuleSelector_Here, ""));
      rchPlan.RtfFormatWithLink(Quest.Tuning.Common.RTF.WrapInHeader(rsOracleCommon.OptimizeModuleSelector_Click0ToLearnMoreAboutPlanControl),
          new RichEditLink(rsOracleCommon.OptimizeModuleSelector_Here, ""));
      rchBatch.RtfFormatWithLink(Quest.Tuning.Common.RTF.WrapInHeader(rsOracleCommon.OptimizeModuleSelector_Click0ToLearnMoreAboutBatchOptimizeSQL),
          new RichEditLink(rsOracleCommon.OptimizeModuleSelector_Here, ""));
    }

    #region Events
    private void btnOK_Click(object sender, EventArgs e)
    {
      // The first checked box in this order wins. If none is checked, SelectedOptimizationModule
      // keeps its earlier value, yet both save calls still run.
      if (chkOptimizationModule.Checked == true)
        TParaComm.Instance.SelectedOptimizationModule = "PM_BatchOptimizer";
      else if (chkLabModule.Checked == true)
        TParaComm.Instance.SelectedOptimizationModule = "PM_SQLab";
      else if (chkLabModuleBaseline.Checked == true)
        TParaComm.Instance.SelectedOptimizationModule = "LabBaseline";

      TParaComm.Instance.IsSetSelectedOptimizationModuleAsDefault = chkSetAsDefault.Checked;
      TParaComm.Instance.SaveSelectedOptimizationModuleValuesToReg();
      TParaComm.Instance.SaveSetSelectedOptimizationModuleAsDefaultValuesToReg();

      // DialogResult is set before Close so the caller of ShowDialog receives OK.
      DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void frmQAITOptimizeSQLOption_Load(object sender, EventArgs e)
    {
      // An unknown or unset stored value falls back to chkLabModule, so after Load exactly one
      // module box is checked.
      if (TParaComm.Instance.SelectedOptimizationModule == "PM_BatchOptimizer")
        chkOptimizationModule.Checked = true;
      else if (TParaComm.Instance.SelectedOptimizationModule == "PM_SQLab")
        chkLabModule.Checked = true;
      else if (TParaComm.Instance.SelectedOptimizationModule == "LabBaseline")
        chkLabModuleBaseline.Checked = true;
      else
        chkLabModule.Checked = true;

      chkSetAsDefault.Checked = TParaComm.Instance.IsSetSelectedOptimizationModuleAsDefault;

      TCommon.ForcePerformLayout(baseTableLayoutPanel1);

    }
    private void rchBatch_LinkClicked(object sender, LinkClickedEventArgs e)
    {
      // This form is passed as owner so the help opens relative to the dialog.
      TOracleCommon.ShowOracleHelpTopic(this, 450867);
    }

    private void rchRewrite_LinkClicked(object sender, LinkClickedEventArgs e)
    {
      TOracleCommon.ShowOracleHelpTopic(this, 450202);
    }

    private void rchPlan_LinkClicked(object sender, LinkClickedEventArgs e)
    {
      TOracleCommon.ShowOracleHelpTopic(this, 450901);
    }

    private void frmQAITOptimizeSQLOption_Shown(object sender, EventArgs e)
    {
      // OK is enabled only while some module is checked; Activated repeats this test whenever the
      // form regains focus.
      btnOK.Enabled = chkOptimizationModule.Checked || chkLabModule.Checked || chkLabModuleBaseline.Checked;
    }

    private void frmQAITOptimizeSQLOption_Activated(object sender, EventArgs e)
    {
      btnOK.Enabled = chkOptimizationModule.Checked || chkLabModule.Checked || chkLabModuleBaseline.Checked;
    }
    #endregion
  }/* Class: frmQAITOptimizeSQLOption */
}/* Namespace: Quest.Tuning.Oracle.Common */
