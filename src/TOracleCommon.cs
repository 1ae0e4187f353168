/*
 * Shared static helpers for the Oracle side of the tool. A static constructor sets up a shared
 * cell StringFormat and the list of bind variable data types; the other members are independent
 * utilities. For license display, OracleLicenseInfo picks a license record and asks GetExpireDate
 * for a message format. It then fills that format with the days left or the expiry date and picks
 * a colour. Other helpers format numbers and percentages for grids, turn milliseconds into display
 * text, open the help file, build payloads from an SQL editor, and count string length in bytes
 * through GetByteSizeInOracle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Oracle.Common
{
   public static class TOracleCommon
   {
      /// <summary>
      /// Sentinel for an unset number. It is public and not readonly, so one assignment changes it
      /// for every caller.
      /// </summary>
      public static int DEFAULT_NUMBER = -1;
      /// <summary>
      /// A default-constructed DateTime equals DateTime.MinValue, which serves as the unset date.
      /// </summary>
      public static DateTime DEFAULT_DATETIME = new DateTime();
      public static List<string> BindVarDataTypes = new List<string>();
      /// <summary>
      /// One instance is shared by all callers. The static constructor sets it to centre text
      /// vertically, keep text on one line and cut overflow with an ellipsis.
      /// </summary>
      public static StringFormat CustomDrawCellDrawStringFormat = new StringFormat();
      static TOracleCommon()
      {
         CustomDrawCellDrawStringFormat.LineAlignment = StringAlignment.Center;
         CustomDrawCellDrawStringFormat.FormatFlags = StringFormatFlags.NoWrap;
         CustomDrawCellDrawStringFormat.Trimming = StringTrimming.EllipsisCharacter;
         // The bind variable data types: the character and number types the bind code knows, and
         // the Date types with the Oracle format in brackets that GetOracleDateTimeFormat reads.
         BindVarDataTypes.AddRange(new string[] {
            ConstOraCommon.Oracle_DataType_VARCHAR2, ConstOraCommon.CHAR, ConstOraCommon.NCHAR,
            ConstOraCommon.Oracle_DataType_NUMBER, ConstOraCommon.Oracle_DataType_CLOB,
            ConstOraCommon.FC_Date + " (DD-MM-YYYY)", ConstOraCommon.FC_DateTime + " (DD-MM-YYYY HH24:MI:SS)" });
      }

      public enum Layouts
      {
         None,
         Queue,
         Scanner,
         Inspector,
         SQLab,
         Indexing,
         Analyzer,
         Outlines,
         Option,
         UIA
      }

      public enum TLayoutsSubName
      {
         None,
         ParsingUser,
         ParsingUserEXE,
         Connection,
         ConnectionEXE,
         ConnectionSchema,
         ConnectionEXESchema,
         RequestConnection,
         BindVarConnection,
         AmendGroups,
         SelectGroup,
         ObjectType,
         GroupInfo,
         Scanner,
         Inspector,
         Analyzer,
         Action,
         Module,
         OSUser,
         Program,
         Terminal,
         UserName,
         First,
         Second,
         Third,
         TuningSQLDetail
      }

      /// <summary>
      /// Backing field for rsLayoutsRM; it stays null until the first read.
      /// </summary>
      private static System.Resources.ResourceManager FrsLayoutsRM = null;

      /// <summary>
      /// Created on the first read and cached after that. The resources are looked up in the entry
      /// assembly, not in the assembly holding this class.
      /// </summary>
      public static System.Resources.ResourceManager rsLayoutsRM
      {
         get
         {
            if (FrsLayoutsRM == null)
            {
               FrsLayoutsRM = new System.Resources.ResourceManager("Quest.Tuning.Oracle.Main.rsLayouts", Assembly.GetEntryAssembly());
            }
            return FrsLayoutsRM;
         }
      }

      public static System.Resources.ResourceManager rcSQLRM
      {
         get { return rcSQL.ResourceManager; }
      }

      /// <summary>
      /// The path is the common help location followed directly by the file name, so that location
      /// must already end with a path separator.
      /// </summary>
      public static string GetOracleHelpFile()
      {
         string strHelpFile = "QSOO_Help.chm";
         return TCommon.GetHelpLocation() + strHelpFile;
      }

      public static void ShowOracleHelpTopic(Control parent, int TopicId)
      {
         // -1 means no topic, so the help file opens at its default page. Any other value is
         // passed as the topic id in string form.
         if (TopicId == -1)
         {
            System.Windows.Forms.Help.ShowHelp(parent, GetOracleHelpFile());
         }
         else
         {
            System.Windows.Forms.Help.ShowHelp(parent, GetOracleHelpFile(), System.Windows.Forms.HelpNavigator.TopicId, TopicId.ToString());
         }
      }

      /// <summary>
      /// Fills the four ref outputs used to show license state. When aLaunchOnly is true it reads
      /// TConnectionManager.LaunchAppLicenseInfo instead of calling GetLicenseInfo.
      /// </summary>
      public static void OracleLicenseInfo(bool aLaunchOnly, ref string expiryDate, ref Color expiryColor, ref string strVersion, ref bool showExpiry)
      {
         TLogMessage.SendLog(LogCategory.TCONFIG, "Checking License Info");
         LicenseInfo linfo;
         if (aLaunchOnly)
            linfo = TConnectionManager.LaunchAppLicenseInfo;
         else
            linfo = TConnectionManager.GetLicenseInfo();

         showExpiry = true;
         // Kept aside because expiryDate is reused as the message format. For an unexpired
         // license, str later supplies the second part, the one that carries the date.
         string str = rsOracleCommon.ExpDate;
         expiryDate = GetExpireDate(linfo);

         // If the application type is not Released, Trial or Beta, strVersion keeps the caller's
         // incoming value, and that value is still used as the format below.
         if (TCommon.GetApplicationType() == ApplicationType.Released)
         {
            if (linfo.Enterprise)
            {
               strVersion = rsOracleCommon.ProductionVerEnterprise;
            }
            else
            {
               strVersion = rsOracleCommon.ProductionVer;
            }
         }
         else
         {
            if (TCommon.GetApplicationType() == ApplicationType.Trial)
            {
               strVersion = rsOracleCommon.TrialVer;
            }
            else
            {
               if (TCommon.GetApplicationType() == ApplicationType.Beta)
               {
                  strVersion = rsOracleCommon.BetaVer;
               }
            }
         }

         strVersion = String.Format(strVersion, TCommon.GetProductVersion());

         // Expired: the format receives the expiry date. Not expired: it receives the days left,
         // followed by a space and the ExpDate text with the date. Example: DaysLeft 3 ends red
         // because 3 is at most 5, while DaysLeft 20 stays blue.
         if (linfo.Expired == true)
         {
            expiryDate = String.Format(expiryDate, linfo.ExpiryDate.ToShortDateString());
            expiryColor = Color.Red;
         }
         else
         {
            if (linfo.DaysLeft <= 0)
            {
               // Zero or negative days left only hide the expiry text; the strings and colour are
               // still set.
               showExpiry = false;
            }
            expiryDate = String.Format(expiryDate, linfo.DaysLeft.ToString()) + " ";
            expiryDate += String.Format(str, linfo.ExpiryDate.ToShortDateString());
            expiryColor = Color.Blue;

            if (linfo.DaysLeft <= 5)
               expiryColor = Color.Red;
         }

         TLogMessage.SendLog(LogCategory.TCONFIG, "Check License Info finished");
      }

      /// <summary>
      /// Picks a resource format string from the product version, the enterprise flag, the expiry
      /// state and the days left. Exactly one day uses the singular text. Released and unhandled
      /// versions keep the plain ExpDate format, and unhandled versions are also logged as errors.
      /// </summary>
      private static string GetExpireDate(LicenseInfo li)
      {
         string expireDateFormat = rsOracleCommon.ExpDate;

         switch (li.Version)
         {
            case ProductVersion.Trial15:
            case ProductVersion.Trial7:
               if (li.Enterprise)
               {
                  if (li.Expired == true)
                  {
                     expireDateFormat = rsOracleCommon.EnterpriseExpired;
                  }
                  else
                  {
                     if (li.DaysLeft == 1)
                        expireDateFormat = rsOracleCommon.EnterpriseWillExpire1Day;
                     else
                        expireDateFormat = rsOracleCommon.EnterpriseWillExpireNDay;
                  }
               }
               else
               {
                  if (li.Expired == true)
                  {
                     expireDateFormat = rsOracleCommon.TrialExpired;
                  }
                  else
                  {
                     if (li.DaysLeft == 1)
                        expireDateFormat = rsOracleCommon.Trial1Day;
                     else
                        expireDateFormat = rsOracleCommon.TrialNDay;
                  }
               }
               break;

            case ProductVersion.Beta:
               if (li.Expired == true)
               {
                  expireDateFormat = rsOracleCommon.BetaExpired;
               }
               else if (li.DaysLeft == 1)
               {
                  expireDateFormat = rsOracleCommon.Beta1Day;
               }
               else
               {
                  expireDateFormat = rsOracleCommon.BetaNDay;
               }
               break;

            case ProductVersion.Released:
               // Sets Expired to false on the record passed in before the format is returned.
               li.Expired = false;
               break;

            default:
               TLogMessage.SendError(LogCategory.TCONFIG,
                  string.Format("{0} not handle in function OracleLicenseInfo", li.Version.ToString()));
               break;
         }

         return expireDateFormat;
      }

      /// <summary>
      /// Builds the title text. Released adds the version only on request. Trial and Beta always
      /// mark the edition and add the version when asked, and Beta also adds the build number. Any
      /// other type returns the bare name.
      /// </summary>
      public static string GetApplicationNameForDisplay(bool showVersionInfo)
      {
         string appName = "Quest SQL Optimizer for Oracle";
         string version = string.Format("{0}.{1}.{2}",
            TCommon.GetProductMajorVersion(), TCommon.GetProductMinorVersion(), TCommon.GetProductMinor2Version());

         if (TCommon.GetApplicationType() == (ApplicationType.Released))
         {
            if (showVersionInfo)
            {
               appName = string.Format(rsOracleCommon.AppNameVersion, appName, version);
            }
         }
         else
         {
            if (TCommon.GetApplicationType() == ApplicationType.Trial)
            {
               if (showVersionInfo)
               {
                  appName = string.Format(rsOracleCommon.AppNameTrialVersion, appName, version);
               }
               else
               {
                  appName = string.Format(rsOracleCommon.AppNameTrial, appName);
               }
            }
            else
            {
               if (TCommon.GetApplicationType() == ApplicationType.Beta)
               {
                  if (showVersionInfo)
                  {
                     appName = string.Format(rsOracleCommon.AppNameBetaVersion, appName, version, TCommon.GetProductBuildVersion());
                  }
                  else
                  {
                     appName = string.Format(rsOracleCommon.AppNameBeta, appName);
                  }
               }
            }
         }

         return appName;
      }


      /// <summary>
      /// A zero denominator returns 0 instead of producing infinity or NaN. The string is the
      /// result formatted with the "p" specifier, which multiplies by 100 using the current
      /// culture. Example: 1 and 4 give 0.25 and a 25 percent string.
      /// </summary>
      public static double GetPercent(double aElement, double aDenominator, ref string aPercentString)
      {
         double dbl = 0;

         if (aDenominator != 0.0)
         {
            dbl = (double)(aElement) / (double)aDenominator;
         }

         aPercentString = dbl.ToString("p");
         return dbl;
      }

      public static decimal GetPercent(decimal aElement, decimal aDenominator, ref string aPercentString)
      {
         decimal val = new decimal();

         // Decimal division by zero would throw, so a zero denominator leaves the result at 0.
         if (aDenominator != 0.0m)
         {
            val = aElement / aDenominator;
         }

         aPercentString = val.ToString("p");
         return val;
      }

      /// <summary>
      /// These two overloads discard the percent string and return only the ratio.
      /// </summary>
      public static decimal GetPercent(decimal aElement, decimal aDenominator)
      {
         string temp = string.Empty;
         return GetPercent(aElement, aDenominator, ref temp);
      }

      public static double GetPercent(double aElement, double aDenominator)
      {
         string temp = string.Empty;
         return GetPercent(aElement, aDenominator, ref temp);
      }

      public static TimeSpan ConvertToTimeSpan(int aMsecs)
      {
         // Example: 3723004 ms becomes 1 hour, 2 minutes, 3 seconds and 4 ms. Negative input gives
         // a negative span.
         TimeSpan span = new TimeSpan(0, 0, 0, 0, aMsecs);
         return span;
      }

      /// <summary>
      /// Return a string that expresses the input in the form of Hrs:Mins:Secs:Msecs.
      /// </summary>
      public static string ConvertToFormateDateTimeStr(int aMsecs)
      {
         TimeSpan span = TOracleCommon.ConvertToTimeSpan(aMsecs);
         return ConvertToFormateDateTimeStr(span);
      }

      /// <summary>
      /// Change a timespan to its hours, minutes, seconds and milliseconds display format
      /// </summary>
      public static string ConvertToFormateDateTimeStr(TimeSpan aTimeSpan)
      {
         return DisplayFormat.ToDisplayHMSMS(aTimeSpan);
      }

      /// <summary>
      /// Version of ChangetNumericFormat(object aValue, bool aDoFormattingForNegativeValue) with aFormatNegativeValue always on.
      ///
      /// Change the value to grid Display format
      /// </summary>
      /// <param name="aValue"></param>
      /// <returns></returns>
      public static string ChangeNumericFormat(object aValue)
      {
         string bstrDisplayValue = string.Empty;

         if (aValue == null)
         {
            bstrDisplayValue = string.Empty;
            return bstrDisplayValue;
         }

         Type type = aValue.GetType();

         // Only the exact runtime types below are formatted. Other types, such as short, byte or
         // bool, fall through and return an empty string. Strings and chars pass through
         // unchanged.
         if (typeof(int).Equals(type))
         {
            bstrDisplayValue = DisplayFormat.ToDisplay((int)aValue);
         }
         else if (typeof(System.Int64).Equals(type))
         {
            bstrDisplayValue = DisplayFormat.ToDisplay((Int64)aValue);
         }
         else if (typeof(float).Equals(type))
         {
            bstrDisplayValue = DisplayFormat.ToDisplay((float)aValue);
         }
         else if (typeof(decimal).Equals(type))
         {
            bstrDisplayValue = DisplayFormat.ToDisplay((decimal)aValue);
         }
         else if (typeof(double).Equals(type))
         {
            bstrDisplayValue = DisplayFormat.ToDisplay((double)aValue);
         }
         else if (typeof(string).Equals(type))
         {
            bstrDisplayValue = ((String)aValue).ToString();
         }
         else if (typeof(char).Equals(type))
         {
            bstrDisplayValue = ((char)aValue).ToString();
         }
         return bstrDisplayValue;
      }

      /// <summary>
      /// Change the value to grid Display format
      /// </summary>
      /// <param name="aValue"></param>
      /// <param name="aDoFormattingForNegativeValue">If it is false this will not allow any formatting on NUMERIC VALUE</param>
      /// <returns></returns>
      public static string ChangeNumericFormat(object aValue, bool aDoFormattingForNegativeValue)
      {
         double doubleValue;
         string bstrDisplayValue = string.Empty;

         if (aValue == null)
         {
            return string.Empty;
         }

         // When aDoFormattingForNegativeValue is false, a value whose text parses to a negative
         // number returns empty, unless it is a string or char; those always go to the
         // one-argument overload. Example: the int -5 gives empty with false and is formatted with
         // true, while the string "-5" is returned as is either way.
         if (((double.TryParse(aValue.ToString(), out doubleValue)) && (((!aDoFormattingForNegativeValue) && (doubleValue >= 0)) || (aDoFormattingForNegativeValue))) ||
              (typeof(char).Equals(aValue.GetType())) || (typeof(String).Equals(aValue.GetType())))
         {
            bstrDisplayValue = TOracleCommon.ChangeNumericFormat(aValue);
         }

         return bstrDisplayValue;
      }

      /// <summary>
      /// This function can translate 'TRUE', 'True', 'true', 'T', 't', to boolean true
      ///                                            'FALSE','False','false','F','f', to boolean false
      ///                        it returns outResult, and could be passed as AsDefault.
      /// </summary>
      /// <param name="aValue"></param>
      /// <param name="outResult">true or false</param>
      /// <param name="AsDefault">defualt value that pass to outResult when aValue is invalid</param>
      /// <returns></returns>
      public static bool VagueParseBool(string aValue, out bool outResult, bool AsDefault)
      {
         // Matching is exact and case-sensitive on the spellings listed, so "tRUE" or " true"
         // return AsDefault. A null aValue also reaches the default branch. The return value
         // always equals outResult.
         switch (aValue)
         {
            case "TRUE":
            case "True":
            case "true":
            case "T":
            case "t":
               outResult = true;
               break;

            case "FALSE":
            case "False":
            case "false":
            case "F":
            case "f":
               outResult = false;
               break;

            default:
               outResult = AsDefault;
               break;
         }

         return outResult;
      }

      /// <summary>
      /// Returns true unless the program was started with two or more arguments
      /// of which the first one is "1".
      /// </summary>
      /// <returns></returns>
      public static bool IsStandaloneLaunch()
      {
         // args[0] is the program path, so two arguments give a Length of 3. Example: "prog 1 x"
         // returns false, while "prog 0 x" and "prog 1" return true.
         string[] args = Environment.GetCommandLineArgs();

         return (args.Length < 3 ||
                (args.Length > 2 && args[1] != "1"));
      }

      public static void CheckFlushBufferCache(string ConnectionProfile,
                out bool after10g, out bool hasPriv)
      {
         // Both outputs stay false for an empty profile or when no privilege object comes back.
         // The using block disposes the helper.
         after10g = false;
         hasPriv = false;

         if (!string.IsNullOrEmpty(ConnectionProfile))
         {
            using (TDBAccessHelper db = new TDBAccessHelper(ConnectionProfile))
            {
               object objPrivilege = db.GetDatabasePrivilege(ConnectionProfile);
               if (objPrivilege != null)
               {
                  // The returned object must be a ConnectionPrivilege, or this cast throws.
                  ConnectionPrivilege aPrivilege = (ConnectionPrivilege)objPrivilege;
                  /* must be Oracle 10g or higher */
                  after10g = aPrivilege.PrivAllModules.Version >= 10;

                  /* The connected user must have alter system privilege */
                  hasPriv = (aPrivilege.PrivInsp.AlterSystem == true);
               }
            }
         }
      }


      public static WFSSQLToLab ConstructWFSSQLToLab(string connprof, string schema, SQLTextEditorCtrl editor, LabMode labMode)
      {
         WFSSQLToLab payload = new WFSSQLToLab();

         payload.ConnectionProfile = connprof;
         payload.SetSchema = schema;

         // A selection that is blank after trimming counts as no selection, and then the whole
         // editor text is sent instead.
         if (editor.SelectedText.Trim() != string.Empty)
         {
            payload.SQLText = editor.SelectedText;
         }
         else
         {
            payload.SQLText = editor.SQLText;
         }

         payload.Mode = labMode;
         return payload;
      }

      public static WFSSQLinQueue ConstructWFSSQLinQueue(string connprof, string schema, SQLTextEditorCtrl editor,
         TBaseCommon.ProductModule fromModule)
      {
         WFSSQLinQueue payload = new WFSSQLinQueue();

         payload.ConnectionProfile = connprof;
         payload.SetSchema = schema;
         payload.FromModule = fromModule;

         // Same selection rule as ConstructWFSSQLToLab. The file or object name and the path are
         // left empty.
         if (editor.SelectedText.Trim() != string.Empty)
         {
            payload.SQLText = editor.SelectedText;
         }
         else
         {
            payload.SQLText = editor.SQLText;
         }

         payload.NameOfFileOrObject = string.Empty;
         payload.PathOrOwner = string.Empty;
         return payload;
      }

      /// <summary>
      /// VARCHAR2 <returns type="bool">true if length is valid, false if overflow. if overflow,
      ///                  NeedTrimAt will point to the location where overflow happens.
      ///                  if valid, NeedTrimAt will be -1.
      /// </summary>
      public static bool ValidLength(string s, int max, out int NeedTrimAt)
      {
         // Stops at the first character whose bytes push the total past max. Example: "ab"
         // followed by one character above 127, with max 4, totals 1, 2 and then 5, so NeedTrimAt
         // is 2 and the result is false. An empty string returns true.
         NeedTrimAt = -1;
         int len = 0;
         for (int i = 0; i < s.Length; i++)
         {
            char c = s[i];
            len += TOracleCommon.GetByteSizeInOracle(c);
            if (NeedTrimAt == -1 && len > max)
            {
               NeedTrimAt = i;
               break;
            }
         }

         return (len <= max);
      }

      public static int GetByteSizeInOracle(string s)
      {
         int len = 0;
         foreach (char c in s)
         {
            len += TOracleCommon.GetByteSizeInOracle(c);
         }
         return len;
      }

      public static int GetByteSizeInOracle(char c)
      {
         // Rough byte estimate: any char above 127 counts as 3 bytes and any other char as 1. A
         // surrogate pair counts 3 for each half, 6 in all.
         if (c > 127)
         {
            return 3;
         }
         else
         {
            return 1;
         }
      }
   }
}
