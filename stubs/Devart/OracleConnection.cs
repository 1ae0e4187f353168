// Stand-in for Devart.Data.Oracle: it hands every statement to a PostgreSQL server through Npgsql.
// This file: the connection, its transaction and the resolution of the Oracle connection string
// (Direct mode, EZConnect, tnsnames.ora aliases) into a PostgreSQL host, port and database.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Npgsql;

namespace Devart.Data.Oracle
{
    internal enum StatementKind { Normal, Ddl, Session }

    public class OracleConnection : DbConnection
    {
        private string connectionString = "";
        private NpgsqlConnection inner;
        private NpgsqlTransaction tx;
        private bool savepointOpen;        // a SAVEPOINT ora_stmt exists inside tx
        private bool statementFailedLater; // a streaming reader failed after ExecuteReader returned
        private string sessionSql;         // last CURRENT_SCHEMA change, as sent to PostgreSQL
        private bool sessionSetInTx;
        private string database = "";

        /// <summary>The reader that still streams rows from the server, if any.</summary>
        internal OracleDataReader ActiveReader;

        public OracleConnection() { }

        public OracleConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>Free text; callers tag a connection whose logon failed with "ORA-01017...".</summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// When false, the first statement opens a transaction that stays until Commit or Rollback,
        /// as an Oracle session does.
        /// </summary>
        public bool AutoCommit { get; set; } = true;

        public override string ConnectionString
        {
            get => connectionString;
            set
            {
                if (State != ConnectionState.Closed)
                    throw new InvalidOperationException("The connection string cannot be changed while the connection is open.");
                connectionString = value ?? "";
            }
        }

        public override string Database => database;

        public override string DataSource
        {
            get
            {
                try
                {
                    var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
                    return ConnectionTarget.Get(b, "Server", "Data Source") is var s && s != "" ? s : ConnectionTarget.Get(b, "Host");
                }
                catch (ArgumentException) { return ""; }
            }
        }

        public override string ServerVersion
        {
            get
            {
                if (State != ConnectionState.Open) throw new InvalidOperationException("The connection is not open.");
                // This is the PostgreSQL server's version string as Npgsql reports it, not an
                // Oracle release number as the real provider gives.
                return inner.ServerVersion;
            }
        }

        public override ConnectionState State =>
            inner != null && (inner.State & ConnectionState.Open) != 0 ? ConnectionState.Open : ConnectionState.Closed;

        internal NpgsqlConnection Inner => inner;

        public override void Open()
        {
            if (State == ConnectionState.Open) throw new InvalidOperationException("The connection is already open.");
            var target = ConnectionTarget.Resolve(connectionString);
            var b = new NpgsqlConnectionStringBuilder
            {
                Host = target.Host,
                Port = target.Port,
                Username = target.User,
                Pooling = false,
                Enlist = false,
                PersistSecurityInfo = true,
            };
            if (target.Database != "") b.Database = target.Database;
            if (target.Password != null) b.Password = target.Password;

            DropInner();
            var conn = new NpgsqlConnection(b.ConnectionString);
            try
            {
                conn.Open();
            }
            catch (PostgresException e)
            {
                conn.Dispose();
                throw OracleException.FromPostgres(e);
            }
            catch (NpgsqlException e) when (string.IsNullOrEmpty(target.Password) && !(e.InnerException is SocketException))
            {
                conn.Dispose();
                throw new OracleException(1005, "ORA-01005: null password given; logon denied", e);
            }
            catch (Exception e) when (e is NpgsqlException || e is SocketException || e is IOException || e is TimeoutException)
            {
                conn.Dispose();
                // Any failure to reach the server, a connect timeout included, is reported as
                // ORA-12541. Oracle gives other codes for some of these cases, such as ORA-12170
                // for a connect timeout.
                throw new OracleException(12541, "ORA-12541: TNS:no listener", e);
            }
            inner = conn;
            database = target.Database != "" ? target.Database : conn.Database ?? "";
            ResetSessionState();
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (inner == null) return;
            bool wasOpen = State == ConnectionState.Open;
            DropInner();
            if (wasOpen) OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        private void DropInner()
        {
            ActiveReader = null;
            ResetSessionState();
            if (inner == null) return;
            try { inner.Close(); } catch (Exception) { }
            inner.Dispose();
            inner = null;
        }

        private void ResetSessionState()
        {
            tx = null;
            savepointOpen = false;
            statementFailedLater = false;
            sessionSql = null;
            sessionSetInTx = false;
        }

        public override void ChangeDatabase(string databaseName)
        {
            EnsureOpen();
            DetachReader();
            ResetSessionState();
            inner.ChangeDatabase(databaseName.ToLowerInvariant());
            database = inner.Database;
        }

        public new OracleCommand CreateCommand() => new OracleCommand { Connection = this };

        protected override DbCommand CreateDbCommand() => CreateCommand();

        public new OracleTransaction BeginTransaction() => BeginTransaction(IsolationLevel.Unspecified);

        public new OracleTransaction BeginTransaction(IsolationLevel isolationLevel) => (OracleTransaction)BeginDbTransaction(isolationLevel);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            EnsureOpen();
            DetachReader();
            if (tx == null)
                tx = inner.BeginTransaction(isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel);
            return new OracleTransaction(this, isolationLevel);
        }

        /// <summary>Commits the open transaction, if any.</summary>
        public void Commit()
        {
            if (tx == null || State != ConnectionState.Open) return;
            DetachReader();
            var t = tx;
            ResetTransaction();
            t.Commit();
        }

        /// <summary>
        /// Rolls back the open transaction, if any. A schema set with ALTER SESSION during it is
        /// set again, since in Oracle a session setting outlives a rollback.
        /// </summary>
        public void Rollback()
        {
            if (tx == null || State != ConnectionState.Open) return;
            DetachReader();
            var t = tx;
            bool reapply = sessionSetInTx && sessionSql != null;
            ResetTransaction();
            t.Rollback();
            if (reapply) Raw(sessionSql);
        }

        private void ResetTransaction()
        {
            tx = null;
            savepointOpen = false;
            statementFailedLater = false;
            sessionSetInTx = false;
        }

        private void EnsureOpen()
        {
            if (State != ConnectionState.Open) throw new InvalidOperationException("Connection must be opened.");
        }

        /// <summary>Buffers a reader that still streams, so the session is free for a new statement.</summary>
        private void DetachReader()
        {
            var r = ActiveReader;
            ActiveReader = null;
            r?.Buffer();
        }

        internal void ReaderFailed() => statementFailedLater = true;

        private void Raw(string sql)
        {
            using (var c = new NpgsqlCommand(sql, inner, tx)) c.ExecuteNonQuery();
        }

        /// <summary>
        /// Readies the session for one statement: DDL commits first (as in Oracle), with
        /// AutoCommit off a transaction is opened, and inside a transaction a savepoint makes a
        /// failed statement undo only itself.
        /// </summary>
        internal NpgsqlTransaction BeginStatement(StatementKind kind)
        {
            EnsureOpen();
            DetachReader();
            if (statementFailedLater) StatementFailed();
            if (kind == StatementKind.Ddl && tx != null) Commit();
            if (kind == StatementKind.Normal && tx == null && !AutoCommit) tx = inner.BeginTransaction();
            if (tx != null)
            {
                Raw(savepointOpen ? "RELEASE SAVEPOINT ora_stmt; SAVEPOINT ora_stmt" : "SAVEPOINT ora_stmt");
                savepointOpen = true;
            }
            return tx;
        }

        internal void StatementFailed()
        {
            statementFailedLater = false;
            if (tx == null || !savepointOpen || State != ConnectionState.Open) return;
            try { Raw("ROLLBACK TO SAVEPOINT ora_stmt"); } catch (Exception) { }
        }

        internal void SessionChanged(string sql)
        {
            sessionSql = sql;
            if (tx != null) sessionSetInTx = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    public sealed class OracleTransaction : DbTransaction
    {
        private readonly OracleConnection connection;
        private readonly IsolationLevel level;
        private bool done;

        internal OracleTransaction(OracleConnection connection, IsolationLevel level)
        {
            this.connection = connection;
            this.level = level == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : level;
        }

        public new OracleConnection Connection => connection;
        protected override DbConnection DbConnection => connection;
        public override IsolationLevel IsolationLevel => level;

        public override void Commit() { done = true; connection.Commit(); }

        public override void Rollback() { done = true; connection.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !done && connection.State == ConnectionState.Open) Rollback();
            base.Dispose(disposing);
        }
    }

    /// <summary>Where an Oracle connection string leads on the PostgreSQL side.</summary>
    internal sealed class ConnectionTarget
    {
        public string Host = "", Database = "", User = "", Password;
        public int Port;

        internal static string Get(DbConnectionStringBuilder b, params string[] keys)
        {
            foreach (var k in keys)
                if (b.TryGetValue(k, out var v) && v != null && v.ToString().Trim() != "")
                    return v.ToString().Trim();
            return "";
        }

        private static string Env(string name) => (Environment.GetEnvironmentVariable(name) ?? "").Trim();

        private static OracleException Unresolved(Exception inner = null) =>
            new OracleException(12154, "ORA-12154: TNS:could not resolve the connect identifier specified", inner);

        internal static ConnectionTarget Resolve(string connectionString)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
            // With no port given, the default is PGPORT or 5432, not 1521, Oracle's usual listener
            // port.
            int defaultPort = int.TryParse(Env("PGPORT"), out var pgPort) ? pgPort : 5432;
            string server = Get(b, "Server", "Data Source");
            string direct = Get(b, "Direct").ToLowerInvariant();
            string portText = Get(b, "Port");
            string service = Get(b, "Service Name"), sid = Get(b, "Sid");

            var t = new ConnectionTarget { Port = defaultPort };
            if (direct == "true" || direct == "yes" || direct == "1" || server == "")
            {
                t.Host = Get(b, "Host") is var h && h != "" ? h : server;
                if (portText != "") t.Port = ParsePort(portText);
                t.Database = service != "" ? service : sid;
            }
            else if (server.StartsWith("("))
            {
                FromDescriptor(t, server);
            }
            else if (server.Contains("/") || server.Contains(":"))
            {
                // EZConnect: [//]host[:port][/service[:server][/instance]]
                string s = server.StartsWith("//") ? server.Substring(2) : server;
                int slash = s.IndexOf('/');
                string hostPort = slash < 0 ? s : s.Substring(0, slash);
                string svc = slash < 0 ? "" : s.Substring(slash + 1).Split('/', ':')[0];
                int colon = hostPort.LastIndexOf(':');
                t.Host = colon < 0 ? hostPort : hostPort.Substring(0, colon);
                if (colon >= 0) t.Port = ParsePort(hostPort.Substring(colon + 1));
                t.Database = svc != "" ? svc : service != "" ? service : sid;
            }
            else
            {
                string file = TnsFile(Get(b, "Home"));
                if (file == null) throw Unresolved();
                string body;
                try { body = FindAlias(File.ReadAllText(file), server); }
                catch (IOException e) { throw Unresolved(e); }
                if (body == null) throw Unresolved();
                FromDescriptor(t, body);
            }

            if (t.Host == "" || t.Host.Equals("localhost", StringComparison.OrdinalIgnoreCase))
                t.Host = Env("PGHOST") != "" ? Env("PGHOST") : "127.0.0.1";
            t.Database = t.Database.ToLowerInvariant();
            t.User = Get(b, "User Id", "User").ToLowerInvariant();
            t.Password = b.TryGetValue("Password", out var pw) && pw != null ? pw.ToString() : null;
            return t;
        }

        private static int ParsePort(string text)
        {
            if (!int.TryParse(text.Trim(), out int port) || port <= 0 || port > 65535) throw Unresolved();
            return port;
        }

        private static void FromDescriptor(ConnectionTarget t, string descriptor)
        {
            string Value(string key)
            {
                var m = Regex.Match(descriptor, @"\(\s*" + key + @"\s*=\s*([^()\s]+)\s*\)", RegexOptions.IgnoreCase);
                return m.Success ? m.Groups[1].Value : "";
            }
            t.Host = Value("HOST");
            string port = Value("PORT");
            if (port != "") t.Port = ParsePort(port);
            t.Database = Value("SERVICE_NAME") is var svc && svc != "" ? svc : Value("SID");
            if (t.Database == "") throw Unresolved();
        }

        /// <summary>
        /// The tnsnames.ora to read: under the Home key's network/admin, else ORACLE_HOME's,
        /// else in the TNS_ADMIN folder; the first one that exists.
        /// </summary>
        private static string TnsFile(string home)
        {
            var folders = new List<string>();
            if (home != "") folders.Add(Path.Combine(home, "network", "admin"));
            if (Env("ORACLE_HOME") != "") folders.Add(Path.Combine(Env("ORACLE_HOME"), "network", "admin"));
            if (Env("TNS_ADMIN") != "") folders.Add(Env("TNS_ADMIN"));
            foreach (var folder in folders)
            {
                if (!Directory.Exists(folder)) continue;
                var file = Directory.GetFiles(folder)
                    .FirstOrDefault(f => string.Equals(Path.GetFileName(f), "tnsnames.ora", StringComparison.OrdinalIgnoreCase));
                if (file != null) return file;
            }
            return null;
        }

        /// <summary>
        /// The parenthesised descriptor of an alias in tnsnames.ora text. Names are compared
        /// without case; a domain suffix on either side (ORCL.WORLD, ORCL) still matches.
        /// </summary>
        internal static string FindAlias(string text, string alias)
        {
            text = Regex.Replace(text, "#[^\r\n]*", "");
            var entries = new List<KeyValuePair<string[], string>>();
            int i = 0, n = text.Length;
            while (i < n)
            {
                int eq = text.IndexOf('=', i);
                if (eq < 0) break;
                string names = text.Substring(i, eq - i);
                int open = eq + 1;
                while (open < n && char.IsWhiteSpace(text[open])) open++;
                if (open >= n || text[open] != '(')
                {
                    // A line like IFILE = path: skip to its end.
                    int eol = text.IndexOf('\n', eq);
                    i = eol < 0 ? n : eol + 1;
                    continue;
                }
                int depth = 0, j = open;
                for (; j < n; j++)
                {
                    if (text[j] == '(') depth++;
                    else if (text[j] == ')' && --depth == 0) break;
                }
                string body = text.Substring(open, Math.Min(j, n - 1) - open + 1);
                entries.Add(new KeyValuePair<string[], string>(
                    names.Split(',').Select(s => s.Trim()).Where(s => s != "").ToArray(), body));
                i = j + 1;
            }

            string Base(string s) => s.Split('.')[0];
            alias = alias.Trim();
            foreach (var e in entries)
                if (e.Key.Any(k => string.Equals(k, alias, StringComparison.OrdinalIgnoreCase))) return e.Value;
            foreach (var e in entries)
                if (e.Key.Any(k => string.Equals(Base(k), Base(alias), StringComparison.OrdinalIgnoreCase))) return e.Value;
            return null;
        }
    }
}
