// Stand-in for Devart.Data.Oracle: it hands every statement to a PostgreSQL server through Npgsql.
// This file: OracleDbType, the parameter and the parameter collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Npgsql;
using NpgsqlTypes;

namespace Devart.Data.Oracle
{
    /// <summary>
    /// Only fourteen of the library's Oracle types are listed here; members the library's enum has,
    /// such as Cursor or IntervalDS, do not exist in this stub.
    /// </summary>
    public enum OracleDbType
    {
        VarChar,
        NVarChar,
        Char,
        NChar,
        Number,
        Integer,
        Double,
        Float,
        Date,
        TimeStamp,
        Clob,
        NClob,
        Blob,
        Raw,
    }

    public class OracleParameter : DbParameter
    {
        private string name = "";
        private DbType? dbType;
        private OracleDbType? oracleDbType;

        public OracleParameter() { }

        public OracleParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public OracleParameter(string parameterName, OracleDbType oracleDbType)
        {
            ParameterName = parameterName;
            OracleDbType = oracleDbType;
        }

        /// <summary>The name as given; a leading ':' is allowed and ignored when binding.</summary>
        public override string ParameterName { get => name; set => name = value ?? ""; }

        internal string BareName => name.TrimStart(':', '@');

        public override object Value { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override DbType DbType
        {
            get => dbType ?? ToDbType(OracleDbType);
            set
            {
                dbType = value;
                oracleDbType = FromDbType(value);
            }
        }

        public OracleDbType OracleDbType
        {
            get => oracleDbType ?? Infer(Value);
            set
            {
                oracleDbType = value;
                dbType = ToDbType(value);
            }
        }

        public override void ResetDbType()
        {
            dbType = null;
            oracleDbType = null;
        }

        private static OracleDbType Infer(object v)
        {
            switch (v)
            {
                case DateTime _:
                case OracleDate _:
                    return OracleDbType.Date;
                case byte[] _:
                    return OracleDbType.Raw;
                case double _:
                case float _:
                    return OracleDbType.Double;
                case short _:
                case int _:
                    return OracleDbType.Integer;
                case long _:
                case decimal _:
                case byte _:
                    return OracleDbType.Number;
                default:
                    return OracleDbType.VarChar;
            }
        }

        internal static DbType ToDbType(OracleDbType t)
        {
            switch (t)
            {
                case OracleDbType.Char:
                case OracleDbType.NChar:
                    return DbType.StringFixedLength;
                case OracleDbType.Number: return DbType.Decimal;
                case OracleDbType.Integer: return DbType.Int32;
                case OracleDbType.Double:
                case OracleDbType.Float:
                    return DbType.Double;
                case OracleDbType.Date:
                case OracleDbType.TimeStamp:
                    return DbType.DateTime;
                case OracleDbType.Blob:
                case OracleDbType.Raw:
                    return DbType.Binary;
                default: return DbType.String;
            }
        }

        internal static OracleDbType FromDbType(DbType t)
        {
            switch (t)
            {
                case DbType.StringFixedLength:
                case DbType.AnsiStringFixedLength:
                    return OracleDbType.Char;
                case DbType.Byte:
                case DbType.SByte:
                case DbType.Int16:
                case DbType.UInt16:
                case DbType.Int32:
                    return OracleDbType.Integer;
                case DbType.UInt32:
                case DbType.Int64:
                case DbType.UInt64:
                case DbType.Decimal:
                case DbType.Currency:
                case DbType.VarNumeric:
                case DbType.Boolean:
                    return OracleDbType.Number;
                case DbType.Double: return OracleDbType.Double;
                case DbType.Single: return OracleDbType.Float;
                case DbType.Date:
                case DbType.DateTime:
                case DbType.Time:
                    return OracleDbType.Date;
                case DbType.DateTime2:
                case DbType.DateTimeOffset:
                    return OracleDbType.TimeStamp;
                case DbType.Binary:
                case DbType.Guid:
                    return OracleDbType.Raw;
                default: return OracleDbType.VarChar;
            }
        }

        /// <summary>
        /// The Npgsql form. Text goes with the PostgreSQL type unknown, so the server reads it as
        /// the column it meets needs, like Oracle's implicit conversion of a bound string.
        /// </summary>
        internal NpgsqlParameter ToNpgsql()
        {
            object v = Value;
            if (v is OracleDate od) v = od.IsNull ? null : (object)od.Value;
            if (v == null) v = DBNull.Value;
            var p = new NpgsqlParameter { ParameterName = BareName, Direction = Direction, IsNullable = IsNullable };
            if (Size > 0) p.Size = Size;
            bool text = dbType == null
                ? v is string || v is char || v is DBNull
                : dbType == DbType.String || dbType == DbType.AnsiString
                  || dbType == DbType.StringFixedLength || dbType == DbType.AnsiStringFixedLength;
            if (v is string || (text && Direction == ParameterDirection.Input))
            {
                p.NpgsqlDbType = NpgsqlDbType.Unknown;
                p.Value = v is DBNull || v is string ? v : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            else
            {
                if (dbType != null) p.DbType = dbType == DbType.Date ? DbType.DateTime : dbType.Value;
                p.Value = v;
            }
            return p;
        }
    }

    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> items = new List<OracleParameter>();

        public override int Count => items.Count;
        public override object SyncRoot => ((ICollection)items).SyncRoot;
        public override bool IsFixedSize => false;
        public override bool IsReadOnly => false;
        public override bool IsSynchronized => false;

        public new OracleParameter this[int index]
        {
            get => items[index];
            set => items[index] = value;
        }

        public new OracleParameter this[string parameterName]
        {
            get => items[Find(parameterName)];
            set => items[Find(parameterName)] = value;
        }

        public OracleParameter Add(OracleParameter parameter)
        {
            items.Add(parameter ?? throw new ArgumentNullException(nameof(parameter)));
            return parameter;
        }

        public OracleParameter Add(string parameterName, OracleDbType oracleDbType) =>
            Add(new OracleParameter(parameterName, oracleDbType));

        public OracleParameter AddWithValue(string parameterName, object value) =>
            Add(new OracleParameter(parameterName, value));

        public override int Add(object value)
        {
            Add(Cast(value));
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (var v in values) Add(v);
        }

        public override void Clear() => items.Clear();
        public override bool Contains(object value) => value is OracleParameter p && items.Contains(p);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => value is OracleParameter p ? items.IndexOf(p) : -1;

        public override int IndexOf(string parameterName)
        {
            string bare = (parameterName ?? "").TrimStart(':', '@');
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(items[i].BareName, bare, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        public override void Insert(int index, object value) => items.Insert(index, Cast(value));
        public override void Remove(object value) => items.Remove(Cast(value));
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(Find(parameterName));

        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => items[Find(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => items[index] = Cast(value);
        protected override void SetParameter(string parameterName, DbParameter value) => items[Find(parameterName)] = Cast(value);

        private int Find(string parameterName)
        {
            int i = IndexOf(parameterName);
            if (i < 0) throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            return i;
        }

        private static OracleParameter Cast(object value) =>
            value as OracleParameter ?? throw new InvalidCastException("Only OracleParameter objects can be added.");
    }
}
