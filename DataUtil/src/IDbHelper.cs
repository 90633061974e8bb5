/*
 * Declares the database operations the rest of DataUtil calls without knowing the engine: running
 * statements, reading tables with or without paging, nesting transactions and reading schema
 * information. In SqlServerCeHelper every shorter overload forwards to the longest one, filling in
 * CommandType.Text and a null parameter list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Renrafen.CommonUtil;

namespace DataUtil
{
    /// <summary>
    /// 数据库操作接口（Access：AccessHelper，SQL Server Compact：SqlServerCeHelper）
    /// </summary>
    public interface IDbHelper : IDisposable
    {
        /// <summary>
        /// 数据库类型
        /// </summary>
        DbTypeEnum DataBaseType { get; }
        /// <summary>
        /// 是否正在忙碌
        /// </summary>
        bool IsBusying { get; set; }

        /// <summary>
        /// SqlServerCeHelper returns the largest value of the id column, read inside the current
        /// transaction when one is open.
        /// </summary>
        int GetLastInsertId(string tableName, string idFieldName);
        bool IfExistField(string tableName, string fieldName);

        int ExecuteNonQuery(string sql);
        int ExecuteNonQuery(string sql, CommandType cmdType);
        int ExecuteNonQuery(string sql, IList<DbParameter> listParameter);
        int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter);

        object ExecuteScalar(string sql);
        object ExecuteScalar(string sql, CommandType cmdType);
        object ExecuteScalar(string sql, IList<DbParameter> listParameter);
        object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter);

        DataTable GetDataTable(string sql);
        DataTable GetDataTable(string sql, CommandType cmdType);
        DataTable GetDataTable(string sql, IList<DbParameter> listParameter);
        DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter);
        /// <summary>
        /// Page indexes start at 1; SqlServerCeHelper reads through the earlier pages and copies
        /// only the rows of the requested one.
        /// </summary>
        DataTable GetDataTable(string sql, long pageIndex, long pageSize);
        DataTable GetDataTable(string sql, CommandType cmdType, long pageIndex, long pageSize);
        DataTable GetDataTable(string sql, IList<DbParameter> listParameter, long pageIndex, long pageSize);
        DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize);

        /// <summary>
        /// 执行sql，返回第一行第一列；sql中的{0}、{1}…依次取values的值，作为参数传入
        /// </summary>
        object GetObjectBySql(string sql, params object[] values);

        /// <summary>
        /// Calls may nest; in SqlServerCeHelper only the outermost Commit or Rollback ends the
        /// transaction, and inner ones just lower a counter.
        /// </summary>
        void BeginTransaction();
        void BeginTransaction(IsolationLevel level);
        void Commit();
        void Rollback();

        /// <summary>
        /// In SqlServerCeHelper the schema methods read from a cache per database file, and
        /// ReloadDbSchema drops and rebuilds that entry.
        /// </summary>
        void ReloadDbSchema();
        IList<Field> GetFields(string tableName);
        Field GetField(string tableName, string columnName);
        bool IfExistTable(string tableName);
        bool IfExistView(string viewName);
        IList<string> GetPrimaryKeys(string tableName);
        IList<ChildTableRelInfo> GetChildTableInfo(string tableName);
        IList<ForeignKey> GetForeignKeys(string tableName);
        IList<string> GetDBTables();
    }
}
