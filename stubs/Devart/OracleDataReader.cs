// Stand-in for Devart.Data.Oracle: it hands every statement to a PostgreSQL server through Npgsql.
// This file: the data reader over Npgsql's reader (upper-case column names, integers as decimal
// like Oracle NUMBER) and the data adapter.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Npgsql;

namespace Devart.Data.Oracle
{
    public class OracleDataReader : DbDataReader
    {
        private DbDataReader inner;
        private readonly OracleConnection connection;
        private readonly bool closeConnection;
        private readonly NpgsqlCommand command;
        private string[] names;
        private Type[] types;
        private DataTable schema;
        private bool onRow, buffered, closed, hasRows;
        private int recordsAffected = -1;
        private PostgresException pendingError;

        internal OracleDataReader(NpgsqlDataReader reader, OracleConnection connection, bool closeConnection, NpgsqlCommand command)
        {
            inner = reader;
            this.connection = connection;
            this.closeConnection = closeConnection;
            this.command = command;
            LoadShape();
        }

        private void LoadShape()
        {
            int n = inner.FieldCount;
            names = new string[n];
            types = new Type[n];
            for (int i = 0; i < n; i++)
            {
                names[i] = OracleName(inner.GetName(i));
                types[i] = OracleType(inner.GetFieldType(i));
            }
            schema = null;
            onRow = false;
        }

        /// <summary>PostgreSQL folds unquoted names to lower case, Oracle to upper case.</summary>
        internal static string OracleName(string name) =>
            name == name.ToLowerInvariant() ? name.ToUpperInvariant() : name;

        internal static Type OracleType(Type t) =>
            t == typeof(short) || t == typeof(int) || t == typeof(long) || t == typeof(byte) ? typeof(decimal) : t;

        internal static object ToOracleValue(object v) =>
            v is short || v is int || v is long || v is byte ? Convert.ToDecimal(v, CultureInfo.InvariantCulture) : v;

        /// <summary>
        /// Reads the rest of the current result into memory and lets go of the session, so that
        /// the connection can run other statements while this reader is still in use, as Oracle
        /// allows.
        /// </summary>
        internal void Buffer()
        {
            if (buffered || IsClosed) return;
            if (schema == null)
            {
                try { GetSchemaTable(); } catch (Exception) { }
            }
            var table = new DataTable { Locale = CultureInfo.InvariantCulture };
            for (int i = 0; i < types.Length; i++) table.Columns.Add("c" + i, types[i] ?? typeof(object));
            hasRows = inner.HasRows;
            try
            {
                if (onRow) table.Rows.Add(CurrentValues());
                while (inner.Read()) table.Rows.Add(CurrentValues());
            }
            catch (PostgresException e)
            {
                pendingError = e;
                connection.ReaderFailed();
            }
            try
            {
                inner.Close();
                recordsAffected = inner.RecordsAffected;
            }
            catch (PostgresException) { connection.ReaderFailed(); }
            command?.Dispose();
            inner = table.CreateDataReader();
            buffered = true;
            if (onRow) inner.Read();
        }

        private object[] CurrentValues()
        {
            var values = new object[names.Length];
            for (int i = 0; i < values.Length; i++) values[i] = GetValue(i);
            return values;
        }

        public override bool Read()
        {
            try
            {
                onRow = inner.Read();
            }
            catch (PostgresException e)
            {
                onRow = false;
                connection.ReaderFailed();
                throw OracleException.FromPostgres(e);
            }
            if (!onRow && pendingError != null)
            {
                var e = pendingError;
                pendingError = null;
                throw OracleException.FromPostgres(e);
            }
            return onRow;
        }

        public override bool NextResult()
        {
            if (buffered) return false;
            try
            {
                bool more = inner.NextResult();
                if (more) LoadShape();
                return more;
            }
            catch (PostgresException e)
            {
                connection.ReaderFailed();
                throw OracleException.FromPostgres(e);
            }
        }

        public override void Close()
        {
            if (closed) return;
            closed = true;
            try { inner.Close(); }
            catch (PostgresException) { connection.ReaderFailed(); }
            finally
            {
                if (connection.ActiveReader == this) connection.ActiveReader = null;
                command?.Dispose();
                if (closeConnection) connection.Close();
            }
        }

        public override DataTable GetSchemaTable()
        {
            if (schema != null) return schema;
            var t = inner.GetSchemaTable();
            if (t == null) return null;
            foreach (DataColumn c in t.Columns) c.ReadOnly = false;
            for (int r = 0; r < t.Rows.Count; r++)
            {
                DataRow row = t.Rows[r];
                int ord = t.Columns.Contains("ColumnOrdinal") && row["ColumnOrdinal"] != DBNull.Value
                    ? Convert.ToInt32(row["ColumnOrdinal"], CultureInfo.InvariantCulture) : r;
                if (ord >= 0 && ord < names.Length) row["ColumnName"] = names[ord];
                if (t.Columns.Contains("DataType") && row["DataType"] is Type type) row["DataType"] = OracleType(type);
            }
            return schema = t;
        }

        public override int Depth => inner.Depth;
        public override int FieldCount => names.Length;
        public override bool HasRows => buffered ? hasRows : inner.HasRows;
        public override bool IsClosed => closed || inner.IsClosed;
        public override int RecordsAffected => buffered ? recordsAffected : inner.RecordsAffected;

        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));

        public override string GetName(int ordinal) => names[ordinal];
        public override Type GetFieldType(int ordinal) => types[ordinal];
        public override string GetDataTypeName(int ordinal) => inner.GetDataTypeName(ordinal);

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < names.Length; i++)
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException("No column named " + name + ".");
        }

        public override object GetValue(int ordinal) => ToOracleValue(inner.GetValue(ordinal));

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool IsDBNull(int ordinal) => inner.IsDBNull(ordinal);
        public override string GetString(int ordinal) => inner.GetString(ordinal);
        public override bool GetBoolean(int ordinal) => inner.GetBoolean(ordinal);
        public override char GetChar(int ordinal) => inner.GetChar(ordinal);
        public override Guid GetGuid(int ordinal) => inner.GetGuid(ordinal);
        public override DateTime GetDateTime(int ordinal) => inner.GetDateTime(ordinal);
        public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal), CultureInfo.InvariantCulture);
        public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal), CultureInfo.InvariantCulture);
        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal), CultureInfo.InvariantCulture);
        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal), CultureInfo.InvariantCulture);
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture);
        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture);
        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture);

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) =>
            inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) =>
            inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);

        public override IEnumerator GetEnumerator() => new DbEnumerator(this, closeConnection);

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    public class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter() { }

        public OracleDataAdapter(OracleCommand selectCommand) { SelectCommand = selectCommand; }

        public OracleDataAdapter(string selectCommandText, OracleConnection selectConnection)
        {
            SelectCommand = new OracleCommand(selectCommandText, selectConnection);
        }

        public new OracleCommand SelectCommand
        {
            get => (OracleCommand)base.SelectCommand;
            set => base.SelectCommand = value;
        }
    }
}
