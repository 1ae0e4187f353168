/*
 * These tests insert rows straight into the plan baselines catalog, each SQL text tagged with this
 * instance's marker, and then drive a BaselineSession on the same connection profile to check what
 * it lists, filters, changes and reads back. Each test builds its own rows through Insert or
 * First. Dispose deletes every tagged row and drops the profile from TConnectionManager. Sql opens
 * a separate connection for every statement, so setup and cleanup never depend on the session's
 * connection. Mine keeps only this instance's rows, because other rows can share the catalog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Devart.Data.Oracle;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// SQL plan baselines through BaselineSession and TBaselineDBAccessHelper, on baselines this test
    /// inserts into the Oracle stand-in (stubs/oracle/plan_baselines.sql) under the DBA login
    /// system/manager. Each baseline's SQL text carries a marker of its own, removed at the end.
    /// </summary>
    public class PlanBaselinesTests : IDisposable
    {
        const string cServer = "localhost:5432/orcl";
        /// <summary>
        /// "bl" plus the first 12 hex digits of a new GUID, 14 characters in all. xUnit builds a
        /// new instance for every test, so each test tags and later deletes only its own rows.
        /// </summary>
        readonly string FMarker = "bl" + Guid.NewGuid().ToString("N").Substring(0, 12);
        ConnectionProfile FProfile;

        public PlanBaselinesTests()
        {
            FProfile = StandInProfiles.Direct("system", "manager");
        }

        public void Dispose()
        {
            // The % on both sides match the marker anywhere in the text. ILIKE ignores case, so
            // the upper-cased copy that Insert adds is removed too.
            Sql("DELETE FROM sys.dba_sql_plan_baselines WHERE sql_text ILIKE '%" + FMarker + "%'");
            // This runs after the delete. Sql does not go through the manager, so the order
            // between the two calls does not matter to the cleanup.
            TConnectionManager.RemoveConnection(FProfile);
        }

        static void Sql(string aSQL)
        {
            // Each call opens and disposes its own connection, so a failing statement leaves no
            // session state behind.
            using (OracleConnection connection = new OracleConnection("User Id=system;Password=manager;Server=" + cServer))
            {
                connection.Open();
                using (OracleCommand command = new OracleCommand(aSQL, connection))
                    command.ExecuteNonQuery();
            }
        }

        string Text(int i)
        {
            // With a marker of "blx" and i = 3 this yields "... where relname = 'blx_3'". The
            // index after the marker makes every text distinct.
            return string.Format("select relname from pg_class where relname = '{0}_{1}'", FMarker, i);
        }

        /// <summary>Baselines of aCount SQL texts; the first text has two plans (one SQL handle).</summary>
        void Insert(int aCount)
        {
            // Each of the aCount texts gets executions 4 and buffer_gets 1000. Single quotes are
            // doubled so the text survives inside a SQL literal.
            List<string> values = new List<string>();
            for (int i = 0; i < aCount; i++)
                values.Add("('" + Text(i).Replace("'", "''") + "', 4, 1000)");
            // One extra row repeats text 0 in upper case, with executions 0 and buffer_gets 7. The
            // tests count it under text 0's SQL handle, so Insert(60) yields 61 rows.
            values.Add("('" + Text(0).ToUpper().Replace("'", "''") + "', 0, 7)");
            // All rows go in as one multi-row INSERT.
            Sql("INSERT INTO sys.dba_sql_plan_baselines (sql_text, executions, buffer_gets) VALUES " + string.Join(", ", values));
        }

        BaselineSession Session()
        {
            // Every call builds a new session, with nothing cached from earlier calls.
            return new BaselineSession(FProfile.ProfileString);
        }

        /// <summary>One SQL text with two plans; aHandle and aPlan name the plan of the lower-case text.</summary>
        BaselineSession First(out string aHandle, out string aPlan)
        {
            Insert(1);
            BaselineSession session = Session();
            session.FilterBaselinesWithSQLText(true, FMarker);
            aHandle = session.BaselineTable.Rows[0][BaselineSession.C_SQL_HANDLE].ToString();
            aPlan = session.BaselineTable.Rows[0][BaselineSession.C_PLAN_NAME].ToString();
            return session;
        }

        List<DataRow> Mine(BaselineSession aSession)
        {
            // The comparison ignores case so that the upper-cased copy, whose marker letters are
            // upper case, is counted too.
            return aSession.BaselineTable.Rows.Cast<DataRow>().Where(r => r[BaselineSession.C_SQL_TEXT].ToString().IndexOf(FMarker, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        }

        [Fact]
        public void BaselinesAreBrowsedPageByPage()
        {
            Insert(60);
            BaselineSession session = Session();

            // The first BrowseData(true) call returns one page, 50 rows here, even though 61
            // tagged rows exist.
            session.BrowseData(true);
            Assert.Equal(50, session.BaselineTable.Rows.Count);
            int count;
            // Each BrowseData(false) call appends the next page. The loop stops at the first call
            // that adds no rows, which means every page has been fetched.
            do
            {
                count = session.BaselineTable.Rows.Count;
                session.BrowseData(false);
            }
            while (session.BaselineTable.Rows.Count > count);

            List<DataRow> mine = Mine(session);
            Assert.Equal(61, mine.Count);
            // All 61 plan names are distinct, including the two rows that share text 0's handle.
            Assert.Equal(61, mine.Select(r => r[BaselineSession.C_PLAN_NAME]).Distinct().Count());
            // Freshly inserted rows come back enabled and not fixed.
            Assert.All(mine, r => Assert.True((bool)r[BaselineSession.C_ENABLED] && !(bool)r[BaselineSession.C_FIXED]));
            Assert.Equal(FilterType.NoFilter, session.FilterType);
        }

        [Fact]
        public void TheFiltersByHandleAndByTextNarrowTheList()
        {
            Insert(55);
            BaselineSession session = Session();
            session.FilterBaselinesWithSQLText(true, FMarker + "_0'");
            // Row 0 of the text filter gives the SQL handle that the handle filter uses next.
            string handle = session.BaselineTable.Rows[0][BaselineSession.C_SQL_HANDLE].ToString();

            session.FilterBaselinesWithSQLHandle(true, handle);
            // There are two rows: text 0 and its upper-case copy share one handle.
            Assert.Equal(2, session.BaselineTable.Rows.Count);
            Assert.All(session.BaselineTable.Rows.Cast<DataRow>(), r => Assert.Equal(handle, r[BaselineSession.C_SQL_HANDLE]));
            Assert.Equal(FilterType.FilterWithSQLHandle, session.FilterType);

            session.FilterBaselinesWithSQLText(true, FMarker);
            // 55 texts match the marker, but only the first page of 50 is loaded.
            Assert.Equal(50, session.BaselineTable.Rows.Count);
            session.FilterBaselinesWithSQLText(false, FMarker);
            // 55, not 56: the upper-case copy does not contain the lower-case marker, so the text
            // filter compares with case. Mine ignores case, yet it sees no 56th row because the
            // copy was never loaded.
            Assert.Equal(55, Mine(session).Count);
            Assert.Equal(55, session.BaselineTable.Rows.Count);
            // FilterString keeps the text of the last text filter.
            Assert.Equal(FMarker, session.FilterString);
        }

        [Fact]
        public void AFlagChangedIsReadBackForThatPlanOnly()
        {
            string handle, plan;
            BaselineSession session = First(out handle, out plan);

            Assert.True(session.DBAccessHelper.AlterPlanBaselineEnabled(handle, plan, false, true));
            Assert.True(session.DBAccessHelper.AlterPlanBaselineFixed(handle, plan, true, true));
            Assert.True(session.DBAccessHelper.AlterPlanBaselineAutoPurge(handle, plan, false, true));

            // The rows are reloaded through the handle filter, so the flags are read back from the
            // database and not from the earlier table.
            session.FilterBaselinesWithSQLHandle(true, handle);
            DataRow changed = session.BaselineTable.Rows.Cast<DataRow>().Single(r => r[BaselineSession.C_PLAN_NAME].ToString() == plan);
            DataRow other = session.BaselineTable.Rows.Cast<DataRow>().Single(r => r[BaselineSession.C_PLAN_NAME].ToString() != plan);
            Assert.False((bool)changed[BaselineSession.C_ENABLED]);
            Assert.True((bool)changed[BaselineSession.C_FIXED]);
            Assert.False((bool)changed[BaselineSession.C_AUTOPURGE]);
            // The other plan under the same handle keeps the values it was inserted with: enabled,
            // not fixed, auto-purge on.
            Assert.True((bool)other[BaselineSession.C_ENABLED] && !(bool)other[BaselineSession.C_FIXED] && (bool)other[BaselineSession.C_AUTOPURGE]);
        }

        [Fact]
        public void ADroppedPlanLeavesItsHandleAndCannotBeDroppedAgain()
        {
            string handle, plan;
            BaselineSession session = First(out handle, out plan);

            Assert.True(session.DBAccessHelper.DeletePlanBaseline(handle, plan, true));
            // After the drop the handle is still listed, now through its one remaining plan.
            session.FilterBaselinesWithSQLHandle(true, handle);
            Assert.Equal(1, session.BaselineTable.Rows.Count);
            Assert.NotEqual(plan, session.BaselineTable.Rows[0][BaselineSession.C_PLAN_NAME]);

            // A second drop of the same plan must raise an exception. A false return would not
            // satisfy this assertion.
            Assert.ThrowsAny<Exception>(() => session.DBAccessHelper.DeletePlanBaseline(handle, plan, true));
        }

        [Fact]
        public void ABaselinesPlanIsTheDatabasesPlanOfItsText()
        {
            string handle, plan;
            BaselineSession session = First(out handle, out plan);

            // GetXPlan returns one row per output line, in a PLAN_TABLE_OUTPUT column.
            List<string> lines = session.GetXPlan(handle, plan).Rows.Cast<DataRow>().Select(r => r["PLAN_TABLE_OUTPUT"].ToString()).ToList();

            Assert.Contains("SQL handle: " + handle, lines);
            Assert.Contains("Plan name: " + plan, lines);
            // Only the requested plan's section appears, not the handle's other plan.
            Assert.DoesNotContain(lines, l => l.StartsWith("Plan name: ") && l != "Plan name: " + plan);
            // The plan lines come from planning the baseline's SQL text, so its filter on relname
            // shows up through this index.
            Assert.Contains(lines, l => l.Contains("pg_class_relname_nsp_index"));
        }

        [Fact]
        public void TheSettingsAreReadOnceUntilRefreshed()
        {
            BaselineSession session = Session();
            // The first read of the settings caches them in the session.
            int weeks = session.PlanRetentionWeeks;
            Assert.True(session.UseBaseline && !session.AutoCaptureBaseline);
            Assert.Equal(10, session.SpaceBudgetPercent);
            Assert.True(session.SYSAUXSize > 0);
            // This changes the stored value behind the session's back.
            Sql("UPDATE sys.dba_sql_management_config SET parameter_value = parameter_value + 1 WHERE parameter_name = 'PLAN_RETENTION_WEEKS'");
            try
            {
                // The cached value is unchanged until RefreshConfiguration reads the settings
                // again.
                Assert.Equal(weeks, session.PlanRetentionWeeks);
                session.RefreshConfiguration();
                Assert.Equal(weeks + 1, session.PlanRetentionWeeks);
            }
            finally
            {
                // The finally block undoes the change even when an assertion fails, because the
                // config table is shared by every test.
                Sql("UPDATE sys.dba_sql_management_config SET parameter_value = parameter_value - 1 WHERE parameter_name = 'PLAN_RETENTION_WEEKS'");
            }
        }

        static Dictionary<string, TreeListNode> Nodes(ucBaselineStatisticsTreeList aControl)
        {
            // Exactly one DevExpressTreeList child is expected. Single throws otherwise.
            DevExpressTreeList tree = aControl.Controls.OfType<DevExpressTreeList>().Single();
            Dictionary<string, TreeListNode> nodes = new Dictionary<string, TreeListNode>();
            // This is a depth-first walk over every node. Each node is keyed by the text of column
            // 0, and a later duplicate key overwrites an earlier one.
            Stack<TreeListNode> todo = new Stack<TreeListNode>(tree.Nodes.Cast<TreeListNode>());
            while (todo.Count > 0)
            {
                TreeListNode node = todo.Pop();
                nodes[node.GetValue(0).ToString()] = node;
                foreach (TreeListNode child in node.Nodes)
                    todo.Push(child);
            }
            return nodes;
        }

        [Fact]
        public void TheStatisticsTreesAreFilledFromABaselineRow()
        {
            string handle, plan;
            BaselineSession session = First(out handle, out plan);
            session.FilterBaselinesWithSQLHandle(true, handle);
            // The row with 4 executions is the lower-case text. The row with 0 executions is its
            // upper-case copy.
            DataRow row = session.BaselineTable.Rows.Cast<DataRow>().Single(r => (long)r[BaselineSession.C_EXECUTIONS] == 4);
            DataRow never = session.BaselineTable.Rows.Cast<DataRow>().Single(r => (long)r[BaselineSession.C_EXECUTIONS] == 0);

            using (ucBaselineStatisticsTreeList statistics = new ucBaselineStatisticsTreeList(TBaselineStatType.StatisticsInformation))
            using (ucBaselineStatisticsTreeList details = new ucBaselineStatisticsTreeList(TBaselineStatType.BaselineInformation))
            {
                statistics.Init();
                statistics.UpdateStatistics(row);
                Dictionary<string, TreeListNode> nodes = Nodes(statistics);
                Assert.Equal(DisplayFormat.ToDisplay(1000L), nodes[BaselineSession.C_BUFFER_GETS].GetValue("Value"));
                // 1000 buffer gets over 4 executions gives 250 per execution.
                Assert.Equal(DisplayFormat.ToDisplay(250L), nodes[BaselineSession.C_BUFFER_GETS].GetValue("Per Execution Value"));
                statistics.UpdateStatistics(never);
                // With 0 executions the per-execution value shows the raw 7 instead of dividing by
                // zero.
                Assert.Equal(DisplayFormat.ToDisplay(7L), nodes[BaselineSession.C_BUFFER_GETS].GetValue("Per Execution Value"));

                details.Init();
                details.UpdateStatistics(row);
                nodes = Nodes(details);
                Assert.Equal(row[BaselineSession.C_PLAN_NAME], nodes[BaselineSession.C_PLAN_NAME].GetValue("Value"));
                // Boolean flags are displayed as "YES".
                Assert.Equal("YES", nodes[BaselineSession.C_ENABLED].GetValue("Value"));
                // Baseline flags sit under the BaselineDetails group node.
                Assert.Same(nodes[rsOracleCommon.BaselineDetails], nodes[BaselineSession.C_ENABLED].ParentNode);
                // Group nodes such as Description carry no value of their own.
                Assert.Null(nodes[rsOracleCommon.Description].GetValue("Value"));
            }
        }
    }
}
