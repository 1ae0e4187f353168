/*
 * Finds the registry keys that hold the preferences, reads and writes string values in them, and
 * defines small holders that pair a value with its caption. The HKCU properties use CreateSubKey
 * and each builds on the one before, so reading regHKCUParameter creates every missing key in the
 * chain. HKLM keys are opened read-only and come back null when absent. GetLocatedRegKey also
 * records the key it opens in a shared static field. Of the writers, SetKeyValue logs a failure
 * and returns false, while SetKey lets the exception pass to the caller.
 */
using System;
using Microsoft.Win32;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Preferences
{
    /// <summary>
    /// The registry keys the preferences live under, the names of the stored parameters, and the
    /// holders that carry a preference together with its caption and range to a page.
    /// HKCU\Software\Quest Software\[TParaComm.SQLOPTIMIZER]\[version]\Preferences holds the
    /// parameters of this version.
    /// </summary>
    public class TParaBase
    {
        public const string cQuestSoftware = @"Software\Quest Software";
        /// <summary>
        /// As a const, this value is copied in at compile time, so a change to
        /// TParaComm.SQLOPTIMIZER reaches here only when this assembly is rebuilt.
        /// </summary>
        public const string cSQLOptimizer = Quest.Tuning.Oracle.Common.TParaComm.SQLOPTIMIZER;
        public const string cPreferences = "Preferences";

        /// <summary>
        /// Every parameter kept by TConnectionManager; the member name is the registry value name.
        /// </summary>
        public enum ParameterKey
        {
            /// <summary>
            /// Members are numbered from 0 in declaration order, so inserting a member shifts the
            /// numbers of all later ones, while ToString still gives each member's name.
            /// </summary>
            AbbreviateJoinText,
            AnalyzeImpactDataPath,
            AnalyzeImpactDataPath_New,
            ApplicationDataPath,
            ApplicationDataPath_New,
            AskForOracleLicensingAgreement,
            AskLangauge,
            AskMigrate,
            BMFExeByIteration,
            BMFExeDuration,
            BMFExeTime,
            BMFLatencyModel,
            BMFMaxUserLoad,
            BMFMinUserLoad,
            BMFStepUserLoad,
            BMFThinkTime,
            ChartSeriesColorProjectionBetter,
            ChartSeriesColorProjectionOriginal,
            ChartSeriesColorProjectionSame,
            ChartSeriesColorProjectionWorse,
            ChartSeriesColorSQLSummaryScope,
            ChartSeriesColorSQLSummaryTotal,
            ChartSeriesColorStatisticsScope,
            ChartSeriesColorStatisticsTotal,
            ChartSeriesCustomColorProjectionBetter,
            ChartSeriesCustomColorProjectionOriginal,
            ChartSeriesCustomColorProjectionSame,
            ChartSeriesCustomColorProjectionWorse,
            ChartSeriesCustomColorSQLSummaryScope,
            ChartSeriesCustomColorSQLSummaryTotal,
            ChartSeriesCustomColorStatisticsScope,
            ChartSeriesCustomColorStatisticsTotal,
            ComparisonWarningThreshold,
            CreateNewGroup,
            ExecuteLoginScript,
            ExecuteLoginScriptFile,
            ExplainPlanXMLDirectory,
            ExplainPlanXMLDirectory_New,
            FontName_Grid,
            FontName_SQLText,
            FontSize_Grid,
            FontSize_SQLText,
            FullTableScanWarningThreshold,
            GatherStatsDebug,
            InspectorDataPath,
            InspectorDataPath_New,
            LanguageName,
            LastSearchBarEngine,
            LastShowWelcomeWindowTask,
            LoadDataDict,
            LogFileMaxSize,
            LogFileName,
            LogFilePath,
            LogFilePath_New,
            LogFileTotal,
            MAJOR_VERSION,
            MINOR_VERSION,
            OptimizeWithDefault,
            PerformCheckForUpdatesAtStartup,
            PerformDevCheckForUpdates,
            PlanColors,
            PlanExplorer_GridRowAutoHeight,
            QueueDataPath,
            QueueDataPath_New,
            SQLabDataPath,
            SQLabDataPath_New,
            SQLClassificationRulesDirty,
            ScanDataPath,
            ScanDataPath_New,
            SelectedOptimizationModule,
            Session_Fb_FreezeRow,
            SetSelectedOptimizationModuleAsDefault,
            ShowHomeTab,
            ShowManagePlanTab,
            ShowWelcomeWindow,
            StatsDebugVisible,
            StatsIODebug,
            UIAStgDataPath,
            UIAStgDataPath_New,
            UserPlanTable,
            UserPlanTableName,
            UserPlanTableSchema,
            WriteToLogFile
        }

        #region registry keys

        /// <summary>
        /// Opens HKLM\SOFTWARE read-only in the process's default registry view, unlike the two
        /// view properties, and returns a new key object on each read.
        /// </summary>
        public static RegistryKey FRegHKLM
        {
            get { return Registry.LocalMachine.OpenSubKey("SOFTWARE", false); }
        }

        /// <summary>
        /// HKLM\Software\Quest Software; null when nothing of the maker is installed.
        /// </summary>
        public static RegistryKey regHKLMQuest
        {
            get { return Registry.LocalMachine.OpenSubKey(cQuestSoftware, false); }
        }

        public static RegistryKey regHKLMQuest_32BitView
        {
            get { return OpenView(RegistryView.Registry32); }
        }

        public static RegistryKey regHKLMQuest_64BitView
        {
            get { return OpenView(RegistryView.Registry64); }
        }

        /// <summary>
        /// Returns null when the cQuestSoftware key does not exist, since OpenSubKey does so, and
        /// also when opening the base key or the subkey throws, for example on denied access.
        /// </summary>
        private static RegistryKey OpenView(RegistryView aView)
        {
            try
            {
                return RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, aView).OpenSubKey(cQuestSoftware, false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static RegistryKey regHKCUQuest
        {
            // CreateSubKey opens the key writable and creates it when missing, so merely reading
            // this property can add the cQuestSoftware key under HKCU.
            get { return Registry.CurrentUser.CreateSubKey(cQuestSoftware); }
        }

        public static RegistryKey FRegHKCUQuestSQLOptimizer
        {
            get { return regHKCUQuest.CreateSubKey(cSQLOptimizer); }
        }

        /// <summary>
        /// The preferences of this version.
        /// </summary>
        public static RegistryKey regHKCUParameter
        {
            // The backslash lets one CreateSubKey call create both levels. If
            // GetTinyProductVersion returned 1.2, the key would be
            // cQuestSoftware\cSQLOptimizer\1.2\Preferences.
            get { return FRegHKCUQuestSQLOptimizer.CreateSubKey(TCommon.GetTinyProductVersion() + @"\" + cPreferences); }
        }

        /// <summary>
        /// The HKCU key of the edition last named to GetLocatedRegKey; null when that edition left
        /// no key.
        /// </summary>
        public static RegistryKey LocatedRegHKCUQuestSQLOptimizer;

        public static RegistryKey GetLocatedRegKey(string aEdition)
        {
            // The key is opened read-only, so SetKeyValue on it returns false. The field is
            // replaced on every call, with null when aEdition has no key. Reading regHKCUQuest
            // here creates the parent key if it is absent.
            LocatedRegHKCUQuestSQLOptimizer = regHKCUQuest.OpenSubKey(aEdition, false);
            return LocatedRegHKCUQuestSQLOptimizer;
        }

        #endregion

        #region registry values

        public static string GetKeyStringValue(RegistryKey aKey, string aName)
        {
            return GetKeyStringValue(aKey, aName, null);
        }

        public static string GetKeyStringValue(RegistryKey aKey, string aName, string aDefault)
        {
            // A null key or a missing value both give aDefault. Any other stored kind becomes text
            // through ToString, so a DWORD of 5 comes back as "5".
            object value = aKey == null ? null : aKey.GetValue(aName);
            return value == null ? aDefault : value.ToString();
        }

        /// <summary>
        /// Stores aValue as a string value; false when it could not be written.
        /// </summary>
        public static bool SetKeyValue(RegistryKey aKey, string aName, string aValue)
        {
            try
            {
                // A null aValue is written as an empty string, so after a successful call the
                // value exists as REG_SZ.
                aKey.SetValue(aName, aValue ?? string.Empty);
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Preferences, ex);
                return false;
            }
        }

        public static void SetKey(RegistryKey aKey, string aName, string aValue)
        {
            // Same write as SetKeyValue, but with no catch, so a null or read-only key raises an
            // exception to the caller.
            aKey.SetValue(aName, aValue ?? string.Empty);
        }

        public static void LogKeyInfo(RegistryKey aKey, string aName, string aValue)
        {
            // Only logs and writes nothing. A null key with name Foo and value 3 logs Could not
            // write (none)\Foo = 3.
            TLogMessage.SendWarning(LogCategory.Preferences,
                string.Format("Could not write {0}\\{1} = {2}", aKey == null ? "(none)" : aKey.Name, aName, aValue));
        }

        #endregion

        #region preference holders

        /// <summary>
        /// A preference with the caption it is shown under.
        /// </summary>
        public abstract class Prop<T>
        {
            public string Caption;
            /// <summary>
            /// Both fields stay public and writable after construction, and nothing here checks
            /// them.
            /// </summary>
            public T Value;

            protected Prop(string aCaption, T aValue)
            {
                Caption = aCaption;
                Value = aValue;
            }
        }

        /// <summary>
        /// A number edited in a spin editor, with its range and step.
        /// </summary>
        public class SpeProp : Prop<decimal>
        {
            /// <summary>
            /// Nothing clamps Value into MinValue..MaxValue or checks the order of the bounds, so
            /// new SpeProp(c, 200, 1, 100, 5) keeps 200 as given.
            /// </summary>
            public decimal MinValue;
            public decimal MaxValue;
            public decimal Increment;

            public SpeProp(string aCaption, decimal aValue, decimal aMinValue, decimal aMaxValue, decimal aIncrement)
                : base(aCaption, aValue)
            {
                MinValue = aMinValue;
                MaxValue = aMaxValue;
                Increment = aIncrement;
            }
        }

        public class ChkProp : Prop<bool>
        {
            /// <summary>
            /// This and the three string holders add nothing to Prop, and only the class chosen
            /// tells them apart.
            /// </summary>
            public ChkProp(string aCaption, bool aValue) : base(aCaption, aValue) { }
        }

        public class RadProp : Prop<string>
        {
            public RadProp(string aCaption, string aValue) : base(aCaption, aValue) { }
        }

        public class ComboBoxProp : Prop<string>
        {
            public ComboBoxProp(string aCaption, string aValue) : base(aCaption, aValue) { }
        }

        public class StrProp : Prop<string>
        {
            public StrProp(string aCaption, string aValue) : base(aCaption, aValue) { }
        }

        #endregion
    }
}
