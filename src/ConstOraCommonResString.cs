/*
 * Lists resource lookup keys as string constants, each value repeating its own identifier, so code
 * can name a key through the compiler instead of a bare literal. None of the values is display
 * text; each is only a key string. As const values they are compiled into every referencing
 * assembly, so editing a value takes effect only after those assemblies are rebuilt, and it is the
 * value, not the identifier, that must match the stored key.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Class of constants for Oracle Common Resource Strings.
    /// </summary>
	public static class ConstOraCommonResString		
	{
        #region CN_STATUS
        /// <summary>
        /// The CN_ keys run through CN_ORACLE_HOME_NAME; renaming an identifier alone leaves the
        /// key unchanged, while editing a value changes which entry is requested.
        /// </summary>
        public const string CN_STATUS = "CN_STATUS";
        #endregion
        #region CN_CLIENT_VERSION
        public const string CN_CLIENT_VERSION = "CN_CLIENT_VERSION";
        #endregion
        #region CN_CLIENT_DLL
        public const string CN_CLIENT_DLL = "CN_CLIENT_DLL";
        #endregion
        #region CN_CLIENT_PATH
        public const string CN_CLIENT_PATH = "CN_CLIENT_PATH";
        #endregion
        #region CN_CLIENT_BIN
        public const string CN_CLIENT_BIN = "CN_CLIENT_BIN";
        #endregion
        #region CN_VALIDATE
        public const string CN_VALIDATE = "CN_VALIDATE";
        #endregion
        #region SQLPATH
        /// <summary>
        /// The region label SQLPATH lacks the CN_ prefix that both the identifier and its value
        /// carry, and NLS_LANG below differs the same way; regions play no part in lookups.
        /// </summary>
        public const string CN_SQLPATH = "CN_SQLPATH";
        #endregion
        #region NLS_LANG
        public const string CN_NLS_LANG = "CN_NLS_LANG";
        #endregion
        #region CN_ORACLE_SID
        public const string CN_ORACLE_SID = "CN_ORACLE_SID";
        #endregion
        #region CN_ORACLE_HOME
        public const string CN_ORACLE_HOME = "CN_ORACLE_HOME";
        #endregion
        #region CN_ORACLE_HOME_NAME
        public const string CN_ORACLE_HOME_NAME = "CN_ORACLE_HOME_NAME";
        #endregion
        #region Description
        /// <summary>
        /// The identifier and value are DescriptionInSubDir although the region label is just
        /// Description; DefCSRules and MsgInSubDir below also sit under longer region labels.
        /// </summary>
        public const string DescriptionInSubDir = "DescriptionInSubDir";
        #endregion
        #region DescriptionFolderIsEmpty
        public const string DescriptionFolderIsEmpty = "DescriptionFolderIsEmpty";
        #endregion
        #region DefaultCodeScanRulesFileDescription
        public const string DefCSRules = "DefCSRules";
        #endregion
        #region BetaVer
        /// <summary>
        /// The Beta keys mirror the Trial keys at the end of the class, one each for the version
        /// label, several days left, one day left and expiry; any day count is not part of the key.
        /// </summary>
        public const string BetaVer = "BetaVer";
        #endregion
        #region BetaNDay
        public const string BetaNDay = "BetaNDay";
        #endregion
        #region Beta1Day
        public const string Beta1Day = "Beta1Day";
        #endregion
        #region BetaExpired
        public const string BetaExpired = "BetaExpired";
        #endregion
        #region ExpDate
        public const string ExpDate = "ExpDate";
        #endregion
        #region RuleDescription
        public const string RuleDescription = "RuleDescription";
        #endregion
        #region RuleName
        public const string RuleName = "RuleName";
        #endregion
        #region ProductionVer
        /// <summary>
        /// Two separate keys, ProductionVer and ProductionVerEnterprise, so each label is requested
        /// by its own key.
        /// </summary>
        public const string ProductionVer = "ProductionVer";
        #endregion
        #region ProductionVerEnterprise
        public const string ProductionVerEnterprise = "ProductionVerEnterprise";
        #endregion
        #region MsgFolderIsEmpty
        public const string MsgFolderIsEmpty = "MsgFolderIsEmpty";
        #endregion
        #region ResourceMessageInSubDir
        public const string MsgInSubDir = "MsgInSubDir";
        #endregion
        #region STR_INVALID_HOME
        /// <summary>
        /// The three STR_ keys are separate entries, with STR_INVALID_HOME and STR_INVALID_HOME_DIR
        /// being two distinct keys.
        /// </summary>
        public const string STR_INVALID_HOME = "STR_INVALID_HOME";
        #endregion
        #region STR_VALID_HOME
        public const string STR_VALID_HOME = "STR_VALID_HOME";
        #endregion
        #region STR_INVALID_HOME_DIR
        public const string STR_INVALID_HOME_DIR = "STR_INVALID_HOME_DIR";
        #endregion
        #region TSCR004_DESC_FORMAT
        /// <summary>
        /// The TSCR keys are declared out of numeric order, 004 first and 002 last, but all eight
        /// from 001 to 008 are present, and declaration order has no effect on lookups.
        /// </summary>
        public const string TSCR004_DESC_FORMAT = "TSCR004_DESC_FORMAT";
        #endregion
        #region TSCR006_DESC_FORMAT
        public const string TSCR006_DESC_FORMAT = "TSCR006_DESC_FORMAT";
        #endregion
        #region TSCR005_DESC_FORMAT
        public const string TSCR005_DESC_FORMAT = "TSCR005_DESC_FORMAT";
        #endregion
        #region TSCR007_DESC_FORMAT
        public const string TSCR007_DESC_FORMAT = "TSCR007_DESC_FORMAT";
        #endregion
        #region TSCR001_DESC_FORMAT
        public const string TSCR001_DESC_FORMAT = "TSCR001_DESC_FORMAT";
        #endregion
        #region TSCR008_DESC_FORMAT
        public const string TSCR008_DESC_FORMAT = "TSCR008_DESC_FORMAT";
        #endregion
        #region TSCR003_DESC_FORMAT
        public const string TSCR003_DESC_FORMAT = "TSCR003_DESC_FORMAT";
        #endregion
        #region TSCR002_DESC_FORMAT
        public const string TSCR002_DESC_FORMAT = "TSCR002_DESC_FORMAT";
        #endregion
        #region TrialExpired
        /// <summary>
        /// The Trial keys come in the reverse arrangement of the Beta group, expiry first and
        /// version label last.
        /// </summary>
        public const string TrialExpired = "TrialExpired";
        #endregion
        #region TrialNDay
        public const string TrialNDay = "TrialNDay";
        #endregion
        #region Trial1Day
        public const string Trial1Day = "Trial1Day";
        #endregion
        #region TrialVer
        public const string TrialVer = "TrialVer";
        #endregion
    }
}
