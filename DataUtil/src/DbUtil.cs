/*
 * Static helpers that run SQL with values bound as parameters, join values into delimited text,
 * and build typed parameters. Every query method first passes its SQL through BindValues, which
 * rewrites each {n} placeholder into a new @pN parameter appended to a caller-owned list, then
 * hands the SQL and the list to an IDbHelper. Overloads without a helper fetch a new one from
 * DbHelperFactory on each call. CreateParameter and ConvertValue decide each parameter's value and
 * DbType. Entity reuses all three when it builds its own statements, so parameter numbering
 * continues across the pieces of one statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Renrafen.CommonUtil;

namespace DataUtil
{
    /// <summary>
    /// 执行sql的静态方法。sql中的{0}、{1}…依次取后面的值，作为参数传入（不拼接到sql中）；
    /// 未给出IDbHelper时使用DbHelperFactory.GetDbHelper()。
    /// </summary>
    public static class DbUtil
    {
        #region 查询

        public static DataTable FindDtBySql(string sql, params object[] values)
        {
            // A new helper is created per call, so consecutive calls through these overloads share
            // no helper instance.
            return FindDtBySql(DbHelperFactory.GetDbHelper(), sql, values);
        }

        /// <summary>
        /// 查询数据表
        /// </summary>
        public static DataTable FindDtBySql(IDbHelper dbHelper, string sql, params object[] values)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            // No fields are passed, so each value is typed from its own runtime type rather than
            // from a column type, and a null value becomes a String-typed DBNull.
            sql = BindValues(sql, values, parameters, null);
            return dbHelper.GetDataTable(sql, parameters);
        }

        public static IList<EntityCustom> FindBySql(string sql, params object[] values)
        {
            return FindBySql(DbHelperFactory.GetDbHelper(), sql, values);
        }

        /// <summary>
        /// 查询，每行一个EntityCustom
        /// </summary>
        public static IList<EntityCustom> FindBySql(IDbHelper dbHelper, string sql, params object[] values)
        {
            return EntityCustom.FromDataTable(FindDtBySql(dbHelper, sql, values), null, dbHelper);
        }

        public static object GetObjectBySql(string sql, params object[] values)
        {
            return GetObjectBySql(DbHelperFactory.GetDbHelper(), sql, values);
        }

        /// <summary>
        /// 执行sql，返回第一行第一列（增删改返回null）
        /// </summary>
        public static object GetObjectBySql(IDbHelper dbHelper, string sql, params object[] values)
        {
            IList<DbParameter> parameters = new List<DbParameter>();
            sql = BindValues(sql, values, parameters, null);
            return dbHelper.ExecuteScalar(sql, parameters);
        }

        public static int GetIntBySql(string sql, params object[] values)
        {
            return DataConvert.ToInt(GetObjectBySql(sql, values));
        }

        public static int GetIntBySql(IDbHelper dbHelper, string sql, params object[] values)
        {
            return DataConvert.ToInt(GetObjectBySql(dbHelper, sql, values));
        }

        public static string GetStringBySql(string sql, params object[] values)
        {
            return DataConvert.ToString(GetObjectBySql(sql, values));
        }

        public static string GetStringBySql(IDbHelper dbHelper, string sql, params object[] values)
        {
            return DataConvert.ToString(GetObjectBySql(dbHelper, sql, values));
        }

        public static double GetDoubleBySql(IDbHelper dbHelper, string sql, params object[] values)
        {
            return DataConvert.ToDouble(GetObjectBySql(dbHelper, sql, values));
        }

        /// <summary>
        /// 数据表转为指定表的实体列表
        /// </summary>
        public static IList<Entity> DataTableToListEntity(DataTable dt, string tableName)
        {
            // The entities get no helper; each one falls back to the factory when its first
            // SetValue loads the table schema.
            return Entity.FromDataTable(dt, tableName, null);
        }

        #endregion

        #region 字符处理

        /// <summary>
        /// 处理like条件中的特殊字符（[、%、_按字面匹配）
        /// </summary>
        public static string OerateSpecialChar(this string value)
        {
            // Null and empty input come back unchanged.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // '[' is replaced first, because doing it later would re-escape the brackets added for
            // % and _. Example: "5%_[" becomes "5[%][_][[]".
            return value.Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
        }

        public static string ConnectValuesWithChar(IList<Entity> list, string fieldName, char separator)
        {
            return ConnectValuesWithChar(list, fieldName, separator, WrapCharType.None, false);
        }

        /// <summary>
        /// 用分隔符连接实体列表中指定字段的值；ignoreEmpty为true时跳过空值
        /// </summary>
        public static string ConnectValuesWithChar(IList<Entity> list, string fieldName, char separator, WrapCharType wrapChar, bool ignoreEmpty)
        {
            List<object> values = new List<object>();
            // A null list yields an empty string; a field the entity lacks contributes null, which
            // Connect turns into text through DataConvert.
            if (list != null)
            {
                foreach (Entity entity in list)
                {
                    values.Add(entity[fieldName]);
                }
            }
            return Connect(values, separator, wrapChar, ignoreEmpty);
        }

        public static string ConnectValuesWithChar(IList<EntityCustom> list, string fieldName, char separator)
        {
            return ConnectValuesWithChar(list, fieldName, separator, WrapCharType.None, false);
        }

        public static string ConnectValuesWithChar(IList<EntityCustom> list, string fieldName, char separator, WrapCharType wrapChar, bool ignoreEmpty)
        {
            List<object> values = new List<object>();
            if (list != null)
            {
                foreach (EntityCustom entity in list)
                {
                    values.Add(entity[fieldName]);
                }
            }
            return Connect(values, separator, wrapChar, ignoreEmpty);
        }

        public static string ConnectValuesWithChar<T>(IEnumerable<T> values, char separator)
        {
            return ConnectValuesWithChar(values, separator, WrapCharType.None, false);
        }

        /// <summary>
        /// 用分隔符连接值
        /// </summary>
        public static string ConnectValuesWithChar<T>(IEnumerable<T> values, char separator, WrapCharType wrapChar, bool ignoreEmpty)
        {
            List<object> list = new List<object>();
            if (values != null)
            {
                foreach (T v in values)
                {
                    list.Add(v);
                }
            }
            return Connect(list, separator, wrapChar, ignoreEmpty);
        }

        /// <summary>
        /// 用逗号连接实体列表中指定字段的值
        /// </summary>
        public static string ConnectValuesWithComma(IList<Entity> list, string fieldName, WrapCharType wrapChar, bool ignoreEmpty)
        {
            return ConnectValuesWithChar(list, fieldName, ',', wrapChar, ignoreEmpty);
        }

        public static string ConnectValuesWithComma(IList<EntityCustom> list, string fieldName)
        {
            return ConnectValuesWithChar(list, fieldName, ',', WrapCharType.None, false);
        }

        public static string ConnectValuesWithComma(IList<EntityCustom> list, string fieldName, WrapCharType wrapChar, bool ignoreEmpty)
        {
            return ConnectValuesWithChar(list, fieldName, ',', wrapChar, ignoreEmpty);
        }

        public static string ConnectValuesWithComma<T>(IEnumerable<T> values)
        {
            return ConnectValuesWithChar(values, ',', WrapCharType.None, false);
        }

        public static string ConnectValuesWithComma<T>(IEnumerable<T> values, WrapCharType wrapChar)
        {
            return ConnectValuesWithChar(values, ',', wrapChar, false);
        }

        /// <summary>
        /// 用逗号连接值
        /// </summary>
        public static string ConnectValuesWithComma<T>(IEnumerable<T> values, WrapCharType wrapChar, bool ignoreEmpty)
        {
            return ConnectValuesWithChar(values, ',', wrapChar, ignoreEmpty);
        }

        /// <summary>
        /// The separator goes before every kept value except the first, so skipped values never
        /// leave doubled separators. Example: ["a", " ", "b"] gives "a,b" with ignoreEmpty and "a,
        /// ,b" without it. An empty input gives "".
        /// </summary>
        private static string Connect(IList<object> values, char separator, WrapCharType wrapChar, bool ignoreEmpty)
        {
            StringBuilder sb = new StringBuilder();
            foreach (object value in values)
            {
                string valueText = DataConvert.ToString(value);
                if (ignoreEmpty && valueText.Trim().Length == 0)
                {
                    continue;
                }
                if (sb.Length > 0)
                {
                    sb.Append(separator);
                }
                if (wrapChar == WrapCharType.InvertedComma)
                {
                    // Single quotes inside the value are doubled to fit SQL literal quoting:
                    // O'Neil becomes 'O''Neil'.
                    sb.Append('\'').Append(valueText.Replace("'", "''")).Append('\'');
                }
                else if (wrapChar == WrapCharType.DoubleQuotationMarks)
                {
                    sb.Append('"').Append(valueText).Append('"');
                }
                else
                {
                    sb.Append(valueText);
                }
            }
            return sb.ToString();
        }

        #endregion

        #region 参数

        /// <summary>
        /// Group 1 captures a quoted '{n}' and group 2 a bare {n}. The quoted alternative is tried
        /// first at each position, so the surrounding quotes are consumed together with the braces.
        /// </summary>
        private static readonly Regex placeholder = new Regex(@"'\{(\d+)\}'|\{(\d+)\}");
        /// <summary>
        /// Matches a column name, optionally bracketed, followed by a comparison operator at the
        /// very end of the text, e.g. the tail "[age] &gt;= " of "where [age] &gt;= ".
        /// </summary>
        private static readonly Regex comparedColumn = new Regex(@"\[?([A-Za-z_][A-Za-z0-9_]*)\]?\s*(=|<>|!=|>=|<=|>|<)\s*$");

        /// <summary>
        /// 把sql中的{0}、{1}…（或'{0}'）换成参数@p0、@p1…（每出现一次一个参数，按出现的顺序），值依次取values。
        /// 没有values时sql不变。fields给出表的字段时，与字段比较的值按字段的类型转换。
        /// </summary>
        internal static string BindValues(string sql, object[] values, IList<DbParameter> parameters, IList<Field> fields)
        {
            // With no values the placeholders stay as literal text, and the sql is sent unchanged.
            if (sql == null || values == null || values.Length == 0)
            {
                return sql;
            }
            return placeholder.Replace(sql, delegate(Match m)
            {
                // Only one of the two groups succeeds per match; a digit run too long for int
                // makes int.Parse throw.
                int index = int.Parse(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
                // An index with no matching value leaves the placeholder text as written and adds
                // no parameter, e.g. {2} when only two values are given.
                if (index >= values.Length)
                {
                    return m.Value;
                }
                object value = values[index];
                Field field = null;
                if (m.Groups[1].Success)
                {
                    // A quoted placeholder always binds the DataConvert.ToString text of the value
                    // and never consults fields.
                    value = DataConvert.ToString(value);
                }
                else if (fields != null)
                {
                    // Only the sql before this placeholder is examined, and only a column directly
                    // followed by an operator counts. So "age>{0}" finds age, while "age in ({0})"
                    // or "{0}<age" find no field and the value keeps its own type.
                    Match column = comparedColumn.Match(sql.Substring(0, m.Index));
                    if (column.Success)
                    {
                        field = Entity.FindField(fields, column.Groups[1].Value);
                    }
                }
                // Names follow the list's current count, not the placeholder index. "{0} or {0}"
                // yields @p0 and @p1 with the same value, and a list already holding two SET
                // parameters makes the first condition value @p2.
                string name = "@p" + parameters.Count;
                parameters.Add(CreateParameter(name, value, field));
                return name;
            });
        }

        /// <summary>
        /// 创建参数；给出字段时值按字段类型转换
        /// </summary>
        internal static DbParameter CreateParameter(string name, object value, Field field)
        {
            // Field conversion runs first, so its DBNull for blank dates and its converted numbers
            // feed the normalisation below.
            if (field != null)
            {
                value = ConvertValue(value, field.FieldType);
            }
            if (value == null || value == DBNull.Value)
            {
                value = DBNull.Value;
            }
            else if (value is Enum)
            {
                // Enums are sent as their Int32 value; chars and Guids are sent as text.
                value = Convert.ToInt32(value);
            }
            else if (value is char || value is Guid)
            {
                value = value.ToString();
            }
            // A SqlParameter is built in every case, and the helper receives it as a DbParameter.
            SqlParameter param = new SqlParameter();
            param.ParameterName = name;
            param.Value = value;
            // DBNull takes the field's declared type, or String without a field. Any other value
            // is typed by TypeOf from its runtime type, even when a field was given.
            param.DbType = value == DBNull.Value ? (field != null ? field.FieldType : DbType.String) : TypeOf(value);
            return param;
        }

        private static DbType TypeOf(object value)
        {
            // Boxed values report their underlying type code, so a nullable int holding a value
            // maps to Int32.
            switch (Type.GetTypeCode(value.GetType()))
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
                // Types not listed, such as UInt32 or TimeSpan, fall to String; among them only
                // byte[] becomes Binary.
                default: return value is byte[] ? DbType.Binary : DbType.String;
            }
        }

        /// <summary>
        /// 按字段类型转换值（数据库做的转换）：空文本存为数值0、false，日期为null；转换不了的保持原值
        /// </summary>
        internal static object ConvertValue(object value, DbType type)
        {
            // Null and DBNull become DBNull for every column type.
            if (value == null || value == DBNull.Value)
            {
                return DBNull.Value;
            }
            // Only strings get a trimmed copy. For other input trimmedText is null, and the parse
            // checks below are skipped.
            string trimmedText = value is string ? ((string)value).Trim() : null;
            switch (type)
            {
                case DbType.String:
                case DbType.StringFixedLength:
                case DbType.AnsiString:
                case DbType.AnsiStringFixedLength:
                    if (value is DateTime)
                    {
                        // Dates written to text columns use the yyyy-MM-dd HH:mm:ss pattern; enums
                        // use their numeric value, not their name.
                        return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    if (value is Enum)
                    {
                        return Convert.ToInt32(value).ToString();
                    }
                    return value.ToString();
                case DbType.Byte:
                case DbType.Int16:
                case DbType.Int32:
                case DbType.Int64:
                    long number;
                    // Text that is non-blank and not a whole long is returned untouched, e.g.
                    // "abc" for an Int32 column. Blank text and non-string values go on to
                    // DataConvert.
                    if (trimmedText != null && trimmedText.Length > 0 && !long.TryParse(trimmedText, out number))
                    {
                        return value;
                    }
                    // Int64 columns get a long; Byte, Int16 and Int32 all get an int, which TypeOf
                    // later types as Int32.
                    return type == DbType.Int64 ? (object)DataConvert.ToLong(value) : (object)DataConvert.ToInt(value);
                case DbType.Boolean:
                    bool boolean;
                    // Text passes when it parses as true/false or as a whole number, so "1" and
                    // "False" both reach DataConvert.ToBoolean while "yes" is returned unchanged.
                    if (trimmedText != null && trimmedText.Length > 0 && !bool.TryParse(trimmedText, out boolean) && !long.TryParse(trimmedText, out number))
                    {
                        return value;
                    }
                    return DataConvert.ToBoolean(value);
                case DbType.Decimal:
                case DbType.Currency:
                case DbType.Double:
                case DbType.Single:
                    decimal amount;
                    // Parsing uses the current culture with NumberStyles.Float. Under a culture
                    // whose decimal separator is a comma, "1.5" fails this check and is passed
                    // through unchanged.
                    if (trimmedText != null && trimmedText.Length > 0 && !decimal.TryParse(trimmedText, NumberStyles.Float, CultureInfo.CurrentCulture, out amount))
                    {
                        return value;
                    }
                    // Decimal and Currency get a decimal; Double and Single both get a double.
                    return type == DbType.Decimal || type == DbType.Currency ? (object)DataConvert.ToDecimal(value) : (object)DataConvert.ToDouble(value);
                case DbType.DateTime:
                case DbType.Date:
                    DateTime date;
                    if (trimmedText != null)
                    {
                        if (trimmedText.Length == 0)
                        {
                            // Blank date text becomes DBNull rather than a default date.
                            return DBNull.Value;
                        }
                        // Text that does not parse is returned as the original, untrimmed string.
                        return DateTime.TryParse(trimmedText, out date) ? date : value;
                    }
                    // Non-string values, such as a DateTime or a number, pass through unchanged.
                    return value;
                default:
                    return value;
            }
        }

        #endregion
    }
}
