// Stand-in for System.Data.SqlServerCe.SqlCeDataReader and SqlCeDataAdapter (SQL Server Compact), over
// Mono.Data.Sqlite's reader: values come back in SQL CE's types (int columns, identities, COUNT/MAX/SUM of
// them as Int32; bigint as Int64; bit as Boolean; datetime as DateTime; money as Decimal).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Reads through the SQLite reader and changes only values and types. GetValue narrows an Int64
    /// to Int32 wherever GetFieldType maps the column to int, and the typed getters and
    /// GetSchemaTable build on those two.
    /// </summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader inner;
        private readonly SqlCeConnection closeWith;

        internal SqlCeDataReader(SqliteCommand command, SqliteDataReader inner, SqlCeConnection closeWith)
        {
            this.command = command;
            this.inner = inner;
            this.closeWith = closeWith;
        }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override bool Read()
        {
            return inner.Read();
        }

        public override bool NextResult()
        {
            return inner.NextResult();
        }

        public override void Close()
        {
            if (inner.IsClosed) return;
            inner.Close();
            command.Dispose();
            if (closeWith != null) closeWith.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }

        public override Type GetFieldType(int ordinal)
        {
            return Map(inner.GetFieldType(ordinal), inner.GetDataTypeName(ordinal));
        }

        /// <summary>SQLite's integers are Int64; SQL CE gives Int32 except for bigint.</summary>
        private static Type Map(Type type, string declared)
        {
            if (type == typeof(long) && !string.Equals(declared, "bigint", StringComparison.OrdinalIgnoreCase))
            {
                return typeof(int);
            }
            return type;
        }

        public override object GetValue(int ordinal)
        {
            object v;
            try
            {
                v = inner.GetValue(ordinal);
            }
            catch (FormatException)
            {
                // text SQL CE would not have stored in a typed column reads as NULL
                return DBNull.Value;
            }
            catch (InvalidCastException)
            {
                return DBNull.Value;
            }
            if (v is long && GetFieldType(ordinal) == typeof(int) && (long)v >= int.MinValue && (long)v <= int.MaxValue)
            {
                return (int)(long)v;
            }
            return v;
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }
        /// <summary>
        /// Every typed getter converts GetValue's result through Convert, so GetInt32 converts a
        /// text or Int64 value. SQL CE's getters perform no conversion and need the column's own
        /// type. GetString on a NULL gives an empty string here.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override Guid GetGuid(int ordinal) { object v = GetValue(ordinal); return v is Guid ? (Guid)v : new Guid(v.ToString()); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }

        /// <summary>SQLite's schema table, with the types as SQL CE gives them.</summary>
        public override DataTable GetSchemaTable()
        {
            DataTable schema = inner.GetSchemaTable();
            foreach (DataColumn c in schema.Columns) c.ReadOnly = false;
            for (int i = 0; i < schema.Rows.Count; i++)
            {
                DataRow row = schema.Rows[i];
                string declared = row["DataTypeName"] as string ?? "";
                row["DataType"] = Map(row["DataType"] as Type, declared);
                if (string.Equals(declared, "money", StringComparison.OrdinalIgnoreCase))
                {
                    row["NumericPrecision"] = (short)19;
                    row["NumericScale"] = (short)255;
                    row["ColumnSize"] = 8;
                }
                else if (row["DataType"] as Type == typeof(decimal))
                {
                    if (row["NumericPrecision"] is DBNull) row["NumericPrecision"] = (short)0;
                    if (row["NumericScale"] is DBNull) row["NumericScale"] = (short)0;
                }
            }
            return schema;
        }
    }

    /// <summary>
    /// Only these constructors are given. SQL CE's adapter also takes a connection string and has
    /// SqlCeCommand-typed Select, Insert, Update and Delete commands and RowUpdating and RowUpdated
    /// events.
    /// </summary>
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter()
        {
        }

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            this.SelectCommand = selectCommand;
        }

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection connection)
        {
            this.SelectCommand = new SqlCeCommand(selectCommandText, connection);
        }
    }
}
