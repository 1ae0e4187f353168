/*
 * Supplies lookup lists from an Oracle instance: the column names and types of SYS.V_$SQLAREA,
 * current sessions from SYS.V_$SESSION, and the distinct OS users, terminals, programs, modules
 * and actions found there, plus distinct SQL area modules. Every reader passes one fixed query
 * carrying the RULE hint to the inherited ExecSQLAndReturnAllData. FlushSharedPool is the one
 * method that changes server state.
 */
using System;
using System.Data;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Common
{
    public class TInspDBAccessHelper : TDBAccessHelper
    {
        public DataTable GetSQLAreaColumns()
        {
            // Looks up the underlying name V_$SQLAREA owned by SYS, aliasing the columns as
            // ColumnName and DataType for the caller.
            String sql = "select /*+ RULE */ column_name as ColumnName, data_type as DataType from SYS.all_tab_columns " +
                         "where table_name ='V_$SQLAREA' AND owner= 'SYS'";
            return ExecSQLAndReturnAllData(sql);
        }

        public DataTable GetSessionInfo()
        {
            String sql = "select  /*+ RULE */ SID,  SCHEMANAME, " +
                "OSUSER, PROCESS,  TERMINAL, LOGON_TIME, PROGRAM  from SYS.V_$SESSION order by SID";
            return ExecSQLAndReturnAllData(sql);
        }

        public DataTable GetSessionOSUsers()
        {
            String sql = "select /*+ RULE */ distinct OSUSER from SYS.V_$SESSION order by OSUSER";
            return ExecSQLAndReturnAllData(sql);
        }

        public DataTable GetSessionTerminals()
        {
            String sql = "select /*+ RULE */ distinct TERMINAL from SYS.V_$SESSION order by TERMINAL";
            return ExecSQLAndReturnAllData(sql);
        }

        public DataTable GetSessionPrograms()
        {
            String sql = "select /*+ RULE */ distinct PROGRAM from SYS.V_$SESSION order by PROGRAM";
            return ExecSQLAndReturnAllData(sql);
        }

        public DataTable GetSessionModules()
        {
            String sql = "select  /*+ RULE */ distinct MODULE   from SYS.V_$SESSION order by MODULE";
            return ExecSQLAndReturnAllData(sql);
        }

        public DataTable GetSessionActions()
        {
            // Unlike the other distinct lookups, this query applies no order by.
            String sql = "select /*+ RULE */ distinct ACTION from SYS.V_$SESSION";
            return ExecSQLAndReturnAllData(sql);
        }
        
        /// <summary>
        /// Clears the instance's shared pool. This call passes true as ExecuteNonQuery's second
        /// argument, where the other calls in these helpers pass false, and the out result is
        /// received and ignored, so the method reports nothing back.
        /// </summary>
        public void FlushSharedPool()
        {
            string sql = "alter system flush shared_pool";
            bool result;
            ExecuteNonQuery(sql, true, out result, false, false);
        }

        public DataTable GetSQLAreaModules()
        {
            string sql = "select /*+ RULE */ distinct MODULE from SYS.V_$SQLAREA order by MODULE";
            return ExecSQLAndReturnAllData(sql);
        }

        public TInspDBAccessHelper(string aConnectionProfile)
            : base(aConnectionProfile) 
        {
        }
    }
}
