// Stand-in for Devart.Data.Oracle: it hands every statement to a PostgreSQL server through Npgsql.
// This file: the command, the few rewrites a statement gets on its way, and OracleException with
// the mapping of PostgreSQL errors to ORA- codes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace Devart.Data.Oracle
{
    public class OracleCommand : DbCommand
    {
        private OracleConnection connection;
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();
        private string commandText = "";
        private volatile NpgsqlCommand executing;

        public OracleCommand() { }

        public OracleCommand(string commandText) { CommandText = commandText; }

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        public override string CommandText { get => commandText; set => commandText = value ?? ""; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

        public new OracleConnection Connection { get => connection; set => connection = value; }

        protected override DbConnection DbConnection
        {
            get => connection;
            set => connection = (OracleConnection)value;
        }

        public new OracleParameterCollection Parameters => parameters;
        protected override DbParameterCollection DbParameterCollection => parameters;

        /// <summary>Kept for callers; statements always run in the connection's own transaction.</summary>
        protected override DbTransaction DbTransaction { get; set; }

        public new OracleParameter CreateParameter() => new OracleParameter();
        protected override DbParameter CreateDbParameter() => CreateParameter();

        /// <summary>Nothing to do: each statement is sent as it comes.</summary>
        public override void Prepare() { }

        /// <summary>Cancels a statement that another thread is running; otherwise does nothing.</summary>
        public override void Cancel()
        {
            var c = executing;
            if (c == null) return;
            try { c.Cancel(); } catch (Exception) { }
        }

        public new OracleDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

        public new OracleDataReader ExecuteReader(CommandBehavior behavior) => (OracleDataReader)ExecuteDbDataReader(behavior);

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            NpgsqlCommand cmd = null;
            var r = Run(c => { cmd = c; return c.ExecuteReader(behavior & ~CommandBehavior.CloseConnection); }, true);
            var reader = new OracleDataReader(r, connection, (behavior & CommandBehavior.CloseConnection) != 0, cmd);
            connection.ActiveReader = reader;
            return reader;
        }

        public override int ExecuteNonQuery() => Run(c => c.ExecuteNonQuery(), false);

        public override object ExecuteScalar() => Run(c => OracleDataReader.ToOracleValue(c.ExecuteScalar()), false);

        private T Run<T>(Func<NpgsqlCommand, T> run, bool keepCommand)
        {
            if (connection == null) throw new InvalidOperationException("Connection property has not been initialized.");
            var kind = StatementKind.Normal;
            string sql = CommandType == CommandType.Text ? OracleSql.Translate(commandText, out kind) : commandText;
            NpgsqlCommand cmd = null;
            bool ok = false;
            try
            {
                var tx = connection.BeginStatement(kind);
                cmd = new NpgsqlCommand(sql, connection.Inner, tx) { CommandTimeout = CommandTimeout, CommandType = CommandType };
                foreach (OracleParameter p in parameters) cmd.Parameters.Add(p.ToNpgsql());
                executing = cmd;
                T result = run(cmd);
                if (kind == StatementKind.Session) connection.SessionChanged(sql);
                for (int i = 0; i < parameters.Count; i++)
                    if (parameters[i].Direction != ParameterDirection.Input)
                        parameters[i].Value = OracleDataReader.ToOracleValue(cmd.Parameters[i].Value);
                ok = true;
                return result;
            }
            catch (PostgresException e)
            {
                connection.StatementFailed();
                throw OracleException.FromPostgres(e);
            }
            catch (NpgsqlException e)
            {
                // Every client-side Npgsql failure, a command timeout included, comes out here as
                // ORA-03113. In Oracle that code means the connection to the server was lost.
                throw new OracleException(3113, "ORA-03113: end-of-file on communication channel (" + e.Message + ")", e);
            }
            finally
            {
                executing = null;
                if (cmd != null && (!ok || !keepCommand)) cmd.Dispose();
            }
        }
    }

    /// <summary>What a statement goes through before PostgreSQL gets it.</summary>
    internal static class OracleSql
    {
        private static readonly Regex AlterSchema = new Regex(
            @"^\s*ALTER\s+SESSION\s+SET\s+CURRENT_SCHEMA\s*=\s*(?:""([^""]+)""|([^\s""]+))\s*$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        private static readonly Regex Ddl = new Regex(
            @"^(?!ALTER\s+(?:SESSION|SYSTEM)\b)(?:CREATE|ALTER|DROP|TRUNCATE|GRANT|REVOKE|RENAME|COMMENT|ANALYZE|AUDIT|NOAUDIT|PURGE|FLASHBACK)\b",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        private static readonly Regex ExplainPlan = new Regex(
            @"^\s*EXPLAIN\s+PLAN\s+(?:SET\s+STATEMENT_ID\s*=\s*'((?:[^']|'')*)'\s+)?(?:INTO\s+\S+\s+)?FOR\s+(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);

        private static readonly Regex LeadingComments = new Regex(@"^(?:\s+|--[^\n]*(?:\n|$)|/\*.*?\*/)*", RegexOptions.Singleline);

        internal static string Translate(string sql, out StatementKind kind)
        {
            string s = DropTerminator(sql);
            var m = AlterSchema.Match(s);
            if (m.Success)
            {
                kind = StatementKind.Session;
                // Oracle keeps unquoted names in upper case, PostgreSQL in lower case: a quoted
                // name all in upper case ("SCOTT", as USER gives it) is the lower-case schema.
                string quoted = m.Groups[1].Value;
                string schema = !m.Groups[1].Success ? m.Groups[2].Value.ToLowerInvariant()
                    : quoted == quoted.ToUpperInvariant() ? "\"" + quoted.ToLowerInvariant() + "\"" : "\"" + quoted + "\"";
                return "SET search_path TO " + schema + ", sys, public";
            }
            m = ExplainPlan.Match(s);
            if (m.Success)
            {
                // EXPLAIN PLAN goes to the server stand-in's sys.explain_plan, which fills the
                // session's PLAN_TABLE (stubs/oracle/explain_plan.sql).
                kind = StatementKind.Normal;
                // Its bind variables are planned unknown: numbered $1, $2, ... for the server.
                var numbers = new List<string>();
                string statement = Regex.Replace(Translate(m.Groups[2].Value, out StatementKind inner), @"(?<![\w@])@([A-Za-z_]\w*)", b =>
                {
                    string name = b.Groups[1].Value.ToUpperInvariant();
                    if (!numbers.Contains(name)) numbers.Add(name);
                    return "$" + (numbers.IndexOf(name) + 1);
                });
                return "SELECT sys.explain_plan(" + (m.Groups[1].Success ? "'" + m.Groups[1].Value + "'" : "NULL")
                    + ", '" + statement.Replace("'", "''") + "')";
            }
            kind = Ddl.IsMatch(LeadingComments.Replace(s, "", 1)) ? StatementKind.Ddl : StatementKind.Normal;
            if (PlsqlBlock.IsMatch(s))
                return PlsqlToDo(s, out kind);
            if (kind == StatementKind.Normal)
                s = SubqueryAlias(TableCollection(DistinctOrderBy(SessionUser(RowNum(s)))));
            return Binds(s);
        }

        private static readonly Regex FromParen = new Regex(@"\bFROM\s*\(", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        private static readonly Regex AfterSubquery = new Regex(
            @"^\s*(?:$|\)|,|;|(?:WHERE|GROUP|ORDER|HAVING|UNION|MINUS|INTERSECT|CONNECT|START|FETCH|FOR)\b)",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// Oracle takes a subquery in FROM without an alias ("SELECT count(*) FROM (...)");
        /// PostgreSQL wants one, so each such subquery gets one.
        /// </summary>
        private static string SubqueryAlias(string s)
        {
            int n = 0;
            for (Match m = FromParen.Match(s); m.Success; m = FromParen.Match(s, m.Index + m.Length))
            {
                int close = MatchingParen(s, m.Index + m.Length - 1);
                if (close < 0) break;
                if (!AfterSubquery.IsMatch(s.Substring(close + 1))) continue;
                s = s.Substring(0, close + 1) + " subquery_" + (++n) + s.Substring(close + 1);
            }
            return s;
        }

        /// <summary>The index of the parenthesis closing the one at open (quotes skipped), or -1.</summary>
        private static int MatchingParen(string s, int open)
        {
            int depth = 0;
            for (int i = open; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'' || c == '"')
                {
                    int end = s.IndexOf(c, i + 1);
                    if (end < 0) return -1;
                    i = end;
                }
                else if (c == '(') depth++;
                else if (c == ')' && --depth == 0) return i;
            }
            return -1;
        }

        private static readonly Regex RowNumLimit = new Regex(
            @"\s+(WHERE|AND)\s+ROWNUM\s*(<=|<|=)\s*(\d+)\s*$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>A last condition "ROWNUM &lt;= n" (PostgreSQL has no ROWNUM) becomes LIMIT n.</summary>
        private static string RowNum(string s)
        {
            // Only a ROWNUM test that ends the statement is turned into LIMIT. Oracle accepts
            // ROWNUM anywhere, for example in a select list or ahead of further conditions. In
            // those places this stub passes it unchanged to PostgreSQL, which has no such
            // pseudocolumn.
            var m = RowNumLimit.Match(s);
            if (!m.Success) return s;
            int n = int.Parse(m.Groups[3].Value) - (m.Groups[2].Value == "<" ? 1 : 0);
            if (m.Groups[2].Value == "=" && n > 1) n = 0;
            return s.Substring(0, m.Index) + " LIMIT " + n;
        }

        private static readonly Regex SelectUser = new Regex(
            @"^(\s*SELECT\s+(?:/\*.*?\*/\s*)?)USER(\s+FROM\b)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);

        /// <summary>Oracle's USER is the upper-case login name; PostgreSQL gives the role's own case.</summary>
        private static string SessionUser(string s)
        {
            return SelectUser.Replace(s, "$1UPPER(CURRENT_USER) AS \"USER\"$2", 1);
        }

        private static readonly Regex DistinctOrder = new Regex(
            @"^\s*SELECT\s+(/\*.*?\*/\s*)?DISTINCT\s+(.*?)\s+FROM\s+(.*?)\s+ORDER\s+BY\s+(.*\(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);

        /// <summary>
        /// SELECT DISTINCT ... ORDER BY an expression (which PostgreSQL refuses unless it is in the
        /// select list) is computed in a subquery that also yields the expression.
        /// </summary>
        private static string DistinctOrderBy(string s)
        {
            var m = DistinctOrder.Match(s);
            if (!m.Success || new List<string>(SplitTopLevel(m.Groups[4].Value)).Count != 1
                || Regex.IsMatch(m.Groups[4].Value, @"\s(ASC|DESC)\s*$", RegexOptions.IgnoreCase)) return s;
            var names = new List<string>();
            foreach (string item in SplitTopLevel(m.Groups[2].Value))
            {
                var alias = Regex.Match(item.Trim(), @"(?:\s+AS)?\s+(""[^""]+""|\w+)$|^(?:\w+\.)*(""[^""]+""|\w+)$", RegexOptions.IgnoreCase);
                if (!alias.Success) return s;
                names.Add(alias.Groups[1].Success ? alias.Groups[1].Value : alias.Groups[2].Value);
            }
            return "SELECT " + string.Join(", ", names) + " FROM (SELECT DISTINCT " + m.Groups[2].Value + ", " + m.Groups[4].Value
                + " AS order_key FROM " + m.Groups[3].Value + ") distinct_rows ORDER BY order_key";
        }

        private static IEnumerable<string> SplitTopLevel(string list)
        {
            int depth = 0, start = 0;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == '(') depth++;
                else if (list[i] == ')') depth--;
                else if (list[i] == ',' && depth == 0)
                {
                    yield return list.Substring(start, i - start);
                    start = i + 1;
                }
            }
            yield return list.Substring(start);
        }

        private static string DropTerminator(string sql)
        {
            string s = sql.TrimEnd();
            if (s.EndsWith("/") && !s.EndsWith("*/")) s = s.Substring(0, s.Length - 1).TrimEnd();
            if (s.EndsWith(";")) s = s.Substring(0, s.Length - 1).TrimEnd();
            return s;
        }

        /// <summary>:name becomes @name outside quotes and comments; :: casts stay.</summary>
        private static string Binds(string s)
        {
            var sb = new StringBuilder(s.Length);
            int n = s.Length;
            for (int i = 0; i < n; i++)
            {
                char c = s[i];
                int end = -1;
                if (c == '\'' || c == '"')
                {
                    int j = i + 1;
                    while (j < n && !(s[j] == c && !(j + 1 < n && s[j + 1] == c))) j += s[j] == c ? 2 : 1;
                    end = Math.Min(j, n - 1);
                }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    int j = s.IndexOf('\n', i);
                    end = j < 0 ? n - 1 : j;
                }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int j = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = j < 0 ? n - 1 : j + 1;
                }
                if (end >= 0)
                {
                    sb.Append(s, i, end - i + 1);
                    i = end;
                    continue;
                }
                if (c == ':' && i + 1 < n && (char.IsLetterOrDigit(s[i + 1]) || s[i + 1] == '_') && (i == 0 || s[i - 1] != ':'))
                    sb.Append('@');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private static readonly Regex PlsqlBlock = new Regex(
            @"^\s*(?:DECLARE|BEGIN)\b.*\bEND(?:\s+\w+)?$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);

        private static readonly Regex SpmCall = new Regex(@"\bDBMS_SPM\s*\.", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// An anonymous PL/SQL block (DECLARE/BEGIN ... END) runs as a PL/pgSQL DO block (schema sys
        /// has PLS_INTEGER). A block calling DBMS_SPM runs outside the open transaction, as DDL
        /// does: DBMS_SPM commits its changes itself.
        /// </summary>
        private static string PlsqlToDo(string s, out StatementKind kind)
        {
            kind = SpmCall.IsMatch(s) ? StatementKind.Ddl : StatementKind.Normal;
            return "DO $plsql$ " + s + " $plsql$";
        }

        private static readonly Regex FromTable = new Regex(@"\bFROM\s+TABLE\s*\(", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>FROM TABLE(f(...)) (a table function's rows) becomes FROM f(...).</summary>
        private static string TableCollection(string s)
        {
            var m = FromTable.Match(s);
            if (!m.Success) return s;
            int depth = 1, i = m.Index + m.Length;
            for (char quote = '\0'; i < s.Length && depth > 0; i++)
            {
                char c = s[i];
                if (quote != '\0') { if (c == quote) quote = '\0'; }
                else if (c == '\'' || c == '"') quote = c;
                else if (c == '(') depth++;
                else if (c == ')') depth--;
            }
            if (depth > 0) return s;
            return s.Substring(0, m.Index) + "FROM " + s.Substring(m.Index + m.Length, i - 1 - m.Index - m.Length) + TableCollection(s.Substring(i));
        }
    }

    public class OracleException : DbException
    {
        internal OracleException(int code, string message, Exception inner = null) : base(message, inner)
        {
            Code = code;
        }

        /// <summary>The ORA- error number.</summary>
        public int Code { get; }

        internal static OracleException FromPostgres(PostgresException e)
        {
            switch (e.SqlState)
            {
                case "28P01":
                case "28000":
                    return new OracleException(1017, "ORA-01017: invalid username/password; logon denied", e);
                case "3D000":
                    return new OracleException(12514, "ORA-12514: TNS:listener does not currently know of service requested in connect descriptor", e);
                case "42P01":
                    return new OracleException(942, "ORA-00942: table or view does not exist", e);
                case "42703":
                    return new OracleException(904, "ORA-00904: invalid identifier", e);
                case "42501":
                    // A read of a table or view the login has no right to: Oracle says it does not exist.
                    if (Regex.IsMatch(e.MessageText, "^permission denied for (materialized )?(table|view) ")
                        && Regex.IsMatch(e.Statement?.SQL ?? "", @"^[\s(]*(SELECT|WITH)\b", RegexOptions.IgnoreCase))
                        return new OracleException(942, "ORA-00942: table or view does not exist", e);
                    return new OracleException(1031, "ORA-01031: insufficient privileges", e);
                case "42601":
                    return new OracleException(900, "ORA-00900: invalid SQL statement: " + e.MessageText, e);
                case "57014":
                    return new OracleException(1013, "ORA-01013: user requested cancel of current operation", e);
                // Any other PostgreSQL error becomes ORA-00900 carrying the server's text. So
                // codes that Oracle itself gives, such as ORA-00001 for a unique key violation,
                // never come from this stub.
                default:
                    return new OracleException(900, "ORA-00900: " + e.MessageText, e);
            }
        }
    }
}
