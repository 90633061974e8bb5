/*
 * Runs SQL against a SQL Server Compact file through a single connection field. That connection is
 * opened for each command, or held open for a whole transaction. CreateCommand and EndCommand
 * bracket every Execute and GetDataTable call: outside a transaction they open and close the
 * connection through SqlCeConnectionPool, and inside one they attach the shared transaction and
 * leave the connection open. Schema information is read once per file into a static cache keyed by
 * the lowercase data source and shared by every instance for that file. The cache entry is dropped
 * when a CREATE, ALTER or DROP statement runs or ReloadDbSchema is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using Renrafen.CommonUtil;

namespace DataUtil
{
    /// <summary>
    /// SQL Server Compact数据库操作类：与AccessHelper做同样的事。
    /// 未开启事务时每次操作打开并关闭连接；开启事务后共用一个连接，直到最外层的Commit或Rollback。
    /// 表、字段、主键、外键从INFORMATION_SCHEMA读取，按数据库文件缓存。
    /// </summary>
    public class SqlServerCeHelper : IDbHelper
    {
        #region private copy
        /// <summary>
        /// 数据库连接
        /// </summary>
        private SqlCeConnection ceConn;
        /// <summary>
        /// 事务
        /// </summary>
        private SqlCeTransaction ceTrans;
        /// <summary>
        /// 连接字符串
        /// </summary>
        private string connString;
        /// <summary>
        /// 是否使用了事务
        /// </summary>
        private bool useTrans;
        /// <summary>
        /// 是否正在忙碌
        /// </summary>
        private bool isBusying;
        /// <summary>
        /// 事务嵌套数量
        /// </summary>
        private int beginNum;
        /// <summary>
        /// Only Dispose reads this flag; it makes repeated Dispose calls skip the release.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// 数据库文件（结构缓存的键）
        /// </summary>
        private string schemaKey;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数，连接配置的SQL Server Compact数据库（AppConfig.SqlServerCe_Conn）
        /// </summary>
        public SqlServerCeHelper()
            : this(null)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SqlServerCeHelper(string connString)
        {
            // A null, empty or blank string falls back to the configured connection string.
            if (connString == null || connString.Trim().Length <= 0)
            {
                connString = AppConfig.SqlServerCe_Conn;
            }
            this.connString = connString;
            // This connection object is only used to parse the data source and is never opened;
            // lowercasing lets "Data.sdf" and "data.sdf" share one cache entry.
            this.schemaKey = new SqlCeConnection(connString).DataSource.ToLower();
            this.ceConn = null;
            this.ceTrans = null;
            this.useTrans = false;
            this.isBusying = false;
            this.disposed = false;
        }
        #endregion

        #region IDbHelper 成员

        /// <summary>
        /// 返回数据库类型枚举
        /// </summary>
        public DbTypeEnum DataBaseType
        {
            get { return DbTypeEnum.SqlServerCe; }
        }

        /// <summary>
        /// 获取上次操作插入的id（表中最大的id；在插入所在的事务中读取）
        /// </summary>
        public int GetLastInsertId(string tableName, string idFieldName)
        {
            // Runs through ExecuteScalar, so inside an open transaction it sees the uncommitted
            // insert; on an empty table max returns NULL, which is passed to DataConvert.ToInt.
            string sql = "select max([" + idFieldName + "]) from " + tableName;
            return DataConvert.ToInt(this.ExecuteScalar(sql));
        }

        /// <summary>
        /// 判断是否存在字段
        /// </summary>
        public bool IfExistField(string tableName, string fieldName)
        {
            // Uses the cached schema, so a column added elsewhere is seen only after the cache
            // entry is dropped.
            return this.GetField(tableName, fieldName) != null;
        }

        /// <summary>
        /// 是否正在忙碌
        /// </summary>
        public bool IsBusying
        {
            get { return isBusying; }
            set { isBusying = value; }
        }

        /// <summary>
        /// 打开连接：事务中沿用已打开的连接
        /// </summary>
        private void OpenConnection()
        {
            // Inside a transaction the connection is already set and is kept; outside one, each
            // command gets a newly opened connection from the pool.
            if (this.ceConn == null)
            {
                this.ceConn = SqlCeConnectionPool.GetConnection(this.connString);
                // IsBusying is true while this helper holds an open connection, unless a caller
                // sets it directly.
                this.isBusying = true;
            }
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        private void CloseConnection()
        {
            // Releasing unregisters the connection from the pool and disposes it; with a null
            // connection the pool call returns at once.
            SqlCeConnectionPool.ReleaseConnection(this.ceConn);
            this.ceConn = null;
            this.isBusying = false;
        }

        /// <summary>
        /// 创建命令：未使用事务时打开连接
        /// </summary>
        private SqlCeCommand CreateCommand(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            // Outside a transaction each command opens its own connection here, and EndCommand
            // must close it afterwards.
            if (!this.useTrans)
            {
                this.OpenConnection();
            }
            SqlCeCommand ceCmd = new SqlCeCommand(sql, this.ceConn);
            if (this.useTrans)
            {
                // Attaching the shared transaction makes every command issued between
                // BeginTransaction and the outermost Commit or Rollback part of the same unit of
                // work.
                ceCmd.Transaction = this.ceTrans;
            }
            ceCmd.CommandType = cmdType;
            if (listParameter != null)
            {
                foreach (DbParameter param in listParameter)
                {
                    // Only name, value and direction are copied from each generic parameter; the
                    // SqlCe parameter type is inferred from the value, and null becomes DBNull
                    // through OperateParamValue.
                    SqlCeParameter ceParam = new SqlCeParameter(param.ParameterName, this.OperateParamValue(param.Value));
                    ceParam.Direction = param.Direction;
                    ceParam.IsNullable = true;
                    ceCmd.Parameters.Add(ceParam);
                }
            }
            return ceCmd;
        }

        /// <summary>
        /// 处理参数的值
        /// </summary>
        private object OperateParamValue(object paramValue)
        {
            if (paramValue == null)
            {
                // ADO.NET treats DBNull.Value, not null, as SQL NULL in parameters.
                return DBNull.Value;
            }
            return paramValue;
        }

        /// <summary>
        /// 命令执行完毕：未使用事务时关闭连接
        /// </summary>
        private void EndCommand(SqlCeCommand ceCmd)
        {
            // Inside a transaction the connection must stay open for the next command, so only the
            // command is disposed.
            if (!this.useTrans)
            {
                this.CloseConnection();
            }
            if (ceCmd != null)
            {
                ceCmd.Dispose();
            }
        }

        public int ExecuteNonQuery(string sql)
        {
            return this.ExecuteNonQuery(sql, CommandType.Text, null);
        }

        public int ExecuteNonQuery(string sql, CommandType cmdType)
        {
            return this.ExecuteNonQuery(sql, cmdType, null);
        }

        public int ExecuteNonQuery(string sql, IList<DbParameter> listParameter)
        {
            return this.ExecuteNonQuery(sql, CommandType.Text, listParameter);
        }

        /// <summary>
        /// 执行增删改
        /// </summary>
        /// <returns>影响的行数</returns>
        public int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            SqlCeCommand ceCmd = null;
            try
            {
                ceCmd = this.CreateCommand(sql, cmdType, listParameter);
                return ceCmd.ExecuteNonQuery();
            }
            finally
            {
                // EndCommand sits in the finally block, so the connection is closed even when the
                // statement throws.
                this.EndCommand(ceCmd);
                // 建表、改表后数据库结构的缓存作废（DBUpdateUtil执行升级脚本后不调用ReloadDbSchema）
                string head = sql == null ? "" : sql.TrimStart().ToUpper();
                // Tests the first word after leading spaces in any case, so "  alter table t add c
                // int" matches; this runs even when the statement failed.
                if (head.StartsWith("CREATE") || head.StartsWith("ALTER") || head.StartsWith("DROP"))
                {
                    lock (lockObj)
                    {
                        // Removing the entry makes the next schema read query INFORMATION_SCHEMA
                        // again.
                        schemas.Remove(this.schemaKey);
                    }
                }
            }
        }

        public object ExecuteScalar(string sql)
        {
            return this.ExecuteScalar(sql, CommandType.Text, null);
        }

        public object ExecuteScalar(string sql, CommandType cmdType)
        {
            return this.ExecuteScalar(sql, cmdType, null);
        }

        public object ExecuteScalar(string sql, IList<DbParameter> listParameter)
        {
            return this.ExecuteScalar(sql, CommandType.Text, listParameter);
        }

        /// <summary>
        /// 执行Scalar
        /// </summary>
        public object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            SqlCeCommand ceCmd = null;
            try
            {
                ceCmd = this.CreateCommand(sql, cmdType, listParameter);
                return ceCmd.ExecuteScalar();
            }
            finally
            {
                this.EndCommand(ceCmd);
            }
        }

        public DataTable GetDataTable(string sql)
        {
            return this.GetDataTable(sql, CommandType.Text, null);
        }

        public DataTable GetDataTable(string sql, CommandType cmdType)
        {
            return this.GetDataTable(sql, cmdType, null);
        }

        public DataTable GetDataTable(string sql, IList<DbParameter> listParameter)
        {
            return this.GetDataTable(sql, CommandType.Text, listParameter);
        }

        /// <summary>
        /// 获取数据表结果集
        /// </summary>
        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            DataTable myDataTable = new DataTable();
            SqlCeCommand ceCmd = null;
            try
            {
                ceCmd = this.CreateCommand(sql, cmdType, listParameter);
                using (SqlCeDataAdapter ceDa = new SqlCeDataAdapter(ceCmd))
                {
                    // The adapter uses the command's already open connection, and the table takes
                    // whatever columns the result set has.
                    ceDa.Fill(myDataTable);
                }
            }
            finally
            {
                this.EndCommand(ceCmd);
            }
            return myDataTable;
        }

        public DataTable GetDataTable(string sql, long pageIndex, long pageSize)
        {
            return this.GetDataTable(sql, CommandType.Text, null, pageIndex, pageSize);
        }

        public DataTable GetDataTable(string sql, CommandType cmdType, long pageIndex, long pageSize)
        {
            return this.GetDataTable(sql, cmdType, null, pageIndex, pageSize);
        }

        public DataTable GetDataTable(string sql, IList<DbParameter> listParameter, long pageIndex, long pageSize)
        {
            return this.GetDataTable(sql, CommandType.Text, listParameter, pageIndex, pageSize);
        }

        /// <summary>
        /// 获取数据表（翻页获取，页索引从1开始）：同AccessHelper，读过前面各页的行，复制本页的行
        /// </summary>
        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize)
        {
            DataTable dt = new DataTable();
            // Rows are counted from 1; with pageIndex 2 and pageSize 10, startRow is 10 and endRow
            // 19, so rows 11 to 20 are the page.
            long startRow = pageSize * (pageIndex - 1);
            long endRow = startRow + pageSize - 1;
            long currRow = 0;
            SqlCeCommand ceCmd = null;
            try
            {
                ceCmd = this.CreateCommand(sql, cmdType, listParameter);
                using (SqlCeDataReader ceDr = ceCmd.ExecuteReader())
                {
                    for (int i = 0; i < ceDr.FieldCount; i++)
                    {
                        // Columns are built from the reader's names and types, so a page has the
                        // same columns as an unpaged read.
                        dt.Columns.Add(ceDr.GetName(i), ceDr.GetFieldType(i));
                    }
                    while (ceDr.Read())
                    {
                        currRow++;
                        if (currRow > startRow)
                        {
                            DataRow newRow = dt.NewRow();
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                newRow[i] = ceDr.GetValue(i);
                            }
                            dt.Rows.Add(newRow);
                        }
                        // The check comes after the copy, so row endRow + 1 is the last one kept;
                        // in the example row 20 is copied and the loop stops, giving exactly 10
                        // rows.
                        if (currRow > endRow)
                        {
                            // Stopping here avoids reading the rows of later pages.
                            break;
                        }
                    }
                }
            }
            finally
            {
                this.EndCommand(ceCmd);
            }
            return dt;
        }

        /// <summary>
        /// 执行sql，返回第一行第一列；sql中的{0}、{1}…依次取values的值，作为参数传入
        /// </summary>
        public object GetObjectBySql(string sql, params object[] values)
        {
            // DbUtil turns each {n} into a parameter and calls back into this helper's own query
            // methods.
            return DbUtil.GetObjectBySql(this, sql, values);
        }

        /// <summary>
        /// 开启事务（SQL Server Compact的默认隔离级别ReadCommitted）
        /// </summary>
        public void BeginTransaction()
        {
            this.BeginTransaction(IsolationLevel.ReadCommitted);
        }

        /// <summary>
        /// 开启事务：只有最外层开启真正的事务，嵌套的开启只计数
        /// </summary>
        public void BeginTransaction(IsolationLevel level)
        {
            // The connection is opened before the check; for the outermost call it stays open
            // until EndTransaction, and for nested calls the existing one is kept.
            this.OpenConnection();
            if (this.useTrans == false)
            {
                // Only the outermost call creates the SqlCeTransaction, and beginNum stays 0 for
                // it.
                this.ceTrans = this.ceConn.BeginTransaction(level);
                this.useTrans = true;
            }
            else
            {
                // Each nested call adds one; two Begin calls leave beginNum at 1, so the first
                // Commit only lowers it to 0 and the second does the real commit.
                this.beginNum++;
            }
        }

        /// <summary>
        /// 提交事务：最外层提交，内层只减计数
        /// </summary>
        public void Commit()
        {
            // An inner Commit returns here without touching the transaction.
            if (this.beginNum > 0)
            {
                this.beginNum--;
                return;
            }
            try
            {
                if (this.ceTrans != null)
                {
                    this.ceTrans.Commit();
                }
            }
            finally
            {
                // Runs in the finally block, so the state is reset and the connection closed even
                // if the commit throws.
                this.EndTransaction();
            }
        }

        /// <summary>
        /// 回滚事务：最外层回滚，内层只减计数
        /// </summary>
        public void Rollback()
        {
            // An inner Rollback only lowers the count; the outermost call decides whether the work
            // is rolled back.
            if (this.beginNum > 0)
            {
                this.beginNum--;
                return;
            }
            try
            {
                if (this.ceTrans != null && this.ceConn != null)
                {
                    this.ceTrans.Rollback();
                }
            }
            finally
            {
                this.EndTransaction();
            }
        }

        private void EndTransaction()
        {
            // Reached only when beginNum is 0, so clearing useTrans returns the helper to opening
            // a connection per command.
            this.useTrans = false;
            this.ceTrans = null;
            if (this.ceConn != null)
            {
                this.CloseConnection();
            }
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Releases any open connection through the pool and forgets the transaction; after the
        /// first call the disposed flag makes later calls skip the release.
        /// </summary>
        public void Dispose()
        {
            if (!this.disposed)
            {
                if (this.ceConn != null)
                {
                    SqlCeConnectionPool.ReleaseConnection(this.ceConn);
                    this.ceConn = null;
                }
                this.ceTrans = null;
                this.useTrans = false;
            }
            this.disposed = true;
            GC.SuppressFinalize(this);
        }

        #endregion

        #region 数据库结构

        /// <summary>
        /// 一个数据库文件的结构（表名、视图名及其他缓存均以小写名称为键）
        /// </summary>
        private class Schema
        {
            /// <summary>
            /// Tables and Views keep names as returned by the database, while the three Hashtables
            /// are keyed by lowercase table name and hold lists of key column names, Field objects
            /// and ForeignKey objects.
            /// </summary>
            public IList<string> Tables = new List<string>();
            public IList<string> Views = new List<string>();
            public Hashtable PrimaryKeys = new Hashtable();
            public Hashtable Columns = new Hashtable();
            public Hashtable ForeignKeys = new Hashtable();
        }

        /// <summary>
        /// 各数据库文件的结构，以数据源为键
        /// </summary>
        private static Hashtable schemas = new Hashtable();
        /// <summary>
        /// Guards the static schemas table; every read, store and removal of a cache entry locks
        /// it.
        /// </summary>
        private static object lockObj = new object();

        /// <summary>
        /// 读取（或取缓存的）数据库结构
        /// </summary>
        private Schema GetSchema()
        {
            // The cache is checked under the lock, but the queries below run without it, so two
            // threads that both miss the cache may each build a schema, and the one stored last is
            // kept.
            string key = this.schemaKey;
            lock (lockObj)
            {
                Schema cached = (Schema)schemas[key];
                if (cached != null)
                {
                    return cached;
                }
            }
            Schema schema = new Schema();
            // All schema queries go through GetDataTable, so inside an open transaction they run
            // on the transaction's connection.
            DataTable dt = this.GetDataTable("SELECT TABLE_NAME, TABLE_TYPE FROM INFORMATION_SCHEMA.TABLES");
            foreach (DataRow row in dt.Rows)
            {
                string type = row["TABLE_TYPE"].ToString().ToUpper();
                // Rows with any other TABLE_TYPE are skipped.
                if (type == "VIEW")
                {
                    schema.Views.Add(row["TABLE_NAME"].ToString());
                }
                else if (type == "TABLE")
                {
                    schema.Tables.Add(row["TABLE_NAME"].ToString());
                }
            }

            // Primary keys are read before columns because each column's IsKey is set from this
            // map; ORDINAL_POSITION keeps composite key columns in key order.
            dt = this.GetDataTable("SELECT k.TABLE_NAME, k.COLUMN_NAME FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE k"
                + " INNER JOIN INFORMATION_SCHEMA.TABLE_CONSTRAINTS c ON k.CONSTRAINT_NAME = c.CONSTRAINT_NAME"
                + " WHERE c.CONSTRAINT_TYPE = 'PRIMARY KEY' ORDER BY k.TABLE_NAME, k.ORDINAL_POSITION");
            foreach (DataRow row in dt.Rows)
            {
                string tableName = row["TABLE_NAME"].ToString().Trim().ToLower();
                IList<string> keys = (IList<string>)schema.PrimaryKeys[tableName];
                if (keys == null)
                {
                    keys = new List<string>();
                    schema.PrimaryKeys.Add(tableName, keys);
                }
                // Names are trimmed and lowercased so the lookup methods can lowercase their
                // argument and compare directly.
                keys.Add(row["COLUMN_NAME"].ToString().Trim().ToLower());
            }

            dt = this.GetDataTable("SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE, COLUMN_HASDEFAULT, COLUMN_DEFAULT, IS_NULLABLE,"
                + " AUTOINC_INCREMENT, DESCRIPTION FROM INFORMATION_SCHEMA.COLUMNS ORDER BY TABLE_NAME, ORDINAL_POSITION");
            foreach (DataRow row in dt.Rows)
            {
                string tableName = row["TABLE_NAME"].ToString().Trim().ToLower();
                IList<Field> fields = (IList<Field>)schema.Columns[tableName];
                if (fields == null)
                {
                    fields = new List<Field>();
                    schema.Columns.Add(tableName, fields);
                }
                Field field = new Field();
                field.FieldName = row["COLUMN_NAME"].ToString().Trim().ToLower();
                field.FieldTypeString = row["DATA_TYPE"].ToString();
                // For example "nvarchar" is not listed in GetDataType and maps to DbType.String.
                field.FieldType = this.GetDataType(field.FieldTypeString);
                field.HasDefault = DataConvert.ToBoolean(row["COLUMN_HASDEFAULT"]);
                // The default value is kept only when COLUMN_HASDEFAULT is true; otherwise it is
                // null.
                field.DefaultValue = field.HasDefault ? row["COLUMN_DEFAULT"] : null;
                field.Is_Nullable = row["IS_NULLABLE"].ToString().ToUpper() == "YES";
                // Any non-null AUTOINC_INCREMENT marks the column as auto-increment.
                field.AutoIncrease = !(row["AUTOINC_INCREMENT"] is DBNull);
                field.FieldDesc = DataConvert.ToString(row["DESCRIPTION"]);
                IList<string> keys = (IList<string>)schema.PrimaryKeys[tableName];
                // Every column of a composite key is marked as a key.
                field.IsKey = keys != null && keys.Contains(field.FieldName);
                fields.Add(field);
            }

            // Each referencing column is paired with the referenced column at the same ordinal
            // position, so a two-column foreign key yields two rows rather than four.
            dt = this.GetDataTable("SELECT rc.CONSTRAINT_TABLE_NAME AS FK_TABLE_NAME, fk.COLUMN_NAME AS FK_COLUMN_NAME,"
                + " rc.UNIQUE_CONSTRAINT_TABLE_NAME AS PK_TABLE_NAME, pk.COLUMN_NAME AS PK_COLUMN_NAME"
                + " FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS rc"
                + " INNER JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE fk ON fk.CONSTRAINT_NAME = rc.CONSTRAINT_NAME"
                + " INNER JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE pk ON pk.CONSTRAINT_NAME = rc.UNIQUE_CONSTRAINT_NAME"
                + " AND pk.ORDINAL_POSITION = fk.ORDINAL_POSITION");
            foreach (DataRow row in dt.Rows)
            {
                ForeignKey foreignKey = new ForeignKey();
                foreignKey.TableName = row["FK_TABLE_NAME"].ToString().Trim().ToLower();
                foreignKey.FieldName = row["FK_COLUMN_NAME"].ToString().Trim().ToLower();
                foreignKey.ParentTableName = row["PK_TABLE_NAME"].ToString().Trim().ToLower();
                foreignKey.ParentFieldName = row["PK_COLUMN_NAME"].ToString().Trim().ToLower();
                // Keyed by the referencing (child) table, so GetChildTableInfo has to scan all
                // entries to find the children of a given parent.
                IList<ForeignKey> fks = (IList<ForeignKey>)schema.ForeignKeys[foreignKey.TableName];
                if (fks == null)
                {
                    fks = new List<ForeignKey>();
                    schema.ForeignKeys.Add(foreignKey.TableName, fks);
                }
                fks.Add(foreignKey);
            }

            lock (lockObj)
            {
                // Indexer assignment overwrites an entry another thread stored meanwhile, where
                // Add would throw.
                schemas[key] = schema;
            }
            return schema;
        }

        /// <summary>
        /// SQL Server Compact的类型名对应的DbType
        /// </summary>
        private DbType GetDataType(string dataType)
        {
            // Matching is case-insensitive, and any name not listed, including the character and
            // text types, maps to DbType.String.
            switch (dataType.ToLower())
            {
                case "int":
                    return DbType.Int32;
                case "bigint":
                    return DbType.Int64;
                case "smallint":
                    return DbType.Int16;
                case "tinyint":
                    return DbType.Byte;
                case "bit":
                    return DbType.Boolean;
                case "datetime":
                    return DbType.DateTime;
                case "money":
                case "numeric":
                case "decimal":
                    return DbType.Decimal;
                case "float":
                    return DbType.Double;
                case "real":
                    return DbType.Single;
                case "uniqueidentifier":
                    return DbType.Guid;
                case "image":
                case "varbinary":
                case "binary":
                    return DbType.Binary;
                default:
                    return DbType.String;
            }
        }

        /// <summary>
        /// 重新获取数据库结构
        /// </summary>
        public void ReloadDbSchema()
        {
            lock (lockObj)
            {
                // Removing the entry first forces GetSchema to query the database, and the new
                // result is then shared by all helpers on the same file.
                schemas.Remove(this.schemaKey);
            }
            this.GetSchema();
        }

        /// <summary>
        /// 获取指定表或视图的所有字段（副本），表不存在时返回null
        /// </summary>
        public IList<Field> GetFields(string tableName)
        {
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return null;
            }
            // A null or blank name gives null before the cache is touched; other names are trimmed
            // and lowercased to match the keys.
            IList<Field> fields = (IList<Field>)this.GetSchema().Columns[tableName.Trim().ToLower()];
            if (fields == null)
            {
                return null;
            }
            IList<Field> listField = new List<Field>();
            foreach (Field f in fields)
            {
                // Clones are returned so callers can change the fields without altering the shared
                // cache.
                listField.Add(f.Clone());
            }
            return listField;
        }

        /// <summary>
        /// 根据表或视图名和字段名获取字段（副本）
        /// </summary>
        public Field GetField(string tableName, string columnName)
        {
            if (tableName == null || tableName.Trim().Length <= 0 || columnName == null || columnName.Trim().Length <= 0)
            {
                return null;
            }
            IList<Field> fields = (IList<Field>)this.GetSchema().Columns[tableName.Trim().ToLower()];
            if (fields == null)
            {
                return null;
            }
            columnName = columnName.Trim().ToLower();
            foreach (Field f in fields)
            {
                // Stored names are already lowercase, so comparing with the lowercased argument
                // ignores case.
                if (f.FieldName == columnName)
                {
                    return f.Clone();
                }
            }
            return null;
        }

        /// <summary>
        /// 判断是否存在表
        /// </summary>
        public bool IfExistTable(string tableName)
        {
            // The name list keeps its original case, so Contains does the case folding.
            return this.Contains(this.GetSchema().Tables, tableName);
        }

        /// <summary>
        /// 判断是否存在视图
        /// </summary>
        public bool IfExistView(string viewName)
        {
            return this.Contains(this.GetSchema().Views, viewName);
        }

        private bool Contains(IList<string> names, string name)
        {
            if (name == null || name.Trim().Length <= 0)
            {
                return false;
            }
            foreach (string n in names)
            {
                // Both sides are trimmed and lowercased, so " Orders" matches "orders".
                if (n.ToLower().Trim() == name.ToLower().Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取指定表的主键
        /// </summary>
        public IList<string> GetPrimaryKeys(string tableName)
        {
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return new List<string>();
            }
            IList<string> keys = (IList<string>)this.GetSchema().PrimaryKeys[tableName.Trim().ToLower()];
            // Returns a copy, and a table without a primary key gives an empty list rather than
            // null.
            return keys != null ? new List<string>(keys) : new List<string>();
        }

        /// <summary>
        /// 获取引用指定表的子表及其外键
        /// </summary>
        public IList<ChildTableRelInfo> GetChildTableInfo(string tableName)
        {
            IList<ChildTableRelInfo> childTableInfos = new List<ChildTableRelInfo>();
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return childTableInfos;
            }
            tableName = tableName.Trim().ToLower();
            // Groups foreign keys by child table, so a composite foreign key or several keys from
            // the same child end up in one ChildTableRelInfo; list order follows first appearance
            // during the Hashtable scan.
            Dictionary<string, ChildTableRelInfo> children = new Dictionary<string, ChildTableRelInfo>();
            foreach (DictionaryEntry entry in this.GetSchema().ForeignKeys)
            {
                foreach (ForeignKey fo in (IList<ForeignKey>)entry.Value)
                {
                    // ParentTableName was stored lowercase, which matches the lowercased argument.
                    if (fo.ParentTableName != tableName)
                    {
                        continue;
                    }
                    ChildTableRelInfo child;
                    if (!children.TryGetValue(fo.TableName, out child))
                    {
                        child = new ChildTableRelInfo(fo.TableName, tableName);
                        children.Add(fo.TableName, child);
                        childTableInfos.Add(child);
                    }
                    child.RelForeignKeys.Add(fo);
                }
            }
            return childTableInfos;
        }

        /// <summary>
        /// 获取指定表引用的外键，没有时返回null
        /// </summary>
        public IList<ForeignKey> GetForeignKeys(string tableName)
        {
            if (tableName == null)
            {
                return null;
            }
            // Returns the cached list itself; a table without foreign keys, or a blank name, gives
            // null.
            return (IList<ForeignKey>)this.GetSchema().ForeignKeys[tableName.Trim().ToLower()];
        }

        /// <summary>
        /// 获取数据表
        /// </summary>
        public IList<string> GetDBTables()
        {
            // Returns the cache's own list of table names, in the case the database reported.
            return this.GetSchema().Tables;
        }

        #endregion
    }
}
