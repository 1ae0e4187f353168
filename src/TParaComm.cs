/*
 * Holds the user's preferences in one lazily built TParaComm object, plus support-bundle writers
 * and version migration helpers. The constructor opens current-user and machine registry keys,
 * merges message-box defaults from an embedded XML resource with stored overrides, checks the
 * stored product version against the running one, and applies fonts. Most properties read
 * TConnectionManager on first get and cache the value. Many setters change only that cache, so a
 * matching Save...ToReg call is what persists them. Static helpers map version strings to
 * migration enums and copy an earlier install's connection pool, registry values and data files.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections;
using System.Xml;
using Microsoft.Win32;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common;
using System.Windows.Forms;
using System.Drawing;

using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Business.BusinessModel;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Sealed with a private constructor, so the only instance is the one CreateInstance builds and
    /// stores in _instance. Every caller shares its cached preferences and open registry keys.
    /// Building it has side effects on other classes: support-bundle handlers, event subscriptions,
    /// font registration and, after a version change, registry writes.
    /// </summary>
    public sealed class TParaComm
    {
        /// <summary>
        /// Null until the first Instance or CreateInstance call; InitializeTParam resets it to null
        /// so the next build rereads everything.
        /// </summary>
        private static TParaComm _instance = null;
        /// <summary>
        /// Lock object for the second null check in CreateInstance, so two threads racing on first
        /// access construct only one instance.
        /// </summary>
        private static readonly object lockHelper = new object();

        #region Fields

        /// <summary>
        /// A backing field set to null, or a nullable without a value, means the value has not been
        /// read yet: the matching property getter asks TConnectionManager once and caches the
        /// answer. Assigning null to such a field later makes the next get read the store again.
        /// </summary>
        private string FLogFilePath;
        /// <summary>
        /// Fields ending in _New hold a directory the user picked that has not yet replaced the
        /// current one. SaveDataDirectoryValuesToReg writes them to the matching _New parameter
        /// keys and leaves the current keys untouched.
        /// </summary>
        private string FLogFilePath_New;
        private string FLogFileName;
        /// <summary>
        /// Nullable ints are tested with HasValue; the getter then returns .Value, so a loaded
        /// value is never missing on return.
        /// </summary>
        private int? FLogFileMaxSize;
        private int? FLogFileTotal;
        private bool? FWriteToLogFile;
        private string FSupportEmail;
        private bool? FLoadDataDict;
        private bool? FStatsIODebug;
        private bool? FGatherStatsDebug;
        private bool? FStatsDebugVisible;
        private string FApplicationDataDirectory;
        private string FApplicationDataDirectory_New;
        private string FSQLabDataDirectory;
        private string FQueueDataDirectory;
        private string FScanDataDirectory;
        private string FInspectorDataDirectory;
        private string FAnalyzerDataDirectory;
        private string FUIADataDirectory;
        private string FExplainPlanXMLDirectory;
        private string FExplainPlanXMLDirectory_New;
        /// <summary>
        /// These six _New directory fields start as empty strings in the constructor, and their
        /// getters have no load step, so they hold only what a caller assigned during this session.
        /// </summary>
        private string FSQLabDataDirectory_New;
        private string FQueueDataDirectory_New;
        private string FScanDataDirectory_New;
        private string FInspectorDataDirectory_New;
        private string FAnalyzerDataDirectory_New;
        private string FUIADataDirectory_New;
        private string FVersionMajor;
        private string FVersionMinor;
        private bool? FCreateNewGroup;
        private bool? FUserPlanTable;
        private string FUserPlanTableSchema;
        private string FUserPlanTableName;
        private bool? FPlanExplorer_GridRowAutoHeight;
        private bool? FExecuteLoginScript;
        private string FExecuteLoginScriptFile;
        /// <summary>
        /// Maps each message box name from the embedded resource to its current setting: the value
        /// stored under the MessageBox registry key, or the resource default when none is stored.
        /// </summary>
        private Hashtable FMsgBoxPref;
        /// <summary>
        /// Maps the same names to the DefaultShow text from the resource; filled once in the
        /// constructor and exposed without a setter.
        /// </summary>
        private Hashtable FMsgBoxDefaultPref;
        private bool? FShowWelcomeWindow;
        private bool? FAskForOracleLicensingAgreement;
        private int? FLastShowWelcomeWindowTask;
        private string FLastSearchBarEngine;
        /// <summary>
        /// Computed once in the constructor from whether the Common key already has a
        /// welcome-window value; it is not reloaded, and its getter reads .Value without a null
        /// check.
        /// </summary>
        private bool? FShowWelcomeWindowForFirstLaunch;
        private bool? FPerformCheckForUpdatesAtStartup;
        private bool? FPerformDevCheckForUpdates;
        private string FSelectedOptimizationModule;
        private bool? FSetSelectedOptimizationModuleAsDefault;
        private string FOptimizeWithDefault;
        private string FSQLTextFontName;
        /// <summary>
        /// Font sizes are plain doubles, not nullables: they are read eagerly in the constructor
        /// rather than lazily.
        /// </summary>
        private double FSQLTextFontSize;
        private string FDataGridFontName;
        private double FDataGridFontSize;
        private string FLanguageName;
        private string FLanguageName_ForApplication;
        private bool? FShowHomeTab;
        /// <summary>
        /// Plain bool decided by the version check in the constructor; it lives only in memory and
        /// nothing here stores it.
        /// </summary>
        private bool FForceShowOnlineHelp;
        /// <summary>
        /// TParaBase wrapper properties are built lazily by their getters from a display-name
        /// constant and the stored value; null means the wrapper has not been built yet.
        /// </summary>
        private TParaBase.ChkProp FShowManagePlanTab;
        private string FLaunchEdition;
        private string FSQLClassificationXml;
        private bool? FAskMigrate;
        private bool? FAskLangauge;
        private TParaBase.SpeProp FComparisonWarningThreshold;
        private TParaBase.SpeProp FWarningThreshold;
        private TParaBase.ChkProp FAbbreviateJoinText;
        private string FPlanColors;
        private TParaBase.SpeProp FBMFMinUserLoad;
        private TParaBase.SpeProp FBMFMaxUserLoad;
        private TParaBase.SpeProp FBMFStepUserLoad;
        private TParaBase.ComboBoxProp FBMFLatencyModel;
        private TParaBase.SpeProp FBMFThinkTime;
        private TParaBase.RadProp FBMFExeByIteration;
        private TParaBase.SpeProp FBMFExeDuration;
        private TParaBase.SpeProp FBMFExeTime;

        /// <summary>
        /// Name of the subkey under TParaBase.regHKCUParameter that backs regHKCUCommon;
        /// ImportConnectionProfile also looks for it under an earlier install's Preferences key.
        /// </summary>
        public const string COMMON = "Common";
        private const string SQL_TRACE = "SQL Trace";
        private const string MESSAGEBOX = "MessageBox";
        /// <summary>
        /// Edition names double as registry subkey names under the machine-wide key and as folder
        /// names in the connection-pool search of ImportConnectionProfile.
        /// </summary>
        private const string SQLOPTIMIZERSHARED = "Quest SQL Optimizer for Oracle Shared";
        public const string SQLOPTIMIZER = "Quest SQL Optimizer for Oracle";
        public const string SQLOPTIMIZERTRIAL = "Quest SQL Optimizer for Oracle Trial";
        public const string SQLOPTIMIZERBETA = "Quest SQL Optimizer for Oracle Beta";
        public const string LANGUAGE_FOR_APPLICATION = "Language for Application";
        /// <summary>
        /// Language codes; LanguageName_ForApplication is fixed to EN_US in the constructor
        /// whatever LanguageName holds.
        /// </summary>
        public const string EN = "EN";
        public const string CHS = "CHS";
        public const string EN_US = "en-US";
        public const string ZH_CN = "zh-CN";
        /// <summary>
        /// Display names handed to the lazily built TParaBase wrapper objects; the stored values
        /// themselves come from TParaBase.ParameterKey entries, not from these strings.
        /// </summary>
        private const string cMinUserLoad = "Minimum number of virtual users";
        private const string cMaxUserLoad = "Maximum number of virtual users";
        private const string cStepUserLoad = "Step value of virtual users";
        private const string cLatencyModel = "The distribution model for the think time of the SQL statements";
        private const string cLatencyValue = "Number of thinktime (milliseconds)";
        private const string cExecuteByIteration = "Execute by iteration";
        private const string cTestTime = "The duration that each SQL statement should execute (milliseconds)";
        private const string cIterations = "The number of times each SQL statement should execute";
        private const string cAskMigration = "Ask Migration Needed";
        /// <summary>
        /// Also probed directly in the constructor: the absence of a value with this name under
        /// regHKCUCommon marks a first launch.
        /// </summary>
        private const string cShowWelcomeWindow = "Show Welcome Window on next startup";
        private const string cLastShowWelcomeWindowTask = "Last Welcome Window Task";
        private const string cLastSearchBarEngine = "Last Search Bar Engine";
        private const string cUserPlanTable = "User-specified plan table";
        private const string cUserPlanTableSchema = "User-specified plan table schema";
        private const string cUserPlanTableName = "User-specified plan table name";
        private const string cShowManagePlanTab = "Show ManagePlan tab";
        /// <summary>
        /// Name of the subkey under regHKCUCommon that stores one value per SQL classification
        /// rule, keyed by rule ID.
        /// </summary>
        private const string cSQLClassification = "SQL Classification";
        private const string cComparisonWarningThreshold = "ComparisonWarningThreshold";
        private const string cFullTableScanWarningThreshold = "FullTableScanWarningThreshold";
        private const string cAbbreviateJoinText = "AbbreviateJoinText";
        private const string cPlanColors = "PlanColors";
        /// <summary>
        /// Public so the TExplainPlan setup in the constructor can name its user-preference path
        /// property.
        /// </summary>
        public const string cUserPrefXMLPath = "PlanUserPrefXMLPath";
        /// <summary>
        /// Value name under the shared current-user key that holds the launch edition; the
        /// constructor passes "-1" as the fallback when reading it.
        /// </summary>
        public const string cLaunchEdition = "LaunchEdition";
        private const string cExeLoginScript = "Execute Login Script";
        private const string cExeLoginScriptFile = "Execute Login Script File";
        private const string cPlanExplorer_GridRowAutoHeight = "Plan Explorer - Row Auto Height";

        /// <summary>
        /// Opened or created in the constructor and kept open for the instance's lifetime; the
        /// message-box and SQL classification subkeys live under it.
        /// </summary>
        private RegistryKey regHKCUCommon;
        private RegistryKey regHKCUCommonMsgBox;
        /// <summary>
        /// Shared current-user key under TParaBase.regHKCUQuest; it holds the launch edition and is
        /// dumped into the support bundle.
        /// </summary>
        private RegistryKey regHKCUQuestShared;
        private RegistryKey regHKCUSQLTrace;
        /// <summary>
        /// Machine-wide keys per edition and registry view. The fields ending in Root hold the
        /// edition key, and their companions without Root hold its subkey for the current tiny
        /// version. The 32-bit and 64-bit view fields are assigned only inside the matching public
        /// properties, while the default-view ones are also set in the constructor.
        /// </summary>
        private RegistryKey regHKLMQuestSQLOptimizerRoot_64BitView;
        private RegistryKey regHKLMQuestSQLOptimizerTrialRoot_64BitView;
        private RegistryKey regHKLMQuestSQLOptimizerBetaRoot_64BitView;
        private RegistryKey regHKLMQuestSQLOptimizer_64BitView;
        private RegistryKey regHKLMQuestSQLOptimizerTrial_64BitView;
        private RegistryKey regHKLMQuestSQLOptimizerBeta_64BitView;
        private RegistryKey regHKLMQuestSQLOptimizerRoot_32BitView;
        private RegistryKey regHKLMQuestSQLOptimizerTrialRoot_32BitView;
        private RegistryKey regHKLMQuestSQLOptimizerBetaRoot_32BitView;
        private RegistryKey regHKLMQuestSQLOptimizer_32BitView;
        private RegistryKey regHKLMQuestSQLOptimizerTrial_32BitView;
        private RegistryKey regHKLMQuestSQLOptimizerBeta_32BitView;
        private RegistryKey regHKLMQuestSQLOptimizerRoot;
        private RegistryKey regHKLMQuestSQLOptimizerTrialRoot;
        private RegistryKey regHKLMQuestSQLOptimizerBetaRoot;
        private RegistryKey regHKLMQuestSQLOptimizer;
        private RegistryKey regHKLMQuestSQLOptimizerTrial;
        private RegistryKey regHKLMQuestSQLOptimizerBeta;

        #endregion

        #region Constructor, Instance

        /// <summary>
        /// Every get goes through CreateInstance, so the first read anywhere in the program builds
        /// the instance with all of its constructor side effects.
        /// </summary>
        public static TParaComm Instance
        {
            get
            {
                CreateInstance();
                return _instance;
            }
        }

        /// <summary>
        /// Rebuilds the singleton: TConnectionManager.ReinitParam runs first, then _instance is
        /// dropped and recreated, so the new instance is constructed only after ReinitParam has run
        /// and all its cached fields start empty again.
        /// </summary>
        public static void InitializeTParam()
        {
            TConnectionManager.ReinitParam();
            _instance = null;
            CreateInstance();
        }

        /// <summary>
        /// Double-checked creation: the outer null test avoids taking the lock once the instance
        /// exists, and the inner test stops a thread that waited on the lock from building a second
        /// instance.
        /// </summary>
        public static void CreateInstance()
        {
            if (_instance == null)
            {
                lock (lockHelper)
                {
                    if(_instance == null)
                    {
                        // Removing before adding keeps exactly one copy of the static handler on
                        // TBaseCommon.OnGetApplicationPath, even when InitializeTParam rebuilds
                        // the instance several times; a plain += would stack duplicates.
                        TBaseCommon.OnGetApplicationPath -= new Func<string>(TCommon_OnGetApplicationDatePath);
                        TBaseCommon.OnGetApplicationPath += new Func<string>(TCommon_OnGetApplicationDatePath);
                        // If the constructor throws, _instance stays null and the lock is
                        // released, so the next Instance access attempts the whole construction
                        // again.
                        _instance = new TParaComm();
                    }
                }
            }
        }

        /// <summary>
        /// Handler for both the TBaseCommon and TCommon path events; it returns
        /// ApplicationDataDirectory, which carries a trailing separator whenever it is non-empty.
        /// </summary>
        public static string TCommon_OnGetApplicationDatePath()
        {
            return Instance.ApplicationDataDirectory;
        }

        /// <summary>
        /// Order matters here: registry keys are opened before anything reads them, message-box
        /// preferences need regHKCUCommonMsgBox, and the version check must run before VersionMajor
        /// and VersionMinor are overwritten with the running version. Many fields are reset to null
        /// only to mark them for lazy loading; fonts, language, launch edition and the optimize
        /// default are read eagerly.
        /// </summary>
        private TParaComm()
        {
            // These -1 starting values never reach the comparison: int.TryParse always assigns its
            // out argument, writing 0 when parsing fails.
            int doubleMajorVersion = -1;
            int doubleMinorVersion = -1;
            int dbMajorVersion = -1;
            int dbMinorVersion = -1;

            // Registers four writers with TSupport, each paired with a file name; each delegate
            // receives a target folder and that file name when invoked.
            TSupport.AddSupportInfoHandler(new TSupport.WriteSupportInfoToDir(WriteSupportInfo), "TParaComm.InstanceInfo.txt");
            TSupport.AddSupportInfoHandler(new TSupport.WriteSupportInfoToDir(WriteRegistry_HKLM_QSOO), "Registry_HKLM_QSOO.txt");
            TSupport.AddSupportInfoHandler(new TSupport.WriteSupportInfoToDir(WriteRegistry_HKCU_QSOOShared), "Registry_HKCU_QSOOShared.txt");
            TSupport.AddSupportInfoHandler(new TSupport.WriteSupportInfoToDir(WriteRegistry_HKCU_QSOO), "Registry_HKCU_QSOO.txt");

            //build registry key
            //QuestSqlOptimizerRoot and QuestSqlOptimizer is already defined in Quest.Tuning.Preferences.TParaBase
            regHKCUCommon = TParaBase.regHKCUParameter.CreateSubKey(COMMON);
            // CreateSubKey opens the key or creates it when missing, so regHKCUCommon from the
            // line above and these keys are present and writable from here on.
            regHKCUCommonMsgBox = regHKCUCommon.CreateSubKey(MESSAGEBOX);
            regHKCUQuestShared = TParaBase.regHKCUQuest.CreateSubKey(SQLOPTIMIZERSHARED);
            regHKCUSQLTrace = TParaBase.regHKCUParameter.CreateSubKey(SQL_TRACE);

            // The machine-wide base may be missing, in which case every edition key stays null.
            // Each edition key and its version subkey are opened with OpenSubKey, which is
            // read-only and returns null for a missing key instead of creating it.
            RegistryKey regQuest = TParaBase.regHKLMQuest;

            if (regQuest != null)
            {
                // The tiny product version names the per-version subkey under each edition key.
                String currentVersion = TCommon.GetTinyProductVersion();

                #region build registry key for installed product
                //Determine whether or not the product is installed
                //Quest\\SQLOptimizer\\...
                regHKLMQuestSQLOptimizerRoot = regQuest.OpenSubKey(SQLOPTIMIZER);
                if (regHKLMQuestSQLOptimizerRoot != null)
                {
                    //Quest\\SQLOptimizer\\[version]\\...
                    //Determine whether or not the product is installed
                    //OptAdvisor\\FilePaths\\[InstallPath|LogPath]
                    regHKLMQuestSQLOptimizer = regHKLMQuestSQLOptimizerRoot.OpenSubKey(currentVersion);
                }

                //Quest\\SQLOptimizer Trial\\...
                regHKLMQuestSQLOptimizerTrialRoot = regQuest.OpenSubKey(SQLOPTIMIZERTRIAL);
                if (regHKLMQuestSQLOptimizerTrialRoot != null)
                {
                    //Quest\\SQLOptimizer\\[version]\\...
                    //Determine whether or not the product is installed
                    //OptAdvisor\\FilePaths\\[InstallPath|LogPath]
                    regHKLMQuestSQLOptimizerTrial = regHKLMQuestSQLOptimizerTrialRoot.OpenSubKey(currentVersion);
                }

                // Quest\SQLOptimizer Beta\...
                regHKLMQuestSQLOptimizerBetaRoot = regQuest.OpenSubKey(SQLOPTIMIZERBETA);
                if (regHKLMQuestSQLOptimizerBetaRoot != null)
                {
                    regHKLMQuestSQLOptimizerBeta = regHKLMQuestSQLOptimizerBetaRoot.OpenSubKey(currentVersion);
                }
                #endregion

            }

            #region get debug prefernece values of their current values
            // Resetting to null marks each value for a lazy read by its getter; SupportEmail is
            // the exception and is copied once from TSupport.
            FLogFilePath = null;
            FLogFileName = null;
            FLogFileMaxSize = null;
            FLogFileTotal = null;
            FWriteToLogFile = null;
            FSupportEmail = TSupport.SupportEmail;
            FLoadDataDict = null;
            FStatsIODebug = null;
            FGatherStatsDebug = null;
            FStatsDebugVisible = null;
            FApplicationDataDirectory = null;
            FSQLabDataDirectory = null;
            FQueueDataDirectory = null;
            FScanDataDirectory = null;
            FInspectorDataDirectory = null;
            FAnalyzerDataDirectory = null;
            FUIADataDirectory = null;
            // Empty rather than null, and their getters have no load step, so nothing is fetched
            // for the pending directories.
            FSQLabDataDirectory_New = string.Empty;
            FQueueDataDirectory_New = string.Empty;
            FScanDataDirectory_New = string.Empty;
            FInspectorDataDirectory_New = string.Empty;
            FAnalyzerDataDirectory_New = string.Empty;
            FUIADataDirectory_New = string.Empty;
            FVersionMajor = null;
            FVersionMinor = null;
            FCreateNewGroup = null;
            FUserPlanTable = null;
            FUserPlanTableSchema = null;
            FUserPlanTableName = null;
            FExplainPlanXMLDirectory = null;
            FExecuteLoginScript = null;
            FExecuteLoginScriptFile = null;
            FPlanExplorer_GridRowAutoHeight = null;
            #endregion

            #region update message dialog information from xml
            // Each MESSAGEBOX element in the embedded resource yields one entry in both tables:
            // its Name child is the key, its DefaultShow child the default, and a value stored
            // under the MessageBox key is looked up with that default.
            FMsgBoxPref = new Hashtable();
            FMsgBoxDefaultPref = new Hashtable();
            try
            {
                // The resource string is loaded into a SecurityXmlDocument, and its root element
                // is then streamed again through XmlReader so TXMLOperator can walk it forward.
                XmlDocument xmlMsgBox = new SecurityXmlDocument();
                xmlMsgBox.LoadXml(rcMessageDialog.MessageDialog);
                using (StringReader sr = new StringReader(xmlMsgBox.DocumentElement.OuterXml))
                {
                    using (XmlReader reader = XmlReader.Create(sr))
                    {
                        String strName = null;
                        String strDefaultValue = null;
                        // The loop ends either at end of input or when gotoNode reports no further
                        // MESSAGEBOX element.
                        while (!reader.EOF)
                        {
                            if (!TXMLOperator.gotoNode(reader, MESSAGEBOX))
                                break;

                            // readNodeTreeString hands back the current MESSAGEBOX subtree as
                            // text; a second reader scans it so Name and DefaultShow are found at
                            // any depth inside that element.
                            using (StringReader ssr = new StringReader(TXMLOperator.readNodeTreeString(reader)))
                            {
                                using (XmlReader r = XmlReader.Create(ssr))
                                {
                                    // do/while so MoveToContent runs on the first node before any
                                    // Read advances past it.
                                    do
                                    {
                                        r.MoveToContent();
                                        if (r.NodeType == XmlNodeType.Element)
                                        {
                                            // strName and strDefaultValue are declared outside the
                                            // loop and not cleared between elements, so an element
                                            // lacking a Name or DefaultShow child keeps the
                                            // previous element's text.
                                            if (r.Name == "Name")
                                                strName = TXMLOperator.readNodeValue(r);
                                            else if (r.Name == "DefaultShow")
                                                strDefaultValue = TXMLOperator.readNodeValue(r);
                                        }
                                    } while (r.Read());
                                }
                            }

                            // The DefaultShow text is passed as the fallback argument of
                            // GetKeyStringValue for the name read from this element.
                            String strMsgBoxPrefValue = TParaBase.GetKeyStringValue(regHKCUCommonMsgBox,
                                strName, strDefaultValue);
                            // Hashtable.Add throws ArgumentException on a name already present,
                            // and the catch below rethrows it, so two MESSAGEBOX elements sharing
                            // a name make construction fail.
                            FMsgBoxPref.Add(strName, strMsgBoxPrefValue);
                            // Kept in its own table, so the resource default stays available after
                            // a caller changes the entry in FMsgBoxPref.
                            FMsgBoxDefaultPref.Add(strName, strDefaultValue);
                        }
                    }
                }
            }
            catch (Exception eouter)
            {
                // The exception is rethrown unchanged, so any resource or registry failure here
                // aborts construction and leaves _instance null.
                String eosmsg = eouter.Message;
                throw;
            }
            #endregion


            #region Welcome Window Option
            //read option to determine whether or not the collect window should show
            FShowWelcomeWindowForFirstLaunch = regHKCUCommon.GetValue(cShowWelcomeWindow) == null;
            // ShowWelcomeWindowForFirstLaunch was just set true only when no welcome-window value
            // exists under the Common key yet; the other welcome fields are left for lazy reading.
            FShowWelcomeWindow = null;
            FAskForOracleLicensingAgreement = null;
            FLastShowWelcomeWindowTask = null;
            FLastSearchBarEngine = null;
            #endregion

            #region ManagePlan Option
            FShowManagePlanTab = null;
            #endregion

            #region Home Page option
            FShowHomeTab = null;
            #endregion

            #region Version Option
            FPerformCheckForUpdatesAtStartup = null;
            FPerformDevCheckForUpdates = null;

            //convert to int data type for comparison.
            int.TryParse(VersionMajor, out dbMajorVersion);
            // The stored version, loaded lazily through VersionMajor and VersionMinor, and the
            // running product version are parsed as integers. A missing or non-numeric part
            // becomes 0, so if the stored major is absent, any running major of 1 or more counts
            // as an upgrade.
            int.TryParse(VersionMinor, out dbMinorVersion);
            int.TryParse(TCommon.GetProductMajorVersion(), out doubleMajorVersion);
            int.TryParse(TCommon.GetProductMinorVersion(), out doubleMinorVersion);
            //read online help fly out window option
            if ((doubleMajorVersion < dbMajorVersion || ((doubleMajorVersion == dbMajorVersion) && doubleMinorVersion <= dbMinorVersion))) //online help fly out window will show only 1 time for the minor upgrade, not everytime of 1.2, 1.3, 1.4
            {
                // Reached when the running version is older than or equal to the stored one.
                // Stored 9.3 with running 9.3 gives 9 == 9 and 3 <= 3, so no forced help; stored
                // 9.3 with running 8.9 gives 8 < 9, so a downgrade forces nothing either. Stored
                // 9.2 with running 9.3 fails both tests and goes to the else branch.
                ForceShowOnlineHelp = false;
            }
            else  //if it's really a minor upgrade(version is increased), show home tab. 
            {
                // FShowHomeTab is still null at this point, so the setter sees a change, caches
                // true and writes T through SaveShowHomeTabToReg.
                ShowHomeTab = true;
                SaveShowHomeTabToReg();

                // Forces the online help fly-out for this session only; ForceShowOnlineHelp is
                // never written to the store.
                ForceShowOnlineHelp = true;
            }

            // Stores the running version whenever either part differs, so the upgrade branch above
            // fires only on the first start after a change. Example: stored 9.2, running 9.3; the
            // home tab is forced, then 9.3 is saved, and the next start finds the two equal. A
            // downgrade is written back here as well.
            if(VersionMajor != TCommon.GetProductMajorVersion() || VersionMinor != TCommon.GetProductMinorVersion())
            {
                VersionMajor = TCommon.GetProductMajorVersion();
                VersionMinor = TCommon.GetProductMinorVersion();
                SaveVersionValuesToReg(); //Save version value to registry
            }
            #endregion

            #region Begin Analysis Option

            //read the module that was analysized last time
            FSelectedOptimizationModule = null;
            //read the option to determine whether or not the module present on next startup
            FSetSelectedOptimizationModuleAsDefault = null;
            //read optimize editor option default value
            FOptimizeWithDefault = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.OptimizeWithDefault);
            #endregion

            #region Options, fonts option
            // Fonts are read eagerly and registered with CustomFontUtil right away; the font
            // property setters later do not register them again. A stored size that ends up zero
            // or negative after TCommon.TryParseDoubleWithConversion makes the Font constructor
            // throw ArgumentException, and construction fails.
            FSQLTextFontName = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.FontName_SQLText);
            FSQLTextFontSize = TCommon.TryParseDoubleWithConversion(TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.FontSize_SQLText));
            CustomFontUtil.SetFont(CustomFontUserType.SQLText,
                            new Font(FSQLTextFontName, (float)FSQLTextFontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));

            FDataGridFontName = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.FontName_Grid);
            FDataGridFontSize = TCommon.TryParseDoubleWithConversion(TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.FontSize_Grid));
            CustomFontUtil.SetFont(CustomFontUserType.DataGrid,
                            new Font(FDataGridFontName, (float)FDataGridFontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
            // The test SQL text font reuses the data-grid name and size, not the SQL text font.
            CustomFontUtil.SetFont(CustomFontUserType.TestSQLText,
                            new Font(FDataGridFontName, (float)FDataGridFontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
            #endregion

            #region Options, Language option
            // The stored language is read once here; LanguageName_ForApplication is set to EN_US
            // regardless of it.
            FLanguageName = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.LanguageName);
            FLanguageName_ForApplication = EN_US;
            #endregion

            #region execution plan variables
            FWarningThreshold = null;
            FAbbreviateJoinText = null;
            FPlanColors = null;

            //User Preferences Path is used by TExplainPlan, so we needs to populate the value first.
            TExplainPlan.RegUserPrefFullPath = 
                new TParaBase.StrProp(TParaComm.cUserPrefXMLPath, TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ExplainPlanXMLDirectory)).Value;
            #endregion

            #region BMF Values
            FBMFMinUserLoad = null;
            FBMFMaxUserLoad = null;
            FBMFStepUserLoad = null;
            FBMFLatencyModel = null;
            FBMFThinkTime = null;
            FBMFExeByIteration = null;
            FBMFExeDuration = null;
            FBMFExeTime = null;
            #endregion

            // Read eagerly from the shared current-user key with "-1" as the fallback argument;
            // the LaunchEdition getter never rereads it.
            FLaunchEdition = TParaBase.GetKeyStringValue(regHKCUQuestShared, cLaunchEdition, "-1");
            #region Ask Migrate
            FAskMigrate = null;
            #endregion
            #region Ask Langauge dialog
            FAskLangauge = null;
            #endregion

            //Register events
            TCommon.OnGetApplicationPath += new delegate_String(TCommon_OnGetApplicationDatePath);
            // The editor reports default changes through OptimizeWithDefault, which writes them to
            // the store. The assignment below pushes the stored default into the editor; if that
            // raises this event, the handler receives an equal value and writes nothing.
            SQLTextEditorCtrl.OnSetOptimizeDefault += new SQLTextEditorCtrl.void_string(SQLTextEditorCtrl_OnSetOptimizeDefault);

            SQLTextEditorCtrl.OptimizeDefault = this.FOptimizeWithDefault;

        }

        /// <summary>
        /// This function should be called after the 
        /// Oracle.Common.SQLClassification.TSCRulesManager class has been initialized.
        /// </summary>
        public void DefaultClassification()
        {
            // The rules text comes from the registry when the SQL classification subkey exists,
            // otherwise from TSCRulesManager.DefaultRules. When the subkey is missing, the
            // defaults are written back once, so later starts load them from the registry. Subkey
            // names are compared case-insensitively, matching how the registry itself treats them.
            this.FSQLClassificationXml = this.GetSCRulesXmlFromReg();
            List<String> lstRegKeyNames = new List<string>(regHKCUCommon.GetSubKeyNames());
            if (!lstRegKeyNames.Exists(n => string.Equals(n, cSQLClassification, StringComparison.OrdinalIgnoreCase)))
            {
                this.SaveSQLClassificationRulesToReg();
            }
        }

        /// <summary>
        /// Receives the editor's new default and routes it through the persisting
        /// OptimizeWithDefault setter.
        /// </summary>
        private void SQLTextEditorCtrl_OnSetOptimizeDefault(string s)
        {
            this.OptimizeWithDefault = s;
        }

        /// <summary>
        /// Support-bundle writer: dumps PropertyToString into aFileName under aTempFolder. Any
        /// failure, including one raised while reading the properties, is logged and not rethrown.
        /// </summary>
        private void WriteSupportInfo(string aTempFolder, string aFileName)
        {
            try
            {
                TLogMessage.SendLog(LogCategory.TEMP, "TParaComm.Instance: getSupportInfo");

                using (TextWriter tw = new StreamWriter(aTempFolder + Path.DirectorySeparatorChar + aFileName))
                {
                    tw.Write(PropertyToString());
                }
            }
            catch(Exception ex)
            {
                TLogMessage.SendException(LogCategory.TEMP, ex);
            }

        }

        /// <summary>
        /// Builds one name-and-value line per setting. Reading through the properties triggers
        /// their lazy loads, and the log path passes through TSupport.ReplaceUserAndDomainFromPath
        /// before it is written. A null string from a getter makes ToString throw, which
        /// WriteSupportInfo then logs.
        /// </summary>
        private string PropertyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(String.Format("FLogFilePath: {0}", TSupport.ReplaceUserAndDomainFromPath(this.LogFilePath.ToString())));
            sb.AppendLine(String.Format("FLogFileName: {0}", this.LogFileName.ToString()));
            sb.AppendLine(String.Format("FLogFileMaxSize: {0}", this.LogFileMaxSize.ToString()));
            sb.AppendLine(String.Format("FLogFileTotal: {0}", this.LogFileTotal.ToString()));
            sb.AppendLine(String.Format("FSupportEmail: {0}", this.SupportEmail.ToString()));
            sb.AppendLine(String.Format("FWriteToLogFile: {0}", this.WriteToLogFile.ToString()));
            sb.AppendLine(String.Format("FLoadDataDict: {0}", this.LoadDataDict.ToString()));
            sb.AppendLine(String.Format("FLaunchEdition: {0}", this.FLaunchEdition));

            return sb.ToString();
        }

        /// <summary>
        /// store registry value from "Quest\\SQLOptimizer"
        /// 
        /// Reg content: SOFTWARE\Quest Software\SQLOptimizer in 32 bit environment
        ///              SOFTWARE\WOW6432Node\Quest Software\SQLOptimizer in 64 bit environment
        /// </summary>
        /// <param name="aTempFolder"></param>
        /// <param name="aFileName"></param>
        private void WriteRegistry_HKLM_QSOO(string aTempFolder, string aFileName)
        {
            // The RegHKLMQuestSQLOptimizerRoot property reopens the production edition key on each
            // read, so the dump reflects the registry at bundle time.
            ucSupportBundle.WriteRegistry(aTempFolder, aFileName, new RegistryKey[] { this.RegHKLMQuestSQLOptimizerRoot });
        }

        /// <summary>
        /// store registry value from Root\Quest\SQLOptimizer Shared
        /// 
        /// </summary>
        /// <param name="aTempFolder"></param>
        /// <param name="aFileName"></param>
        private void WriteRegistry_HKCU_QSOOShared(string aTempFolder, string aFileName)
        {
            ucSupportBundle.WriteRegistry(aTempFolder, aFileName, new RegistryKey[] { this.regHKCUQuestShared });
        }

        /// <summary>
        /// store registry value from the current user's product key
        /// </summary>
        /// <param name="aTempFolder"></param>
        /// <param name="aFileName"></param>
        private void WriteRegistry_HKCU_QSOO(string aTempFolder, string aFileName)
        {
            // TParaBase.FRegHKCUQuestSQLOptimizer is the current-user product key held by
            // TParaBase.
            ucSupportBundle.WriteRegistry(aTempFolder, aFileName, new RegistryKey[] { TParaBase.FRegHKCUQuestSQLOptimizer });
        }

        /// <summary>
        /// For information gathering. Not exist during regular flow. Isolate calls to FRegHKLM for a more robust fix,
        /// in the event that keys are modified or purged.
        /// </summary>
        /// <param name="aTempFolder">Path to write the regfile to</param>
        /// <param name="aFileName">Which regfile to write</param>
        private void WriteRegistry_ORACLE(string aTempFolder, string aFileName)
        {
            // Opened read-only and disposed after the dump; when the subkey is absent OpenSubKey
            // returns null, which using accepts, and that null entry is passed on in the array.
            using (RegistryKey RegOracle = TParaBase.FRegHKLM.OpenSubKey("ORACLE", false))
            {
                ucSupportBundle.WriteRegistry(aTempFolder, aFileName, new RegistryKey[] { RegOracle });
            }
        }

        
        /// <summary>
        /// This method is used to read SQLClassification rules from the registry.
        /// </summary>
        /// <returns> </returns>
        private string GetSCRulesXmlFromReg()
        {
            // Without the SQL classification subkey the built-in defaults are returned untouched.
            // Otherwise a new SQLClassificationRules root with a DBType attribute is built, and
            // every non-empty stored rule is parsed and imported under it. Value names are the
            // rule IDs written by SaveSQLClassificationRulesToReg, and rules appear in the
            // registry's enumeration order.
            List<String> lstRegKeyNames = new List<string>(regHKCUCommon.GetSubKeyNames());
            if (!lstRegKeyNames.Exists(n => string.Equals(n, cSQLClassification, StringComparison.OrdinalIgnoreCase)))
            {
                return Oracle.Common.SQLClassification.TSCRulesManager.DefaultRules;
            }

            XmlDocument xmlRules = new SecurityXmlDocument();
            XmlNode xmlRulesNode = XmlBuilder.AddNode(xmlRules, null, "SQLClassificationRules",
                "", false);
            XmlBuilder.AddAttribute(xmlRules, xmlRulesNode, "DBType",
                 "Oracle");

            //Load the user's preferences from the registries.
            using (RegistryKey regSCRules = regHKCUCommon.CreateSubKey(
                cSQLClassification))
            {
                // CreateSubKey is used on a key known to exist at this point, so it only opens it,
                // with write access.
                foreach (string strRuleID in regSCRules.GetValueNames())
                {
                    string strRuleValue =
                        TParaBase.GetKeyStringValue(regSCRules, strRuleID, "");
                    //If this field is empty, meaning it is a new rule and it has not been saved.
                    if (strRuleValue != "")
                    {
                        //parse every subkey and add the rule into rules.
                        XmlDocument xmlDoc = new SecurityXmlDocument();
                        // Each stored value must be well-formed XML with one root element; LoadXml
                        // throws XmlException otherwise, and the exception leaves this method.
                        xmlDoc.LoadXml(strRuleValue);
                        XmlNode xmlRuleEle = xmlDoc.DocumentElement;
                        if (xmlRuleEle != null)
                        {
                            // ImportNode copies the rule into xmlRules first, because a node owned
                            // by one XmlDocument cannot be appended to another directly.
                            xmlRulesNode.AppendChild(
                                xmlRules.ImportNode(xmlRuleEle, true));
                        }
                    }
                }
            }
            return xmlRules.OuterXml;
        }

        /// <summary>
        /// Copies CONNPOOL.INI from the earlier install described by aLastLatestVersion into the
        /// current application data folder. The source is looked up first in that install's
        /// recorded application data directory from the registry, then in edition folders under the
        /// roaming application data folder, with and without a version subfolder. The first file
        /// found is copied and the method returns; copy failures, including an existing target, are
        /// swallowed.
        /// </summary>
        public void ImportConnectionProfile(ProductInfoRec aLastLatestVersion)
        {
            if ((aLastLatestVersion.strVersion == null)
        || String.IsNullOrEmpty(aLastLatestVersion.strVersion))
            {
                return;
            }
            // Copy profiles from old version (if not already exists)

            string strQuest = Path.DirectorySeparatorChar + "Quest Software";
            // Each piece starts with the directory separator, so the pieces can be joined by plain
            // concatenation.
            string strQSOO = Path.DirectorySeparatorChar + SQLOPTIMIZER;
            string strQSOOTrial = Path.DirectorySeparatorChar + SQLOPTIMIZERTRIAL;
            string strQSOOBeta = Path.DirectorySeparatorChar + SQLOPTIMIZERBETA;
            string strConnPoolName = Path.DirectorySeparatorChar + aLastLatestVersion.strVersion;
            string oldPath = "";
            string strNewPath;

            // Target path: with no configured application data directory it is built under
            // TCommon.GetApplicationData using strQuest, TCommon.SQLOPTIMIZER and, when non-empty,
            // the tiny product version; otherwise CONNPOOL.INI goes straight into the configured
            // directory.
            if (String.IsNullOrEmpty(TParaComm.Instance.ApplicationDataDirectory))
            {
                oldPath = TCommon.GetApplicationData();
                //Quest\\Quest SQL Optimizer for Oracle
                if (TCommon.GetTinyProductVersion().Equals(""))
                {
                    // With an empty tiny version the file sits directly in the product folder
                    // instead of a version subfolder.
                    strNewPath = oldPath + strQuest + @"\" + TCommon.SQLOPTIMIZER + @"\CONNPOOL.INI";
                }
                else
                {
                    strNewPath = oldPath + strQuest + @"\" + TCommon.SQLOPTIMIZER + @"\" + TCommon.GetTinyProductVersion() + @"\CONNPOOL.INI";
                }
            }
            else
            {
                oldPath = TParaComm.Instance.ApplicationDataDirectory;
                // This relies on ApplicationDataDirectory always ending in a separator, which its
                // getter ensures.
                strNewPath = TParaComm.Instance.ApplicationDataDirectory + "CONNPOOL.INI";
            }

            // Creates the target's parent folder so File.Copy below has somewhere to write;
            // Directory.CreateDirectory also creates any missing ancestors.
            if (!Directory.GetParent(strNewPath).Exists)
            {
                Directory.CreateDirectory(Directory.GetParent(strNewPath).FullName);
            }

            string strFileDirectory; //stores the path of 7.5 connpool.ini file

            strFileDirectory = string.Empty;

            // TParaBase.GetLocatedRegKey is called with the earlier install's edition name before
            // TParaBase.LocatedRegHKCUQuestSQLOptimizer is read below; keep this call ahead of
            // those reads. Unknown editions skip the call.
            switch (aLastLatestVersion.peEdition)
            {
                case TProductEdition.Beta:
                    TParaBase.GetLocatedRegKey(TParaComm.SQLOPTIMIZERBETA);
                    break;
                case TProductEdition.Production:
                    TParaBase.GetLocatedRegKey(TParaComm.SQLOPTIMIZER);
                    break;
                case TProductEdition.Trial:
                    TParaBase.GetLocatedRegKey(TParaComm.SQLOPTIMIZERTRIAL);
                    break;
                default:
                    break;
            }

            // Converted with ProductVersionsInfo for the range check that picks the registry
            // layout.
            TMigrationSupportedVersion version = ProductVersionsInfo.ConvertVersionStringToTMigrationSupportedVersion(aLastLatestVersion.strVersion);

            RegistryKey regVersion;

            // Installs older than QSOO730 are read from a Preferences key directly under the
            // located key, later ones from a subkey named by their version string. From whichever
            // key is picked, the next step opens Preferences and then Common beneath it.
            if (version >= 0 && version < TMigrationSupportedVersion.QSOO730)
            {
                regVersion = TParaBase.LocatedRegHKCUQuestSQLOptimizer.OpenSubKey("Preferences");
            }
            else
            {
                regVersion = TParaBase.LocatedRegHKCUQuestSQLOptimizer.OpenSubKey(aLastLatestVersion.strVersion);
            }

            // Any of these keys may be missing, so each step checks for null before going deeper.
            if (regVersion != null)
            {
                RegistryKey regPreferences = regVersion.OpenSubKey("Preferences");
                if (regPreferences != null)
                {
                    regPreferences = regPreferences.OpenSubKey(TParaComm.COMMON);
                }

                // A non-empty application data directory value means the earlier install recorded
                // its data folder; it is given a trailing separator so CONNPOOL.INI can be
                // appended directly.
                if ((regPreferences != null) && (regPreferences.GetValue("Application data directory") != null)
                    && (!String.IsNullOrEmpty(regPreferences.GetValue("Application data directory").ToString())))
                {
                    // The ApplicationDataDirectory has not been changed by user
                    strFileDirectory = regPreferences.GetValue("Application data directory").ToString();

                    TParaComm.FillMissingEndingSlash(ref strFileDirectory);
                }
            }

            // No recorded folder: search the roaming application data folder by edition. Example
            // for Production with strVersion "8.0.0": first AppData + strQuest + strQSOO +
            // \8.0.0\CONNPOOL.INI, then the same path without the version folder. Trial and Beta
            // follow the same two steps with their own edition folders.
            if (String.IsNullOrEmpty(strFileDirectory))
            {
                //ACommon Version < 7.5
                strFileDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                switch (aLastLatestVersion.peEdition)
                {
                    case TProductEdition.Production:
                        //\Application Data\<QuestSoftware>\<PreProduct>\<PreVersion>
                        string aPossibleSOOConnpoolPath = strFileDirectory + strQuest + strQSOO + strConnPoolName + Path.DirectorySeparatorChar + "CONNPOOL.INI";
                        //check if it is located in <PreVersion> directory
                        if (File.Exists(aPossibleSOOConnpoolPath))
                        {
                            try
                            {
                                // File.Copy without overwrite throws when strNewPath already
                                // exists; the empty catch keeps the existing profile, and the
                                // return ends the search either way.
                                File.Copy(aPossibleSOOConnpoolPath, strNewPath);
                            }
                            catch
                            { }
                            return;
                        }

                        aPossibleSOOConnpoolPath = strFileDirectory + strQuest + strQSOO + Path.DirectorySeparatorChar + "CONNPOOL.INI";
                        //check if it is located in parent directory
                        if (File.Exists(aPossibleSOOConnpoolPath))
                        {
                            try
                            {
                                File.Copy(aPossibleSOOConnpoolPath, strNewPath);
                            }
                            catch
                            { }
                            return;
                        }

                        break;
                    // Same two-step search as Production, using the trial edition folder.
                    case TProductEdition.Trial:
                        //\Application Data\<QuestSoftware>\<PreProduct>\<PreVersion>
                        aPossibleSOOConnpoolPath = strFileDirectory + strQuest + strQSOOTrial + strConnPoolName + Path.DirectorySeparatorChar + "CONNPOOL.INI";
                        if (File.Exists(aPossibleSOOConnpoolPath))
                        {
                            try
                            {
                                File.Copy(aPossibleSOOConnpoolPath, strNewPath);
                            }
                            catch
                            { }
                            return;
                        }

                        
                        //\Application Data\<QuestSoftware>\<PreProduct>
                        aPossibleSOOConnpoolPath = strFileDirectory + strQuest + strQSOOTrial + Path.DirectorySeparatorChar + "CONNPOOL.INI";
                        if (File.Exists(aPossibleSOOConnpoolPath))
                        {
                            try
                            {
                                File.Copy(aPossibleSOOConnpoolPath, strNewPath);
                            }
                            catch
                            { }
                            return;
                        }
                        break;
                    // Same two-step search, using the beta edition folder.
                    case TProductEdition.Beta:
                        //\Application Data\<QuestSoftware>\<PreProduct>\<PreVersion>
                        aPossibleSOOConnpoolPath = strFileDirectory + strQuest + strQSOOBeta + strConnPoolName + Path.DirectorySeparatorChar + "CONNPOOL.INI";
                        if (File.Exists(aPossibleSOOConnpoolPath))
                        {
                            try
                            {
                                File.Copy(aPossibleSOOConnpoolPath, strNewPath);
                            }
                            catch
                            { }
                            return;
                        }

                        //\Application Data\<QuestSoftware>\<PreProduct>
                        aPossibleSOOConnpoolPath = strFileDirectory + strQuest + strQSOOBeta + Path.DirectorySeparatorChar + "CONNPOOL.INI";
                        if (File.Exists(aPossibleSOOConnpoolPath))
                        {
                            try
                            {
                                File.Copy(aPossibleSOOConnpoolPath, strNewPath);
                            }
                            catch
                            { }
                            return;
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                //ACommon Version >= 7.5
                string aPossibleSOOConnpoolPath = strFileDirectory + "CONNPOOL.INI";

                // Recorded-folder case: only that folder's CONNPOOL.INI is tried, with the same
                // keep-existing copy behaviour.
                if (File.Exists(aPossibleSOOConnpoolPath))
                {
                    try
                    {
                        File.Copy(aPossibleSOOConnpoolPath, strNewPath);
                    }
                    catch
                    { }
                    return;
                }

            }

        }

        #endregion

        #region Property

        /// <summary>
        /// Pending log folder, loaded lazily from its _New key; SaveDataDirectoryValuesToReg writes
        /// the backing field back only when an application data change is pending.
        /// </summary>
        public string LogFilePath_New
        {
            get
            {
                if (FLogFilePath_New == null)
                {
                    FLogFilePath_New = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.LogFilePath_New);
                }
                return FLogFilePath_New;
            }
            set
            {
                if (FLogFilePath_New != value)
                {
                    FLogFilePath_New = value;
                }
            }
        }

        /// <summary>
        /// Current log folder; saved by SaveDebugValuesToReg and SaveDataDirectoryValuesToReg, and
        /// handed to TLogMessage by SaveDebugValuesToWorkspace.
        /// </summary>
        public string LogFilePath
        {
            get
            {
                if (FLogFilePath == null)
                {
                    FLogFilePath = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.LogFilePath);
                }
                return FLogFilePath;
            }
            set
            {
                if (FLogFilePath != value)
                {
                    FLogFilePath = value;
                }
            }
        }

        public string LogFileName
        {
            get
            {
                if (FLogFileName == null)
                {
                    FLogFileName = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.LogFileName);
                }
                return FLogFileName;
            }
            set
            {
                if (FLogFileName != value)
                {
                    FLogFileName = value;
                }
            }
        }

        /// <summary>
        /// Read with GetIntParameterValue on first use; the setter only caches, and
        /// SaveDebugValuesToReg writes the value as text.
        /// </summary>
        public Int32 LogFileMaxSize
        {
            get
            {
                if (!FLogFileMaxSize.HasValue)
                {
                    FLogFileMaxSize = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.LogFileMaxSize);
                }
                return FLogFileMaxSize.Value;
            }
            set
            {
                if (FLogFileMaxSize != value)
                {
                    FLogFileMaxSize = value;
                }
            }
        }

        /// <summary>
        /// Same caching as LogFileMaxSize; SaveDebugValuesToReg writes it and
        /// SaveDebugValuesToWorkspace hands it to TLogMessage.
        /// </summary>
        public Int32 LogFileTotal
        {
            get
            {
                if (!FLogFileTotal.HasValue)
                {
                    FLogFileTotal = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.LogFileTotal);
                }
                return FLogFileTotal.Value;
            }
            set
            {
                if (FLogFileTotal != value)
                {
                    FLogFileTotal = value;
                }
            }
        }

        /// <summary>
        /// Not lazily loaded: the constructor copies TSupport.SupportEmail once, and nothing in
        /// this class stores it.
        /// </summary>
        public String SupportEmail
        {
            get
            {
                return FSupportEmail;
            }
            set
            {
                if (FSupportEmail != value)
                {
                    FSupportEmail = value;
                }
            }
        }

        public Boolean WriteToLogFile   //Write To Log File
        {
            get
            {
                if (!FWriteToLogFile.HasValue)
                {
                    FWriteToLogFile = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.WriteToLogFile);
                }
                return FWriteToLogFile.Value;
            }
            // Persists immediately as T or F and switches TLogMessage at once. While the cached
            // value is still unread, null compares unequal to any bool, so the first assignment
            // always writes, even when the store already holds the same value.
            set
            {
                if (FWriteToLogFile != value)
                {
                    FWriteToLogFile = value;
                    //write to registry
                    if (FWriteToLogFile.Value)
                        TConnectionManager.SetParameterValue(TParaBase.ParameterKey.WriteToLogFile, "T");
                    else
                        TConnectionManager.SetParameterValue(TParaBase.ParameterKey.WriteToLogFile, "F");
                    //effert instantly
                    TLogMessage.WriteToLogFile = FWriteToLogFile.Value;
                }
            }
        }

        /// <summary>
        /// Saved as T or F by SaveOptionsValuesToReg; the setter only caches.
        /// </summary>
        public Boolean StatsIODebug    //I/O Statistics
        {
            get
            {
                if (!FStatsIODebug.HasValue)
                {
                    FStatsIODebug = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.StatsIODebug);
                }
                return FStatsIODebug.Value;
            }
            set
            {
                if (FStatsIODebug != value)
                {
                    FStatsIODebug = value;
                }
            }
        }

        /// <summary>
        /// Saved as T or F by SaveOptionsValuesToReg along with the other statistics option.
        /// </summary>
        public Boolean GatherStatsDebug    //Gather Stats Behavior
        {
            get
            {
                if (!FGatherStatsDebug.HasValue)
                {
                    FGatherStatsDebug = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.GatherStatsDebug);
                }
                return FGatherStatsDebug.Value;
            }
            set
            {
                if (FGatherStatsDebug != value)
                {
                    FGatherStatsDebug = value;
                }
            }
        }

        /// <summary>
        /// The setter only updates the cached value.
        /// </summary>
        public Boolean StatsDebugVisible   //Show DBMS Info Dialog
        {
            get
            {
                if (!FStatsDebugVisible.HasValue)
                {
                    FStatsDebugVisible = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.StatsDebugVisible);
                }
                return FStatsDebugVisible.Value;
            }
            set
            {
                if (FStatsDebugVisible != value)
                {
                    FStatsDebugVisible = value;
                }
            }
        }

        /// <summary>
        /// Saved by SaveOptionsValuesToReg and listed in the support-bundle dump.
        /// </summary>
        public Boolean LoadDataDict  // Enable the Oracle Catalog
        {
            get
            {
                if (!FLoadDataDict.HasValue)
                {
                    FLoadDataDict = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.LoadDataDict);
                }
                return FLoadDataDict.Value;
            }
            set
            {
                if (FLoadDataDict != value)
                {
                    FLoadDataDict = value;
                }
            }
        }

        /// <summary>
        /// Saved as T or F by SaveOptionsValuesToReg.
        /// </summary>
        public Boolean CreateNewGroup  //Create New Group
        {
            get
            {
                if (!FCreateNewGroup.HasValue)
                {
                    FCreateNewGroup = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.CreateNewGroup);
                }
                return FCreateNewGroup.Value;
            }
            set
            {
                if (FCreateNewGroup != value)
                {
                    FCreateNewGroup = value;
                }
            }
        }

        /// <summary>
        /// Saved by SaveShowWelcomeWindowValuesToReg; the setter itself writes nothing.
        /// </summary>
        public Boolean ShowWelcomeWindow    //Show Welcome Window on next startup
        {
            get
            {
                if (!FShowWelcomeWindow.HasValue)
                {
                    FShowWelcomeWindow = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.ShowWelcomeWindow);
                }
                return FShowWelcomeWindow.Value;
            }
            set
            {
                if (FShowWelcomeWindow != value)
                {
                    FShowWelcomeWindow = value;
                }
            }
        }

        public Boolean AskForOracleLicensingAgreement   //Ask before using Oracle's license free features
        {
            get
            {
                if (!FAskForOracleLicensingAgreement.HasValue)
                {
                    FAskForOracleLicensingAgreement = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.AskForOracleLicensingAgreement);
                }
                return FAskForOracleLicensingAgreement.Value;
            }
            set
            {
                // The field is updated before the save call because
                // SaveAskForOracleLicensingAgreementToReg reads the value back through the getter.
                if (FAskForOracleLicensingAgreement != value)
                {
                    FAskForOracleLicensingAgreement = value;

                    this.SaveAskForOracleLicensingAgreementToReg();
                }
            }
        }

        public Boolean ShowWelcomeWindowForFirstLaunch    //Show Welcome Window on next startup
        {
            get
            {
                // The constructor always assigns this field, so .Value cannot fail once
                // construction has finished.
                return FShowWelcomeWindowForFirstLaunch.Value;
            }
            set
            {
                // Changes only the in-memory flag; nothing here stores it.
                FShowWelcomeWindowForFirstLaunch = value;
            }
        }

        /// <summary>
        /// Saved by SaveSetSelectedOptimizationModuleAsDefaultValuesToReg and again by
        /// SaveOptionsValuesToReg.
        /// </summary>
        public Boolean IsSetSelectedOptimizationModuleAsDefault  //show the optimization module at next startup
        {
            get
            {
                if (!FSetSelectedOptimizationModuleAsDefault.HasValue)
                {
                    FSetSelectedOptimizationModuleAsDefault = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.SetSelectedOptimizationModuleAsDefault);
                }
                return FSetSelectedOptimizationModuleAsDefault.Value;
            }
            set
            {
                if (FSetSelectedOptimizationModuleAsDefault != value)
                {
                    FSetSelectedOptimizationModuleAsDefault = value;
                }
            }
        }

        /// <summary>
        /// Saved by SaveSelectedOptimizationModuleValuesToReg and again by SaveOptionsValuesToReg.
        /// </summary>
        public String SelectedOptimizationModule  //get the optimization module that was selected
        {
            get
            {
                if (FSelectedOptimizationModule == null)
                {
                    FSelectedOptimizationModule = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.SelectedOptimizationModule);
                }
                return FSelectedOptimizationModule;
            }
            set
            {
                if (FSelectedOptimizationModule != value)
                {
                    FSelectedOptimizationModule = value;
                }
            }
        }
        /// <summary>
        /// Write-only: the value read in the constructor is handed to the SQL editor, and each
        /// change, including ones the editor reports, is written to the store at once. Assigning
        /// the cached value again writes nothing.
        /// </summary>
        public string OptimizeWithDefault
        {
            set
            {
                if (FOptimizeWithDefault != value)
                {
                    FOptimizeWithDefault = value;
                    //write to registry
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.OptimizeWithDefault, FOptimizeWithDefault);
                }
            }
        }


        /// <summary>
        /// This function controls the language of the GUI.
        /// Now support only english and chinese.
        /// </summary>
        public string LanguageName
        {
            get
            {
                return FLanguageName;
            }
            // Writes the new language to the store at once; the getter never reloads because the
            // constructor read the value eagerly.
            set
            {
                if (FLanguageName != value)
                {
                    FLanguageName = value;
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.LanguageName, FLanguageName);
                }
            }
        }

        /// <summary>
        /// This function controls the language of the GUI.
        /// Now support only english and chinese.
        /// </summary>
        public string LanguageName_ForApplication
        {
            get
            {
                return FLanguageName_ForApplication;
            }
            // Assignments are ignored; the getter always returns the EN_US value set by the
            // constructor.
            set
            {
            }
        }

        /// <summary>
        /// This function controls the font name of SQLText in GUI.
        /// </summary>
        public string SQLTextFontName
        {
            get
            {
                return FSQLTextFontName;
            }
            // Stores the name at once but does not call CustomFontUtil.SetFont; fonts are
            // registered from these values only in the constructor.
            set
            {
                if (FSQLTextFontName != value)
                {
                    FSQLTextFontName = value;
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.FontName_SQLText, FSQLTextFontName);
                }
            }
        }

        public double SQLTextFontSize
        {
            get
            {
                return FSQLTextFontSize;
            }
            // Written through TCommon.DoubleToStrWithConversion, the counterpart of the parse used
            // in the constructor. Doubles are compared exactly, so 10.0 and 10.00000001 count as a
            // change.
            set
            {
                if (FSQLTextFontSize != value)
                {
                    FSQLTextFontSize = value;
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.FontSize_SQLText, TCommon.DoubleToStrWithConversion(FSQLTextFontSize));
                }
            }
        }

        /// <summary>
        /// This function controls the font name of the data grids in GUI.
        /// </summary>
        public string DataGridFontName
        {
            get
            {
                return FDataGridFontName;
            }
            // Persists at once; at construction the data-grid font also feeds the test SQL text
            // font.
            set
            {
                if (FDataGridFontName != value)
                {
                    FDataGridFontName = value;
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.FontName_Grid, FDataGridFontName);
                }
            }
        }

        public double DataGridFontSize
        {
            get
            {
                return FDataGridFontSize;
            }
            set
            {
                if (FDataGridFontSize != value)
                {
                    FDataGridFontSize = value;
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.FontSize_Grid, TCommon.DoubleToStrWithConversion(FDataGridFontSize));
                }
            }
        }

        

        /// <summary>
        /// Comparing the nullable int with null is the same test as !HasValue; saved by
        /// SaveLastShowWelcomeWindowTaskValuesToReg.
        /// </summary>
        public int LastShowWelcomeWindowTask
        {
            get
            {
                if (FLastShowWelcomeWindowTask == null)
                {
                    FLastShowWelcomeWindowTask = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.LastShowWelcomeWindowTask);
                }
                return FLastShowWelcomeWindowTask.Value;
            }
            set
            {
                if (FLastShowWelcomeWindowTask != value)
                {
                    FLastShowWelcomeWindowTask = value;
                }
            }
        }

        /// <summary>
        /// Saved by SaveLastSearchBarEngineValuesToReg; the setter only caches.
        /// </summary>
        public string LastSearchBarEngine
        {
            get
            {
                if (FLastSearchBarEngine == null)
                {
                    FLastSearchBarEngine = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.LastSearchBarEngine);
                }
                return FLastSearchBarEngine;
            }
            set
            {
                if (FLastSearchBarEngine != value)
                {
                    FLastSearchBarEngine = value;
                }
            }
        }

        /// <summary>
        /// Defines if Options forces the online help fly out window to appear after a product upgrade.
        /// </summary>

        public bool ForceShowOnlineHelp
        {
            get
            {
                return FForceShowOnlineHelp;
            }
            // Session-only switch: set by the constructor's version check and never written to the
            // store.
            set
            {
                if (FForceShowOnlineHelp != value)
                {
                    FForceShowOnlineHelp = value;
                }
            }
        }

        public bool ShowHomeTab
        {
            get
            {
                if (FShowHomeTab == null)
                {
                    FShowHomeTab = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.ShowHomeTab);
                }
                return FShowHomeTab.Value;
            }
            // Persists through SaveShowHomeTabToReg whenever the value changes; while unread, the
            // first assignment always counts as a change.
            set
            {
                if (FShowHomeTab != value)
                {
                    FShowHomeTab = value;
                    SaveShowHomeTabToReg();
                }
            }
        }
        


        /// << ManagePlan Tab Related >>        
        public TParaBase.ChkProp ShowManagePlanTab
        {
            // The wrapper is built once from the stored bool and the display name; callers change
            // its Value and then call SaveShowManagePlanTabToReg, which casts Value back to bool.
            get
            {
                if (FShowManagePlanTab == null)
                {
                    FShowManagePlanTab = new TParaBase.ChkProp(cShowManagePlanTab, TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.ShowManagePlanTab));
                }
                return FShowManagePlanTab;
            }
            set
            {
                if (FShowManagePlanTab != value)
                {
                    FShowManagePlanTab = value;
                }
            }
        }

        /// <summary>
        /// Pending plan XML folder; written to its _New key by SaveDataDirectoryValuesToReg when an
        /// application data change is pending.
        /// </summary>
        public string ExplainPlanXMLDirectory_New
        {
            get
            {
                if (FExplainPlanXMLDirectory_New == null)
                {
                    FExplainPlanXMLDirectory_New = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ExplainPlanXMLDirectory_New);
                }
                return FExplainPlanXMLDirectory_New;
            }
            set
            {
                if (FExplainPlanXMLDirectory_New != value)
                    FExplainPlanXMLDirectory_New = value;
            }
        }

        /// <summary>
        /// Current plan XML folder; rewritten by SaveDataDirectoryValuesToReg when no application
        /// data change is pending.
        /// </summary>
        public string ExplainPlanXMLDirectory
        {
            get
            {
                if (FExplainPlanXMLDirectory == null)
                {
                    FExplainPlanXMLDirectory = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ExplainPlanXMLDirectory);
                }
                return FExplainPlanXMLDirectory;
            }
            set
            {
                if (FExplainPlanXMLDirectory != value)
                    FExplainPlanXMLDirectory = value;
            }
        }

        /// <summary>
        /// Appends a directory separator unless the path already ends in one. Null and empty paths
        /// stay as they are. Example: "C:\Data" becomes "C:\Data\"; "C:\Data\" is unchanged.
        /// </summary>
        public static void FillMissingEndingSlash(ref string aDirectoryPath)
        {
            if ((!String.IsNullOrEmpty(aDirectoryPath))
                && (aDirectoryPath.Length > 0)
                )
            {
                //append a directory seperator if directory path does not have an ending one
                if (aDirectoryPath[aDirectoryPath.Length - 1] != Path.DirectorySeparatorChar)
                {
                    // Only Path.DirectorySeparatorChar counts as an ending, so on Windows C:/Data/
                    // becomes C:/Data/\ here.
                    aDirectoryPath = aDirectoryPath + Path.DirectorySeparatorChar;
                }
            }
        }

        public string ApplicationDataDirectory
        {
            get
            {
                if (FApplicationDataDirectory == null)
                {
                    FApplicationDataDirectory = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ApplicationDataPath);
                }
                // Normalised on every read by passing the field itself by reference, so a value
                // set without a trailing separator gains one at the next get. Example: a stored
                // D:\Work is returned as D:\Work\. A null from the store stays null and is fetched
                // again next time, while an empty string is cached as is.
                FillMissingEndingSlash(ref FApplicationDataDirectory);
                return FApplicationDataDirectory;
            }
            // Compares against the raw field, so assigning the same path without its separator is
            // stored and then normalised on the next get.
            set
            {
                if (FApplicationDataDirectory != value)
                    FApplicationDataDirectory = value;
            }
        }

        /// <summary>
        /// Unlike ApplicationDataDirectory, the pending value is returned without a trailing
        /// separator being added.
        /// </summary>
        public string ApplicationDataDirectory_New
        {
            get
            {
                if (FApplicationDataDirectory_New == null)
                {
                    FApplicationDataDirectory_New = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ApplicationDataPath_New);
                }
                return FApplicationDataDirectory_New;
            }
            set
            {
                if (FApplicationDataDirectory_New != value)
                    FApplicationDataDirectory_New = value;
            }
        }

        /// <summary>
        /// The queue, SQL lab, scan, inspector, analyzer and UIA folders share one pattern: the
        /// current folder loads lazily from its own parameter key and the setter only caches.
        /// SaveDataDirectoryValuesToReg writes either this value or its _New partner, and
        /// MigrateRegistryValues uses this one as the target for batch optimizer data files.
        /// </summary>
        public string QueueDataDirectory
        {
            get
            {
                if (FQueueDataDirectory == null)
                {
                    FQueueDataDirectory = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.QueueDataPath);
                }
                return FQueueDataDirectory;
            }
            set
            {
                if (FQueueDataDirectory != value)
                    FQueueDataDirectory = value;
            }
        }

        /// <summary>
        /// Returns only what was assigned this session; empty until then.
        /// </summary>
        public string QueueDataDirectory_New
        {
            get
            {
                return FQueueDataDirectory_New;
            }
            set
            {
                if (FQueueDataDirectory_New != value)
                    FQueueDataDirectory_New = value;
            }
        }

        /// <summary>
        /// SQL lab folder; the migration target for lab data files.
        /// </summary>
        public string SQLabDataDirectory
        {
            get
            {
                if (FSQLabDataDirectory == null)
                {
                    FSQLabDataDirectory = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.SQLabDataPath);
                }
                return FSQLabDataDirectory;
            }
            set
            {
                if (FSQLabDataDirectory != value)
                    FSQLabDataDirectory = value;
            }
        }

        public string SQLabDataDirectory_New
        {
            get
            {
                return FSQLabDataDirectory_New;
            }
            set
            {
                if (FSQLabDataDirectory_New != value)
                    FSQLabDataDirectory_New = value;
            }
        }

        /// <summary>
        /// Stored major version; read once by the constructor's upgrade check, then replaced with
        /// the running version when the two differ.
        /// </summary>
        public string VersionMajor
        {
            get
            {
                if (FVersionMajor == null)
                {
                    FVersionMajor = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.MAJOR_VERSION);
                }
                return FVersionMajor;
            }
            set
            {
                if (FVersionMajor != value)
                {
                    FVersionMajor = value;
                }
            }
        }

        /// <summary>
        /// Stored minor version; follows the same path as VersionMajor.
        /// </summary>
        public string VersionMinor
        {
            get
            {
                if (FVersionMinor == null)
                {
                    FVersionMinor = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.MINOR_VERSION);
                }
                return FVersionMinor;
            }
            set
            {
                if (FVersionMinor != value)
                {
                    FVersionMinor = value;
                }
            }
        }

        /// <summary>
        /// Scan folder; the migration target for scanner data files.
        /// </summary>
        public string ScanDataDirectory
        {
            get
            {
                if (FScanDataDirectory == null)
                {
                    FScanDataDirectory = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ScanDataPath);
                }
                return FScanDataDirectory;
            }
            set
            {
                if (FScanDataDirectory != value)
                    FScanDataDirectory = value;
            }
        }

        public string ScanDataDirectory_New
        {
            get
            {
                return FScanDataDirectory_New;
            }
            set
            {
                if (FScanDataDirectory_New != value)
                    FScanDataDirectory_New = value;
            }
        }

        /// <summary>
        /// Inspector folder; the migration target for inspector data files.
        /// </summary>
        public string InspectorDataDirectory
        {
            get
            {
                if (FInspectorDataDirectory == null)
                {
                    FInspectorDataDirectory = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.InspectorDataPath);
                }
                return FInspectorDataDirectory;
            }
            set
            {
                if (FInspectorDataDirectory != value)
                    FInspectorDataDirectory = value;
            }
        }

        public string InspectorDataDirectory_New
        {
            get
            {
                return FInspectorDataDirectory_New;
            }
            set
            {
                if (FInspectorDataDirectory_New != value)
                    FInspectorDataDirectory_New = value;
            }
        }

        /// <summary>
        /// Analyzer folder, stored under the AnalyzeImpactDataPath key; the migration target for
        /// analyzer data files.
        /// </summary>
        public string AnalyzerDataDirectory
        {
            get
            {
                if (FAnalyzerDataDirectory == null)
                {
                    FAnalyzerDataDirectory = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.AnalyzeImpactDataPath);
                }
                return FAnalyzerDataDirectory;
            }
            set
            {
                if (FAnalyzerDataDirectory != value)
                    FAnalyzerDataDirectory = value;
            }
        }

        public string AnalyzerDataDirectory_New
        {
            get
            {
                return FAnalyzerDataDirectory_New;
            }
            set
            {
                if (FAnalyzerDataDirectory_New != value)
                    FAnalyzerDataDirectory_New = value;
            }
        }

        /// <summary>
        /// UIA folder, stored under the UIAStgDataPath key; the migration target for UIA data
        /// files.
        /// </summary>
        public string UIADataDirectory
        {
            get
            {
                if (FUIADataDirectory == null)
                {
                    FUIADataDirectory = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAStgDataPath);
                }
                return FUIADataDirectory;
            }
            set
            {
                if (FUIADataDirectory != value)
                    FUIADataDirectory = value;
            }
        }

        public string UIADataDirectory_New
        {
            get
            {
                return FUIADataDirectory_New;
            }
            set
            {
                if (FUIADataDirectory_New != value)
                    FUIADataDirectory_New = value;
            }
        }
        #region MessageDialog
        /// <summary>
        /// This hashtable stores all the options of message dialog.
        /// Use MessageBoxName (formatted string) to get corresponding message dialog preference. 
        /// </summary>
        public Hashtable MsgBoxPref
        {
            get
            {
                return FMsgBoxPref;
            }
            // Replaces the whole table. SaveOptionsValuesToReg then writes every key of the new
            // table, and SaveShowMessageBoxPrefValueToReg with a name missing from it gets null
            // from the indexer and throws on ToString.
            set
            {
                FMsgBoxPref = value;
            }
        }

        /// <summary>
        /// This hashtable stores all the default options of message dialog's.
        /// </summary>
        public Hashtable MsgBoxDefaultPref
        {
            // Read-only access to the resource defaults, filled once in the constructor.
            get
            {
                return FMsgBoxDefaultPref;
            }
        }
        #endregion


        /// <summary>
        /// Exposes keys opened in the constructor. The instance keeps them open for its lifetime,
        /// so a caller that disposes one breaks later reads and writes through this class.
        /// </summary>
        public RegistryKey RegHKCUCommonMsgBox
        {
            get
            {
                return regHKCUCommonMsgBox;
            }
        }

        public RegistryKey RegHKCUQuestShared
        {
            get
            {
                return regHKCUQuestShared;
            }
        }

        /// <summary>
        /// SQL Trace subkey under the parameter key, created in the constructor.
        /// </summary>
        public RegistryKey RegHKCUSQLTrace
        {
            get
            {
                return regHKCUSQLTrace;
            }
        }

        public Boolean UserPlanTable
        {
            get
            {
                if (!FUserPlanTable.HasValue)
                {
                    FUserPlanTable = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.UserPlanTable);
                }
                return FUserPlanTable.Value;
            }
            // The setter caches without comparing; SaveUserPlanTableToReg writes the flag together
            // with schema and name.
            set
            {
                FUserPlanTable = value;
            }
        }

        /// <summary>
        /// Saved with the flag and table name by SaveUserPlanTableToReg.
        /// </summary>
        public string UserPlanTableSchema
        {
            get
            {
                if (FUserPlanTableSchema == null)
                {
                    FUserPlanTableSchema = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UserPlanTableSchema);
                }
                return FUserPlanTableSchema;
            }
            set
            {
                FUserPlanTableSchema = value;
            }
        }

        public string UserPlanTableName
        {
            get
            {
                if (FUserPlanTableName == null)
                {
                    FUserPlanTableName = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UserPlanTableName);
                }
                return FUserPlanTableName;
            }
            set
            {
                FUserPlanTableName = value;
            }
        }

        //Execute Login Script option - by default will be true but will saved in registry as Y and N
        public Boolean ExecuteLoginScript
        {
            // Lazily read; SaveOptionsValuesToReg writes it as T or F together with
            // ExecuteLoginScriptFile.
            get
            {
                if (!FExecuteLoginScript.HasValue)
                {
                    FExecuteLoginScript = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.ExecuteLoginScript);
                }
                return FExecuteLoginScript.Value;
            }
            set
            {
                FExecuteLoginScript = value;
            }
        }

        /// <summary>
        /// The setter only caches the value.
        /// </summary>
        public Boolean PlanExplorer_GridRowAutoHeight
        {
            get
            {
                if (!FPlanExplorer_GridRowAutoHeight.HasValue)
                {
                    FPlanExplorer_GridRowAutoHeight = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.PlanExplorer_GridRowAutoHeight);
                }
                return FPlanExplorer_GridRowAutoHeight.Value;
            }
            set
            {
                FPlanExplorer_GridRowAutoHeight = value;
            }
        }

        //Execute Login Script File option - path to the file that will contain commands to be executed after login
        public String ExecuteLoginScriptFile
        {
            // Path saved next to the flag by SaveOptionsValuesToReg.
            get
            {
                if (FExecuteLoginScriptFile == null)
                {
                    FExecuteLoginScriptFile = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ExecuteLoginScriptFile);
                }
                return FExecuteLoginScriptFile;
            }
            set
            {
                FExecuteLoginScriptFile = value;
            }
        }

        // the next two flags will be used to set the rest of the keys in the ManageVersion method
        // that method is using the result or the IsNewUpgradeAvailable method which set these to falses

        //show upgraded
        public Boolean PerformCheckForUpdatesAtStartup  //Perform Check for Updates at Startup
        {
            // Saved by SavePerformCheckForUpdatesAtStartupValuesToReg; the setter only caches.
            get
            {
                if (!FPerformCheckForUpdatesAtStartup.HasValue)
                {
                    FPerformCheckForUpdatesAtStartup = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.PerformCheckForUpdatesAtStartup);
                }
                return FPerformCheckForUpdatesAtStartup.Value;
            }
            set
            {
                if (FPerformCheckForUpdatesAtStartup != value)
                {
                    FPerformCheckForUpdatesAtStartup = value;
                }
            }
        }

        //hide all options , and time between checks.
        public Boolean PerformDevCheckForUpdates  //Perform Development Check for Updates 
        {
            // Read-only: loaded once from the store and never changed here.
            get
            {
                if (!FPerformDevCheckForUpdates.HasValue)
                {
                    FPerformDevCheckForUpdates = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.PerformDevCheckForUpdates);
                }
                return FPerformDevCheckForUpdates.Value;
            }
        }

        //SQL Classification rules
        public string SQLClassificationXml
        {
            // Null until DefaultClassification loads it. SaveSQLClassificationRulesToReg parses
            // this text, so it must hold XML whose children are rule elements with a RuleID
            // attribute.
            get
            {
                return FSQLClassificationXml;
            }
            set
            {
                if (FSQLClassificationXml != value)
                    this.FSQLClassificationXml = value;
            }
        }

        #region ExecutionPlan
        public TParaBase.SpeProp ComparisonWarningThreshold
        {
            get
            {
                if (FComparisonWarningThreshold == null)
                {
                    // Built once from the stored integer, with Decimal.Zero, 0x7fff (32767) and
                    // Decimal.One as the remaining constructor arguments.
                    // SaveExecutionPlanValuesToReg writes Value as text and passes it to
                    // TExplainPlan through Convert.ToInt32.
                    FComparisonWarningThreshold = new TParaBase.SpeProp(
                                     cComparisonWarningThreshold,
                                     (Decimal)TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.ComparisonWarningThreshold),
                                     Decimal.Zero,
                                     new Decimal(0x7fff), Decimal.One);
                }
                return FComparisonWarningThreshold;
            }
            set
            {
                if (FComparisonWarningThreshold != value)
                {
                    FComparisonWarningThreshold = value;
                }
            }
        }

        /// <summary>
        /// Indicates that a warning message will be displayed in the comments grid
        /// if the selected table has greater than the value of this property
        /// number of rows and is accessed with Full-Table Scan access path.
        /// </summary>
        public TParaBase.SpeProp FullTableScanWarningThreshold
        {
            get
            {
                if (FWarningThreshold == null)
                {
                    // Same construction as ComparisonWarningThreshold, with Int32.MaxValue as the
                    // upper figure instead.
                    FWarningThreshold = new TParaBase.SpeProp(
                                     cFullTableScanWarningThreshold,
                                     (Decimal)TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.FullTableScanWarningThreshold),
                                     Decimal.Zero,
                                     new Decimal(System.Int32.MaxValue), Decimal.One);
                }
                return FWarningThreshold;
            }
            set
            {
                if (FWarningThreshold != value)
                {
                    FWarningThreshold = value;
                }
            }
        }

        /// <summary>
        /// Check-box wrapper built from the stored bool; SaveExecutionPlanValuesToReg writes its
        /// Value as T or F and copies it to TExplainPlan.
        /// </summary>
        public TParaBase.ChkProp AbbreviateJoinText
        {
            get
            {
                if (FAbbreviateJoinText == null)
                {
                    FAbbreviateJoinText = new TParaBase.ChkProp(cAbbreviateJoinText,
                                    TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.AbbreviateJoinText));
                }
                return FAbbreviateJoinText;
            }
            set
            {
                if (FAbbreviateJoinText != value)
                {
                    FAbbreviateJoinText = value;
                }
            }
        }

        /// <summary>
        /// An XML doc containing user preferences for the execution plan colors
        /// </summary>
        public string PlanColors
        {
            // Stored as one string and copied to TExplainPlan.GlobalPreferences on save.
            get
            {
                if (FPlanColors == null)
                {
                    FPlanColors = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.PlanColors);
                }
                return FPlanColors;
            }
            set
            {
                if (FPlanColors != value)
                {
                    FPlanColors = value;
                }
            }
        }
        #endregion

        #region Benchmark Factory
        /// <summary>
        /// Minimum Number of Virtual Users
        /// Defines how many virtual users to start with.
        /// </summary>
        public TParaBase.SpeProp BMFMinUserLoad
        {
            // The benchmark wrappers are built lazily from stored integers, each with Decimal.One
            // as its third argument and its own upper figure: 100000000 for the user loads,
            // Decimal.MaxValue for think time, 15 for duration and 100 for iterations.
            // SaveBMFOptionsToReg writes each Value back as text.
            get
            {
                if (FBMFMinUserLoad == null)
                {
                    FBMFMinUserLoad = new TParaBase.SpeProp(
                                     cMinUserLoad,
                                     (Decimal)TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.BMFMinUserLoad),
                                     Decimal.One,
                                     new Decimal(100000000), Decimal.One);
                }
                return FBMFMinUserLoad;
            }
            set
            {
                if (FBMFMinUserLoad != value)
                {
                    FBMFMinUserLoad = value;
                }
            }
        }

        /// <summary>
        /// Maximum Number of Virtual Users
        /// Defines the maximum number of virtual users that BenchmarkFactory will allow while testing.
        /// </summary>
        public TParaBase.SpeProp BMFMaxUserLoad
        {
            // Built like BMFMinUserLoad from its own parameter key.
            get
            {
                if (FBMFMaxUserLoad == null)
                {
                    FBMFMaxUserLoad = new TParaBase.SpeProp(
                                     cMaxUserLoad,
                                     (Decimal)TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.BMFMaxUserLoad),
                                     Decimal.One,
                                     new Decimal(100000000), Decimal.One);
                }
                return FBMFMaxUserLoad;
            }
            set
            {
                if (FBMFMaxUserLoad != value)
                {
                    FBMFMaxUserLoad = value;
                }
            }
        }

        /// <summary>
        /// Step Value of Virtual Users
        /// Defines the amount by which you want to increment the number of virtual users every time the test is rerun.
        /// </summary>
        public TParaBase.SpeProp BMFStepUserLoad
        {
            // Built like BMFMinUserLoad from its own parameter key.
            get
            {
                if (FBMFStepUserLoad == null)
                {
                    FBMFStepUserLoad = new TParaBase.SpeProp(
                                     cStepUserLoad,
                                     (Decimal)TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.BMFStepUserLoad),
                                     Decimal.One,
                                     new Decimal(100000000), Decimal.One);
                }
                return FBMFStepUserLoad;
            }
            set
            {
                if (FBMFStepUserLoad != value)
                {
                    FBMFStepUserLoad = value;
                }
            }
        }

        /// <summary>
        /// Latency model
        ///   - random
        ///   - exp              (Exponentially distributed)
        ///   - chi              (Chi distributed)
        ///   - pareto           (Pareto distributed)
        ///   - constant         (Constant)
        /// </summary>
        public TParaBase.ComboBoxProp BMFLatencyModel
        {
            // Combo-box wrapper built from the stored string; SaveBMFOptionsToReg writes its Value
            // back unchanged, outside any try block.
            get
            {
                if (FBMFLatencyModel == null)
                {
                    FBMFLatencyModel = new TParaBase.ComboBoxProp(
                                     cLatencyModel,
                                     TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.BMFLatencyModel));
                }
                return FBMFLatencyModel;
            }
            set
            {
                if (FBMFLatencyModel != value)
                {
                    FBMFLatencyModel = value;
                }
            }
        }

        /// <summary>
        /// Number of Latency(milliseconds)
        /// Defines the amount of think time between statements executed by a virtual user based on the latency option selected.
        /// If you select 20 milliseconds and Latency, each virtual user will pause up to 20 milliseconds before executing the next statement.
        /// </summary>
        public TParaBase.SpeProp BMFThinkTime
        {
            // The upper figure here is Decimal.MaxValue rather than a fixed number.
            get
            {
                if (FBMFThinkTime == null)
                {
                    FBMFThinkTime = new TParaBase.SpeProp(
                                     cLatencyValue,
                                     (Decimal)TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.BMFThinkTime),
                                     Decimal.One,
                                     Decimal.MaxValue, Decimal.One);
                }
                return FBMFThinkTime;
            }
            set
            {
                if (FBMFThinkTime != value)
                {
                    FBMFThinkTime = value;
                }
            }
        }

        /// <summary>
        /// Execute by Iteration
        /// Instructs BenchmarkFactory to determine the execution criteria based on the either iterations or test time.
        /// </summary>
        public Quest.Tuning.Preferences.TParaBase.RadProp BMFExeByIteration
        {
            // Radio wrapper built from the stored string; written back the same way as
            // BMFLatencyModel.
            get
            {
                if (FBMFExeByIteration == null)
                {
                    FBMFExeByIteration = new TParaBase.RadProp(
                                     cExecuteByIteration,
                                     TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.BMFExeByIteration));
                }
                return FBMFExeByIteration;
            }
            set
            {
                if (FBMFExeByIteration != value)
                {
                    FBMFExeByIteration = value;
                }
            }
        }

        /// <summary>
        /// Test Time
        /// Defines the time after which BenchmarkFactory will not execute a particular SQL statement, thus stopping the test.
        /// The test time begins when BenchmarkFactory starts loading the virtual user on to the server. 
        /// </summary>
        public TParaBase.SpeProp BMFExeDuration
        {
            // Upper figure 15.
            get
            {
                if (FBMFExeDuration == null)
                {
                    FBMFExeDuration = new TParaBase.SpeProp(
                                     cTestTime,
                                     (Decimal)TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.BMFExeDuration),
                                     Decimal.One,
                                     new Decimal(15), Decimal.One);
                }
                return FBMFExeDuration;
            }
            set
            {
                if (FBMFExeDuration != value)
                {
                    FBMFExeDuration = value;
                }
            }
        }

        /// <summary>
        /// Iterations
        /// Defines the number of times each user executes each statement.
        /// </summary>
        public TParaBase.SpeProp BMFExeTime
        {
            // Upper figure 100.
            get
            {
                if (FBMFExeTime == null)
                {
                    FBMFExeTime = new TParaBase.SpeProp(
                                     cIterations,
                                     (Decimal)TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.BMFExeTime),
                                     Decimal.One,
                                     new Decimal(100), Decimal.One);
                }
                return FBMFExeTime;
            }
            set
            {
                if (FBMFExeTime != value)
                {
                    FBMFExeTime = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Read eagerly in the constructor from the shared key; SaveLaunchEditionOptionToReg writes
        /// it back there.
        /// </summary>
        public string LaunchEdition
        {
            get
            {
                return FLaunchEdition;
            }
            set
            {
                if (FLaunchEdition != value)
                {
                    FLaunchEdition = value;
                }
            }
        }


        /// <summary>
        /// family of RegHKLMQSORoot methods references the key SOFTWARE\quest software\QuestSQLOptimizer regardless of bit view
        /// </summary>
        public RegistryKey RegHKLMQuestSQLOptimizerRoot_32BitView
        {
            // Each of these nine properties reopens its edition key on every read, returning a new
            // RegistryKey and overwriting the field; when the edition key exists, the current
            // tiny-version subkey is reopened into its companion field too. They return null when
            // the TParaBase base key for that view is missing, and then leave both fields as they
            // were.
            get
            {
                String currentVersion = TCommon.GetTinyProductVersion();

                if (TParaBase.regHKLMQuest_32BitView != null)
                {
                    regHKLMQuestSQLOptimizerRoot_32BitView = TParaBase.regHKLMQuest_32BitView.OpenSubKey(TParaComm.SQLOPTIMIZER);
                    if (regHKLMQuestSQLOptimizerRoot_32BitView != null)
                    {
                        // When the edition key is missing, this companion field keeps whatever it
                        // held before.
                        regHKLMQuestSQLOptimizer_32BitView = regHKLMQuestSQLOptimizerRoot_32BitView.OpenSubKey(currentVersion);
                    }

                    return regHKLMQuestSQLOptimizerRoot_32BitView;
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// Trial edition in the 32-bit view, with the same pattern.
        /// </summary>
        public RegistryKey RegHKLMQuestSQLOptimizerTrialRoot_32BitView
        {
            get
            {
                String currentVersion = TCommon.GetTinyProductVersion();

                if (TParaBase.regHKLMQuest_32BitView != null)
                {
                    regHKLMQuestSQLOptimizerTrialRoot_32BitView = TParaBase.regHKLMQuest_32BitView.OpenSubKey(TParaComm.SQLOPTIMIZERTRIAL);
                    if (regHKLMQuestSQLOptimizerTrialRoot_32BitView != null)
                    {
                        regHKLMQuestSQLOptimizerTrial_32BitView = regHKLMQuestSQLOptimizerTrialRoot_32BitView.OpenSubKey(currentVersion);
                    }

                    return regHKLMQuestSQLOptimizerTrialRoot_32BitView;
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// Beta edition in the 32-bit view, with the same pattern.
        /// </summary>
        public RegistryKey RegHKLMQuestSQLOptimizerBetaRoot_32BitView
        {
            get
            {
                String currentVersion = TCommon.GetTinyProductVersion();

                if (TParaBase.regHKLMQuest_32BitView != null)
                {
                    regHKLMQuestSQLOptimizerBetaRoot_32BitView = TParaBase.regHKLMQuest_32BitView.OpenSubKey(TParaComm.SQLOPTIMIZERBETA);
                    if (regHKLMQuestSQLOptimizerBetaRoot_32BitView != null)
                    {
                        regHKLMQuestSQLOptimizerBeta_32BitView = regHKLMQuestSQLOptimizerBetaRoot_32BitView.OpenSubKey(currentVersion);
                    }

                    return regHKLMQuestSQLOptimizerBetaRoot_32BitView;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// 64-bit view counterparts of the three properties above.
        /// </summary>
        public RegistryKey RegHKLMQuestSQLOptimizerRoot_64BitView
        {
            get
            {
                String currentVersion = TCommon.GetTinyProductVersion();

                if (TParaBase.regHKLMQuest_64BitView != null)
                {
                    regHKLMQuestSQLOptimizerRoot_64BitView = TParaBase.regHKLMQuest_64BitView.OpenSubKey(SQLOPTIMIZER);
                    if (regHKLMQuestSQLOptimizerRoot_64BitView != null)
                    {
                        regHKLMQuestSQLOptimizer_64BitView = regHKLMQuestSQLOptimizerRoot_64BitView.OpenSubKey(currentVersion);
                    }

                    return regHKLMQuestSQLOptimizerRoot_64BitView;
                }
                else
                    return null;
            }
        }
        public RegistryKey RegHKLMQuestSQLOptimizerTrialRoot_64BitView
        {
            get
            {
                String currentVersion = TCommon.GetTinyProductVersion();

                if (TParaBase.regHKLMQuest_64BitView != null)
                {
                    regHKLMQuestSQLOptimizerTrialRoot_64BitView = TParaBase.regHKLMQuest_64BitView.OpenSubKey(SQLOPTIMIZERTRIAL);
                    if (regHKLMQuestSQLOptimizerTrialRoot_64BitView != null)
                    {
                        regHKLMQuestSQLOptimizerTrial_64BitView = regHKLMQuestSQLOptimizerTrialRoot_64BitView.OpenSubKey(currentVersion);
                    }

                    return regHKLMQuestSQLOptimizerTrialRoot_64BitView;
                }
                else
                    return null;
            }
        }
        public RegistryKey RegHKLMQuestSQLOptimizerBetaRoot_64BitView
        {
            get
            {
                String currentVersion = TCommon.GetTinyProductVersion();

                if (TParaBase.regHKLMQuest_64BitView != null)
                {
                    regHKLMQuestSQLOptimizerBetaRoot_64BitView = TParaBase.regHKLMQuest_64BitView.OpenSubKey(SQLOPTIMIZERBETA);
                    if (regHKLMQuestSQLOptimizerBetaRoot_64BitView != null)
                    {
                        regHKLMQuestSQLOptimizerBeta_64BitView = regHKLMQuestSQLOptimizerBetaRoot_64BitView.OpenSubKey(currentVersion);
                    }

                    return regHKLMQuestSQLOptimizerBetaRoot_64BitView;
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// Default-view properties; they also refresh the fields the constructor filled, and
        /// WriteRegistry_HKLM_QSOO reads the production one.
        /// </summary>
        public RegistryKey RegHKLMQuestSQLOptimizerRoot
        {
            get
            {
                String currentVersion = TCommon.GetTinyProductVersion();

                if (TParaBase.regHKLMQuest != null)
                {
                    regHKLMQuestSQLOptimizerRoot = TParaBase.regHKLMQuest.OpenSubKey(SQLOPTIMIZER);
                    if (regHKLMQuestSQLOptimizerRoot != null)
                    {
                        regHKLMQuestSQLOptimizer = regHKLMQuestSQLOptimizerRoot.OpenSubKey(currentVersion);
                    }

                    return regHKLMQuestSQLOptimizerRoot;
                }
                else
                    return null;
            }
        }
        public RegistryKey RegHKLMQuestSQLOptimizerTrialRoot
        {
            get
            {
                String currentVersion = TCommon.GetTinyProductVersion();

                if (TParaBase.regHKLMQuest != null)
                {
                    regHKLMQuestSQLOptimizerTrialRoot = TParaBase.regHKLMQuest.OpenSubKey(SQLOPTIMIZERTRIAL);
                    if (regHKLMQuestSQLOptimizerTrialRoot != null)
                    {
                        regHKLMQuestSQLOptimizerTrial = regHKLMQuestSQLOptimizerTrialRoot.OpenSubKey(currentVersion);
                    }

                    return regHKLMQuestSQLOptimizerTrialRoot;
                }
                else
                    return null;
            }
        }
        public RegistryKey RegHKLMQuestSQLOptimizerBetaRoot
        {
            get
            {
                String currentVersion = TCommon.GetTinyProductVersion();

                if (TParaBase.regHKLMQuest != null)
                {
                    regHKLMQuestSQLOptimizerBetaRoot = TParaBase.regHKLMQuest.OpenSubKey(SQLOPTIMIZERBETA);
                    if (regHKLMQuestSQLOptimizerBetaRoot != null)
                    {
                        regHKLMQuestSQLOptimizerBeta = regHKLMQuestSQLOptimizerBetaRoot.OpenSubKey(currentVersion);
                    }

                    return regHKLMQuestSQLOptimizerBetaRoot;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// The chart colour properties are not cached: each get and set goes straight to
        /// TConnectionManager.
        /// </summary>
        public int ChartSeriesColorProjectionBetter
        {
            get
            {
                return TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.ChartSeriesColorProjectionBetter);
            }
            set
            {
                // Stored as the decimal text of the int.
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesColorProjectionBetter, value.ToString());
            }
        }

        public int ChartSeriesColorProjectionOriginal
        {
            get
            {
                return TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.ChartSeriesColorProjectionOriginal);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesColorProjectionOriginal, value.ToString());
            }
        }

        public int ChartSeriesColorProjectionSame
        {
            get
            {
                return TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.ChartSeriesColorProjectionSame);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesColorProjectionSame, value.ToString());
            }
        }

        public int ChartSeriesColorProjectionWorse
        {
            get
            {
                return TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.ChartSeriesColorProjectionWorse);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesColorProjectionWorse, value.ToString());
            }
        }

        public int ChartSeriesColorSQLSummaryScope
        {
            get
            {
                return TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.ChartSeriesColorSQLSummaryScope);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesColorSQLSummaryScope, value.ToString());
            }
        }

        public int ChartSeriesColorSQLSummaryTotal
        {
            get
            {
                return TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.ChartSeriesColorSQLSummaryTotal);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesColorSQLSummaryTotal, value.ToString());
            }
        }

        public int ChartSeriesColorStatisticsScope
        {
            get
            {
                return TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.ChartSeriesColorStatisticsScope);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesColorStatisticsScope, value.ToString());
            }
        }

        public int ChartSeriesColorStatisticsTotal
        {
            get
            {
                return TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.ChartSeriesColorStatisticsTotal);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesColorStatisticsTotal, value.ToString());
            }
        }


        /// <summary>
        /// String colour values; calling ToString on a null string throws NullReferenceException,
        /// so assigning null fails before anything is stored.
        /// </summary>
        public string ChartSeriesCustomColorProjectionBetter
        {
            get
            {
                return TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorProjectionBetter);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorProjectionBetter, value.ToString());
            }
        }

        public string ChartSeriesCustomColorProjectionOriginal
        {
            get
            {
                return TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorProjectionOriginal);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorProjectionOriginal, value.ToString());
            }
        }

        public string ChartSeriesCustomColorProjectionSame
        {
            get
            {
                return TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorProjectionSame);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorProjectionSame, value.ToString());
            }
        }

        public string ChartSeriesCustomColorProjectionWorse
        {
            get
            {
                return TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorProjectionWorse);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorProjectionWorse, value.ToString());
            }
        }

        public string ChartSeriesCustomColorSQLSummaryScope
        {
            get
            {
                return TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorSQLSummaryScope);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorSQLSummaryScope, value.ToString());
            }
        }

        public string ChartSeriesCustomColorSQLSummaryTotal
        {
            get
            {
                return TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorSQLSummaryTotal);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorSQLSummaryTotal, value.ToString());
            }
        }

        public string ChartSeriesCustomColorStatisticsScope
        {
            get
            {
                return TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorStatisticsScope);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorStatisticsScope, value.ToString());
            }
        }

        public string ChartSeriesCustomColorStatisticsTotal
        {
            get
            {
                return TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorStatisticsTotal);
            }
            set
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ChartSeriesCustomColorStatisticsTotal, value.ToString());
            }
        }
        #endregion

        #region function to save preference value to Registry

        /// <summary>
        /// Save debug Preference Values to Registry
        /// </summary>
        public void SaveDebugValuesToReg()
        {
            //save to registry
            TLogMessage.SendLog(LogCategory.TEMP, "SaveDebugValuesToReg");

            // Reading each property here loads any value not yet read, so untouched settings are
            // written back as the store held them.
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.LogFilePath, LogFilePath);
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.LogFileName, LogFileName);
            // Each numeric setting has its own try, so a failure reading or writing one does not
            // stop the others.
            try
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.LogFileMaxSize, LogFileMaxSize.ToString());
            }
            catch (System.Exception)
            {
            }
            try
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.LogFileTotal, LogFileTotal.ToString());
            }
            catch (System.Exception)
            {
            }
            if (WriteToLogFile)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.WriteToLogFile, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.WriteToLogFile, "F");
            // AskMigrate is written here as well as by its own setter.
            if (AskMigrate)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AskMigrate, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AskMigrate, "F");

            //Save to workspace values
            SaveDebugValuesToWorkspace();
        }

        /// <summary>
        /// Hands the debug settings to the log, after their save and at the program's start.
        /// </summary>
        public void SaveDebugValuesToWorkspace()
        {
            // Reading the properties first loads any unread values, so TLogMessage receives the
            // same values the registry save just wrote.
            TLogMessage.LogFilePath = LogFilePath;
            TLogMessage.LogFileName = LogFileName;
            TLogMessage.LogFileMaxSize = LogFileMaxSize;
            TLogMessage.LogFileTotal = LogFileTotal;
            TLogMessage.WriteToLogFile = WriteToLogFile;
        }

        /// <summary>
        /// Save version Preference Values to Registry
        /// </summary>
        public void SaveVersionValuesToReg()
        {
            // Called by the constructor right after the versions are replaced with the running
            // ones.
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.MAJOR_VERSION, VersionMajor);
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.MINOR_VERSION, VersionMinor);
        }

        /// <summary>
        /// Save the following preference values to Registry
        ///   I/O Statistics
        ///   Gather Stats Behavior
        ///   Enable the Oracle Catalog
        ///   Create New Group
        /// </summary>
        public void SaveOptionsValuesToReg()
        {
            // Writes the options page in one pass: statistics, catalog and group flags, stored
            // version, login script, every message box setting, module selection and the user plan
            // table. Each boolean goes out as T or F.
            if (StatsIODebug)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.StatsIODebug, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.StatsIODebug, "F");
            if (GatherStatsDebug)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.GatherStatsDebug, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.GatherStatsDebug, "F");

            if (LoadDataDict)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.LoadDataDict, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.LoadDataDict, "F");
            if (CreateNewGroup)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.CreateNewGroup, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.CreateNewGroup, "F");

            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.MAJOR_VERSION, VersionMajor);
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.MINOR_VERSION, VersionMinor);

            //Execute login script
            if (ExecuteLoginScript)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ExecuteLoginScript, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ExecuteLoginScript, "F");
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ExecuteLoginScriptFile, ExecuteLoginScriptFile);

            //Use default in message box options
            foreach (string s in FMsgBoxPref.Keys)
            {
                // One registry value per message box name, taken from the current table.
                SaveShowMessageBoxPrefValueToReg(s);
            }

            //Select Optimization Module
            SaveSelectedOptimizationModuleValuesToReg();
            SaveSetSelectedOptimizationModuleAsDefaultValuesToReg();

            SaveUserPlanTableToReg();
        }

        /// <summary>
        /// Save individual message box options
        /// </summary>
        public void SaveShowMessageBoxPrefValueToReg(string msgBoxName)
        {
            // SetKeyValue reports failure by returning false, in which case the key, name and
            // value are passed to LogKeyInfo; nothing is thrown for that. A name that is not in
            // FMsgBoxPref gives null from the indexer, and ToString then throws
            // NullReferenceException.
            if (!TParaBase.SetKeyValue(regHKCUCommonMsgBox, msgBoxName,
                FMsgBoxPref[msgBoxName].ToString()))
                TParaBase.LogKeyInfo(regHKCUCommonMsgBox, msgBoxName,
                    FMsgBoxPref[msgBoxName].ToString());
        }

        /// <summary>
        /// Save whether or not showing welcome window on next startup to Registry
        /// </summary>
        public void SaveShowWelcomeWindowValuesToReg()
        {
            // Writes the cached choice; reading ShowWelcomeWindow loads it first if it is unread.
            TLogMessage.SendLog(LogCategory.TEMP, "SaveShowWelcomeWindowValuesToReg");
            if (ShowWelcomeWindow)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ShowWelcomeWindow, "T");
            else

                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ShowWelcomeWindow, "F");
        }

        /// <summary>
        /// the last task in welcome window such as Open/Connect/Optimize... 
        /// </summary>
        public void SaveLastShowWelcomeWindowTaskValuesToReg()
        {
            TLogMessage.SendLog(LogCategory.TEMP, "SaveLastShowWelcomeWindowTaskValuesToReg");
            // Swallows any failure, including one from reading LastShowWelcomeWindowTask.
            try
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.LastShowWelcomeWindowTask, LastShowWelcomeWindowTask.ToString());
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Writes LastSearchBarEngine, loading it first if it is unread.
        /// </summary>
        public void SaveLastSearchBarEngineValuesToReg()
        {
            TLogMessage.SendLog(LogCategory.TEMP, "SaveLastSearchBarEngineValuesToReg");
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.LastSearchBarEngine, LastSearchBarEngine);
        }

        /// <summary>
        /// Save module selected for analysis to registry
        /// </summary>
        public void SaveSelectedOptimizationModuleValuesToReg()
        {
            // Writes SelectedOptimizationModule, loading it first if it is unread.
            TLogMessage.SendLog(LogCategory.TEMP, "SaveSelectedOptimizationModuleValuesToReg");

            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SelectedOptimizationModule, SelectedOptimizationModule);
        }

        /// <summary>
        /// Save module option to set as default for analysis to registry
        /// </summary>
        public void SaveSetSelectedOptimizationModuleAsDefaultValuesToReg()
        {
            TLogMessage.SendLog(LogCategory.TEMP, "SaveSelectedOptimizationModulesSetAsDefaultValuesToReg");
            if (IsSetSelectedOptimizationModuleAsDefault)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SetSelectedOptimizationModuleAsDefault, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SetSelectedOptimizationModuleAsDefault, "F");
        }

        /// <summary>
        /// Flag, schema and name are written together, so the three stay consistent in the store.
        /// </summary>
        public void SaveUserPlanTableToReg()
        {
            TLogMessage.SendLog(LogCategory.TEMP, "SaveUserPlanTableToReg");
            if (UserPlanTable)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UserPlanTable, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UserPlanTable, "F");

            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UserPlanTableSchema, UserPlanTableSchema);
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UserPlanTableName, UserPlanTableName);
        }

        public void SaveShowHomeTabToReg()
        {
            TLogMessage.SendLog(LogCategory.TEMP, "SaveShowHomeTabToReg");
            if (ShowHomeTab)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ShowHomeTab, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ShowHomeTab, "F");
        }

        public void SavePerformCheckForUpdatesAtStartupValuesToReg()
        {
            TLogMessage.SendLog(LogCategory.TEMP, "SavePerformCheckForUpdatesAtStartupValuesToReg");
            if (PerformCheckForUpdatesAtStartup)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.PerformCheckForUpdatesAtStartup, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.PerformCheckForUpdatesAtStartup, "F");
        }

        /// <summary>
        /// Called by the AskForOracleLicensingAgreement setter after the field changes.
        /// </summary>
        public void SaveAskForOracleLicensingAgreementToReg()
        {
            if (AskForOracleLicensingAgreement)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AskForOracleLicensingAgreement, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AskForOracleLicensingAgreement, "F");
        }

        /// <summary>
        /// Save Ask Migration Needed to Registry
        /// </summary>
        public void SaveAskMigrationNeededToReg()
        {
            // Writes the current AskMigrate value, loading it first if it is unread.
            if (AskMigrate)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AskMigrate, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AskMigrate, "F");
        }


        /// << ManagePlan Tab Related >>
        public void SaveShowManagePlanTabToReg()
        {
            TLogMessage.SendLog(LogCategory.TEMP, "SaveShowManagePlanTabToReg");
            // The ShowManagePlanTab getter builds the wrapper if needed, and Value is cast to
            // bool, the type it was built from.
            if ((bool)ShowManagePlanTab.Value)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ShowManagePlanTab, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ShowManagePlanTab, "F");
        }


        /// <summary>
        /// Save execution plan values to registry
        /// </summary>
        public void SaveExecutionPlanValuesToReg()
        {
            //FullTableScanWarningThreshold
            //ComparisonWarningThreshold
            //AbbreviateJoinText
            //PlanColors
            try
            {
                // Both thresholds share one try: if the first write fails, the second is skipped.
                // Values are written as their decimal text.
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.FullTableScanWarningThreshold, FullTableScanWarningThreshold.Value.ToString());
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ComparisonWarningThreshold, ComparisonWarningThreshold.Value.ToString());
            }
            catch (System.Exception)
            {
            }
            if ((bool)AbbreviateJoinText.Value)
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AbbreviateJoinText, "T");
            else
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AbbreviateJoinText, "F");
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.PlanColors, PlanColors);

            //update the TExplainPlan properties from Option changes
            TExplainPlan.FullScanWarningThreshold = Convert.ToInt32(FullTableScanWarningThreshold.Value);
            TExplainPlan.ComparisonWarningThreshold = Convert.ToInt32(ComparisonWarningThreshold.Value);
            TExplainPlan.PlanAbbreviateJoinText = AbbreviateJoinText.Value;
            TExplainPlan.GlobalPreferences = PlanColors;
            // Runs after all four TExplainPlan statics are set, so the handlers it triggers see
            // the new values.
            TExplainPlan.RunPrefUpdateHandles();
        }

        /// <summary>
        /// Save Data Directory values to registry
        /// </summary>
        public void SaveDataDirectoryValuesToReg(Boolean bolIsApplicationDataDirectoryChanged,
            Boolean bolSQLab, Boolean bolQueue, Boolean bolScanner,
            Boolean bolInspector, Boolean bolAnalyzer, Boolean bolUIA
        )
        {
            // For each folder, a pending change is written to its _New key only when the caller's
            // flag is set and the pending path differs from the current one; otherwise the current
            // path is written back to its normal key. Example: bolSQLab true, current C:\Lab,
            // pending D:\Lab writes D:\Lab to SQLabDataPath_New and leaves SQLabDataPath alone;
            // with bolSQLab false, C:\Lab is rewritten to SQLabDataPath.
            if (bolIsApplicationDataDirectoryChanged
                && this.FApplicationDataDirectory_New != this.ApplicationDataDirectory)
            {
                // Log and plan XML folders follow the application data folder, so their pending
                // values are written only in this branch. The comparison uses the normalised
                // current path, so a pending D:\App against a current D:\App\ counts as a change.
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ApplicationDataPath_New, this.FApplicationDataDirectory_New);
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.LogFilePath_New, this.FLogFilePath_New);
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ExplainPlanXMLDirectory_New, this.FExplainPlanXMLDirectory_New);
            }
            else
            {
                // No application data change: the current paths, including the normalised
                // application data path, are written back.
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ApplicationDataPath, this.ApplicationDataDirectory);
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.LogFilePath, this.LogFilePath);
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ExplainPlanXMLDirectory, this.ExplainPlanXMLDirectory);
            }

            if (bolSQLab
                && this.FSQLabDataDirectory_New != this.SQLabDataDirectory)
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SQLabDataPath_New, this.FSQLabDataDirectory_New);
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SQLabDataPath, this.SQLabDataDirectory);
            }

            if (bolQueue
                && this.FQueueDataDirectory_New != this.QueueDataDirectory)
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.QueueDataPath_New, this.FQueueDataDirectory_New);
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.QueueDataPath, this.QueueDataDirectory);
            }

            if (bolScanner
                && this.FScanDataDirectory_New != this.ScanDataDirectory)
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ScanDataPath_New, this.FScanDataDirectory_New);
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ScanDataPath, this.ScanDataDirectory);
            }

            if (bolInspector
                && this.FInspectorDataDirectory_New != this.InspectorDataDirectory)
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.InspectorDataPath_New, this.FInspectorDataDirectory_New);
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.InspectorDataPath, this.InspectorDataDirectory);
            }

            if (bolAnalyzer
                && this.FAnalyzerDataDirectory_New != this.AnalyzerDataDirectory)
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AnalyzeImpactDataPath_New, this.FAnalyzerDataDirectory_New);
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AnalyzeImpactDataPath, this.AnalyzerDataDirectory);
            }

            if (bolUIA
                && this.FUIADataDirectory_New != this.UIADataDirectory)
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAStgDataPath_New, this.FUIADataDirectory_New);
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAStgDataPath, this.UIADataDirectory);
            }
        }

        /// <summary>
        /// Save BMF Options values to registry
        /// </summary>
        public void SaveBMFOptionsToReg()
        {
            //MinUserLoad
            //MaxUserLoad
            //SteUserLoad
            //LatencyModel
            //LatencyValue
            //ExecuteByIteration
            //TestTime
            //Iterations
            try
            {
                // Each numeric wrapper is written inside its own try so one failure does not block
                // the rest; the combo and radio values below are written without one.
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.BMFMinUserLoad, BMFMinUserLoad.Value.ToString());
            }
            catch (System.Exception)
            {
            }
            try
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.BMFMaxUserLoad, BMFMaxUserLoad.Value.ToString());
            }
            catch (System.Exception)
            {
            }
            try
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.BMFStepUserLoad, BMFStepUserLoad.Value.ToString());
            }
            catch (System.Exception)
            {
            }
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.BMFLatencyModel, BMFLatencyModel.Value);
            try
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.BMFThinkTime, BMFThinkTime.Value.ToString());
            }
            catch (System.Exception)
            {
            }
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.BMFExeByIteration, BMFExeByIteration.Value);
            try
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.BMFExeDuration, BMFExeDuration.Value.ToString());
            }
            catch (System.Exception)
            {
            }
            try
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.BMFExeTime, BMFExeTime.Value.ToString());
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Save SQLClassification rules in Registry.
        /// </summary>
        public void SaveSQLClassificationRulesToReg()
        {
            // Writes every rule in FSQLClassificationXml under the classification subkey, then
            // deletes registry values whose rule IDs are no longer present, and finally marks the
            // rules dirty. FSQLClassificationXml must hold XML, so DefaultClassification or the
            // SQLClassificationXml setter has to run first.
            using (RegistryKey regSCRules = regHKCUCommon.CreateSubKey(cSQLClassification))
            {
                XmlDocument xmlRules = new SecurityXmlDocument();
                xmlRules.LoadXml(this.FSQLClassificationXml);
                XmlElement xmlRuleDoc = xmlRules.DocumentElement;
                // Collects the IDs written in this call so the cleanup pass below can tell which
                // stored values are stale.
                List<String> lstRuleIDs = new List<string>();
                foreach (XmlNode aNode in xmlRuleDoc.ChildNodes)
                {
                    // Every child node must be an element carrying a RuleID attribute: a comment
                    // or text node has null Attributes, and a missing attribute gives null from
                    // GetNamedItem, either of which throws NullReferenceException. Two rules with
                    // the same ID leave only the later one stored.
                    String ruleID = aNode.Attributes.GetNamedItem("RuleID").Value;
                    lstRuleIDs.Add(ruleID);
                    TParaBase.SetKey(regSCRules,
                        ruleID, aNode.OuterXml);
                }

                // Stale values are removed only after all writes, so a rule present in both places
                // is never briefly missing. Example: stored IDs A, B and C with XML holding A and
                // C leaves only A and C.
                foreach (string ruleID in regSCRules.GetValueNames())
                {
                    if (lstRuleIDs.IndexOf(ruleID) == -1)
                    {
                        regSCRules.DeleteValue(ruleID);
                    }
                }
            }
            // The dirty flag is raised on every save, even when no rule changed.
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SQLClassificationRulesDirty, "T");
        }

        public void SaveLaunchEditionOptionToReg()
        {
            TLogMessage.SendLog(LogCategory.TEMP, "SaveLaunchEditionOptionToReg");
            // Same write-or-log pattern as the message box settings, against the shared key.
            if (!TParaBase.SetKeyValue(regHKCUQuestShared, cLaunchEdition,
                FLaunchEdition))
                TParaBase.LogKeyInfo(regHKCUQuestShared, cLaunchEdition,
                    FLaunchEdition);

        }
        #endregion

        #region Ask Langauge Option
        public Boolean AskLangauge    //Ask Langauge
        {
            get
            {
                if (!FAskLangauge.HasValue)
                {
                    FAskLangauge = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.AskLangauge);
                }
                return FAskLangauge.Value;
            }
            set
            {
                // Persists T or F at once; while the value is unread, the first assignment always
                // writes.
                if (FAskLangauge != value)
                {
                    FAskLangauge = value;
                    if (FAskLangauge.Value)
                        TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AskLangauge, "T");
                    else
                        TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AskLangauge, "F");
                }
            }
        }
        #endregion

        #region Ask Migrate Option
        public Boolean AskMigrate    //Ask Migrate
        {
            get
            {
                if (!FAskMigrate.HasValue)
                {
                    FAskMigrate = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.AskMigrate);
                }
                return FAskMigrate.Value;
            }
            set
            {
                // Persists immediately; SaveDebugValuesToReg and SaveAskMigrationNeededToReg also
                // write this value.
                if (FAskMigrate != value)
                {
                    FAskMigrate = value;
                    if (FAskMigrate.Value)
                        TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AskMigrate, "T");
                    else
                        TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AskMigrate, "F");
                }
            }
        }
        #endregion

        #region Migration
        /// <summary>
        /// Convert version string to TMigrationSupportedVersion
        /// </summary>
        /// <param name="aTinyVersion">Tiny Version, e.g. 7.0</param>
        /// <returns>TMigrationSupportedVersion</returns>
        public static TMigrationSupportedVersion GetProductVersionEnum(string aTinyVersion)
        {
            // The initial QSOO750 is always replaced, since every path through the switch assigns
            // version. Unlisted strings, including null, reach the default case and give None.
            // Both "7.4" and "7.4.0" map to QSOO740, and "7.5" and "7.5.0" to QSOO750, while
            // "7.0", "7.2" and "7.3" are recognised only in two-part form.
            TMigrationSupportedVersion version = TMigrationSupportedVersion.QSOO750;
            switch (aTinyVersion)
            {
                case "7.0":
                    version = TMigrationSupportedVersion.QSOO700;
                    break;
                case "7.2":
                    version = TMigrationSupportedVersion.QSOO720;
                    break;
                case "7.3":
                    version = TMigrationSupportedVersion.QSOO730;
                    break;
                case "7.4":
                case "7.4.0":
                    version = TMigrationSupportedVersion.QSOO740;
                    break;
                case "7.4.1":
                    version = TMigrationSupportedVersion.QSOO741;
                    break;
                case "7.5.0":
                case "7.5":
                    version = TMigrationSupportedVersion.QSOO750;
                    break;
                case "7.5.1":
                    version = TMigrationSupportedVersion.QSOO751;
                    break;
                case "7.5.2":
                    version = TMigrationSupportedVersion.QSOO752;
                    break;
                case "7.5.3":
                    version = TMigrationSupportedVersion.QSOO753;
                    break;
                case "8.0.0":
                    version = TMigrationSupportedVersion.QSOO800;
                    break;
                case "8.5.0":
                    version = TMigrationSupportedVersion.QSOO850;
                    break;
                case "8.6.0":
                    version = TMigrationSupportedVersion.QSOO860;
                    break;
                case "8.7.0":
                    version = TMigrationSupportedVersion.QSOO870;
                    break;
                case "8.7.1":
                    version = TMigrationSupportedVersion.QSOO871;
                    break;
                case "8.8.0":
                    version = TMigrationSupportedVersion.QSOO880;
                    break;
                case "8.8.1":
                    version = TMigrationSupportedVersion.QSOO881;
                    break;
                case "8.9.0":
                    version = TMigrationSupportedVersion.QSOO890;
                    break;
                case "8.9.1":
                    version = TMigrationSupportedVersion.QSOO891;
                    break;
                case "9.0.0":
                    version = TMigrationSupportedVersion.QSOO900;
                    break;
                case "9.1.0":
                    version = TMigrationSupportedVersion.QSOO910;
                    break;
                case "9.2.0":
                    version = TMigrationSupportedVersion.QSOO920;
                    break;
                case "9.2.1":
                    version = TMigrationSupportedVersion.QSOO921;
                    break;
                case "9.2.2":
                    version = TMigrationSupportedVersion.QSOO922;
                    break;
                case "9.2.3":
                    version = TMigrationSupportedVersion.QSOO923;
                    break;
                case "9.3.0":
                    version = TMigrationSupportedVersion.QSOO930;
                    break;
                case "9.3.1":
                    version = TMigrationSupportedVersion.QSOO931;
                    break;
                case "9.3.2":
                    version = TMigrationSupportedVersion.QSOO932;
                    break;
                case "9.3.3":
                    version = TMigrationSupportedVersion.QSOO933;
                    break;
                case "9.3.4":
                    version = TMigrationSupportedVersion.QSOO934;
                    break;
                default:
                    version = TMigrationSupportedVersion.None;
                    break;
            }
            return version;
        }

        /// <summary>
        /// Retrieves major/minor/patch version from the input version string.
        /// </summary>
        /// <param name="aSupportedVersionString">Supported version string</param>
        /// <param name="aMajorVersion">major version</param>
        /// <param name="aMinorVersion">minor version</param>
        /// <param name="aPatchVersion">patch version</param>
        /// <param name="aBuildNo">build number</param>
        public static void GetProductVersionString(String aSupportedVersionString, out string aMajorVersion, out string aMinorVersion, out string aPatchVersion, out string aBuildNo)
        {
            // Splits on dots and fills up to four parts in order; missing parts stay empty.
            // Examples: "7.4.1" gives "7", "4", "1" and an empty build; "7.0" gives "7", "0" and
            // empty patch and build. A null string throws NullReferenceException at Split.
            string[] sa = aSupportedVersionString.Split('.');

            aMajorVersion = String.Empty;
            aMinorVersion = String.Empty;
            aPatchVersion = String.Empty;
            aBuildNo = String.Empty;

            for (int i = 0; i < sa.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        aMajorVersion = sa[i];
                        break;
                    case 1:
                        aMinorVersion = sa[i];
                        break;
                    case 2:
                        aPatchVersion = sa[i];
                        break;
                    case 3:
                        aBuildNo = sa[i];
                        break;
                    // A fifth or later part falls here and is dropped.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Retrieves major/minor/patch version from the input version string.
        /// </summary>
        /// <param name="aSupportedVersion">Supported version enum</param>
        /// <param name="aMajorVersion">major version</param>
        /// <param name="aMinorVersion">minor version</param>
        /// <param name="aPatchVersion">patch version</param>
        public static void GetProductVersionString(TMigrationSupportedVersion aSupportedVersion, out string aMajorVersion, out string aMinorVersion, out string aPatchVersion)
        {
            // Maps each enum value to its version string and splits it, discarding the build part.
            // The strings differ in length: QSOO730 comes from "7.3", so its patch is empty, while
            // QSOO740 comes from "7.4.0" and gets patch "0". None and unlisted values leave all
            // three outputs empty.
            aMajorVersion = aMinorVersion = aPatchVersion = String.Empty;
            String aBuildNo = String.Empty;
            switch (aSupportedVersion)
            {
                case TMigrationSupportedVersion.QSOO700:
                    GetProductVersionString("7.0", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO720:
                    GetProductVersionString("7.2", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO730:
                    GetProductVersionString("7.3", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO740:
                    GetProductVersionString("7.4.0", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO741:
                    GetProductVersionString("7.4.1", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO750:
                    GetProductVersionString("7.5.0", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO751:
                    GetProductVersionString("7.5.1", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO752:
                    GetProductVersionString("7.5.2", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO753:
                    GetProductVersionString("7.5.3", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO800:
                    GetProductVersionString("8.0.0", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO850:
                    GetProductVersionString("8.5.0", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO860:
                    GetProductVersionString("8.6.0", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO870:
                    GetProductVersionString("8.7.0", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO871:
                    GetProductVersionString("8.7.1", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO880:
                    GetProductVersionString("8.8.0", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO881:
                    GetProductVersionString("8.8.1", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO890:
                    GetProductVersionString("8.9.0", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO891:
                    GetProductVersionString("8.9.1", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO900:
                    GetProductVersionString("9.0.0", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO910:
                    GetProductVersionString("9.1.0", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO920:
                    GetProductVersionString("9.2.0", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO921:
                    GetProductVersionString("9.2.1", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO922:
                    GetProductVersionString("9.2.2", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO923:
                    GetProductVersionString("9.2.3", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO930:
                    GetProductVersionString("9.3.0", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO931:
                    GetProductVersionString("9.3.1", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO932:
                    GetProductVersionString("9.3.2", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO933:
                    GetProductVersionString("9.3.3", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                case TMigrationSupportedVersion.QSOO934:
                    GetProductVersionString("9.3.4", out aMajorVersion, out aMinorVersion, out aPatchVersion, out aBuildNo);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Convert ApplicationType to TProductEdition
        /// </summary>
        /// <param name="aApplicationType">Application Type</param>
        /// <returns>TProductEdition</returns>
        public static TProductEdition GetProductEditionEnum(ApplicationType aApplicationType)
        {
            // Production and any value not listed map to TProductEdition.Production.
            switch (aApplicationType)
            {
                case ApplicationType.Beta:
                    return TProductEdition.Beta;
                case ApplicationType.Trial:
                    return TProductEdition.Trial;
                case ApplicationType.Production:
                default:
                    return TProductEdition.Production;
            }
        }

        /// <summary>
        /// This method is to migrate Registry Values in a particular Module
        /// </summary>
        /// <param name="aTargetRegistryInfo">Target Registry Info, it's either TMigrateRegistry.AF4 or TMigrateRegistry.AF5</param>
        /// <param name="SourceRegKey">Source Base RegKey</param>
        /// <param name="aFromMigrateVersion">Migrate From which Version</param>
        /// <param name="SourceAppDataPath">SourceAppDataPath</param>
        /// <param name="frm">Migration progress bar</param>
        /// <param name="aIsAutoMigrateFromUpgratedVeresion">whether or not the migration is auto-executed.</param>
        public static void MigrateRegistryValues(TMigrateRegistry.RegInfo aTargetRegistryInfo, RegistryKey SourceRegKey, TMigrationSupportedVersion aFromMigrateVersion, String SourceAppDataPath, frmMigrationVersionSelector frm, Boolean aIsAutoMigrateFromUpgratedVeresion)
        {
            // Walks aTargetRegistryInfo.RegValueList once and handles each entry by its migration
            // type: registry values are written directly, parent-registry entries copy a whole
            // source subtree, data-file entries move or copy module folders, and layout entries
            // copy files for source versions at QSOO730 or later. Each kind runs only when the
            // matching flag on frm is set, and frm's progress labels are updated along the way.
            List<String> TargetRegKeyList = new List<String>();
            // Shared across entries: for each registry or parent-registry entry it is cleared and
            // rebuilt from all but the last element of aRegistryKey. Those elements are joined
            // without separators, so they must carry their own backslashes.
            StringBuilder strBuilder = new StringBuilder();
            foreach (TMigrateRegistry.ListOfRegValue objListOfRegValue in aTargetRegistryInfo.RegValueList)
            {
                switch (objListOfRegValue.MigrationType)
                {
                    case TMigrateRegistry.TMigrationType.Registry:
                        if (frm.IsMigrateSettingsNeeded)
                        {
                            // Entries with fewer than two elements are skipped, and nothing is
                            // written for an entry whose value is null.
                            if (objListOfRegValue.aRegistryKey.Length >= 2)
                            {
                                //set the progress bar
                                frm.lblMainProgress.Text = rsOracleCommon.ProgressMigratingUserSettings;
                                frm.lblFrom.Text = rsOracleCommon.Registry;
                                frm.lblTo.Text = "";
                                frm.lblFromPath.Text = strBuilder.ToString() + objListOfRegValue.aRegistryKey[objListOfRegValue.aRegistryKey.Length - 1].ToString();
                                frm.lblToPath.Text = "";

                                // Processes pending window messages so the labels repaint while
                                // this loop runs.
                                Application.DoEvents();

                                if (strBuilder.ToString() != String.Empty)
                                {
                                    strBuilder.Remove(0, strBuilder.Length);
                                }
                                for (int i = 0; i < objListOfRegValue.aRegistryKey.Length - 1; i++)
                                {
                                    strBuilder.Append(objListOfRegValue.aRegistryKey[i]);
                                }

                                if (objListOfRegValue.aRegistryValue != null)
                                {
                                    // Registry.SetValue takes a full key name that begins with a
                                    // hive name and creates the key if needed; the joined elements
                                    // form that name and the last element is the value name.
                                    Registry.SetValue(strBuilder.ToString(), objListOfRegValue.aRegistryKey[objListOfRegValue.aRegistryKey.Length - 1], objListOfRegValue.aRegistryValue);
                                }
                            }
                        }
                        break;
                    case TMigrateRegistry.TMigrationType.ParentRegistry:
                        if (frm.IsMigrateSettingsNeeded)
                        {
                            //set the progress bar
                            frm.lblMainProgress.Text = rsOracleCommon.ProgressMigratingUserSettings;
                            frm.lblFrom.Text = rsOracleCommon.Registry;
                            frm.lblTo.Text = "";
                            frm.lblFromPath.Text = strBuilder.ToString() + objListOfRegValue.aRegistryKey[objListOfRegValue.aRegistryKey.Length - 1].ToString();
                            frm.lblToPath.Text = "";

                            Application.DoEvents();

                            if (strBuilder.ToString() != String.Empty)
                            {
                                strBuilder.Remove(0, strBuilder.Length);
                            }
                            for (int i = 0; i < objListOfRegValue.aRegistryKey.Length - 1; i++)
                            {
                                strBuilder.Append(objListOfRegValue.aRegistryKey[i]);
                            }

                            // Here aRegistryValue names a subkey of SourceRegKey; it is opened
                            // writable, and its whole tree is read into value entries by
                            // TReadRegistry.ReadRegistryTree.
                            RegistryKey objShared = SourceRegKey.OpenSubKey(objListOfRegValue.aRegistryValue.ToString(), true);
                            if (objShared != null)
                            {
                                List<TMigrateRegistry.ListOfRegValue> aRegValueList = new List<TMigrateRegistry.ListOfRegValue>();
                                TReadRegistry.ReadRegistryTree(objShared, ref aRegValueList);
                                foreach (TMigrateRegistry.ListOfRegValue objValue in aRegValueList)
                                {
                                    if (objValue.aRegistryKey.Length != 0)
                                    {
                                        RegistryKey source = objShared;
                                        RegistryKey dest = Registry.CurrentUser;

                                        // TrimStart removes leading characters found in the hive
                                        // name's character set and stops at the first other
                                        // character; for a path starting HKEY_CURRENT_USER\ that
                                        // is the backslash, so exactly the hive name goes. Each
                                        // remaining non-empty segment is then created under
                                        // Registry.CurrentUser.
                                        string[] keys = strBuilder.ToString().TrimStart(Registry.CurrentUser.ToString().ToCharArray()).Split('\\');
                                        foreach (string s in keys)
                                        {
                                            if (s != String.Empty)
                                            {
                                                dest = dest.CreateSubKey(s);
                                            }
                                        }

                                        //clear existing reg key before overriding
                                        if (!TargetRegKeyList.Contains(dest.ToString()))
                                        {
                                            // The first time a destination key is reached in this
                                            // call, every value directly on it is deleted so the
                                            // copied tree replaces it. Later entries for the same
                                            // key, tracked by full name in TargetRegKeyList, do
                                            // not wipe it again, and values on subkeys below it
                                            // are not cleared.
                                            TargetRegKeyList.Add(dest.ToString());

                                            string[] strValue = dest.GetValueNames();
                                            for (int i = 0; i < strValue.Length; i++)
                                            {
                                                dest.DeleteValue(strValue[i]);
                                            }
                                        }

                                        // Descends source and destination together through the
                                        // entry's intermediate elements; the last element is the
                                        // value name.
                                        for (int i = 0; i < objValue.aRegistryKey.Length - 1; i++)
                                        {
                                            source = source.OpenSubKey(objValue.aRegistryKey[i].ToString());
                                            dest = dest.CreateSubKey(objValue.aRegistryKey[i].ToString());
                                        }

                                        // Only values that exist in the source are copied, and the
                                        // destination key name comes from dest.ToString(), its
                                        // full path.
                                        if (source != null && source.GetValue(objValue.aRegistryKey[objValue.aRegistryKey.Length - 1]) != null)
                                        {
                                            Registry.SetValue(dest.ToString(), objValue.aRegistryKey[objValue.aRegistryKey.Length - 1], source.GetValue(objValue.aRegistryKey[objValue.aRegistryKey.Length - 1]));
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Each data-file type migrates one module's folder into the current folder
                    // from the matching property, passing along the parameter key to update if the
                    // files are left in place.
                    case TMigrateRegistry.TMigrationType.DataFile_Analyzer:
                        if (frm.IsMigrateAnalyzeImpactFilesNeeded)
                        {
                            HandleDataFileMigration(
                                objListOfRegValue.aRegistryValue,
                                TParaComm.Instance.AnalyzerDataDirectory,
                                SourceAppDataPath,
                        TBaseCommon.ProductModule.ANALYZE_IMPACT,
                                frm,
                               TParaBase.ParameterKey.AnalyzeImpactDataPath,
                        aIsAutoMigrateFromUpgratedVeresion
                            );
                        }
                        break;
                    case TMigrateRegistry.TMigrationType.DataFile_Inspector:
                        if (frm.IsMigrateInspectSGAFilesNeeded)
                        {
                            HandleDataFileMigration(
                                objListOfRegValue.aRegistryValue,
                                TParaComm.Instance.InspectorDataDirectory,
                                SourceAppDataPath,
                        TBaseCommon.ProductModule.INSPECT_SGA,
                                frm,
                               TParaBase.ParameterKey.InspectorDataPath,
                        aIsAutoMigrateFromUpgratedVeresion
                            );
                        }
                        break;
                    case TMigrateRegistry.TMigrationType.DataFile_Lab:
                        if (frm.IsMigrateOptimizeSQLFilesNeeded)
                        {
                            HandleDataFileMigration(
                                objListOfRegValue.aRegistryValue,
                                TParaComm.Instance.SQLabDataDirectory,
                                SourceAppDataPath,
                        TBaseCommon.ProductModule.OPTIMIZE_SQL,
                                frm,
                                TParaBase.ParameterKey.SQLabDataPath,
                        aIsAutoMigrateFromUpgratedVeresion
                            );
                        }
                        break;
                    case TMigrateRegistry.TMigrationType.DataFile_BatchOptimizer:
                        if (frm.IsMigrateBatchOptimizeSQLFilesNeeded)
                        {
                            HandleDataFileMigration(
                                objListOfRegValue.aRegistryValue,
                                TParaComm.Instance.QueueDataDirectory,
                                SourceAppDataPath,
                        TBaseCommon.ProductModule.BATCH_OPTIMIZER,
                                frm,
                                TParaBase.ParameterKey.QueueDataPath,
                        aIsAutoMigrateFromUpgratedVeresion
                            );
                        }
                        break;
                    case TMigrateRegistry.TMigrationType.DataFile_Scanner:
                        if (frm.IsMigrateScanSQLFilesNeeded)
                        {
                            HandleDataFileMigration(
                                objListOfRegValue.aRegistryValue,
                                TParaComm.Instance.ScanDataDirectory,
                                SourceAppDataPath,
                        TBaseCommon.ProductModule.SCAN_SQL,
                                frm,
                                TParaBase.ParameterKey.ScanDataPath,
                        aIsAutoMigrateFromUpgratedVeresion
                            );
                        }
                        break;
                    case TMigrateRegistry.TMigrationType.DataFile_UIA:
                        if (frm.IsMigrateUIAFilesNeeded)
                        {
                            HandleDataFileMigration(
                                objListOfRegValue.aRegistryValue,
                                TParaComm.Instance.UIADataDirectory,
                                SourceAppDataPath,
                        TBaseCommon.ProductModule.UPLOAD_INSTANCE_ACTIVITY,
                                frm,
                                TParaBase.ParameterKey.UIAStgDataPath,
                        aIsAutoMigrateFromUpgratedVeresion
                            );
                        }
                        break;
                    // Layout files migrate only from source versions at QSOO730 or later. All
                    // elements are concatenated into the source file path, and the last element
                    // alone is passed as the file name.
                    case TMigrateRegistry.TMigrationType.LayoutFile:
                        if (frm.IsMigrateSettingsNeeded)
                        {
                            if ((int)aFromMigrateVersion >= (int)TMigrationSupportedVersion.QSOO730)
                            {
                                if (objListOfRegValue.aRegistryKey.Length != 0)
                                {
                                    string layoutFile = string.Empty;
                                    for (int i = 0; i < objListOfRegValue.aRegistryKey.Length; i++)
                                    {
                                        layoutFile += objListOfRegValue.aRegistryKey[i];
                                    }
                                    CopyDataDirectory.CopyFile(layoutFile, SaveLoadLayout.GetLayoutDirectory(), objListOfRegValue.aRegistryKey[objListOfRegValue.aRegistryKey.Length - 1].ToString(), frm);
                                }
                            }
                        }
                        break;

                    // Same as LayoutFile but into the explain plan XML folder; there is no empty
                    // check here, so an entry with no elements throws IndexOutOfRangeException at
                    // the file-name index.
                    case TMigrateRegistry.TMigrationType.ExplainPlanLayoutFile:
                        if (frm.IsMigrateSettingsNeeded)
                        {
                            if ((int)aFromMigrateVersion >= (int)TMigrationSupportedVersion.QSOO730)
                            {
                                string layoutFile = string.Empty;
                                for (int i = 0; i < objListOfRegValue.aRegistryKey.Length; i++)
                                {
                                    layoutFile += objListOfRegValue.aRegistryKey[i];
                                }
                                CopyDataDirectory.CopyFile(layoutFile, TCommon.GetExplanPlanXMLDirectory(), objListOfRegValue.aRegistryKey[objListOfRegValue.aRegistryKey.Length - 1].ToString(), frm);

                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Nothing happens unless the source folder is non-empty and exists; Directory.Exists
        /// returns false for null. In an automatic upgrade, folders inside the old application data
        /// path are moved, while folders elsewhere stay put and the target key is pointed at them;
        /// a manual migration always copies. Example: source C:\Old\Lab with app data C:\Old moves
        /// the files, and source D:\Lab sets the key to D:\Lab. The containment test is a
        /// case-sensitive substring match.
        /// </summary>
        private static void HandleDataFileMigration(String aSourceDirectory,
            String aTargetDirectory, String aSourceAppDataPath, TBaseCommon.ProductModule aProductModule, frmMigrationVersionSelector aFrmMigrationVersionSelector,
            TParaBase.ParameterKey aTargetDataFileRegistryKey, Boolean aIsAutoMigrateFromUpgratedVeresion)
        {
            if (aSourceDirectory != String.Empty)
                if (Directory.Exists(aSourceDirectory))
                {
                    if (aIsAutoMigrateFromUpgratedVeresion)
                    {
                        //if sourceDataFile in under AppDataPath
                        if (aSourceDirectory.Contains(aSourceAppDataPath))
                        {
                            //Move the DataFiles
                            CopyDataDirectory.MoveDataFiles(aSourceDirectory, aTargetDirectory, aProductModule, aFrmMigrationVersionSelector);
                        }
                        else
                        {
                            //Save the path to registry
                            TConnectionManager.SetParameterValue(aTargetDataFileRegistryKey, aSourceDirectory);
                        }
                    }
                    else
                    {
                        CopyDataDirectory.CopyDataFiles(aSourceDirectory, aTargetDirectory, aProductModule, aFrmMigrationVersionSelector);
                    }
                }
        }
        #endregion

    }
}
