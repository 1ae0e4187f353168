/*
 * Execution-plan preferences page. LoadSetting copies two thresholds and the join-text flag from
 * the shared TParaComm instance into the editors, then builds the plan colour editor inside
 * pnlQExplain and sets up help. SaveSetting writes the editor values and that editor's XML back to
 * TParaComm, persists them, and marks PlanChanged. LoadSetting must run before SaveSetting,
 * because only LoadSetting creates FExplainPlan.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
	public partial class ucPrefPlan : ucPrefBase
	{

		/// <summary>
		/// Created anew on each LoadSetting call; SaveSetting reads its GlobalPreferencesXML.
		/// </summary>
		private ucExplainPlan FExplainPlan;
		/// <summary>
		/// Nothing here resets this, so once any save is attempted it stays true.
		/// </summary>
		private bool FPlanChanged = false;

		public ucPrefPlan()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void LoadQExplain()
		{
			FExplainPlan = new ucExplainPlan();
			FExplainPlan.Init(TDatabaseType.Oracle, TParaComm.Instance.LanguageName_ForApplication);
			FExplainPlan.CreatePropertyEditor(TParaComm.Instance.PlanColors, pnlQExplain);
			initHelp();
		}

		private void initHelp()
		{
			hpOptions.HelpNamespace = TOracleCommon.GetOracleHelpFile();
			THelpFile.AssignHelpTopicCascade(hpOptions, this, HelpTopics.Pref_Execution_Plan_Options);
		}

		#region IPreference implementation

		public override bool LoadSetting(out string aErrMsg)
		{
			try
			{
				TLogMessage.SendLog(LogCategory.UI, "Loading common - Explain Plan");

				SetSpinEdit(speFullTableScan, TParaComm.Instance.FullTableScanWarningThreshold);
				SetSpinEdit(edtPlanComparisonWarningPercentage, TParaComm.Instance.ComparisonWarningThreshold);
				SetCheckBox(chkJoinText, TParaComm.Instance.AbbreviateJoinText);

				LoadQExplain();
				aErrMsg = "";
				return true;
			}
			catch (Exception ex)
			{
				TLogMessage.SendException(LogCategory.UI, ex);
				aErrMsg = ex.Message;
				return false;
			}
		}

		public override bool SaveSetting(out string aErrMsg)
		{
			TLogMessage.SendLog(LogCategory.UI, "Explain Plan save setting.");

			try
			{
				// Set before the writes, so PlanChanged reports true even when a later step throws
				// and the save returns false.
				FPlanChanged = true;

				TParaComm.Instance.FullTableScanWarningThreshold.Value = speFullTableScan.Value;
				TParaComm.Instance.ComparisonWarningThreshold.Value = edtPlanComparisonWarningPercentage.Value;
				TParaComm.Instance.AbbreviateJoinText.Value = chkJoinText.Checked;

				TParaComm.Instance.PlanColors = FExplainPlan.GlobalPreferencesXML;
				TParaComm.Instance.SaveExecutionPlanValuesToReg();

				aErrMsg = "";
				return true;
			}
			catch (Exception ex)
			{
				TLogMessage.SendException(LogCategory.UI, ex);
				aErrMsg = ex.Message;
				return false;
			}
		}

		#endregion

		public bool PlanChanged
		{
			get { return FPlanChanged; }
		}
	}
}
