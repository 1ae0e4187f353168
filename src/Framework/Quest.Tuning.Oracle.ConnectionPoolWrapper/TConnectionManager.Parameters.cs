/*
 * Supplies and stores the program's named settings, all kept as strings under a per-user registry
 * key and read through an in-memory cache. GetStrParameterValue serves a setting from the cache;
 * on a miss it reads the registry value, falling back to GetStrParameterDefaultValue. The typed
 * readers GetIntParameterValue and GetBolParameterValue build on that string. SetParameterValue
 * writes the registry and the cache together. ReinitParam empties the cache so values changed
 * outside the program are read again. FParamLock guards every use of the cache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;
using Quest.Tuning.Common;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// The parameter store: each TParaBase.ParameterKey is a string value under the preferences
    /// key of this version, read once and cached until ReinitParam. Booleans are kept as "T"/"F".
    /// A parameter never stored reads as its default.
    /// </summary>
    public static partial class TConnectionManager
    {
        /// <summary>
        /// Guards FParamCache, since Dictionary is not safe for concurrent use; every read, write
        /// and clear of the cache takes it.
        /// </summary>
        private static readonly object FParamLock = new object();
        /// <summary>
        /// Keeps the text of each setting once it has been read or set, defaults included, so the
        /// registry is read at most once per key between calls to ReinitParam.
        /// </summary>
        private static readonly Dictionary<TParaBase.ParameterKey, string> FParamCache = new Dictionary<TParaBase.ParameterKey, string>();

        /// <summary>
        /// Stores a colour as its 32-bit ARGB value in decimal. An opaque colour has alpha 0xFF in
        /// the top byte, so the stored text is a negative number.
        /// </summary>
        private static string ColorDefault(Color aColor)
        {
            return aColor.ToArgb().ToString();
        }

        /// <summary>
        /// Gives the text a setting has when the registry holds none. Data folders are the
        /// application data folder with a sub-folder appended; numbers and colours are decimal
        /// text; booleans are "T" or "F".
        /// </summary>
        public static string GetStrParameterDefaultValue(TParaBase.ParameterKey aKey)
        {
            switch (aKey)
            {
                case TParaBase.ParameterKey.ApplicationDataPath:
                    return TCommon.GetApplicationData();
                case TParaBase.ParameterKey.LogFilePath:
                    return TCommon.GetApplicationData() + TCommon.c_Log_dir;
                case TParaBase.ParameterKey.ExplainPlanXMLDirectory:
                    return TCommon.GetApplicationData() + "ExplainPlan" + System.IO.Path.DirectorySeparatorChar;
                case TParaBase.ParameterKey.SQLabDataPath:
                    return TCommon.GetApplicationData() + TCommon.c_SQLab_dir;
                case TParaBase.ParameterKey.QueueDataPath:
                    return TCommon.GetApplicationData() + TCommon.c_Queue_dir;
                case TParaBase.ParameterKey.ScanDataPath:
                    return TCommon.GetApplicationData() + TCommon.c_Scanner_dir;
                case TParaBase.ParameterKey.InspectorDataPath:
                    return TCommon.GetApplicationData() + TCommon.c_Inspector_dir;
                case TParaBase.ParameterKey.AnalyzeImpactDataPath:
                    return TCommon.GetApplicationData() + TCommon.c_Analyzer_dir;
                case TParaBase.ParameterKey.UIAStgDataPath:
                    return TCommon.GetApplicationData() + TCommon.c_UIA_dir;
                case TParaBase.ParameterKey.LogFileName:
                    return "Debug.log";
                case TParaBase.ParameterKey.LogFileMaxSize:
                    return "1024";
                case TParaBase.ParameterKey.LogFileTotal:
                    return "5";
                case TParaBase.ParameterKey.FontName_SQLText:
                    return "Courier New";
                case TParaBase.ParameterKey.FontName_Grid:
                    return TCommon.DefaultFont.Name;
                case TParaBase.ParameterKey.FontSize_SQLText:
                case TParaBase.ParameterKey.FontSize_Grid:
                    // Both font sizes default to the default font's size rounded to two decimals,
                    // so a size of 8.25 stays 8.25 and a size of 9.0 gives 9 before conversion to
                    // text.
                    return TCommon.DoubleToStrWithConversion(Math.Round(TCommon.DefaultFont.Size, 2));
                case TParaBase.ParameterKey.LanguageName:
                    return "en-US";
                case TParaBase.ParameterKey.UserPlanTableName:
                    return "PLAN_TABLE";
                case TParaBase.ParameterKey.ComparisonWarningThreshold:
                    return "10";
                case TParaBase.ParameterKey.FullTableScanWarningThreshold:
                    return "1000";
                case TParaBase.ParameterKey.BMFMinUserLoad:
                case TParaBase.ParameterKey.BMFStepUserLoad:
                case TParaBase.ParameterKey.BMFExeDuration:
                case TParaBase.ParameterKey.BMFExeTime:
                    return "1";
                case TParaBase.ParameterKey.BMFMaxUserLoad:
                    return "10";
                case TParaBase.ParameterKey.BMFThinkTime:
                    return "20";
                case TParaBase.ParameterKey.BMFLatencyModel:
                case TParaBase.ParameterKey.BMFExeByIteration:
                case TParaBase.ParameterKey.LastShowWelcomeWindowTask:
                    return "0";
                case TParaBase.ParameterKey.ChartSeriesColorProjectionOriginal:
                    return ColorDefault(Color.SteelBlue);
                case TParaBase.ParameterKey.ChartSeriesColorProjectionBetter:
                    return ColorDefault(Color.ForestGreen);
                case TParaBase.ParameterKey.ChartSeriesColorProjectionSame:
                    return ColorDefault(Color.Goldenrod);
                case TParaBase.ParameterKey.ChartSeriesColorProjectionWorse:
                    return ColorDefault(Color.Firebrick);
                case TParaBase.ParameterKey.ChartSeriesColorSQLSummaryScope:
                case TParaBase.ParameterKey.ChartSeriesColorStatisticsScope:
                    return ColorDefault(Color.SteelBlue);
                case TParaBase.ParameterKey.ChartSeriesColorSQLSummaryTotal:
                case TParaBase.ParameterKey.ChartSeriesColorStatisticsTotal:
                    return ColorDefault(Color.LightGray);
                case TParaBase.ParameterKey.AbbreviateJoinText:
                case TParaBase.ParameterKey.AskForOracleLicensingAgreement:
                case TParaBase.ParameterKey.AskLangauge:
                case TParaBase.ParameterKey.AskMigrate:
                case TParaBase.ParameterKey.ExecuteLoginScript:
                case TParaBase.ParameterKey.LoadDataDict:
                case TParaBase.ParameterKey.PerformCheckForUpdatesAtStartup:
                case TParaBase.ParameterKey.ShowHomeTab:
                case TParaBase.ParameterKey.ShowManagePlanTab:
                case TParaBase.ParameterKey.ShowWelcomeWindow:
                    return "T";
                case TParaBase.ParameterKey.CreateNewGroup:
                case TParaBase.ParameterKey.GatherStatsDebug:
                case TParaBase.ParameterKey.PerformDevCheckForUpdates:
                case TParaBase.ParameterKey.PlanExplorer_GridRowAutoHeight:
                case TParaBase.ParameterKey.SetSelectedOptimizationModuleAsDefault:
                case TParaBase.ParameterKey.SQLClassificationRulesDirty:
                case TParaBase.ParameterKey.Session_Fb_FreezeRow:
                case TParaBase.ParameterKey.StatsDebugVisible:
                case TParaBase.ParameterKey.StatsIODebug:
                case TParaBase.ParameterKey.UserPlanTable:
                case TParaBase.ParameterKey.WriteToLogFile:
                    return "F";
                // Any key not listed defaults to an empty string, which GetIntParameterValue reads
                // as 0 and GetBolParameterValue reads as false.
                default:
                    return string.Empty;
            }
        }

        public static string GetStrParameterValue(TParaBase.ParameterKey aKey)
        {
            lock (FParamLock)
            {
                string value;
                // On a miss the registry read gets the default as its fallback, and whatever comes
                // back is cached, so a key never written is not looked up again.
                if (!FParamCache.TryGetValue(aKey, out value))
                {
                    value = TParaBase.GetKeyStringValue(TParaBase.regHKCUParameter, aKey.ToString(), GetStrParameterDefaultValue(aKey));
                    FParamCache[aKey] = value;
                }
                return value;
            }
        }

        /// <summary>
        /// The parameter as a number; its default when the stored text is none.
        /// </summary>
        public static int GetIntParameterValue(TParaBase.ParameterKey aKey)
        {
            int value;
            // If the stored text is not an integer, the default is parsed instead. For example,
            // LogFileMaxSize stored as "abc" gives 1024. A key whose default is also not numeric
            // gives 0.
            if (int.TryParse(GetStrParameterValue(aKey), out value) || int.TryParse(GetStrParameterDefaultValue(aKey), out value))
                return value;
            return 0;
        }

        public static bool GetBolParameterValue(TParaBase.ParameterKey aKey)
        {
            string value = GetStrParameterValue(aKey);
            // Only an exact "T" or any casing of "True" counts as set; "t", "1" or an empty value
            // reads as false.
            return value == "T" || string.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        public static void SetParameterValue(TParaBase.ParameterKey aKey, string aValue)
        {
            lock (FParamLock)
            {
                // The registry and the cache take the same text, null becoming empty, so the next
                // GetStrParameterValue returns the new value without reading the registry.
                using (RegistryKey key = TParaBase.regHKCUParameter)
                    key.SetValue(aKey.ToString(), aValue ?? string.Empty);
                FParamCache[aKey] = aValue ?? string.Empty;
            }
        }

        /// <summary>
        /// Drops the cached values, so the next reads come from the registry again.
        /// </summary>
        public static void ReinitParam()
        {
            lock (FParamLock)
                FParamCache.Clear();
        }
    }
}
