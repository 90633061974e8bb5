/*
 * Implements IDbHelper for an Access database over OleDb. Outside a transaction, each query opens
 * oleConn and then closes and nulls it in a finally block. Between BeginTransaction and the
 * outermost Commit or Rollback, commands instead share the open oleConn and oleTrans. The execute
 * methods call themselves again, up to ten times, when an OleDbException message contains 锁定.
 * Integer parameters are written into the SQL text and the rest become OleDbParameter objects.
 * Schema data is loaded lazily into static caches shared by all instances, and the static
 * oleTransList makes a new top-level transaction wait for other threads' transactions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Renrafen.CommonUtil;
using System.Collections;
using System.Data.Common;
using System.Threading;

namespace DataUtil
{
    /// <summary>
    /// Connection, transaction and nesting state belong to each instance. The schema caches,
    /// lockObj and the transaction registry are static, so schema loaded through one instance
    /// serves every other instance.
    /// </summary>
    public class AccessHelper : IDbHelper
    {
        #region private copy
        /// <summary>
        /// 数据库连接
        /// </summary>
        private OleDbConnection oleConn;
        /// <summary>
        /// 事务
        /// </summary>
        private OleDbTransaction oleTrans;
        /// <summary>
        /// 连接字符串
        /// </summary>
        private string connString;
        /// <summary>
        /// 是否使用了事务
        /// </summary>
        private bool useTrans;
        /// <summary>
        /// 是否正在忙碌，即另一个线程正在使用oleConn对象，防止其他线程用故oleConn对象
        /// </summary>
        private bool isBusying;
        /// <summary>
        /// 事务嵌套数量
        /// </summary>
        private int beginNum;
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public AccessHelper(string connString)
        {
            //获取连接串
            if (connString == null || connString.Trim().Length <= 0)
            {
                // A null, empty or whitespace-only argument falls back to the configured Access
                // connection string. The fallback is also what gets stored in connString, so
                // connections recreated later use the same string.
                connString = AppConfig.Access_Conn; 
            }

            // The connection is created here but not opened. OpenConnection opens it on first use,
            // and rebuilds it from connString after CloseConnection has set the field to null.
            this.oleConn = new OleDbConnection(connString);
            //事务
            this.oleTrans = null;
            this.connString = connString;
            this.useTrans = false;
            // isBusying starts true. CloseConnection, Commit and Rollback clear it, and
            // OpenConnection sets it again only when it has to create a new connection. Nothing in
            // this class reads the flag; it is only exposed through IsBusying.
            this.isBusying = true;
            // disposed lets Dispose(bool) do its release work once, however many times Dispose is
            // called.
            this.disposed = false;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public AccessHelper()
        {
            //获取连接串
            string myConn = AppConfig.Access_Conn;
            // Unlike the other constructor, this one always takes the configured Access connection
            // string.
            this.oleConn = new OleDbConnection(myConn);
            //事务
            this.oleTrans = null;
            this.connString = myConn;
            this.useTrans = false;
            this.isBusying = true;
            this.disposed = false;
        } 
        #endregion

        #region IDbHelper 成员

        /// <summary>
        /// 返回数据库类型枚举
        /// </summary>
        public DbTypeEnum DataBaseType
        {
            get { return DbTypeEnum.Access; }
        }

        /// <summary>
        /// 获取上次操作插入的id
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="idFieldName">id字段名</param>
        /// <returns></returns>
        public int GetLastInsertId(string tableName, string idFieldName)
        {
            // Returns the largest value currently in the id column; for example, ids 1, 2 and 7
            // give 7. The field name is wrapped in brackets, while tableName is inserted exactly
            // as given.
            string sql = "select max([" + idFieldName + "]) from " + tableName;
            // ExecuteScalar returns DBNull for an empty table, so what comes back in that case
            // depends on how DataConvert.ToInt converts it.
            return DataConvert.ToInt(this.ExecuteScalar(sql));
        }

        /// <summary>
        /// 判断是否存在字段
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public bool IfExistField(string tableName, string fieldName)
        {
            // The first check catches null or empty names. The second check, after trimming,
            // catches names made only of whitespace.
            if (string.IsNullOrEmpty(tableName) || string.IsNullOrEmpty(fieldName))
            {
                return false;
            }
            // Both names are lowercased because GetColumnsIntenal stores cache keys and
            // Field.FieldName in lowercase, and the comparisons below are exact string matches.
            tableName = tableName.Trim().ToLower();
            fieldName = fieldName.Trim().ToLower();
            if (string.IsNullOrEmpty(tableName) || string.IsNullOrEmpty(fieldName))
            {
                return false;
            }
            // IfExistTable searches only the tables list, so a view name returns false here even
            // though views have cached columns.
            if (this.IfExistTable(tableName))
            {
                // Loads the column cache for every table and view on the first call; later calls
                // return immediately.
                this.GetColumns();
                if (tableColumns.ContainsKey(tableName))
                {
                    IList<Field> flist = (IList<Field>)tableColumns[tableName];
                    foreach (Field f in flist )
                    {
                        if (f.FieldName == fieldName)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 是否正在忙碌，即是否另一个线程正在使用oleConn对象，防止其他线程用故oleConn对象
        /// </summary>
        public bool IsBusying
        {
            get
            {
                return isBusying;
            }
            set
            {
                isBusying = value;
            }
        }


        /// <summary>
        ///默认打开数据库连接
        ///若使用了事务，则使用共享的数据库连接
        ///若未使用事务，则新创建连接对象
        /// </summary>
        private void OpenConnection()
        {
            // This method does not look at useTrans; callers decide whether to call it. It handles
            // three cases: an open connection is left alone, a closed one is reopened, and a null
            // one (after CloseConnection) is rebuilt from connString and opened.
            if (oleConn != null)
            {
                if (!oleConn.State.Equals(ConnectionState.Open))
                {
                    this.oleConn.Open();
                }
            }
            else
            {
                this.oleConn = new OleDbConnection(connString);
                this.oleConn.Open();
                // The busy flag is raised only when a fresh connection object is created, not when
                // an existing one is reopened.
                this.isBusying = true;
            }
        }
        /// <summary>
        //默认关闭数据库连接
        //若使用了事务，则保持连接对象
        //若未使用事务，则关闭连接对象
        /// </summary>
        private void CloseConnection()
        {
            //连接关闭后，设置非忙碌标记
            this.oleConn.Close();
            // CloseConnection needs oleConn to be non-null, since Close is called on it directly.
            this.isBusying = false;
            // Nulling the field means the next OpenConnection builds a new OleDbConnection.
            // Outside a transaction, every statement therefore runs on a connection of its own.
            this.oleConn = null;
        }
        /// <summary>
        /// 执行增删改
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>影响的行数</returns>
        public int ExecuteNonQuery(string sql)
        {
            // Every public ExecuteNonQuery overload ends in the four-argument one. Missing
            // arguments default to CommandType.Text and a null parameter list.
            return this.ExecuteNonQuery(sql, CommandType.Text);
        }
        /// <summary>
        /// 执行增删改
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>影响的行数</returns>
        public int ExecuteNonQuery(string sql, CommandType cmdType)
        {
            return this.ExecuteNonQuery(sql, cmdType, null);
        }
        /// <summary>
        /// 执行增删改
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="listParameter">命令参数列表</param>
        /// <returns>影响的行数</returns>
        public int ExecuteNonQuery(string sql, IList<DbParameter> listParameter)
        {
            return this.ExecuteNonQuery(sql, CommandType.Text, listParameter);
        }
        /// <summary>
        /// 执行增删改
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">命令参数列表</param>
        /// <returns>影响的行数</returns>
        public int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            int tryCount = 0;
            // tryCount starts at zero for each public call. The private overload increments it
            // through ref on each retry, and that counter limits the number of retries.
            return this.ExecuteNonQuery(sql, cmdType, listParameter, ref tryCount);
        }

        /// <summary>
        /// 执行增删改 
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">命令参数列表</param>
        /// <param name="tryCount">尝试次数</param>
        /// <returns>影响的行数</returns>
        private int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter,ref int tryCount)
        {
            
            int ExecuteCount = 0;
            OleDbCommand oleCmd = null;
            // isRetry decides which branch of the finally block runs: another attempt, or the
            // normal cleanup.
            bool isRetry = false;
            try
            {
                //操作全局对数据库进行增删改操作

                oleCmd = new OleDbCommand();
                //如果oleConn不为空则每次执行重新打开连接
                if (this.useTrans == false)
                {
                    // Without a transaction, the command uses this instance's connection, opened
                    // or rebuilt for this call.
                    this.OpenConnection();
                    oleCmd.Connection = oleConn;
                }
                else
                {
                    // Inside a transaction, the shared open connection is reused. The command must
                    // carry oleTrans, because OleDb refuses to run a command on a connection with
                    // a pending local transaction unless that transaction is assigned to it.
                    oleCmd.Connection = this.oleConn;
                    oleCmd.Transaction = this.oleTrans;
                }

                //设置命令对象
                oleCmd.CommandText = sql;
                oleCmd.CommandType = cmdType;
                // PrepareParameters can rewrite CommandText by inlining integer values. It must
                // therefore run after CommandText and CommandType are set, and before execution.
                this.PrepareParameters(oleCmd, listParameter);

                //执行sql
                ExecuteCount = oleCmd.ExecuteNonQuery();
            }
            catch (OleDbException odex)
            {
                //判断是否由于并发处理，导致写入失败
                if (odex.Message != null && odex.Message.IndexOf("锁定") >= 0 && tryCount < 10)
                {
                    // A lock error is retried while tryCount is 0 through 9. That allows eleven
                    // attempts in all: a failure at tryCount 10 is rethrown. There is no pause
                    // between attempts.
                    isRetry = true;
                }
                else
                {
                    // Any other OleDb error, and a lock error once the retries are used up, goes
                    // to the caller. The finally block still closes the connection first when no
                    // transaction is active.
                    throw odex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // On retry, the nested call runs from inside finally. It reuses the oleConn that
                // is still set, through OpenConnection, and its own finally does the closing.
                if (isRetry)
                {
                    tryCount++;
                    // The nested call's row count replaces ExecuteCount. If the nested call
                    // throws, the exception leaves this method too.
                    ExecuteCount = this.ExecuteNonQuery(sql, cmdType, listParameter, ref tryCount);
                }
                else
                {
                    //若未使用事务，则在此处自动打开和关闭连接
                    if (!this.useTrans)
                    {
                        // The connection is closed and nulled only when no transaction is active.
                        // Inside a transaction it stays open for the next command, until Commit or
                        // Rollback.
                        this.CloseConnection();
                    }
                    if (oleCmd != null)
                    {
                        oleCmd.Dispose();
                        oleCmd = null;
                    }
                }
            }

            return ExecuteCount;
        }
        /// <summary>
        /// 判断是否是数值型
        /// </summary>
        /// <param name="dbType"></param>
        /// <returns></returns>
        private bool IsNumType(DbType dbType)
        {
            // Only the six integer DbTypes count as numeric. Decimal, Double, Single and Byte are
            // not in the list, so they are bound as OleDbParameter objects.
            if (dbType == DbType.Int16
                || dbType == DbType.Int32
                || dbType == DbType.Int64
                || dbType == DbType.UInt16
                || dbType == DbType.UInt32
                || dbType == DbType.UInt64)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 替换sql字符串中的参数名字符
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="param">命令参数</param>
        /// <returns></returns>
        private void RepalceSql(ref string sql, DbParameter param)
        {
            if (sql == null)
            {
                return;
            }
            // Trimming here also matters for the length test below, which decides whether the name
            // ends the statement.
            sql = sql.Trim();
            string value = "";
            //判断参数值是否为空
            if (param.Value == null || param.Value == DBNull.Value)
            {
                // A null or DBNull value becomes the SQL literal null, padded with spaces so it
                // cannot merge with the surrounding text.
                value = " null ";
            }
            else
            {
                // Any other value goes through Convert.ToInt32 and is written as decimal text. An
                // Int64 value outside the Int32 range makes Convert.ToInt32 throw
                // OverflowException.
                value = Convert.ToInt32(param.Value).ToString();
            }

            // The marker temporarily stands in for occurrences that are only the prefix of a
            // longer name. This lets IndexOf move on to later occurrences; the final Replace puts
            // the name back.
            string temp = "|thisIsMyTempStr|";
            // ParameterName is searched for as given, including any prefix character such as @, so
            // it must match the spelling used in the SQL.
            int paramNameIndex = sql.IndexOf(param.ParameterName);
            string one = "";
            while (paramNameIndex >= 0)
            {
                //若参数最后一个字符刚好是其中一个参数名的最后一个字符
                //则直接替换
                if ((paramNameIndex + param.ParameterName.Length) == sql.Length)
                {
                    // When the name is the last thing in the statement, there is no following
                    // character to inspect. String.Replace substitutes the value, and the search
                    // starts again.
                    sql = sql.Replace(param.ParameterName, value);
                    //继续寻找
                    paramNameIndex = sql.IndexOf(param.ParameterName);
                    continue;
                }

                //如果不是参数的最后一个，则需要取出参数后面的一个字符判断
                //判断该参数后面是否空格等
                one = sql.Substring(paramNameIndex + param.ParameterName.Length, 1);
                // A space, comma or closing parenthesis ends a name. For example, with @id = 3, "a
                // = @id, b = @id2" becomes "a = 3, b = @id2": the @id inside @id2 is followed by
                // 2, so it is masked and later restored. Names followed by any other character are
                // left as they were.
                if(one == " " || one == "," || one == ")")
                {
                    //替换
                    if (paramNameIndex > 0)
                    {
                        // Both branches put the value in place of the name. The else branch
                        // handles a name found at position 0.
                        sql = sql.Substring(0, paramNameIndex) + value + sql.Substring(paramNameIndex + param.ParameterName.Length);
                    }
                    else
                    {
                        sql = value + sql.Substring(paramNameIndex + param.ParameterName.Length);
                    }
                }
                else
                {
                    if (paramNameIndex > 0)
                    {
                        // The same splice as above, but with the marker instead of the value, so
                        // this occurrence is skipped by the next IndexOf.
                        sql = sql.Substring(0, paramNameIndex) + temp + sql.Substring(paramNameIndex + param.ParameterName.Length);
                    }
                    else
                    {
                        sql = temp + sql.Substring(paramNameIndex + param.ParameterName.Length);
                    }
                }

                //继续寻找
                paramNameIndex = sql.IndexOf(param.ParameterName);
            }
            //因为为了避免在参数如: @name和@name2 中出现“@name2的替换时在第一轮已将@name替换成%ss2
            //必须最后替换回来
            sql = sql.Replace(temp, param.ParameterName);

        }

        /// <summary>
        /// 为命令对象准备参数
        /// 若不是共享连接，创建连接对象
        /// 若是共享连接，使用通用连接
        /// </summary>
        /// <param name="oleCmd">OleDb命令对象</param>
        /// <param name="listParameter">命令参数列表</param>
        private void PrepareParameters(OleDbCommand oleCmd, IList<DbParameter> listParameter)
        {
            //如果不存在参数，则直接返回
            if (oleCmd == null || listParameter == null)
            {
                // With no command or no parameter list, CommandText stays exactly as given.
                return;
            }

            // rSql is a working copy. Integer values are inlined into it, and it is written back
            // to CommandText after the loop.
            string rSql = oleCmd.CommandText;
            OleDbParameter oleParam = null;
            // Parameters are handled in list order. OleDb binds text-command parameters by
            // position, not by name, so the non-integer entries must appear in the same order as
            // their placeholders in the SQL.
            foreach (DbParameter param in listParameter)
            {
                //判断是否是数值型，
                //经过测试Access数据库中
                //update [User] set status = @status where id = @userId and dictId = @dictId
                //可替换为：
                //update [User] set status = 0 where id = 0 and dictId = 0
                //这样执行update语句是影响的记录条数还是0条
                //但对于：
                //select * from [User] where password = @password or id = @userId and   dictId  = @dictId  or id = @userId
                //不能替换为：
                //select * from [User] where password = 1 or id = 1 and   dictId  = 1  or id = 1，否则执行报sql错误
                if (this.IsNumType(param.DbType))
                {
                    // Integer parameters are not added to the command. Their placeholders
                    // disappear from the SQL, so they drop out of the positional sequence.
                    this.RepalceSql(ref rSql, param);
                }
                else
                {
                    // Every parameter that is not an integer becomes a new OleDbParameter, copied
                    // from the DbParameter's type, direction, name and value.
                    oleParam = new OleDbParameter();
                    oleParam.DbType = param.DbType;
                    oleParam.Direction = param.Direction;
                    //设置可以为null
                    oleParam.IsNullable = true;
                    // OleDbType is assigned after DbType. Because the two properties drive each
                    // other, the type from Converter.GetOleDbParameterType is the one the
                    // parameter keeps.
                    oleParam.OleDbType = Converter.GetOleDbParameterType(param.DbType);
                    oleParam.ParameterName = param.ParameterName;
                    // The value goes through OperateParamValue, so null becomes DBNull and
                    // DateTime becomes text.
                    oleParam.Value = this.OperateParamValue(param.Value);
                    oleCmd.Parameters.Add(oleParam);
                }
            }
            //赋值新的命令行
            oleCmd.CommandText = rSql;
        }
        /// <summary>
        /// 处理参数的值
        /// </summary>
        /// <param name="paramValue"></param>
        private  object OperateParamValue(object paramValue)
        {
            // Turns null into DBNull.Value so the provider receives a database null.
            if (paramValue == null)
            {
                return DBNull.Value;
            }
            // A DateTime, including a boxed nullable DateTime that has a value, is sent as text in
            // year-month-day hour:minute:second form. Fractions of a second are dropped.
            if (paramValue.GetType().Equals(typeof(DateTime)))
            {
                return ((DateTime)paramValue).ToString("yyyy-MM-dd HH:mm:ss");
            }

            // Values of every other type are passed through unchanged.
            return paramValue;
        }
        /// <summary>
        /// 执行Scalar
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>影响的行数</returns>
        public object ExecuteScalar(string sql)
        {
            // The ExecuteScalar overloads chain the same way as ExecuteNonQuery, defaulting to
            // CommandType.Text and no parameters.
            return this.ExecuteScalar(sql, CommandType.Text);
        }
        /// <summary>
        /// 执行Scalar
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>影响的行数</returns>
        public object ExecuteScalar(string sql, CommandType cmdType)
        {
            return this.ExecuteScalar(sql, cmdType, null);
        }
        /// <summary>
        /// 执行Scalar
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="listParameter">命令参数列表</param>
        /// <returns>影响的行数</returns>
        public object ExecuteScalar(string sql, IList<DbParameter> listParameter)
        {
            return this.ExecuteScalar(sql, CommandType.Text, listParameter);
        }
        /// <summary>
        /// 执行Scalar
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">命令参数列表</param>
        /// <returns>影响的行数</returns>
        public object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            int tryCount = 0;
            // As with ExecuteNonQuery, each public call starts its own retry count at zero.
            return this.ExecuteScalar(sql, cmdType, listParameter, ref tryCount);
        }

        /// <summary>
        /// 执行Scalar
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">命令参数列表</param>
        /// <param name="tryCount">尝试次数</param>
        /// <returns>影响的行数</returns>
        private object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter, ref int tryCount)
        {
            
            // ADO.NET's ExecuteScalar returns the first column of the first row. It gives null
            // when there are no rows, and DBNull when that cell is empty; either value is passed
            // back unchanged.
            object scalarCount = null;
            OleDbCommand oleCmd = null;
            bool isRetry = false;
            try
            {
                //操作全局对数据库进行增删改操作
                oleCmd = new OleDbCommand();
                //如果oleConn不为空则每次执行重新打开连接
                if (this.useTrans == false)
                {
                    // The connection handling matches ExecuteNonQuery: an own connection outside a
                    // transaction, or the shared one with oleTrans attached inside it.
                    this.OpenConnection();
                    oleCmd.Connection = oleConn;
                }
                else
                {
                    oleCmd.Connection = this.oleConn;
                    oleCmd.Transaction = this.oleTrans;
                }

                //设置命令对象
                oleCmd.CommandText = sql;
                oleCmd.CommandType = cmdType;
                // This runs after CommandText is set, because inlining integer parameters rewrites
                // it.
                this.PrepareParameters(oleCmd, listParameter);

                //执行sql
                scalarCount = oleCmd.ExecuteScalar();
            }
            catch (OleDbException odex)
            {
                //判断是否由于并发处理，导致写入失败
                if (odex.Message != null && odex.Message.IndexOf("锁定") >= 0 && tryCount < 10)
                {
                    // Same retry rule as ExecuteNonQuery: up to ten retries on a 锁定 message, with
                    // no delay between them.
                    isRetry = true;
                }
                else
                {
                    throw odex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (isRetry)
                {
                    tryCount++;
                    // The nested attempt's result replaces scalarCount, and the nested call does
                    // its own connection cleanup.
                    scalarCount = this.ExecuteScalar(sql, cmdType, listParameter, ref tryCount);
                }
                else
                {
                    //若未使用事务，则在此处自动打开和关闭连接
                    if (!this.useTrans)
                    {
                        // The connection is closed only outside a transaction, so that scalar
                        // reads inside a transaction do not end it early.
                        this.CloseConnection();
                    }

                    if (oleCmd != null)
                    {
                        oleCmd.Dispose();
                        oleCmd = null;
                    }
                }
            }

            return scalarCount;
        }
        /// <summary>
        /// 获取数据表结果集
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>数据表结果集</returns>
        public DataTable GetDataTable(string sql)
        {
            // The GetDataTable overloads without paging chain down to the private one, with
            // CommandType.Text and no parameters as defaults.
            return this.GetDataTable(sql, CommandType.Text);
        }
        /// <summary>
        /// 获取数据表结果集
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <returns>数据表结果集</returns>
        public DataTable GetDataTable(string sql, CommandType cmdType)
        {
            return this.GetDataTable(sql, cmdType, null);
        }
        /// <summary>
        /// 获取数据表结果集
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="listParameter">命令参数列表</param>
        /// <returns>数据表结果集</returns>
        public DataTable GetDataTable(string sql, IList<DbParameter> listParameter)
        {
            return this.GetDataTable(sql, CommandType.Text, listParameter);
        }
        /// <summary>
        /// 获取数据表结果集
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">命令参数列表</param>
        /// <returns>数据表结果集</returns>
        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            int tryCount = 0;
            // Each public call starts its own retry count at zero.
            return this.GetDataTable(sql, cmdType, listParameter, ref tryCount);
        }

        /// <summary>
        /// 获取数据表结果集
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">命令参数列表</param>
        /// <param name="tryCount">尝试次数</param>
        /// <returns>数据表结果集</returns>
        private DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter,ref int tryCount)
        {
            
            // The table is created before the try block, so a failure that is not retried still
            // leaves this method through the rethrow rather than returning a partial table.
            DataTable myDataTable = new DataTable();
            OleDbDataAdapter oleDa = null;
            OleDbCommand oleCmd = null;
            bool isRetry = false;
            try
            {
                //操作全局对数据库进行增删改操作

                oleCmd = new OleDbCommand();
                //如果oleConn不为空则每次执行重新打开连接
                if (this.useTrans == false)
                {
                    // Outside a transaction, Fill receives an already open connection, so it
                    // leaves the connection as it found it; the finally block closes it.
                    this.OpenConnection();
                    oleCmd.Connection = oleConn;
                }
                else
                {
                    oleCmd.Connection = this.oleConn;
                    oleCmd.Transaction = this.oleTrans;
                }

                //设置命令对象
                oleCmd.CommandText = sql;
                oleCmd.CommandType = cmdType;
                this.PrepareParameters(oleCmd, listParameter);
                // The adapter only wraps the prepared command. Parameters and inlined integers are
                // already in place when Fill runs.
                oleDa = new OleDbDataAdapter();
                oleDa.SelectCommand = oleCmd;

                //执行sql
                oleDa.Fill(myDataTable);
            }
            catch (OleDbException odex)
            {
                //判断是否由于并发处理，导致写入失败
                if (odex.Message != null && odex.Message.IndexOf("锁定") >= 0 && tryCount < 10)
                {
                    // Lock errors are retried under the same ten-retry limit as the other execute
                    // methods.
                    isRetry = true;
                }
                else
                {
                    throw odex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (isRetry)
                {
                    tryCount++;
                    // The table filled by the nested attempt replaces myDataTable, so the caller
                    // never sees rows from a failed attempt.
                    myDataTable = this.GetDataTable(sql, cmdType, listParameter,ref tryCount);
                }
                else
                {
                    //若未使用事务，则在此处自动打开和关闭连接
                    if (!this.useTrans)
                    {
                        // Outside a transaction, the connection is closed and nulled before the
                        // command and adapter are disposed.
                        this.CloseConnection();
                    }
                    if (oleCmd != null)
                    {
                        oleCmd.Dispose();
                        oleCmd = null;
                    }

                    if (oleDa != null)
                    {
                        oleDa.Dispose();
                        oleDa = null;
                    }
                }
            }

            return myDataTable;
        }
        /// <summary>
        /// 获取数据表（翻页获取）
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="pageIndex">页索引（从1开始）</param>
        /// <param name="pageSize">每页大小</param>
        /// <returns>指定页数据结果集</returns>
        public DataTable GetDataTable(string sql, long pageIndex, long pageSize)
        {
            // The paged overloads chain like the others. pageIndex counts from 1.
            return this.GetDataTable(sql, CommandType.Text, pageIndex, pageSize);
        }
        /// <summary>
        /// 获取数据表（翻页获取）
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="pageIndex">页索引（从1开始）</param>
        /// <param name="pageSize">每页大小</param>
        /// <returns>指定页数据结果集</returns>
        public DataTable GetDataTable(string sql, CommandType cmdType, long pageIndex, long pageSize)
        {
            return this.GetDataTable(sql, cmdType, null, pageIndex, pageSize);
        }
        /// <summary>
        ///  获取数据表（翻页获取）
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="listParameter">命令参数列表</param>
        /// <param name="pageIndex">页索引（从1开始）</param>
        /// <param name="pageSize">每页大小</param>
        /// <returns>指定页数据结果集</returns>
        public DataTable GetDataTable(string sql, IList<DbParameter> listParameter, long pageIndex, long pageSize)
        {
            return this.GetDataTable(sql, CommandType.Text, listParameter, pageIndex, pageSize);
        }
        /// <summary>
        /// 获取数据表（翻页获取）
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">命令参数列表</param>
        /// <param name="pageIndex">页索引（从1开始）</param>
        /// <param name="pageSize">每页大小</param>
        /// <returns>指定页数据结果集</returns>
        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize)
        {
            int tryCount = 0;
            // The paged path keeps its own retry count, which starts at zero.
            return this.GetDataTable(sql, cmdType, listParameter, pageIndex, pageSize,ref tryCount);
        }
        
        /// <summary>
        /// 获取数据表（翻页获取）
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="listParameter">命令参数列表</param>
        /// <param name="pageIndex">页索引（从1开始）</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="tryCount">尝试次数</param>
        /// <returns>指定页数据结果集</returns>
        private DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize,ref int tryCount)
        {
            // The columns and rows of the result table are built by hand from a data reader, so
            // that rows outside the page can be skipped.
            DataTable dt = new DataTable();
            
            //计算起始位置
            long startRow = 0;
            //计算结束位置
            long endRow = 0;
            long currRow = 0;
            DataRow newRow = null;
            OleDbDataReader oleDr = null;
            OleDbCommand oleCmd = null;
            bool isRetry = false;
            try
            {
                // startRow is the number of rows to skip. For example, pageIndex 3 with pageSize
                // 10 gives startRow 20.
                startRow = pageSize * (pageIndex - 1);
                // endRow is the last zero-based row of the page; in the same example it is 29.
                endRow = startRow + pageSize - 1;
                //操作全局对数据库进行增删改操作
                oleCmd = new OleDbCommand();
                //如果oleConn不为空则每次执行重新打开连接
                if (this.useTrans == false)
                {
                    this.OpenConnection();
                    oleCmd.Connection = oleConn;
                }
                else
                {
                    oleCmd.Connection = this.oleConn;
                    oleCmd.Transaction = this.oleTrans;
                }

                //设置命令对象
                oleCmd.CommandText = sql;
                oleCmd.CommandType = cmdType;
                this.PrepareParameters(oleCmd, listParameter);

                // Paging happens on the client: the reader walks the full result from the first
                // row and discards rows until the page starts.
                oleDr = oleCmd.ExecuteReader();
                for (int i = 0; i < oleDr.FieldCount; i++)
                {
                    // Columns take the reader's names and .NET types. A result with two columns of
                    // the same name would make Columns.Add throw.
                    dt.Columns.Add(oleDr.GetName(i), oleDr.GetFieldType(i));
                }
                while (oleDr.Read())
                {
                    // currRow counts rows from 1. Rows 21 to 30 are kept in the example, which is
                    // ten rows.
                    currRow++;
                    // A row is kept once the count passes startRow. With pageIndex 0, startRow is
                    // negative, so the first row is kept at once.
                    if ( currRow > startRow)
                    {
                        newRow = dt.NewRow();
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            // GetValue returns DBNull for empty fields, and DataRow accepts DBNull
                            // as it is.
                            newRow[i] = oleDr.GetValue(i);
                        }
                        dt.Rows.Add(newRow);
                    }
                    // The loop stops right after the last row of the page has been added. When
                    // endRow is below 1, for example pageSize 0, only the first row comes back.
                    if ( currRow > endRow)
                    {
                        break;
                    }
                }
            }
            catch (OleDbException odex)
            {
                //判断是否由于并发处理，导致写入失败
                if (odex.Message != null && odex.Message.IndexOf("锁定") >= 0 && tryCount < 10)
                {
                    // Lock errors are retried under the same ten-retry limit as the other execute
                    // methods.
                    isRetry = true;
                }
                else
                {
                    throw odex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (isRetry)
                {
                    tryCount++;
                    // The nested attempt rebuilds the page from scratch, and its table replaces
                    // dt.
                    dt = this.GetDataTable(sql, cmdType, listParameter, pageIndex, pageSize,ref tryCount);
                }
                else
                {
                    if (oleDr != null)
                    {
                        // The reader is closed before the connection is closed and nulled below.
                        oleDr.Close();
                        oleDr.Dispose();
                        oleDr = null;
                    }
                    //若未使用事务，则在此处自动打开和关闭连接
                    if (!this.useTrans)
                    {
                        // Outside a transaction, the connection is closed after the reader, just
                        // as in the other query methods.
                        this.CloseConnection();
                    }

                    if (oleCmd != null)
                    {
                        oleCmd.Dispose();
                        oleCmd = null;
                    }
                }
            }

            return dt;
        }
        /// <summary>
        /// 开启事务
        /// </summary>
        public void BeginTransaction()
        {
            // The parameterless overload always starts with IsolationLevel.ReadUncommitted.
            this.BeginTransaction(IsolationLevel.ReadUncommitted);
        }
        /// <summary>
        /// 开启事务
        /// </summary>
        /// <param name="level">隔离级别</param>
        public void BeginTransaction(IsolationLevel level)
        {
            try
            {
                // The connection is opened, or rebuilt if null, on every call. For a nested call
                // it is normally already open and stays as it is.
                this.OpenConnection();
                // Only the outermost call creates a real transaction. Later calls on the same
                // instance only increase the nesting counter.
                if (this.useTrans == false)
                {
                    //需要等待异步线程执行完毕才能开启事务，否则报错Collection was modified; enumeration operation may not execute.
                    while (oleTransList.Count > 0 && !oleTransList.Values.Contains(Thread.CurrentThread.ManagedThreadId))
                    {
                        // oleTransList is static and shared by every instance and thread. A
                        // BeginTransaction that is not nested waits here, in 50 ms steps with no
                        // time limit, until every other instance has committed or rolled back;
                        // a thread that has begun one of the open transactions itself does not
                        // wait, since that transaction cannot end while it waits.
                        Thread.Sleep(50);
                    }
                    // The transaction starts on this instance's connection, which commands then
                    // reuse until Commit or Rollback.
                    this.oleTrans = oleConn.BeginTransaction(level);
                    // The transaction is registered under the current managed thread id, which
                    // other instances check in the wait loop above.
                    oleTransList.Add(this.oleTrans, Thread.CurrentThread.ManagedThreadId);
                    // From here on, the execute and schema methods skip OpenConnection and
                    // CloseConnection and attach oleTrans instead.
                    this.useTrans = true;
                }
                else
                {
                    // For a nested call, no new transaction is started. Each nested Commit or
                    // Rollback only decreases this counter.
                    this.beginNum++;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 提交事务
        /// </summary>
        public void Commit()
        {
            try
            {
                // Only the outermost Commit does real work. Begin, Begin, Commit, Commit raises
                // beginNum to 1; the first Commit lowers it to 0, and the second one commits.
                if (this.beginNum == 0)
                {
                    if (this.oleConn != null && this.oleTrans != null)
                    {
                        this.oleTrans.Commit();
                        // Removing the entry lets other threads' waiting BeginTransaction calls go
                        // ahead.
                        oleTransList.Remove(this.oleTrans);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The cleanup runs even when Commit throws: the state is reset and the connection
                // closed before the exception reaches the caller.
                if (this.beginNum == 0)
                {
                    if (this.oleConn != null)
                    {
                        this.useTrans = false;
                        this.isBusying = false;
                        if (this.oleTrans != null)
                        {
                            // Dictionary.Remove returns false for a key that is already gone, so
                            // removing a second time after the try block does no harm.
                            oleTransList.Remove(this.oleTrans);
                            this.oleTrans.Dispose();
                        }
                        this.oleTrans = null;
                        // CloseConnection nulls oleConn. The next operation on this instance
                        // therefore builds a new connection.
                        this.CloseConnection();
                    }
                }
                else
                {
                    // A nested Commit only decreases the counter. Nothing is committed until the
                    // counter is back to zero.
                    this.beginNum--;
                }

            }
        }
        /// <summary>
        /// 回滚事务
        /// </summary>
        public void Rollback()
        {
            try
            {
                // As with Commit, only the outermost Rollback undoes the work; nested calls only
                // count down.
                if (this.beginNum == 0)
                {
                    if (this.oleConn != null && this.oleTrans != null)
                    {
                        this.oleTrans.Rollback();
                        // The registry entry is removed here, after a successful rollback. The
                        // finally block does not remove it again.
                        oleTransList.Remove(this.oleTrans);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //标记连接为非忙碌状态
                if (this.beginNum == 0)
                {
                    // The reset matches Commit, but the connection is disposed and nulled directly
                    // instead of going through CloseConnection.
                    if (this.oleConn != null)
                    {
                        this.useTrans = false;
                        this.isBusying = false;
                        if (this.oleTrans != null)
                        {
                            this.oleTrans.Dispose();
                        }
                        this.oleTrans = null;
                        this.oleConn.Dispose();
                        this.oleConn = null;
                    }
                }
                else
                {
                    // A nested Rollback only decreases the counter, so the real rollback happens
                    // at the outermost level.
                    this.beginNum--;
                }
            }
        }
        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
            // The public Dispose releases the connection and the transaction registration through
            // Dispose(true).
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool disposed;

        private void Dispose(bool disposing)
        {
            // The disposed guard makes repeated Dispose calls return without doing anything.
            if (!this.disposed)
            {
                if (disposing)
                {
                    /** release managed code, dispose of all resources **/
                    if (this.oleConn != null)
                    {
                        // The connection is disposed and nulled. Any later operation on this
                        // instance would have to rebuild it through OpenConnection.
                        this.oleConn.Dispose();
                        this.oleConn = null;
                    }
                    if (this.oleTrans != null)
                    {
                        // An instance disposed in the middle of a transaction is taken out of
                        // oleTransList, so other threads waiting in BeginTransaction can go ahead.
                        oleTransList.Remove(this.oleTrans);
                    }
                    this.oleTrans = null;
                }
            }
            this.disposed = true;
        }

        #endregion

        #region IDbHelper 成员

        /// <summary>
        /// 执行sql，返回第一行第一列；sql中的{0}、{1}…依次取values的值，作为参数传入
        /// </summary>
        public object GetObjectBySql(string sql, params object[] values)
        {
            // Hands the work to DbUtil.GetObjectBySql, passing this instance along with the SQL
            // and values.
            return DbUtil.GetObjectBySql(this, sql, values);
        }

        /// <summary>
        /// 重新获取数据库结构
        /// </summary>
        public void ReloadDbSchema()
        {
            // Clears all five static caches, for every instance, before loading them again.
            tables.Clear();
            views.Clear();
            tableColumns.Clear();
            tablePrimaryKeys.Clear();
            tableForeign_Keys.Clear();



            // Tables and views are loaded first because GetColumnsIntenal walks those lists.
            // Primary keys are loaded before columns, because IsPK reads them while each Field is
            // built.
            this.GetTablesAndViews();
            this.GetPrimary_Keys();
            this.GetColumns();
            this.GetForeignKeys();
        }
        /// <summary>
        /// 获取指定表或试图的所有字段
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>指定表或视图的属性列表</returns>
        public IList<Field> GetFields(string tableName)
        {
            // A blank name returns null, not an empty list.
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return null;
            }
            // Makes sure the shared column cache is loaded before the lookup.
            this.GetColumns();
            tableName = tableName.Trim().ToLower();
            if (!tableColumns.ContainsKey(tableName))
            {
                // An unknown table or view also returns null.
                return null;
            }
            IList<Field> listField = new List<Field>();
            IList<Field> fields = (IList<Field>)tableColumns[tableName];
            foreach (Field f in fields)
            {
                // Each cached Field goes through Clone; the cached list itself is never returned.
                listField.Add(f.Clone());
            }

            return listField;
        }
        /// <summary>
        /// 根据表或试图名和字段名获取字段
        /// </summary>
        /// <param name="tableName">表或试图名</param>
        /// <param name="columnName">字段名</param>
        /// <returns>指定表或视图的字段列表</returns>
        public Field GetField(string tableName, string columnName)
        {
            // A blank table or column name returns null.
            if (tableName == null || tableName.Trim().Length <= 0
                || columnName == null || columnName.Trim().Length <= 0)
            {
                return null;
            }
            // Makes sure the shared column cache is loaded before the lookup.
            this.GetColumns();
            tableName = tableName.Trim().ToLower();
            if (!tableColumns.ContainsKey(tableName))
            {
                return null;
            }
            // The column name is lowercased to match the lowercase FieldName values in the cache.
            columnName = columnName.ToLower().Trim();
            IList<Field> fields = (IList<Field>)tableColumns[tableName];
            foreach (Field f in fields)
            {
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
        /// <param name="tableName">表名</param>
        /// <returns>true表示存在</returns>
        public bool IfExistTable(string tableName)
        {
            // A blank name returns false.
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return false;
            }
            // Loads the static table and view lists on first use.
            this.GetTablesAndViews();
            foreach (string table in tables)
            {
                // Both sides are trimmed and lowercased, so the match ignores case. Only tables
                // are searched, not views.
                if (table.ToLower().Trim() == tableName.ToLower().Trim())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 判断是否存在试图
        /// </summary>
        /// <param name="viewName">试图名</param>
        /// <returns>true表示存在</returns>
        public bool IfExistView(string viewName)
        {
            // A blank name returns false.
            if (viewName == null || viewName.Trim().Length <= 0)
            {
                return false;
            }
            // Loads the static table and view lists on first use.
            this.GetTablesAndViews();
            foreach (string view in views)
            {
                // Compares trimmed, lowercased names, so the match ignores case. Only views are
                // searched.
                if (view.ToLower().Trim() == viewName.ToLower().Trim())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取表和试图
        /// </summary>
        private void GetTablesAndViews()
        {
            // This quick check runs without the lock. When the database has no tables or views,
            // the check never passes, and the schema is fetched again on every call.
            if (views.Count > 0 || tables.Count > 0)
            {
                return;
            }
            // The schema is read outside the lock, so two threads can both fetch it. The check
            // inside the lock below keeps only one of them filling the lists.
            DataTable oleTable = this.GetSchemaTable(OleDbSchemaGuid.Tables, null);
            lock (lockObj)
            {
                // A second check under the lock stops a thread that lost the race from adding
                // every name a second time.
                if (views.Count > 0 || tables.Count > 0)
                {
                    return;
                }
                foreach (DataRow schemaRow in oleTable.Rows)
                {
                    // Only the TABLE_TYPE values VIEW and TABLE are kept; rows of any other type
                    // are skipped. Names are stored with their original case.
                    if (schemaRow["TABLE_TYPE"].ToString().ToUpper() == "VIEW")
                    {
                        views.Add(schemaRow["TABLE_NAME"].ToString());
                    }
                    else if (schemaRow["TABLE_TYPE"].ToString().ToUpper() == "TABLE")
                    {
                        tables.Add(schemaRow["TABLE_NAME"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 判断是否基本字段
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="fieldName">字段名</param>
        /// <returns></returns>
        private bool IsPK(string tableName, string fieldName)
        {
            // Either name being null means the field is not a key.
            if (fieldName == null || tableName == null)
            {
                return false;
            }
            this.GetPrimary_Keys();
            // tableName is used as the key as given. The caller in this class has already
            // lowercased and trimmed it.
            if (tablePrimaryKeys.ContainsKey(tableName))
            {
                IList<string> primaryKeyFields = (List<string>)tablePrimaryKeys[tableName];
                foreach (string pf in primaryKeyFields)
                {
                    // Compares trimmed, lowercased names, so the match ignores case.
                    if (fieldName.ToLower().Trim() == pf.ToLower().Trim())
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 获取基本键
        /// </summary>
        /// <returns></returns>
        private void GetPrimary_Keys()
        {
            // The whole load, including the schema query, runs under lockObj. Concurrent callers
            // wait here instead of loading twice.
            lock (lockObj)
            {
                // If the database has no primary keys at all, the count stays at 0 and the schema
                // is queried again on every call.
                if (tablePrimaryKeys.Count > 0)
                {
                    return;
                }
                DataTable dt = this.GetSchemaTable(OleDbSchemaGuid.Primary_Keys, null);
                int i = dt.Rows.Count;
                if (i > 0)
                {
                    string tableName = null;
                    IList<string> primaryKeyFields = null;
                    for (int k = 0; k < i; k++)
                    {
                        // Keys are lowercased and trimmed, so lookups must use lowercase table
                        // names.
                        tableName = dt.Rows[k]["TABLE_NAME"].ToString().Trim().ToLower();
                        if (tablePrimaryKeys.ContainsKey(tableName))
                        {
                            primaryKeyFields = (List<string>)tablePrimaryKeys[tableName];
                            // Each column of a composite key is added to the existing list, in the
                            // order the schema rows arrive.
                            primaryKeyFields.Add(dt.Rows[k]["COLUMN_NAME"].ToString().ToLower().Trim());
                        }
                        else
                        {
                            primaryKeyFields = new List<string>();
                            primaryKeyFields.Add(dt.Rows[k]["COLUMN_NAME"].ToString().ToLower().Trim());
                            tablePrimaryKeys.Add(tableName, primaryKeyFields);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 获取指定表的关键字
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public IList<string> GetPrimaryKeys(string tableName)
        {
            // A blank name, or a table without a primary key, returns an empty list rather than
            // null.
            IList<string> listKeys = new List<string>();
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return listKeys;
            }
            this.GetPrimary_Keys();
            tableName = tableName.Trim().ToLower();
            if (tablePrimaryKeys.ContainsKey(tableName))
            {
                // The list returned is the same object stored in tablePrimaryKeys.
                listKeys = (List<string>)tablePrimaryKeys[tableName];
            }

            return listKeys;
        }

        public IList<ChildTableRelInfo> GetChildTableInfo(string tableName)
        {
            // Child tables are found by scanning every cached foreign key and keeping those whose
            // parent is tableName.
            IList<ChildTableRelInfo> childTableInfos = new List<ChildTableRelInfo>();
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return childTableInfos;
            }
            this.GetForeignKeys();
            Hashtable tablesHash = new Hashtable();
            // The name is lowercased and trimmed to match ParentTableName, which GetForeignKeys
            // stores in lowercase.
            tableName = tableName.ToLower().Trim();
            ChildTableRelInfo child = null;
            //获取该表的所以外键列表
            List<ForeignKey> foreigns = null;
            foreach (DictionaryEntry entry in tableForeign_Keys)
            {
                foreigns = (List<ForeignKey>)entry.Value;
                foreach (ForeignKey fo in foreigns)
                {
                    if (fo.ParentTableName == tableName)
                    {
                        if (tablesHash.ContainsKey(fo.TableName))
                        {
                            // A child table with several foreign keys to this table keeps a single
                            // ChildTableRelInfo, which gathers all of them.
                            child = (ChildTableRelInfo)tablesHash[ fo.TableName];
                        }
                        else
                        {
                            // A new entry is created the first time a child table is seen, keyed
                            // by the child table's name.
                            child = new ChildTableRelInfo(fo.TableName, tableName);
                            tablesHash.Add(fo.TableName, child);
                        }
                        IList<ForeignKey> relForeignKeys = child.RelForeignKeys;
                        // Every matching key is added to the child's list, so composite or
                        // repeated references all appear.
                        relForeignKeys.Add(fo);  
                    }
                }
            }
            // Hashtable enumeration order is not defined, so the order of the returned children
            // can vary.
            foreach (DictionaryEntry entry in tablesHash)
            {
                childTableInfos.Add((ChildTableRelInfo)entry.Value);
            }
            return childTableInfos;
        }
        /// <summary>
        /// 获取字段类型
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        private DbType GetDataType(int dataType)
        {
            // Maps DATA_TYPE codes from the OleDb column schema to DbType as listed. Codes 6 and
            // 131 both map to Decimal, and any code not listed becomes String.
            switch (dataType)
	        {
		        case 3:
                    return DbType.Int32;
                case 2:
                    return DbType.Int16;
                case 4:
                    return DbType.Single;
                case 5:
                    return DbType.Double;
                case 6:
                    return DbType.Decimal;
                case 7:
                    return DbType.DateTime;
                case 11:
                    return DbType.Boolean;
                case 128:
                    return DbType.Object;
                case 17:
                    return DbType.Byte;
                case 130:
                    return DbType.String;
                case 131:
                    return DbType.Decimal;
		        default:
                    return DbType.String;
	        }   
        }
        /// <summary>
        /// 获取外键
        /// </summary>
        /// <returns></returns>
        private void GetForeignKeys()
        {
            // This quick check prevents a second load. When the database has no foreign keys, the
            // schema is queried again on every call.
            if (tableForeign_Keys.Count > 0)
            {
                return;
            }
            DataTable dt = this.GetSchemaTable(OleDbSchemaGuid.Foreign_Keys, null);
            int i = dt.Rows.Count;
            if (i > 0)
            {
                string tableName = null;
                IList<ForeignKey> fks = null;
                ForeignKey foreignKey = null;
                for (int k = 0; k < i; k++)
                {
                    // Keys are stored under the lowercased child table, the one that holds the
                    // foreign key column.
                    tableName = dt.Rows[k]["FK_TABLE_NAME"].ToString().Trim().ToLower();
                    if (tableForeign_Keys.ContainsKey(tableName))
                    {
                        fks = (List<ForeignKey>)tableForeign_Keys[tableName];
                    }
                    else
                    {
                        fks = new List<ForeignKey>();
                    }

                    foreignKey = new ForeignKey();
                    // All four names are trimmed and lowercased, so comparisons against them must
                    // use lowercase.
                    foreignKey.FieldName = dt.Rows[k]["FK_COLUMN_NAME"].ToString().ToLower().Trim();
                    foreignKey.TableName = tableName;
                    foreignKey.ParentFieldName = dt.Rows[k]["PK_COLUMN_NAME"].ToString().ToLower().Trim();
                    foreignKey.ParentTableName = dt.Rows[k]["PK_TABLE_NAME"].ToString().ToLower().Trim();
                    fks.Add(foreignKey);
                    // The list goes into the cache once, when it is first created; later keys for
                    // the same table are added to it in place.
                    if (!tableForeign_Keys.ContainsKey(tableName))
                    {
                        tableForeign_Keys.Add(tableName, fks);
                    }
                }
            }
        }

        /// <summary>
        /// 获取指定表的引用的外键
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public IList<ForeignKey> GetForeignKeys(string tableName)
        {
            // tableName is used as given, without trimming or lowercasing, so callers must pass
            // the lowercase name. An unknown table returns null.
            this.GetForeignKeys();
            IList<ForeignKey> keys = null;
            if (tableForeign_Keys.ContainsKey(tableName))
            {
                keys = (List<ForeignKey>)tableForeign_Keys[tableName];
            }
            else
            {
                keys = null;
            }
            return keys;
        }
        /// <summary>
        /// 获取架构表
        /// </summary>
        /// <param name="oleDbSchemaGuid">架构类型</param>
        /// <param name="restrictions"></param>
        /// <returns></returns>
        private DataTable GetSchemaTable(Guid oleDbSchemaGuid, Object[] restrictions)
        {
            DataTable oleTable = new DataTable();
            
            try
            {
                // Outside a transaction, the connection is opened for this call. Inside one, the
                // already open shared connection is used as it is.
                if (!this.useTrans)
                {
                    this.OpenConnection();
                }
                // Null restrictions ask for every row of the chosen schema collection.
                oleTable = this.oleConn.GetOleDbSchemaTable(oleDbSchemaGuid, restrictions);
            }
            catch (OleDbException odex)
            {
                throw odex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Outside a transaction, the connection is closed and nulled as soon as the schema
                // has been read.
                if (!this.useTrans)
                {
                    this.CloseConnection();
                }
            }
            return oleTable;
        }
        /// <summary>
        /// 获取架构表
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        private DataTable GetSchemaTable(string tableName)
        {
            OleDbCommand oleCmd = new OleDbCommand();
            DataTable oleTable = null;
            OleDbDataReader oleDR = null;
            try
            {
                if (!this.useTrans)
                {
                    this.OpenConnection();
                }
                else
                {
                    // Inside a transaction, the command must carry oleTrans to run on the shared
                    // connection.
                    oleCmd.Transaction = this.oleTrans;
                }
                oleCmd.Connection = this.oleConn;
                // The table name is bracketed and queried in full, but only the reader's column
                // metadata is used.
                oleCmd.CommandText = "SELECT * FROM [" + tableName + "]";
                // CommandBehavior.KeyInfo asks the provider to add key and column details to the
                // reader's schema table.
                oleDR = oleCmd.ExecuteReader(CommandBehavior.KeyInfo);
                oleTable = oleDR.GetSchemaTable();
            }
            catch (OleDbException odex)
            {
                throw odex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oleDR != null)
                {
                    // The reader is closed before the connection is closed and nulled.
                    oleDR.Close();
                }

                if (!this.useTrans)
                {
                    this.CloseConnection();
                }
                // The command is disposed in every case, whether the query succeeded or threw.
                oleCmd.Dispose();
            }
            return oleTable;
        }
        /// <summary>
        /// 获取字段
        /// </summary>
        private void GetColumnsIntenal(string tableName)
        {
            // The lowercase name becomes the cache key and the restriction value.
            tableName = tableName.ToLower().Trim();
            string columnName = null;
            
            DbType columnType = DbType.String;
            object defaultValue = null;
            bool hasDefaultValue = false;
            bool autoIncrease = true;
            bool isNullable = true;
            string Description = null;
            //定义架构
            object[] restrictions = new object[4];
            //3 表名
            restrictions[2] = tableName;

            // The query returns one row per column of the named table or view.
            DataTable oleTable = this.GetSchemaTable(OleDbSchemaGuid.Columns, restrictions);
            //表中所有字段列表
            IList<Field> fields = new List<Field>();
            // The empty list is registered in the cache first and then filled in place.
            tableColumns.Add(tableName, fields);
            Field field = null;
            foreach (DataRow dattable in oleTable.Rows)
            {
                columnName = dattable["COLUMN_NAME"].ToString().ToLower().Trim();
                // The numeric DATA_TYPE is mapped through GetDataType. The raw code is also kept
                // as text in FieldTypeString.
                columnType = this.GetDataType(DataConvert.ToInt(dattable["DATA_TYPE"]));                
                // COLUMN_DEFAULT is read only when the schema reports a default; otherwise the
                // field's default stays null.
                hasDefaultValue = DataConvert.ToBoolean(dattable["COLUMN_HASDEFAULT"]);
                if (hasDefaultValue)
                {
                    defaultValue = dattable["COLUMN_DEFAULT"];
                }
                else
                {
                    defaultValue = null;
                }
                isNullable = DataConvert.ToBoolean(dattable["IS_NULLABLE"]);
                Description = dattable["DESCRIPTION"].ToString();

                field = new Field();
                field.FieldDesc = Description;
                field.FieldName = columnName;
                field.FieldType = columnType;
                field.FieldTypeString = dattable["DATA_TYPE"].ToString();
                field.DefaultValue = defaultValue;
                field.HasDefault = hasDefaultValue;
                // IsPK loads the primary key cache on first use, using the lowercased table name.
                field.IsKey = this.IsPK(tableName, field.FieldName);
                field.Is_Nullable = isNullable;

                fields.Add(field);
            }

            //判断是否自增，无法从架构表获取，需从dateTable获取
            {
                // The column schema has no auto-increment flag, so a second pass reads it, along
                // with nullability, from the reader schema of a SELECT on the table.
                autoIncrease = false;

                oleTable = this.GetSchemaTable(tableName);

                foreach (DataRow rw in oleTable.Rows)
                {
                    columnName = rw["ColumnName"].ToString().ToLower().Trim();
                    autoIncrease = DataConvert.ToBoolean(rw["IsAutoIncrement"]);
                    isNullable = DataConvert.ToBoolean(rw["AllowDBNull"]);
                    // Reader columns are matched to fields by lowercased name, and the first match
                    // wins.
                    for (int i = 0; i < fields.Count; i++)
                    {
                        if (columnName == fields[i].FieldName)
                        {
                            fields[i].AutoIncrease = autoIncrease;
                            // AllowDBNull from the reader overwrites the IS_NULLABLE value set in
                            // the first pass.
                            fields[i].Is_Nullable = isNullable;
                            break;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// 获取字段
        /// </summary>
        private void GetColumnsIntenal()
        {
            try
            {
                // The transaction keeps one connection open for every per-table schema query. If
                // the caller is already in a transaction, this only nests one level deeper.
                this.BeginTransaction();
                lock (lockObj)
                {
                    // The count is checked again under the lock, so a thread that waited while
                    // another filled the cache does not load it twice.
                    if (tableColumns.Count == 0)
                    {
                        this.GetTablesAndViews();
                
                        string tableName = null;
                        //定义架构
                        for (int i = 0; i < tables.Count; i++)
                        {
                            tableName = tables[i];
                            // Tables are loaded first, then views. Each call adds one cache entry
                            // per name.
                            this.GetColumnsIntenal(tableName);
                        }
                        for (int i = 0; i < views.Count; i++)
                        {
                            tableName = views[i];
                            this.GetColumnsIntenal(tableName);
                        }
                    }
                }
                // For the outermost transaction, Commit also closes and nulls the connection. For
                // a nested one it only lowers the counter.
                this.Commit();
            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back, or the counter lowered, and the
                // exception goes to the caller.
                this.Rollback();
                throw ex;
            }
        }
        /// <summary>
        /// 获取字段
        /// </summary>
        private void GetColumns()
        {
            // The lock is released before loading. GetColumnsIntenal begins its transaction first,
            // then takes lockObj and checks again.
            lock (lockObj)
            {
                if (tableColumns.Count > 0)
                {
                    return;
                }
            }
            this.GetColumnsIntenal();
        }
        /// <summary>
        /// 获取数据表
        /// </summary>
        /// <returns></returns>
        public IList<string> GetDBTables()
        {
            // The static tables list is returned itself, so it is shared with every instance and
            // with ReloadDbSchema.
            this.GetTablesAndViews();
            return tables;
        }
        #endregion

        /// <summary>
        /// lockObj guards loading of the static caches below, which every AccessHelper shares.
        /// tablePrimaryKeys maps a lowercase table name to a list of key columns, tableColumns to a
        /// list of Field objects, and tableForeign_Keys (keyed by child table) to a list of
        /// ForeignKey objects. oleTransList maps each open top-level transaction to the thread id
        /// that began it.
        /// </summary>
        private static Object lockObj = new Object();
        /// <summary>
        /// 数据库表
        /// </summary>
        private static IList<string> tables = new List<string>();
        /// <summary>
        /// 数据库试图
        /// </summary>
        private static IList<string> views = new List<string>();
        /// <summary>
        /// 数据库中所有表和关键字
        /// </summary>
        private static Hashtable tablePrimaryKeys = new Hashtable();
        /// <summary>
        /// 数据库中所有表和表中的字段
        /// </summary>
        private static Hashtable tableColumns = new Hashtable();
        /// <summary>
        /// 数据库中所有表和表中的外键（当前表作为子表引用的外键列表）
        /// </summary>
        private static Hashtable tableForeign_Keys = new Hashtable();
        /// <summary>
        /// 静态Conn集合（值为开启事务的线程）
        /// </summary>
        private static IDictionary<OleDbTransaction, int> oleTransList = new Dictionary<OleDbTransaction, int>();
    }
}
