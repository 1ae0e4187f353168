/*
 * Wraps Oracle SQL plan baseline management for a connection profile. It reads
 * sys.dba_sql_plan_baselines with paging and filters, shows plans through DBMS_XPLAN, and changes
 * or drops single plans through DBMS_SPM. It also reads and writes the two optimizer baseline
 * parameters and the DBMS_SPM space and retention settings. Each method builds one SQL or PL/SQL
 * text with string.Format and hands it to a query or execute method inherited from
 * TDBAccessHelper, so this class keeps no state beyond what the base holds. Handles are escaped
 * here, while plan names go through TDBAccessHelper.QuoteString.
 */
using System;
using System.Data;
using Quest.Tuning.Common;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace Quest.Tuning.Oracle.Common
{
    public class TBaselineDBAccessHelper : TDBAccessHelper
    {
        public TBaselineDBAccessHelper(string aConnectionProfile)
            : base(aConnectionProfile)
        {
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Brien
        /// becomes O''Brien; null comes back as null, which string.Format then writes as nothing.
        /// </summary>
        private static string EscapeLiteral(string aValue)
        {
            return aValue == null ? null : aValue.Replace("'", "''");
        }

        // get plan baselines with paging
        public void GetPlanBaselines(int aStartIndex, int aEndIndex, DataTable aSourceTable)
        {
            // Ordering by sql_handle gives the index range a repeatable row order; the range, the
            // flag true and aSourceTable go unchanged to the inherited GetTableData.
            GetTableData("select * from sys.dba_sql_plan_baselines order by sql_handle", aStartIndex, aEndIndex, true, aSourceTable); 
        }

        // filter base on sql_handle
        public void FilterBaselinesWithSQLHandle(string aSQLHandle, int aStartIndex, int aEndIndex, DataTable aSourceTable)
        {
            // Matches the escaped handle exactly; unlike the other two paged readers, this query
            // has no order by clause.
            GetTableData(string.Format("select * from sys.dba_sql_plan_baselines where sql_handle='{0}'", EscapeLiteral(aSQLHandle)), aStartIndex, aEndIndex, true, aSourceTable); 
        }

        // filter base on sql_text
        public void FilterBaselinesWithSQLText(string aSQLText, int aStartIndex, int aEndIndex, DataTable aSourceTable)
        {
            // Wraps the text in % wildcards for a substring match, e.g. emp gives like '%emp%'.
            // Quotes are doubled inline rather than through EscapeLiteral, and any % or _ in the
            // text still acts as a wildcard.
            GetTableData(string.Format("select * from sys.dba_sql_plan_baselines where sql_text like '%{0}%' order by sql_handle", aSQLText.Replace("'","''")), aStartIndex, aEndIndex, true, aSourceTable);
        }

        // just the list, no paging information
        public DataTable GetAllSQLHandle()
        {
            // Runs without paging and returns each distinct sql_handle once, sorted; string.Format
            // gets no arguments here and leaves the text as it is.
            return ExecSQLAndReturnAllData(string.Format("select distinct(sql_handle) from sys.dba_sql_plan_baselines order by sql_handle"));
        }

        // get explain plan
        public DataTable GetXPlan(string aSQLHandle, string aPlanName)
        {
            // DISPLAY_SQL_PLAN_BASELINE is a table function, so table(...) turns its output lines
            // into rows. The plan name from QuoteString is placed with no quotes around its
            // placeholder, while the handle is quoted in the format string itself.
            return ExecSQLAndReturnAllData(string.Format("select *  from table(DBMS_XPLAN.DISPLAY_SQL_PLAN_BASELINE(sql_handle=>'{0}', plan_name=>{1}, format=>'all'))", EscapeLiteral(aSQLHandle), TDBAccessHelper.QuoteString(aPlanName, "'")));
        }

        // alter enable status of plan baseline
        public bool AlterPlanBaselineEnabled(string aSQLHandle, string aPlanName, bool aEnabled, bool throwInsteadOfPrompt)
        {
            // Maps the flag to the literal YES or NO that the block passes as attribute_value for
            // the enabled attribute.
            string enable;
            if (aEnabled)
                enable = "YES";
            else
                enable = "NO";
            bool result;
            // The block stores the function's return count in my_plans and never reads it. The
            // caller gets only the out flag from the inherited ExecuteNonQuery, with
            // throwInsteadOfPrompt passed through as its last argument.
            ExecuteNonQuery(string.Format("declare  my_plans PLS_INTEGER; begin    my_plans := DBMS_SPM.ALTER_SQL_PLAN_BASELINE(       sql_handle=>'{0}',       plan_name=>{1},       attribute_name=>'enabled',       attribute_value=>'{2}'); end;", EscapeLiteral(aSQLHandle), TDBAccessHelper.QuoteString(aPlanName, "'"), enable), false, out result, false, throwInsteadOfPrompt);
            return result;
        }

        // alter fixed status of plan baseline
        public bool AlterPlanBaselineFixed(string aSQLHandle, string aPlanName, bool aFixed, bool throwInsteadOfPrompt)
        {
            string fixedValue;
            if (aFixed)
                fixedValue = "YES";
            else
                fixedValue = "NO";
            bool result; 
            // Same block as AlterPlanBaselineEnabled; only attribute_name, here fixed, and the YES
            // or NO value differ.
            ExecuteNonQuery(string.Format("declare  my_plans PLS_INTEGER; begin    my_plans := DBMS_SPM.ALTER_SQL_PLAN_BASELINE(       sql_handle=>'{0}',       plan_name=>{1},       attribute_name=>'fixed',       attribute_value=>'{2}'); end;", EscapeLiteral(aSQLHandle), TDBAccessHelper.QuoteString(aPlanName, "'"), fixedValue), false, out result, false, throwInsteadOfPrompt);
            return result;
        }

        // alter autopurge status of plan baseline
        public bool AlterPlanBaselineAutoPurge(string aSQLHandle, string aPlanName, bool aAutoPurge, bool throwInsteadOfPrompt)
        {
            string autoPurge;
            if (aAutoPurge)
                autoPurge = "YES";
            else
                autoPurge = "NO";
            bool result; 
            // Same block again with attribute_name autopurge.
            ExecuteNonQuery(string.Format("declare  my_plans PLS_INTEGER; begin    my_plans := DBMS_SPM.ALTER_SQL_PLAN_BASELINE(       sql_handle=>'{0}',       plan_name=>{1},       attribute_name=>'autopurge',       attribute_value=>'{2}'); end;", EscapeLiteral(aSQLHandle), TDBAccessHelper.QuoteString(aPlanName, "'"), autoPurge), false, out result, false, throwInsteadOfPrompt);
            return result;
        }

        // delete plan baseline
        public bool DeletePlanBaseline(string aSQLHandle, string aPlanName, bool throwInsteadOfPrompt)
        {
            bool result;
            // DROP_SQL_PLAN_BASELINE takes the handle and plan name only. Its returned count lands
            // in my_plans unused, so the bool comes solely from ExecuteNonQuery's out parameter.
            ExecuteNonQuery(string.Format("declare  my_plans PLS_INTEGER; begin    my_plans := DBMS_SPM.DROP_SQL_PLAN_BASELINE(       sql_handle=>'{0}',       plan_name=>{1}); end;", EscapeLiteral(aSQLHandle), TDBAccessHelper.QuoteString(aPlanName, "'")), false, out result, false, throwInsteadOfPrompt);
            return result;
        }
        
        #region Configuration Option
        /// <summary>
        /// Reads one instance parameter from sys.v_$system_parameter by exact name and returns the
        /// first row's VALUE as text, or an empty string when no row matches. The name is inserted
        /// unescaped, and both callers pass fixed lowercase names.
        /// </summary>
        private string GetParameterValueByName(string aName)
        {
            DataTable dt = ExecSQLAndReturnAllData(
                string.Format("SELECT VALUE  FROM sys.v_$system_parameter WHERE NAME = '{0}'", aName));
            if (dt.Rows.Count > 0)
                return dt.Rows[0]["VALUE"].ToString();
            else
                return string.Empty;
        }

        public bool GetAutoCaptureBaseline()
        {
            string result = GetParameterValueByName("optimizer_capture_sql_plan_baselines");
            // The comparison with TRUE is case-sensitive, so an empty string from a missing
            // parameter, or any other spelling, yields false.
            return (result == "TRUE");
        }

        public bool GetUseBaseline()
        {
            string result = GetParameterValueByName("optimizer_use_sql_plan_baselines");
            return (result == "TRUE");
        }

        public bool SetAutoCaptureBaseline(bool aAutoCapture)
        {
            bool result; 
            string val;
            if (aAutoCapture)
                val = "TRUE";
            else
                val = "FALSE";
            // ALTER SYSTEM changes the setting for the whole instance. Unlike the plan methods,
            // the last argument to ExecuteNonQuery is fixed at false rather than taken from a
            // caller.
            ExecuteNonQuery(string.Format("ALTER SYSTEM SET OPTIMIZER_CAPTURE_SQL_PLAN_BASELINES = {0}", val), false, out result, false, false);
            return result;
        }

        public bool SetUseBaseline(bool aUseBaseline)
        {
            bool result; 
            string val;
            if (aUseBaseline)
                val = "TRUE";
            else
                val = "FALSE";
            ExecuteNonQuery(string.Format("ALTER SYSTEM SET OPTIMIZER_USE_SQL_PLAN_BASELINES = {0}", val), false, out result, false, false);
            return result;
        }

        #endregion

        #region Settings

        /// <summary>
        /// Both outputs start at 0 and stay 0 if DBA_SQL_MANAGEMENT_CONFIG has no row with that
        /// PARAMETER_NAME. A matching PARAMETER_VALUE goes through int.Parse, which throws on
        /// non-integer text, and a later duplicate row would overwrite an earlier one.
        /// </summary>
        public void GetSQLManagementConfig(out int aSpaceBudgetPercent, out int aPlanRetentionWeeks)
        {
            aSpaceBudgetPercent = 0;
            aPlanRetentionWeeks = 0;

            DataTable dt = ExecSQLAndReturnAllData(" SELECT * FROM DBA_SQL_MANAGEMENT_CONFIG");
            foreach (DataRow row in dt.Rows)
            {
                if (row["PARAMETER_NAME"].ToString() == "SPACE_BUDGET_PERCENT")
                {
                    aSpaceBudgetPercent = int.Parse(row["PARAMETER_VALUE"].ToString());
                }
                else if (row["PARAMETER_NAME"].ToString() == "PLAN_RETENTION_WEEKS")
                {
                    aPlanRetentionWeeks = int.Parse(row["PARAMETER_VALUE"].ToString());
                }
            }

        }

        public int GetTablespaceSYSAUXSize()
        {
            // Sums the bytes of every SYSAUX data file, divides by 1024 * 1024 and rounds to whole
            // megabytes, e.g. 1,610,612,736 bytes gives 1536.
            DataTable dt = ExecSQLAndReturnAllData("SELECT ROUND(SUM (bytes) / (1024 * 1024)) alloc " +
                                                    "   FROM dba_data_files " +
                                                    "  WHERE tablespace_name = 'SYSAUX'");
            // The aggregate always yields one row, but with no SYSAUX files its value is null:
            // DBNull.ToString gives an empty string and int.Parse then throws.
            return int.Parse(dt.Rows[0][0].ToString());
        }

        /// <summary>
        /// Places the name in quotes and the integer bare, e.g. SPACE_BUDGET_PERCENT and 20 give
        /// BEGIN DBMS_SPM.CONFIGURE('SPACE_BUDGET_PERCENT',20); END;. No range check on the value
        /// is made here.
        /// </summary>
        private bool SetSQLManagementConfig(string aName, int aValue)
        {
            bool result;
            ExecuteNonQuery(String.Format("BEGIN DBMS_SPM.CONFIGURE('{0}',{1}); END;", aName, aValue), false, out result, false, false);
            return result;
        }

        /// <summary>
        /// Both public setters only choose the DBMS_SPM parameter name and return
        /// SetSQLManagementConfig's out flag.
        /// </summary>
        public bool SetSpaceBudgetPercent(int aValue)
        {
            return SetSQLManagementConfig("SPACE_BUDGET_PERCENT", aValue);
        }

        public bool SetPlanRetentionWeeks(int aValue)
        {
            return SetSQLManagementConfig("PLAN_RETENTION_WEEKS", aValue);
        }
        #endregion

    }
}
