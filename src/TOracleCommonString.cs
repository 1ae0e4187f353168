/*
 * Converts between enums used by the Oracle modules and strings. Parsers turn stored or typed
 * names back into enum values, and display methods map values to fixed keywords or localized
 * resource texts. The parsers fall back to a default member on unknown text, except ToUIAction,
 * which throws. Each ToDisplayText returns an empty string for values it does not list.
 */
using System;
using System.Windows;

using Quest.Tuning.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Common.Foundation;

namespace Quest.Tuning.Oracle.Common
{
   public static class TOracleCommonString
   {
      /// <summary>
      /// Matching is case-insensitive. Unknown names fall back to TNS, but null throws.
      /// </summary>
      public static OraConnectMethod StringToOraConnectMethod(string str)
      {
         try
         {
            // Enum.Parse also accepts a number or a comma-separated list of names, so such text
            // does not fall back to TNS. Empty or unmatched text throws ArgumentException and is
            // answered with TNS.
            return (OraConnectMethod)Enum.Parse(typeof(OraConnectMethod),
                  str.ToUpper(), true);
         }
         catch (ArgumentException)
         {
            return OraConnectMethod.TNS;
         }

      }

      public static string OraConnectMethodToString(OraConnectMethod cm)
      {
         // Returns the member name, which StringToOraConnectMethod can read back.
         return cm.ToString();
      }

      public static string ToDisplayText(OraConnectMethod cm)
      {
         switch (cm)
         {
            case OraConnectMethod.TNS:
               return rsConnectionPoolCommon.ConnectionMethod_TNS;

            case OraConnectMethod.Direct:
               return rsConnectionPoolCommon.ConnectionMethod_Direct;

            case OraConnectMethod.DirectSID:
               return rsConnectionPoolCommon.ConnectionMethod_DirectSID;

            case OraConnectMethod.LDAP:
               return rsConnectionPoolCommon.ConnectionMethod_LDAP;

            default:
               return string.Empty;
         }
      }

      /// <summary>
      /// Only the capitalized and the all-upper spellings match, so "select" or null give UNKNOWN.
      /// Output of SQLStatementTypeToString parses back to the same value.
      /// </summary>
      public static TSQLStatementType StringToSQLStatementType(string aSQLStatementType)
      {
         if (aSQLStatementType != null)
         {
            switch (aSQLStatementType)
            {
               case "Select":
               case "SELECT":
                  return TSQLStatementType.SELECT;

               case "Delete":
               case "DELETE":
                  return TSQLStatementType.DELETE;

               case "Update":
               case "UPDATE":
                  return TSQLStatementType.UPDATE;

               case "Insert":
               case "INSERT":
                  return TSQLStatementType.INSERT;

               case "Merge":
               case "MERGE":
                  return TSQLStatementType.MERGE;

               case "Unknown":
                  return TSQLStatementType.UNKNOWN;

               default:
                  return TSQLStatementType.UNKNOWN;
            }
         }
         else
         {
            return TSQLStatementType.UNKNOWN;
         }
      }

      public static string SQLStatementTypeToString(TSQLStatementType aSQLStatementType)
      {
         switch (aSQLStatementType)
         {
            case TSQLStatementType.SELECT:
               return "Select";

            case TSQLStatementType.DELETE:
               return "Delete";

            case TSQLStatementType.UPDATE:
               return "Update";

            case TSQLStatementType.INSERT:
               return "Insert";

            case TSQLStatementType.MERGE:
               return "Merge";

            case TSQLStatementType.UNKNOWN:
               return "Unknown";

            default:
               return "Unknown";
         }
      }

      public static string ToDisplayText(TSQLStatementType type)
      {
         // The keywords are fixed upper-case text; only UNKNOWN is taken from localized resources.
         switch (type)
         {
            case TSQLStatementType.SELECT:
               return "SELECT";
            case TSQLStatementType.INSERT:
               return "INSERT";
            case TSQLStatementType.UPDATE:
               return "UPDATE";
            case TSQLStatementType.DELETE:
               return "DELETE";
            case TSQLStatementType.MERGE:
               return "MERGE";
            case TSQLStatementType.UNKNOWN:
               return rcSQL_TempForReport.SQLType_UNKNOWN;
            default:
               return string.Empty;
         }
      }

      public static string ToDisplayText(TScannableObjectTypes type)
      {
         switch (type)
         {
            case TScannableObjectTypes.Function:
               return rsOracleCommon.Function;
            case TScannableObjectTypes.MaterializedView:
               return rsOracleCommon.MaterializedView;
            case TScannableObjectTypes.Package:
               return rsOracleCommon.Package;
            case TScannableObjectTypes.Procedure:
               return rsOracleCommon.Procedure;
            case TScannableObjectTypes.Trigger:
               return rsOracleCommon.Trigger;
            case TScannableObjectTypes.View:
               return rsOracleCommon.View;
            default:
               return string.Empty;
         }
      }

      public static TScannableObjectTypes ToTScannableObjectTypes(string str)
      {
         // Null becomes empty so ToUpper cannot fail. Matching is case-insensitive, and
         // "MATERIALIZED VIEW" needs exactly one space.
         str = str ?? string.Empty;
         switch (str.ToUpper())
         {
            case "FUNCTION":
               return TScannableObjectTypes.Function;
            case "MATERIALIZED VIEW":
               return TScannableObjectTypes.MaterializedView;
            case "PACKAGE":
               return TScannableObjectTypes.Package;
            case "PROCEDURE":
               return TScannableObjectTypes.Procedure;
            case "TRIGGER":
               return TScannableObjectTypes.Trigger;
            case "VIEW":
               return TScannableObjectTypes.View;
            default:
               return TScannableObjectTypes.None;
         }
      }

      public static UIAction ToUIAction(string value)
      {
         // Case-sensitive and with no fallback: null, empty or unknown names throw.
         return (UIAction)Enum.Parse(typeof(UIAction), value);
      }

      public static string ToDisplayText(TIndexType t)
      {
         // Values not listed leave the switch and return an empty string.
         switch (t)
         {
            case TIndexType.Bitmap:
               return rsOracleCommon.Bitmap;
            case TIndexType.Unique:
               return rsOracleCommon.Unique;
            case TIndexType.NonUnique:
               return rsOracleCommon.NonUnique;
         }

         return string.Empty;
      }

      public static string ToDisplayText(TIndexStatus status)
      {
         switch (status)
         {
            case TIndexStatus.NoTable:
               return rcIndex.IndexStatus_NoTableSelected;

            case TIndexStatus.NoColumn:
               return rcIndex.IndexStatus_NoColumnSelected;

            case TIndexStatus.SameObjectName:
               return rcIndex.IndexStatus_DuplicateObjectName;

            case TIndexStatus.SameColumn:
               return rcIndex.IndexStatus_DuplicateColumnsWithinIndex;

            case TIndexStatus.SameColumnOrder:
               return rcIndex.IndexStatus_DuplicateColumnPermutationWithOtherIndexes;

            case TIndexStatus.OK:
               return rcIndex.IndexStatus_IndexIsUsedInSomeImpactedSQL;

            case TIndexStatus.Applied:
               return rcIndex.IndexStatus_IndexIsNotUsedInAnyImpactedSQL;

            case TIndexStatus.ActualError:
               return rcIndex.IndexStatus_ErrorCreatingIndex;

            default:
               return string.Empty;
         }
      }

      public static string ToDisplayText(TIndexStatusType type)
      {
         switch (type)
         {
            case TIndexStatusType.Warning:
               return rcIndex.IndexStatusType_Warning;
            case TIndexStatusType.Incomplete:
               return rcIndex.IndexStatusType_Incomplete;
            case TIndexStatusType.Error:
               return rcIndex.IndexStatusType_Error;
            case TIndexStatusType.Used:
               return rcIndex.IndexStatusType_Used;
            case TIndexStatusType.Unused:
               return rcIndex.IndexStatusType_Unused;
            case TIndexStatusType.None:
            default:
               return string.Empty;
         }
      }

      /// <summary>
      /// Read once from resources when the class is initialized, so later UI culture changes do not
      /// update it.
      /// </summary>
      public static string Z_FunctionalBased = rsOracleCommon.FunctionalBased;

   }
}
