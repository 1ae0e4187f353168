/*
 * Settings page for the SQL text font, the data grid font and the report and application
 * languages. LoadSetting copies the current values from TParaComm.Instance into the editors and
 * also keeps them as "before" snapshots. SettingChanged compares the editors with those snapshots,
 * and SaveSetting uses it to decide whether to write anything back. The restore button only
 * refills the editors with default values; nothing is stored until SaveSetting runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.Oracle;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business;
using static Quest.Tuning.Preferences.TParaBase;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
  public partial class ucPrefCommAppearance : ucPrefBase
  {

    #region const

    #endregion

    #region member
    /// <summary>
    /// Snapshots filled by LoadSetting; before it runs they hold null and 0, so SettingChanged
    /// compares against those instead.
    /// </summary>
    private string fontNameBeforeSQLText;
    private string fontNameBeforeGrid;
    private decimal fontSizeBeforeSQLText;
    private decimal fontSizeBeforeGrid;
    private String LanguageSetBefore;
    private String LanguageSetBefore_ForApplication;
    #endregion

    #region event
    /// <summary>
    /// Raised by the hyperlink handler with a null sender and null args.
    /// </summary>
    public event EventHandler OnGoPlanAppearance;
    #endregion

    #region event handlers
    #endregion

    #region constructor
    public ucPrefCommAppearance()
    {
      InitializeComponent();
    }
    #endregion constructor

    #region override methods

    public override bool LoadSetting(out string aErrMsg)
    {
      aErrMsg = "";
      try
      {

        // The chained assignment gives the editor and its snapshot the same value, so
        // SettingChanged reports no change right after loading.
        fontEditSQLText.EditValue = fontNameBeforeSQLText = TParaComm.Instance.SQLTextFontName;
        spinEditSQLText.Value = fontSizeBeforeSQLText = (decimal)TParaComm.Instance.SQLTextFontSize;

        fontEditGrid.EditValue = fontNameBeforeGrid = TParaComm.Instance.DataGridFontName;
        spinEditGrid.Value = fontSizeBeforeGrid = (decimal)TParaComm.Instance.DataGridFontSize;

        LanguageSetBefore = TParaComm.Instance.LanguageName;
        ucLanguageSelector_ForReport.lkpLanguage.EditValue = TParaComm.Instance.LanguageName;

        LanguageSetBefore_ForApplication = TParaComm.Instance.LanguageName_ForApplication;
        ucLanguageSelector_ForApplication.lkpLanguage.EditValue = TParaComm.Instance.LanguageName_ForApplication;

        // Help topics are assigned again on every load, not in the constructor.
        initHelp();

        return true;
      }
      catch (Exception ex)
      {
        TLogMessage.SendException(LogCategory.ProductAppSpecific, ex);
        aErrMsg = ex.Message;
        return false;
      }
    }
    public override bool SaveSetting(out string aErrMsg)
    {
      aErrMsg = "";

      // When nothing has changed since LoadSetting, this returns success without touching
      // TParaComm or any font.
      if (!SettingChanged())
      {
        return true;
      }

      try
      {

        String fontName = (String)fontEditSQLText.EditValue;
        float fontSize = (float)spinEditSQLText.Value;
        // The font is rebuilt only when the name or size differs from the stored one. For example,
        // a stored size of 10 with the spin edit at 12 gives a new 12 pt regular font. The values
        // are then written back in either case.
        if (TParaComm.Instance.SQLTextFontName != fontName || TParaComm.Instance.SQLTextFontSize != fontSize)
        {
          CustomFontUtil.SetFont(CustomFontUserType.SQLText, new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0));
        }
        TParaComm.Instance.SQLTextFontName = fontName;
        TParaComm.Instance.SQLTextFontSize = fontSize;

        fontName = (String)fontEditGrid.EditValue;
        fontSize = (float)spinEditGrid.Value;
        if (TParaComm.Instance.DataGridFontName != fontName || TParaComm.Instance.DataGridFontSize != fontSize)
        {
          // One grid font is applied to both the DataGrid and GridInGrid user types.
          CustomFontUtil.SetFont(CustomFontUserType.DataGrid, new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0));
          CustomFontUtil.SetFont(CustomFontUserType.GridInGrid, new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 0));

        }
        TParaComm.Instance.DataGridFontName = fontName;
        TParaComm.Instance.DataGridFontSize = fontSize;

        // Only the report language is written here. If the selector holds no value, ToString
        // throws, and the catch below turns that into a false result with its message.
        TParaComm.Instance.LanguageName = ucLanguageSelector_ForReport.lkpLanguage.EditValue.ToString();
        return true;
      }
      catch (Exception ex)
      {
        TLogMessage.SendException(LogCategory.ProductAppSpecific, ex);
        aErrMsg = ex.Message;
        return false;
      }

    }
    #endregion

    #region Validate result
    public override ValidateResult ValidateInput(out string aErrMsg)
    {
      aErrMsg = "";
      return ValidateResult.Success;
    }
    #endregion

    #region local methods

    private bool SettingChanged()
    {
      // Any single difference, including the application language, counts as a change.
      return
       !object.Equals(fontEditSQLText.EditValue, fontNameBeforeSQLText)
       || spinEditSQLText.Value != fontSizeBeforeSQLText
       || !object.Equals(fontEditGrid.EditValue, fontNameBeforeGrid)
       || spinEditGrid.Value != fontSizeBeforeGrid
       || LanguageSetBefore != ucLanguageSelector_ForReport.lkpLanguage.EditValue.ToString()
       || LanguageSetBefore_ForApplication != ucLanguageSelector_ForApplication.lkpLanguage.EditValue.ToString();
    }
    #endregion
    #region event handlers
    private void hypViewPlan_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
    {
      OnGoPlanAppearance(null, null);
      // Marking the event handled after raising OnGoPlanAppearance keeps the link from doing its
      // own default open.
      e.Handled = true;
    }
    #endregion
    #region Help
    #endregion

    private void btnRestoreFonts_Click(object sender, EventArgs e)
    {
      // Defaults arrive as strings, so the sizes are parsed to double and then cast to decimal for
      // the spin edits.
      fontEditSQLText.EditValue = TConnectionManager.GetStrParameterDefaultValue(ParameterKey.FontName_SQLText);
      spinEditSQLText.Value = (decimal)TCommon.TryParseDoubleWithConversion(TConnectionManager.GetStrParameterDefaultValue(ParameterKey.FontSize_SQLText)); ;
      fontEditGrid.EditValue = TConnectionManager.GetStrParameterDefaultValue(ParameterKey.FontName_Grid);
      spinEditGrid.Value = (decimal)TCommon.TryParseDoubleWithConversion(TConnectionManager.GetStrParameterDefaultValue(ParameterKey.FontSize_Grid)); ;
    }

    #region helper methods
    private void initHelp()
    {
      THelpFile.AssignHelpTopicCascade(this.hpOptions, this, HelpTopics.Appearance_Options);
    }
    #endregion
  }

}
