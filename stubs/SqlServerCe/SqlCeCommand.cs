// Stand-in for System.Data.SqlServerCe.SqlCeCommand, SqlCeParameter and SqlCeParameterCollection (SQL Server
// Compact): the command text is taken in SQL CE's dialect (SqlCeDialect) and run on SQLite through
// Mono.Data.Sqlite; values are bound as parameters as SQL CE keeps them (dates as 'yyyy-MM-dd HH:mm:ss.fff').
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private string commandText;
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();
        private int commandTimeout = 30;
        private CommandType commandType = CommandType.Text;

        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText)
        {
            this.commandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection, SqlCeTransaction transaction)
            : this(commandText, connection)
        {
            this.transaction = transaction;
        }

        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value; }
        }

        public override int CommandTimeout
        {
            get { return commandTimeout; }
            set { commandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return commandType; }
            // The value is only stored: Build always runs CommandText as SQL text, so TableDirect
            // is accepted but never acts as it does in SQL Server Compact, where CommandText then
            // names a table whose rows are returned.
            set
            {
                if (value == CommandType.StoredProcedure) throw new ArgumentException("SQL Server Compact does not support stored procedures.");
                commandType = value;
            }
        }

        public new SqlCeConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlCeConnection)value; }
        }

        public new SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        /// <summary>
        /// Build never hands this transaction to the SQLite command, whereas SqlCeCommand runs
        /// within the transaction set here.
        /// </summary>
        public new SqlCeTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (SqlCeTransaction)value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public override void Cancel()
        {
        }

        /// <summary>
        /// Prepare does nothing in this stub, whereas SqlCeCommand.Prepare creates a compiled
        /// version of the command on the data source.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter();
        }

        public new SqlCeParameter CreateParameter()
        {
            return new SqlCeParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Build())
            {
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                catch (SqliteException e)
                {
                    throw new SqlCeException(e.Message, e);
                }
            }
        }

        public override object ExecuteScalar()
        {
            using (SqlCeDataReader reader = ExecuteReader())
            {
                return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
            }
        }

        public new SqlCeDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand cmd = Build();
            try
            {
                return new SqlCeDataReader(cmd, cmd.ExecuteReader(behavior & ~CommandBehavior.CloseConnection),
                    (behavior & CommandBehavior.CloseConnection) != 0 ? connection : null);
            }
            catch (SqliteException e)
            {
                cmd.Dispose();
                throw new SqlCeException(e.Message, e);
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        /// <summary>The SQLite command for this text, parameters and connection.</summary>
        private SqliteCommand Build()
        {
            if (connection == null || connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            }
            SharedDb db = connection.Db;
            bool schemaViews;
            string text = SqlCeDialect.Rewrite(commandText, ValueOf, out schemaViews);
            if (schemaViews)
            {
                SqlCeSchemaViews.Ensure(db);
            }
            SqliteCommand cmd = new SqliteCommand(text, db.Conn);
            cmd.CommandTimeout = commandTimeout;
            foreach (SqlCeParameter p in parameters)
            {
                cmd.Parameters.Add(new SqliteParameter(NameOf(p.ParameterName), ToSqlite(p.Value)));
            }
            return cmd;
        }

        private object ValueOf(string name)
        {
            foreach (SqlCeParameter p in parameters)
            {
                if (string.Equals(NameOf(p.ParameterName), name, StringComparison.OrdinalIgnoreCase)) return p.Value;
            }
            return null;
        }

        private static string NameOf(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            return name[0] == '@' || name[0] == ':' || name[0] == '$' ? name : "@" + name;
        }

        /// <summary>The value as SQLite keeps it.</summary>
        internal static object ToSqlite(object value)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is Enum) return System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (value is char || value is Guid) return value.ToString();
            // SQL Server Compact keeps a numeric exactly, but here a decimal becomes a double and
            // loses digits past about 15 to 17 significant ones: 12345678901234567.89m is bound as
            // 12345678901234568.
            if (value is decimal) return (double)(decimal)value;
            return value;
        }
    }

    public sealed class SqlCeParameter : DbParameter
    {
        private object value;
        private DbType dbType = DbType.String;
        private bool dbTypeSet;

        public SqlCeParameter()
        {
        }

        public SqlCeParameter(string parameterName, object value)
        {
            this.ParameterName = parameterName;
            this.Value = value;
        }

        public SqlCeParameter(string parameterName, DbType dbType)
        {
            this.ParameterName = parameterName;
            this.DbType = dbType;
        }

        public override DbType DbType
        {
            get { return dbTypeSet || value == null || value is DBNull ? dbType : TypeOf(value); }
            set { dbType = value; dbTypeSet = true; }
        }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override string ParameterName { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; }

        public override object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public override void ResetDbType()
        {
            dbTypeSet = false;
        }

        private static DbType TypeOf(object v)
        {
            switch (Type.GetTypeCode(v.GetType()))
            {
                case TypeCode.Boolean: return DbType.Boolean;
                case TypeCode.Byte: return DbType.Byte;
                case TypeCode.Int16: return DbType.Int16;
                case TypeCode.Int32: return DbType.Int32;
                case TypeCode.Int64: return DbType.Int64;
                case TypeCode.Single: return DbType.Single;
                case TypeCode.Double: return DbType.Double;
                case TypeCode.Decimal: return DbType.Decimal;
                case TypeCode.DateTime: return DbType.DateTime;
                default: return v is byte[] ? DbType.Binary : v is Guid ? DbType.Guid : DbType.String;
            }
        }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlCeParameter(parameterName, value));
        }

        public SqlCeParameter Add(SqlCeParameter parameter)
        {
            items.Add(parameter);
            return parameter;
        }

        public SqlCeParameter Add(string parameterName, object value)
        {
            return Add(new SqlCeParameter(parameterName, value));
        }

        public new SqlCeParameter this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public new SqlCeParameter this[string parameterName]
        {
            get { return items[IndexOf(parameterName)]; }
            set { items[IndexOf(parameterName)] = value; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override object SyncRoot
        {
            get { return ((ICollection)items).SyncRoot; }
        }

        public override bool IsFixedSize
        {
            get { return false; }
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override bool IsSynchronized
        {
            get { return false; }
        }

        public override int Add(object value)
        {
            items.Add((SqlCeParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object v in values) Add(v);
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return items.Contains(value as SqlCeParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return items[IndexOf(parameterName)];
        }

        public override int IndexOf(object value)
        {
            return items.IndexOf(value as SqlCeParameter);
        }

        public override int IndexOf(string parameterName)
        {
            string name = (parameterName ?? "").TrimStart('@');
            return items.FindIndex(p => string.Equals((p.ParameterName ?? "").TrimStart('@'), name, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, (SqlCeParameter)value);
        }

        public override void Remove(object value)
        {
            items.Remove(value as SqlCeParameter);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            items.RemoveAt(IndexOf(parameterName));
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = (SqlCeParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            items[IndexOf(parameterName)] = (SqlCeParameter)value;
        }
    }
}
