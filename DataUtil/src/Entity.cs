/*
 * A row of one database table, held as a list of case-insensitively named fields, with methods
 * that read, insert, update and delete rows of that table. The table's columns, key and
 * child-table links are read through the IDbHelper, which is created from DbHelperFactory on first
 * use when none was given. The column list is cached per instance and handed to entities built
 * from query results. Every statement is assembled from SelectSql, WhereSql, KeyWhereSql or
 * SetSql, which append to one shared parameter list so @p names stay unique. Insert and the
 * cascading delete wrap their statements in a helper transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Renrafen.CommonUtil;

namespace DataUtil
{
    /// <summary>
    /// 一个表的一行（活动记录）。字段名不分大小写；表的字段、主键、外键取自IDbHelper读取的数据库结构。
    /// 条件字符串中的{0}、{1}…依次取后面的值，作为参数传入（与字段比较的值按字段类型转换），不拼接到sql中。
    /// </summary>
    public class Entity
    {
        #region 字段
        /// <summary>
        /// 表名
        /// </summary>
        private string tableName;
        /// <summary>
        /// 数据库操作对象，未指定时取DbHelperFactory.GetDbHelper()
        /// </summary>
        private IDbHelper dbHelper;
        /// <summary>
        /// 实体中已赋值或已读取的字段
        /// </summary>
        private IList<Field> fields = new List<Field>();
        /// <summary>
        /// 表的全部字段（数据库结构）
        /// </summary>
        private IList<Field> tableFields;

        /// <summary>
        /// Detects any {n} placeholder. Overloads taking a string array use it to decide whether
        /// those strings are condition values or column names.
        /// </summary>
        private static readonly Regex placeholder = new Regex(@"\{\d+\}");
        /// <summary>
        /// A bare identifier, optionally bracketed, such as name or [name]; anything else in a
        /// column list is passed through as raw SQL.
        /// </summary>
        private static readonly Regex simpleName = new Regex(@"^\[?[A-Za-z_][A-Za-z0-9_]*\]?$");
        #endregion

        #region 构造函数
        public Entity(string tableName)
            : this(tableName, null)
        {
        }

        public Entity(string tableName, IDbHelper dbHelper)
        {
            // Trimmed once here so every statement and schema lookup uses the same name.
            this.tableName = tableName == null ? null : tableName.Trim();
            this.dbHelper = dbHelper;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 数据库操作对象
        /// </summary>
        public IDbHelper DbHelper
        {
            get
            {
                // Created on first use and then kept, so all statements of this entity, including
                // those inside Insert's transaction, go through one helper.
                if (this.dbHelper == null)
                {
                    this.dbHelper = DbHelperFactory.GetDbHelper();
                }
                return this.dbHelper;
            }
            set { this.dbHelper = value; }
        }

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName
        {
            get { return this.tableName; }
            set
            {
                this.tableName = value == null ? null : value.Trim();
                // Dropping the cached columns makes the next access reload them for the new table;
                // fields already assigned are kept as they are.
                this.tableFields = null;
            }
        }

        /// <summary>
        /// 已赋值或已读取的字段
        /// </summary>
        public IList<Field> Fields
        {
            get { return this.fields; }
        }

        /// <summary>
        /// 表的全部字段，表不存在时为空列表
        /// </summary>
        private IList<Field> TableFields
        {
            get
            {
                if (this.tableFields == null)
                {
                    // A null result is replaced by an empty list and cached, so an unknown table
                    // is looked up once and then treated as schema-less (see TableColumn).
                    this.tableFields = this.DbHelper.GetFields(this.tableName) ?? new List<Field>();
                }
                return this.tableFields;
            }
        }

        /// <summary>
        /// 主键字段名
        /// </summary>
        private string KeyName
        {
            get
            {
                // Looked up again on every access, not cached. Only the first key column is used,
                // and a table with no reported key is assumed to use "id".
                IList<string> keys = this.DbHelper.GetPrimaryKeys(this.tableName);
                return keys != null && keys.Count > 0 ? keys[0] : "id";
            }
        }
        #endregion

        #region 取值、赋值
        /// <summary>
        /// 字段值（字段名不分大小写），未赋值的字段为null
        /// </summary>
        public object this[string fieldName]
        {
            get
            {
                // Unassigned and unknown names both read as null, so a null result does not tell
                // whether the column exists.
                Field field = FindField(this.fields, fieldName);
                return field == null ? null : field.FieldValue;
            }
            set { this.SetValue(fieldName, value); }
        }

        /// <summary>
        /// 赋值
        /// </summary>
        public void SetValue(string fieldName, object value)
        {
            this.SetValue(fieldName, value, false);
        }

        /// <summary>
        /// 赋值；onlyTableField为true时表中没有的字段不赋值
        /// </summary>
        public void SetValue(string fieldName, object value, bool onlyTableField)
        {
            if (fieldName == null || fieldName.Trim().Length == 0)
            {
                return;
            }
            // Assigning an existing name, in any letter case, overwrites its value in place, so
            // there is never more than one field per name.
            Field field = FindField(this.fields, fieldName);
            if (field == null)
            {
                Field tableField = FindField(this.TableFields, fieldName);
                if (tableField == null && onlyTableField)
                {
                    return;
                }
                // Cloning the schema field carries its type and its key and auto-increment flags
                // into the entity, which SetSql, Insert and CreateParameter rely on. A name not in
                // the table gets a bare Field.
                field = tableField != null ? tableField.Clone() : new Field();
                // Names are stored trimmed and lower-cased, which lets Clone and SetSql compare
                // them to the lower-cased key name with ==.
                field.FieldName = fieldName.Trim().ToLower();
                this.fields.Add(field);
            }
            // DBNull from a DataRow is stored as null, so readers have only one empty value to
            // test.
            field.FieldValue = value == DBNull.Value ? null : value;
        }

        public string GetString(string fieldName)
        {
            return DataConvert.ToString(this[fieldName]);
        }

        /// <summary>
        /// 字符串值，空值为null
        /// </summary>
        public string GetStringNull(string fieldName)
        {
            object value = this[fieldName];
            return value == null ? null : value.ToString();
        }

        public int GetInt(string fieldName)
        {
            return DataConvert.ToInt(this[fieldName]);
        }

        public long GetLong(string fieldName)
        {
            return DataConvert.ToLong(this[fieldName]);
        }

        public bool GetBoolean(string fieldName)
        {
            return DataConvert.ToBoolean(this[fieldName]);
        }

        public double GetDouble(string fieldName)
        {
            return DataConvert.ToDouble(this[fieldName]);
        }

        public DateTime GetDate(string fieldName)
        {
            return DataConvert.ToDateTime(this[fieldName]);
        }

        /// <summary>
        /// 按格式输出的日期，空值为""
        /// </summary>
        public string GetDate(string fieldName, string format)
        {
            object value = this[fieldName];
            // Whitespace-only text also counts as empty and gives "" without a conversion attempt.
            if (value == null || value.ToString().Trim().Length == 0)
            {
                return "";
            }
            return DataConvert.ToDateTime(value).ToString(format);
        }

        /// <summary>
        /// 按名称（不分大小写）找字段
        /// </summary>
        internal static Field FindField(IList<Field> list, string fieldName)
        {
            if (list == null || fieldName == null)
            {
                return null;
            }
            // The lookup name is trimmed and lowered but list names are only lowered, so a stored
            // name with surrounding spaces would not match; the first match wins.
            string name = fieldName.Trim().ToLower();
            foreach (Field f in list)
            {
                if (f.FieldName != null && f.FieldName.ToLower() == name)
                {
                    return f;
                }
            }
            return null;
        }
        #endregion

        #region 查询
        /// <summary>
        /// 按本实体的主键值查询
        /// </summary>
        public Entity FindByKey()
        {
            // Uses whatever this entity holds under the key column; an unassigned key is passed as
            // null.
            return this.FindByKey(this[this.KeyName]);
        }

        /// <summary>
        /// 按主键查询，没有时返回null
        /// </summary>
        public Entity FindByKey(object key)
        {
            return this.FindByKey(key, false);
        }

        /// <summary>
        /// 按主键查询；noLock为true时不加锁读
        /// </summary>
        public Entity FindByKey(object key, bool noLock)
        {
            // Key lookups go through the ordinary condition path, so "id={0}" lets BindValues find
            // the key column and convert the value to its type.
            return this.FindFirst(this.KeyName + "={0}", new object[] { key }, null, noLock);
        }

        /// <summary>
        /// 按主键查询指定字段
        /// </summary>
        public Entity FindByKey(object key, params string[] fieldNames)
        {
            return this.FindFirst(this.KeyName + "={0}", new object[] { key }, fieldNames, false);
        }

        public Entity GetFirstByWhere(string where)
        {
            return this.FindFirst(where, null, null, false);
        }

        /// <summary>
        /// 按条件查询第一条，没有时返回null
        /// </summary>
        public Entity GetFirstByWhere(string where, params object[] values)
        {
            return this.FindFirst(where, values, null, false);
        }

        public Entity GetFirstByWhere(string where, object[] values, bool noLock)
        {
            return this.FindFirst(where, values, null, noLock);
        }

        public Entity GetFirstByWhere(string where, object[] values, params string[] fieldNames)
        {
            return this.FindFirst(where, values, fieldNames, false);
        }

        public Entity GetFirstByWhere(string where, bool noLock)
        {
            return this.FindFirst(where, null, null, noLock);
        }

        /// <summary>
        /// 按条件查询第一条的指定字段；条件中有{0}、{1}…时，这些字符串是条件的值
        /// </summary>
        public Entity GetFirstByWhere(string where, params string[] fieldNames)
        {
            // With placeholders the strings become values and all columns are selected:
            // ("name={0}", "abc") binds abc. Without placeholders, ("age>1", "name", "age")
            // selects just those two columns.
            if (HasPlaceholder(where))
            {
                return this.FindFirst(where, fieldNames, null, false);
            }
            return this.FindFirst(where, null, fieldNames, false);
        }

        public IList<Entity> FindByWhere(string where)
        {
            return this.Find(where, null, null, false);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        public IList<Entity> FindByWhere(string where, params object[] values)
        {
            return this.Find(where, values, null, false);
        }

        public IList<Entity> FindByWhere(string where, object[] values, bool noLock)
        {
            return this.Find(where, values, null, noLock);
        }

        public IList<Entity> FindByWhere(string where, object[] values, params string[] fieldNames)
        {
            return this.Find(where, values, fieldNames, false);
        }

        public IList<Entity> FindByWhere(string where, object[] values, string[] fieldNames, bool noLock)
        {
            return this.Find(where, values, fieldNames, noLock);
        }

        /// <summary>
        /// 按条件查询指定字段；条件中有{0}、{1}…时，这些字符串是条件的值
        /// </summary>
        public IList<Entity> FindByWhere(string where, params string[] fieldNames)
        {
            if (HasPlaceholder(where))
            {
                return this.Find(where, fieldNames, null, false);
            }
            return this.Find(where, null, fieldNames, false);
        }

        public IList<Entity> FindByWhere(string where, string[] fieldNames, bool noLock)
        {
            return this.Find(where, null, fieldNames, noLock);
        }

        /// <summary>
        /// 按条件翻页查询指定字段（页索引从1开始）
        /// </summary>
        public IList<Entity> FindByWhere(string where, string[] fieldNames, int pageIndex, int pageSize)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            string sql = this.SelectSql(where, null, fieldNames, false, parameters);
            // The DbHelper getter has already run by the time this.dbHelper is read, so the result
            // entities share this entity's helper.
            return FromDataTable(this.DbHelper.GetDataTable(sql, parameters, pageIndex, pageSize), this.tableName, this.dbHelper);
        }

        public DataTable FindDtByWhere(string where)
        {
            return this.FindDt(where, null, null, false);
        }

        /// <summary>
        /// 按条件查询数据表
        /// </summary>
        public DataTable FindDtByWhere(string where, params object[] values)
        {
            return this.FindDt(where, values, null, false);
        }

        public DataTable FindDtByWhere(string where, object[] values, params string[] fieldNames)
        {
            return this.FindDt(where, values, fieldNames, false);
        }

        public DataTable FindDtByWhere(string where, object[] values, bool noLock)
        {
            return this.FindDt(where, values, null, noLock);
        }

        public DataTable FindDtByWhere(string where, bool noLock)
        {
            return this.FindDt(where, null, null, noLock);
        }

        /// <summary>
        /// 按条件查询数据表的指定字段；条件中有{0}、{1}…时，这些字符串是条件的值
        /// </summary>
        public DataTable FindDtByWhere(string where, params string[] fieldNames)
        {
            if (HasPlaceholder(where))
            {
                return this.FindDt(where, fieldNames, null, false);
            }
            return this.FindDt(where, null, fieldNames, false);
        }

        /// <summary>
        /// 按条件翻页查询数据表（页索引从1开始）；条件中有{0}、{1}时，两个数是条件的值
        /// </summary>
        public DataTable FindDtByWhere(string where, int pageIndex, int pageSize)
        {
            // With placeholders the two numbers are bound as {0} and {1}, and no paging is
            // applied; otherwise they page the result.
            if (HasPlaceholder(where))
            {
                return this.FindDt(where, new object[] { pageIndex, pageSize }, null, false);
            }
            IList<DbParameter> parameters = new List<DbParameter>();
            string sql = this.SelectSql(where, null, null, false, parameters);
            return this.DbHelper.GetDataTable(sql, parameters, pageIndex, pageSize);
        }

        public int GetCountByWhere(string where)
        {
            return this.GetCountByWhere(where, null);
        }

        /// <summary>
        /// 符合条件的记录数
        /// </summary>
        public int GetCountByWhere(string where, params object[] values)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            // The condition is built by WhereSql, so its values bind with the table's column
            // types.
            string sql = "select count(*) from " + this.tableName + this.WhereSql(where, values, parameters);
            return DataConvert.ToInt(this.DbHelper.ExecuteScalar(sql, parameters));
        }

        public IList<int> FindIdsByWhere(string where)
        {
            return this.FindIdsByWhere(where, false);
        }

        /// <summary>
        /// 符合条件的记录的主键
        /// </summary>
        public IList<int> FindIdsByWhere(string where, bool noLock)
        {
            IList<int> ids = new List<int>();
            IList<DbParameter> parameters = new List<DbParameter>();
            string key = this.KeyName;
            string sql = this.SelectSql(where, null, new string[] { key }, noLock, parameters);
            foreach (DataRow row in this.DbHelper.GetDataTable(sql, parameters).Rows)
            {
                // Each key is converted with DataConvert.ToInt, so the list holds ints whatever
                // the key column's type.
                ids.Add(DataConvert.ToInt(row[0]));
            }
            return ids;
        }

        /// <summary>
        /// 第一条符合条件的记录的主键，没有时为0
        /// </summary>
        public int FindFirstIdByWhere(string where)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            string sql = this.SelectSql(where, null, new string[] { this.KeyName }, false, parameters);
            DataTable dt = this.DbHelper.GetDataTable(sql, parameters, 1, 1);
            // Paging with index 1 and size 1 fetches only the first row; an empty result yields 0.
            return dt.Rows.Count > 0 ? DataConvert.ToInt(dt.Rows[0][0]) : 0;
        }

        /// <summary>
        /// 表中全部记录
        /// </summary>
        public IList<Entity> GetAll()
        {
            return this.Find(null, null, null, false);
        }

        private Entity FindFirst(string where, object[] values, string[] fieldNames, bool noLock)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            string sql = this.SelectSql(where, values, fieldNames, noLock, parameters);
            // Only the first row is fetched. The helper field is already set by the DbHelper call
            // before it, so the returned entity shares it.
            IList<Entity> list = FromDataTable(this.DbHelper.GetDataTable(sql, parameters, 1, 1), this.tableName, this.dbHelper);
            return list.Count > 0 ? list[0] : null;
        }

        private IList<Entity> Find(string where, object[] values, string[] fieldNames, bool noLock)
        {
            return FromDataTable(this.FindDt(where, values, fieldNames, noLock), this.tableName, this.dbHelper);
        }

        private DataTable FindDt(string where, object[] values, string[] fieldNames, bool noLock)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            string sql = this.SelectSql(where, values, fieldNames, noLock, parameters);
            return this.DbHelper.GetDataTable(sql, parameters);
        }
        #endregion

        #region 增删改
        /// <summary>
        /// 插入，填入新记录的主键值，返回本实体
        /// </summary>
        public Entity Insert()
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            StringBuilder columns = new StringBuilder();
            StringBuilder names = new StringBuilder();
            Field autoKey = null;
            // The loop keeps the last auto-increment column; its generated value is read back
            // after the insert.
            foreach (Field tableField in this.TableFields)
            {
                if (tableField.AutoIncrease)
                {
                    autoKey = tableField;
                }
            }
            foreach (Field field in this.fields)
            {
                Field tableField = this.TableColumn(field);
                // Assigned fields that are not table columns are left out, and so are
                // auto-increment columns, which the database fills itself.
                if (tableField == null || tableField.AutoIncrease)
                {
                    continue;
                }
                // Names come from the list count, so the column list and the value list stay
                // aligned: the third written column pairs with @p2.
                string name = "@p" + parameters.Count;
                columns.Append(columns.Length > 0 ? "," : "").Append("[").Append(field.FieldName).Append("]");
                names.Append(names.Length > 0 ? "," : "").Append(name);
                parameters.Add(DbUtil.CreateParameter(name, field.FieldValue, tableField));
            }
            // With no writable fields the statement becomes "insert into <table> default values".
            string sql = "insert into " + this.tableName
                + (columns.Length > 0 ? " (" + columns + ") values (" + names + ")" : " default values");
            IDbHelper helper = this.DbHelper;
            // 在同一事务（同一连接）中插入并读取新主键
            helper.BeginTransaction();
            try
            {
                helper.ExecuteNonQuery(sql, parameters);
                if (autoKey != null)
                {
                    // The new id is read while the transaction and its connection are still open,
                    // then stored through SetValue so the entity can be updated or deleted by key
                    // afterwards.
                    this.SetValue(autoKey.FieldName, helper.GetLastInsertId(this.tableName, autoKey.FieldName));
                }
                helper.Commit();
            }
            catch
            {
                // Any failure, including reading the new id, undoes the insert before the
                // exception propagates.
                helper.Rollback();
                throw;
            }
            return this;
        }

        /// <summary>
        /// 按本实体的主键值更新
        /// </summary>
        public Entity UpdateByKey()
        {
            return this.UpdateByKey(this[this.KeyName]);
        }

        /// <summary>
        /// 按主键（可为逗号分隔的多个）更新已赋值的字段，返回本实体
        /// </summary>
        public Entity UpdateByKey(object key)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            string set = this.SetSql(parameters);
            // When no column is writable no statement is sent, and the entity is returned
            // unchanged.
            if (set.Length > 0)
            {
                this.DbHelper.ExecuteNonQuery("update " + this.tableName + " set " + set + this.KeyWhereSql(key, parameters), parameters);
            }
            return this;
        }

        /// <summary>
        /// 主键值对应的记录存在时更新，否则插入
        /// </summary>
        public Entity InsertOrUpdateByKey()
        {
            object key = this[this.KeyName];
            // Only a non-blank key whose DataConvert.ToInt is positive is looked up; zero,
            // negative, blank or null keys go straight to Insert.
            if (key != null && key.ToString().Trim().Length > 0 && DataConvert.ToInt(key) > 0)
            {
                IList<DbParameter> parameters = new List<DbParameter>();
                string sql = "select count(*) from " + this.tableName + this.KeyWhereSql(key, parameters);
                // An existing row is updated. A positive key with no row falls through to Insert,
                // which writes the key only if it is not an auto-increment column.
                if (DataConvert.ToInt(this.DbHelper.ExecuteScalar(sql, parameters)) > 0)
                {
                    return this.UpdateByKey(key);
                }
            }
            return this.Insert();
        }

        public int UpdateByWhere(string where)
        {
            return this.UpdateByWhere(where, null);
        }

        /// <summary>
        /// 按条件更新已赋值的字段，返回影响的行数
        /// </summary>
        public int UpdateByWhere(string where, params object[] values)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            string set = this.SetSql(parameters);
            // Returns 0 without touching the database when nothing is writable.
            if (set.Length == 0)
            {
                return 0;
            }
            // SetSql's parameters come first, so the condition's placeholders continue their
            // numbering.
            string sql = "update " + this.tableName + " set " + set + this.WhereSql(where, values, parameters);
            return this.DbHelper.ExecuteNonQuery(sql, parameters);
        }

        /// <summary>
        /// 按本实体的主键值删除
        /// </summary>
        public int DeleteByKey()
        {
            return this.DeleteByKey(this[this.KeyName]);
        }

        /// <summary>
        /// 按主键（可为逗号分隔的多个）删除
        /// </summary>
        public int DeleteByKey(object key)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            return this.DbHelper.ExecuteNonQuery("delete from " + this.tableName + this.KeyWhereSql(key, parameters), parameters);
        }

        public int DeleteByWhere(string where)
        {
            return this.DeleteByWhere(where, null);
        }

        /// <summary>
        /// 按条件删除
        /// </summary>
        public int DeleteByWhere(string where, params object[] values)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            return this.DbHelper.ExecuteNonQuery("delete from " + this.tableName + this.WhereSql(where, values, parameters), parameters);
        }

        /// <summary>
        /// 按主键删除，连同按外键引用它的子表记录（逐级）
        /// </summary>
        public int DeleteByKeyContainChild(object key)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            return this.DeleteContainChild(this.KeyWhereSql(key, parameters), parameters);
        }

        /// <summary>
        /// 按条件删除，连同按外键引用它的子表记录（逐级）
        /// </summary>
        public int DeleteByWhereContainChild(string where, params object[] values)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            return this.DeleteContainChild(this.WhereSql(where, values, parameters), parameters);
        }

        private int DeleteContainChild(string whereSql, IList<DbParameter> parameters)
        {
            IDbHelper helper = this.DbHelper;
            helper.BeginTransaction();
            try
            {
                // All levels of the cascade run inside one transaction, so a failure at any level
                // rolls back every delete already made.
                int count = this.DeleteContainChild(helper, this.tableName, whereSql, parameters, new List<string>());
                helper.Commit();
                return count;
            }
            catch
            {
                helper.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 先删子表中引用这些记录的行，再删这些记录；path中的表不再进入（防止循环引用）
        /// </summary>
        private int DeleteContainChild(IDbHelper helper, string table, string whereSql, IList<DbParameter> parameters, IList<string> path)
        {
            // A table stays on the path only while its children are processed. A table reached by
            // two different routes is still handled on each route; only a loop back to an ancestor
            // is cut.
            path.Add(table.ToLower());
            foreach (ChildTableRelInfo child in helper.GetChildTableInfo(table))
            {
                if (path.Contains(child.ChildTableName.ToLower()))
                {
                    continue;
                }
                foreach (ForeignKey foreignKey in child.RelForeignKeys)
                {
                    // The child condition nests the parent's condition as a subquery, so the
                    // parent's @p names keep their meaning and one parameter list serves every
                    // level. Example: deleting from a by " where [id]=@p0" deletes from b with "
                    // where [aid] in (select [id] from a where [id]=@p0)".
                    string childWhere = " where [" + foreignKey.FieldName + "] in (select [" + foreignKey.ParentFieldName + "] from "
                        + table + whereSql + ")";
                    this.DeleteContainChild(helper, child.ChildTableName, childWhere, parameters, path);
                }
            }
            path.Remove(table.ToLower());
            // Runs after all children are gone, so no referencing rows remain to block it. The
            // returned count covers only this table's rows, not the children's.
            return helper.ExecuteNonQuery("delete from " + table + whereSql, parameters);
        }
        #endregion

        #region 复制
        /// <summary>
        /// 复制实体（字段各自复制）；containKey为false时不含主键
        /// </summary>
        public Entity Clone(bool containKey)
        {
            Entity entity = new Entity(this.tableName, this.dbHelper);
            // The cached column list is shared rather than copied, which spares the clone a schema
            // lookup.
            entity.tableFields = this.tableFields;
            // Computed only when the key is to be dropped, because KeyName queries the helper.
            string key = containKey ? null : this.KeyName.ToLower();
            foreach (Field field in this.fields)
            {
                // A field counts as the key either by its schema flag or by matching the key name,
                // so the key is dropped even for a schema-less table.
                if (!containKey && (field.IsKey || field.FieldName == key))
                {
                    continue;
                }
                entity.fields.Add(field.Clone());
            }
            return entity;
        }
        #endregion

        #region sql
        /// <summary>
        /// 数据表的每行转为一个实体
        /// </summary>
        internal static IList<Entity> FromDataTable(DataTable dt, string tableName, IDbHelper dbHelper)
        {
            IList<Entity> list = new List<Entity>();
            if (dt == null)
            {
                return list;
            }
            // The schema is loaded by the first row's SetValue calls and handed to each later row,
            // so one table lookup serves the whole result.
            IList<Field> tableFields = null;
            foreach (DataRow row in dt.Rows)
            {
                Entity entity = new Entity(tableName, dbHelper);
                if (tableFields != null)
                {
                    entity.tableFields = tableFields;
                }
                foreach (DataColumn column in dt.Columns)
                {
                    entity.SetValue(column.ColumnName, row[column]);
                }
                // Read after the first row's columns were set, when TableFields has already been
                // loaded. For a result with no columns it stays null, and each row loads the
                // schema on demand.
                tableFields = entity.tableFields;
                list.Add(entity);
            }
            return list;
        }

        private static bool HasPlaceholder(string where)
        {
            return where != null && placeholder.IsMatch(where);
        }

        /// <summary>
        /// 表中对应的字段；表结构读不到时按原名写入
        /// </summary>
        private Field TableColumn(Field field)
        {
            // With no schema, every assigned field is written under its own name and typed from
            // its own Field.
            if (this.TableFields.Count == 0)
            {
                return field;
            }
            return FindField(this.TableFields, field.FieldName);
        }

        private string SelectSql(string where, object[] values, string[] fieldNames, bool noLock, IList<DbParameter> parameters)
        {
            StringBuilder columns = new StringBuilder();
            if (fieldNames != null)
            {
                foreach (string name in fieldNames)
                {
                    if (name == null || name.Trim().Length == 0)
                    {
                        continue;
                    }
                    columns.Append(columns.Length > 0 ? "," : "");
                    // Simple names are normalised to one bracket pair, so "name" and "[name]" both
                    // give [name]; expressions such as "count(*) n" pass through unchanged.
                    columns.Append(simpleName.IsMatch(name.Trim()) ? "[" + name.Trim().Trim('[', ']') + "]" : name);
                }
            }
            string from = this.tableName;
            // The nolock hint is added only when the helper reports SqlServerCe; for other
            // database types noLock has no effect.
            if (noLock && this.DbHelper.DataBaseType == DbTypeEnum.SqlServerCe)
            {
                from += " with(nolock)";
            }
            return "select " + (columns.Length > 0 ? columns.ToString() : "*") + " from " + from
                + this.WhereSql(where, values, parameters);
        }

        /// <summary>
        /// where子句（条件可带" where "开头，或只有order by）
        /// </summary>
        private string WhereSql(string where, object[] values, IList<DbParameter> parameters)
        {
            if (where == null || where.Trim().Length == 0)
            {
                return "";
            }
            where = where.Trim();
            // A leading "where " is stripped so callers may write the condition with or without
            // it; the keyword is added back below.
            if (where.StartsWith("where ", StringComparison.OrdinalIgnoreCase))
            {
                where = where.Substring(6);
            }
            where = DbUtil.BindValues(where, values, parameters, this.TableFields);
            // Checked after binding: a condition that is only an order-by clause, e.g. "order by
            // id desc", is appended without a where keyword.
            if (where.StartsWith("order ", StringComparison.OrdinalIgnoreCase))
            {
                return " " + where;
            }
            return " where " + where;
        }

        /// <summary>
        /// 主键条件；逗号分隔的多个主键用in
        /// </summary>
        private string KeyWhereSql(object key, IList<DbParameter> parameters)
        {
            string keyName = this.KeyName;
            // The key column's schema field lets each key text be converted to the key type, e.g.
            // "7" to Int32.
            Field keyField = FindField(this.TableFields, keyName);
            string keyText = key as string;
            // Only string keys are split, and blank pieces are skipped: with an empty list, "3,,5"
            // gives " where [id] in (@p0,@p1)". A single value, string or not, gets an equality
            // test.
            if (keyText != null && keyText.IndexOf(',') >= 0)
            {
                StringBuilder names = new StringBuilder();
                foreach (string one in keyText.Split(','))
                {
                    if (one.Trim().Length == 0)
                    {
                        continue;
                    }
                    string name = "@p" + parameters.Count;
                    names.Append(names.Length > 0 ? "," : "").Append(name);
                    parameters.Add(DbUtil.CreateParameter(name, one.Trim(), keyField));
                }
                return " where [" + keyName + "] in (" + names + ")";
            }
            string param = "@p" + parameters.Count;
            parameters.Add(DbUtil.CreateParameter(param, key, keyField));
            return " where [" + keyName + "]=" + param;
        }

        /// <summary>
        /// set子句：已赋值的表字段，主键和自增字段除外
        /// </summary>
        private string SetSql(IList<DbParameter> parameters)
        {
            StringBuilder set = new StringBuilder();
            string key = this.KeyName.ToLower();
            foreach (Field field in this.fields)
            {
                Field tableField = this.TableColumn(field);
                // Skipped: assigned names not in the table, auto-increment columns, and the key
                // (by flag or by name), so an update never rewrites the key it filters on.
                if (tableField == null || tableField.AutoIncrease || tableField.IsKey || field.FieldName == key)
                {
                    continue;
                }
                string name = "@p" + parameters.Count;
                set.Append(set.Length > 0 ? "," : "").Append("[").Append(field.FieldName).Append("]=").Append(name);
                parameters.Add(DbUtil.CreateParameter(name, field.FieldValue, tableField));
            }
            return set.ToString();
        }
        #endregion
    }
}
