/*
 * Holds one row of named values as an ordered list of Field objects. The row is either filled by
 * hand through SetValue or the indexer, or built by FromDataTable from a query result. Lookups go
 * through Entity.FindField, and every write turns DBNull into null, so the typed getters see null
 * for both a missing field and an empty database value. The database helper is resolved lazily
 * through the DbHelper property and handed on to every row entity a query produces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Renrafen.CommonUtil;

namespace DataUtil
{
    /// <summary>
    /// 自定义实体：一条自由查询结果的一行，或调用方自己存放的值（字段名不分大小写，可为“表:字段”）。
    /// sql中的{0}、{1}…依次取后面的值，作为参数传入。
    /// </summary>
    public class EntityCustom
    {
        private string name;
        /// <summary>
        /// May stay null until the DbHelper property is first read, so methods that pass this field
        /// rather than the property can pass null.
        /// </summary>
        private IDbHelper dbHelper;
        /// <summary>
        /// Keeps insertion order; a name is added once, the first time SetValue sees it, and later
        /// writes replace the value in place.
        /// </summary>
        private IList<Field> fields = new List<Field>();

        public EntityCustom()
        {
        }

        public EntityCustom(string name)
            : this(name, null)
        {
        }

        public EntityCustom(string name, IDbHelper dbHelper)
        {
            this.name = name;
            this.dbHelper = dbHelper;
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// 数据库操作对象，未指定时取DbHelperFactory.GetDbHelper()
        /// </summary>
        public IDbHelper DbHelper
        {
            get
            {
                if (this.dbHelper == null)
                {
                    this.dbHelper = DbHelperFactory.GetDbHelper();
                }
                return this.dbHelper;
            }
            set { this.dbHelper = value; }
        }

        /// <summary>
        /// 字段
        /// </summary>
        public IList<Field> Fields
        {
            get { return this.fields; }
        }

        /// <summary>
        /// 字段值，没有该字段时为null
        /// </summary>
        public object this[string fieldName]
        {
            get { return this.GetValue(fieldName); }
            set { this.SetValue(fieldName, value); }
        }

        public object GetValue(string fieldName)
        {
            Field field = this.GetField(fieldName);
            return field == null ? null : field.FieldValue;
        }

        public void SetValue(string fieldName, object value)
        {
            // A null name is ignored rather than creating a nameless field.
            if (fieldName == null)
            {
                return;
            }
            Field field = this.GetField(fieldName);
            if (field == null)
            {
                field = new Field();
                field.FieldName = fieldName;
                this.fields.Add(field);
            }
            // Storing DBNull as null makes values set by hand and values read from a table compare
            // the same way.
            field.FieldValue = value == DBNull.Value ? null : value;
        }

        /// <summary>
        /// 按名称（不分大小写）取字段，没有时为null
        /// </summary>
        public Field GetField(string fieldName)
        {
            return Entity.FindField(this.fields, fieldName);
        }

        public string GetString(string fieldName)
        {
            return DataConvert.ToString(this.GetValue(fieldName));
        }

        /// <summary>
        /// 字符串值，空值为null
        /// </summary>
        public string GetStringNull(string fieldName)
        {
            object value = this.GetValue(fieldName);
            // Unlike GetString, the value never passes through DataConvert, so a missing or null
            // value stays null.
            return value == null ? null : value.ToString();
        }

        public int GetInt(string fieldName)
        {
            return DataConvert.ToInt(this.GetValue(fieldName));
        }

        public bool GetBoolean(string fieldName)
        {
            return DataConvert.ToBoolean(this.GetValue(fieldName));
        }

        public DateTime GetDate(string fieldName)
        {
            return DataConvert.ToDateTime(this.GetValue(fieldName));
        }

        /// <summary>
        /// 按格式输出的日期，空值为""
        /// </summary>
        public string GetDate(string fieldName, string format)
        {
            object value = this.GetValue(fieldName);
            // Blank strings such as "  " give "" without trying a date conversion.
            if (value == null || value.ToString().Trim().Length == 0)
            {
                return "";
            }
            return DataConvert.ToDateTime(value).ToString(format);
        }

        /// <summary>
        /// 查询，每行一个EntityCustom
        /// </summary>
        public IList<EntityCustom> FindBySql(string sql, params object[] values)
        {
            // Arguments are evaluated left to right, so FindDtBySql has already read the DbHelper
            // property and this.dbHelper is set by the time it is handed to the row entities.
            return FromDataTable(this.FindDtBySql(sql, values), this.name, this.dbHelper);
        }

        /// <summary>
        /// 查询数据表
        /// </summary>
        public DataTable FindDtBySql(string sql, params object[] values)
        {
            return DbUtil.FindDtBySql(this.DbHelper, sql, values);
        }

        /// <summary>
        /// 翻页查询数据表（页索引从1开始）
        /// </summary>
        public DataTable FindDtBySql(string sql, object[] values, int pageIndex, int pageSize)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            // BindValues rewrites the {n} markers and fills the parameter list, which the paging
            // overload of GetDataTable then receives along with the page numbers.
            sql = DbUtil.BindValues(sql, values, parameters, null);
            return this.DbHelper.GetDataTable(sql, parameters, pageIndex, pageSize);
        }

        /// <summary>
        /// 转为指定表的实体
        /// </summary>
        public Entity ToEntity(string tableName)
        {
            // Passes the field, not the property, so the Entity gets null if no helper has been
            // set or resolved yet.
            return this.ToEntity(this.dbHelper, tableName);
        }

        /// <summary>
        /// 转为指定表的实体
        /// </summary>
        public Entity ToEntity(IDbHelper dbHelper, string tableName)
        {
            Entity entity = new Entity(tableName, dbHelper);
            foreach (Field field in this.fields)
            {
                // Copies one field at a time through Entity.SetValue, so names follow the Entity's
                // own matching rules.
                entity.SetValue(field.FieldName, field.FieldValue);
            }
            return entity;
        }

        /// <summary>
        /// 复制（字段各自复制）
        /// </summary>
        public EntityCustom Clone()
        {
            // The clone shares the helper object but owns its Field copies, so a later SetValue on
            // either side does not affect the other.
            EntityCustom entity = new EntityCustom(this.name, this.dbHelper);
            foreach (Field field in this.fields)
            {
                entity.fields.Add(field.Clone());
            }
            return entity;
        }

        /// <summary>
        /// 数据表的每行转为一个EntityCustom
        /// </summary>
        internal static IList<EntityCustom> FromDataTable(DataTable dt, string name, IDbHelper dbHelper)
        {
            IList<EntityCustom> list = new List<EntityCustom>();
            // A null table gives an empty list, never null.
            if (dt == null)
            {
                return list;
            }
            foreach (DataRow row in dt.Rows)
            {
                EntityCustom entity = new EntityCustom(name, dbHelper);
                // Every column becomes a field in column order; a table of 3 rows and 2 columns
                // yields 3 entities of 2 fields each.
                foreach (DataColumn column in dt.Columns)
                {
                    Field field = new Field();
                    field.FieldName = column.ColumnName;
                    field.FieldValue = row[column] == DBNull.Value ? null : row[column];
                    entity.fields.Add(field);
                }
                list.Add(entity);
            }
            return list;
        }
    }
}
