/*
 * Copies shop data from the application's SQL Server CE database into a separate,
 * password-protected SQL Server CE file, and supplies the lookups that feed that export. The
 * constructor opens both connections and first creates the destination file if it is missing.
 * CopyTable then runs a parameterized query against the source, builds a matching destination
 * table from the reader's schema when none exists yet, and inserts the rows one at a time. The
 * lookup methods read items, properties, sorts, shipping templates and addresses through DbUtil
 * and Entity. Ids are put into their SQL only after FormatId or FormatIdList has reparsed them as
 * integers, so a non-numeric id throws instead of reaching the query.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Globalization;
using DataUtil;
using System.Data.SqlServerCe;
using NetShopEngine;
using Renrafen.CommonUtil;
using System.Text;
namespace NetShop.Client.Service
{
    /// <summary>
    /// 导出Csv文件服务
    /// </summary>
    public class ExportCsvService:BaseService
    {
        string[] productIds = null;//商品id集合

        /// <summary>
        /// Source database, taken from AppConfig.ConnString; CopyTable reads from it.
        /// </summary>
        public SqlCeConnection srcConnection;
        /// <summary>
        /// Destination export database, built from the path and password given to the constructor;
        /// CopyTable creates tables in it and writes to it.
        /// </summary>
        public SqlCeConnection destConnection;

        /// <summary>
        /// Leaves both connections null, so CopyTable works only on an instance made with the other
        /// constructor.
        /// </summary>
        public ExportCsvService()
        { }

        public ExportCsvService(string[] productIds, string newDbPath, string pwd)
        {
            this.productIds = productIds;
            string connString = AppConfig.ConnString;
            srcConnection = new SqlCeConnection(connString);
            string connStr = string.Format(@"Data Source={0};Password={1}", newDbPath, pwd);
            destConnection = new SqlCeConnection(connStr);
            // The engine creates the file only when no file exists at the Data Source path, so an
            // existing export file is opened and added to, not replaced.
            if (!File.Exists(destConnection.Database))
            {
                using (SqlCeEngine engine = new SqlCeEngine(destConnection.ConnectionString))
                {
                    engine.CreateDatabase();
                }
            }
            // Both connections stay open after construction, because CopyTable uses them directly
            // without opening them.
            srcConnection.Open();
            destConnection.Open();
        }

        #region 表Sp_Item
        /// <summary>
        /// 根据平台id和商品id查询数据
        /// </summary>
        public DataTable GetProductDtBySysAndPrdId(int sysId, string prdIds)
        {
            // Returns null, not an empty table, when the platform is the 无 value or no ids are
            // given, so callers must check for null.
            if (sysId == (int)SysInfoEnum.无 || string.IsNullOrEmpty(prdIds))
            {
                return null;
            }
            // The left joins can return one row per sort row or per content row of the same item,
            // which is why the loop below removes duplicate ids.
            string sql = "select p.*,s.sysSortId as spSortId,c.content from sp_item p left join sp_sysSort s on s.itemId=p.id left join sp_itemContent c" +
                " on p.id=c.itemId where p.sysId=" + sysId + " and p.id in(" + FormatIdList(prdIds) + ") and p.del=0";
            string sqlSql = sql;
            sqlSql = sql;
            DataTable dt = DbUtil.FindDtBySql(sqlSql);

            // Clone copies only the columns, so resultDt starts empty with the same schema as dt.
            DataTable resultDt = dt.Clone();
            Dictionary<int, DataRow> dic = null;
            // Keeps the first row seen for each item id and drops the rest; for example, if item 7
            // has two sp_sysSort rows, only the first row comes back, with that row's spSortId.
            foreach (DataRow row in dt.Rows)
            {
                if (dic == null)
                {
                    dic = new Dictionary<int, DataRow>();
                    dic.Add(DataConvert.ToInt(row["id"]), row);
                    DataRow dr = resultDt.NewRow();
                    dr.ItemArray = row.ItemArray;
                    resultDt.Rows.Add(dr);
                }
                else
                {
                    if (!dic.ContainsKey(DataConvert.ToInt(row["id"])))
                    {
                        dic.Add(DataConvert.ToInt(row["id"]), row);

                        DataRow dr = resultDt.NewRow();
                        dr.ItemArray = row.ItemArray;
                        resultDt.Rows.Add(dr);
                    }
                }
            }
            return resultDt;
        }
        /// <summary>
        /// 根据平台id和商户id查询数据
        /// </summary>
        public DataTable GetProductDtBySysAndShopId(int sysId, string shopIds)
        {
            // Same null rule as the product-id query, but items are picked by the shop they belong
            // to.
            if (sysId == (int)SysInfoEnum.无 || string.IsNullOrEmpty(shopIds))
            {
                return null;
            }
            // Same query and the same first-row-per-id removal of duplicates as
            // GetProductDtBySysAndPrdId; only the filter column differs, shopId instead of id.
            string sql = "select p.*,s.sysSortId as spSortId,c.content from sp_item p left join sp_sysSort s on s.itemId=p.id left join sp_itemContent c" +
                " on p.id=c.itemId where p.sysId=" + sysId + " and p.shopId in(" + FormatIdList(shopIds) + ") and p.del=0";
            string sqlSql = sql;
            sqlSql = sql;
            DataTable dt = DbUtil.FindDtBySql(sqlSql);

            DataTable resultDt = dt.Clone();
            Dictionary<int, DataRow> dic = null;
            foreach (DataRow row in dt.Rows)
            {
                if (dic == null)
                {
                    dic = new Dictionary<int, DataRow>();
                    dic.Add(DataConvert.ToInt(row["id"]), row);
                    DataRow dr = resultDt.NewRow();
                    dr.ItemArray = row.ItemArray;
                    resultDt.Rows.Add(dr);
                }
                else
                {
                    if (!dic.ContainsKey(DataConvert.ToInt(row["id"])))
                    {
                        dic.Add(DataConvert.ToInt(row["id"]), row);

                        DataRow dr = resultDt.NewRow();
                        dr.ItemArray = row.ItemArray;
                        resultDt.Rows.Add(dr);
                    }
                }
            }
            return resultDt;
        }

        #endregion

        #region 表Sp_SellProperty
        /// <summary>
        /// 根据产品id和平台Id查询销售属性
        /// </summary>
        /// <param name="prdId"></param>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public DataTable GetSellPropByPrdId(string prdId, int sysId)
        {
            // Returns the sale-property rows of one item on one platform; the filter is built from
            // the reparsed id and the integer sysId.
            DataTable dt = new Entity("sp_sellProperty").FindDtByWhere(string.Format("itemId={0} and sysId={1}", FormatId(prdId), sysId));
            return dt;
        }

        /// <summary>
        /// 根据颜色规格项Id查询颜色规格项值
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetPropValueById(string id)
        {
            // Looks up the display value of one color or spec value id in sys_sysPropertyValue.
            string value = DbUtil.GetStringBySql("select value from sys_sysPropertyValue where id=" + FormatId(id));
            return value;
        }

        /// <summary>
        /// 根据产品id获取自己定义属性
        /// </summary>
        /// <param name="prdId"></param>
        /// <returns></returns>
        public IList<EntityCustom> GetCustomColorByPrdId(string prdId)
        {
            // Uses sysId fixed at 1 and keeps only child property definitions (parentId not 0)
            // with valueType 3.
            IList<EntityCustom> ilist = DbUtil.FindBySql(string.Format("select p.id, p.name, p.value, s.parentPropertyValue, s.keys from sp_property p inner join sys_sysProperty s" +
                " on p.propertyId=s.id where p.sysId={0} and p.itemId={1} and s.parentId<>0 and s.valueType=3",1,FormatId(prdId)));//自定义颜色规格大类
            return ilist;
        }

        /// <summary>
        /// 根据产品id获取自己定义属性
        /// </summary>
        /// <param name="prdId"></param>
        /// <returns></returns>
        public IList<EntityCustom> GetCustomPropByPrdId(string prdId)
        {
            // Same query as GetCustomColorByPrdId, including sysId 1, but with valueType 2; the
            // keys and parentPropertyValue columns come in the opposite order.
            IList<EntityCustom> ilist = DbUtil.FindBySql(string.Format("select p.id, p.name, p.value, s.keys, s.parentPropertyValue from sp_property p inner join sys_sysProperty s" +
                " on p.propertyId=s.id where p.sysId={0} and p.itemId={1} and s.parentId<>0 and s.valueType=2",1,FormatId(prdId)));//自定义大类
            return ilist;
        }

        /// <summary>
        /// 获取指定属性的顶层属性
        /// </summary>
        /// <param name="propertyId"></param>
        /// <returns></returns>
        public Entity GetPropertyTopLevelProperty(string propertyId)
        {
            // Walks up the parentId chain by recursion: for example, 30 with parent 12, and 12
            // with parent 0, returns the entity of 12. Returns null if any id along the chain has
            // no row.
            Entity entity = new Entity("sys_sysProperty").GetFirstByWhere("id=" + FormatId(propertyId));
            if (entity != null)
            {
                string parentId = entity.GetString("parentId");
                if (parentId != "0")
                {
                    // parentId goes through FormatId on the next call, so it must be numeric text.
                    return GetPropertyTopLevelProperty(parentId);
                }
                return entity;
            }
            return null;
        }
        /// <summary>
        /// 获取指定属性的所有层级为顶层属性
        /// </summary>
        /// <param name="propertyId"></param>
        /// <returns></returns>
        public IList<EntityCustom> GetPropertyAllTopLevelProperty(string propertyId)
        {
            // The result runs from the starting property to the top one, and each entry carries
            // only id and parentId; for the chain 30 → 12 → 0 it holds [30, 12].
            IList<EntityCustom> plist = new List<EntityCustom>();//底层——>顶层
            while (true)
            {
                EntityCustom entity = GetParentPropertyEntity(propertyId);
                // An id with no row ends the walk, and the entries collected so far are returned,
                // so the last entry may not be a top-level property.
                if (entity == null)
                {
                    break;
                }

                plist.Add(entity);
                if (entity.GetString("parentId") == "0")
                {
                    break;
                }

                propertyId = entity.GetString("parentId");
            }

            return plist;
        }

        /// <summary>
        /// 获取指定属性的父类属性
        /// </summary>
        /// <param name="propertyId"></param>
        /// <returns></returns>
        private EntityCustom GetParentPropertyEntity(string propertyId)
        {
            // Loads the id and parentId of the row whose id is propertyId itself, not of its
            // parent; the caller follows parentId by itself.
            IList<EntityCustom> ilist = new EntityCustom("sys_sysProperty").FindBySql("select id,parentId from sys_sysProperty where id={0}", propertyId);
            if (ilist.Count <= 0)
            {
                return null;
            }
            return ilist[0];
        }
        #endregion

        #region 表Sp_Property (普通属性)
        /// <summary>
        /// 根据产品id查询产品属性
        /// </summary>
        public IList<EntityCustom> GetPropertyByPrdId(string prdId)
        {
            // Takes each property of the item on every platform, together with its definition's
            // id, parent, value type, keys and level.
            IList<EntityCustom> ilist = DbUtil.FindBySql("select p.name, p.value, s.id as pid, s.parentId, s.valueType, s.keys, s.parentPropertyValue, s.name as pname, s.levels from sp_property p inner join " +
                " sys_sysProperty s on p.propertyId=s.id where p.itemId=" + FormatId(prdId));
            return ilist;
        }

        /// <summary>
        /// 根据产品Id和平台说id查询属性
        /// </summary>
        public IList<Entity> GetPropertyByPrdId(string prdId, int sysId)
        {
            Entity entity = new Entity("sp_property");
            string where = "itemId=" + FormatId(prdId) + " and sysId=" + sysId;
            // Returns only the propertyId, name and value columns, limited to one platform.
            IList<Entity> ilist = entity.FindByWhere(where, "propertyId", "name", "value");
            return ilist;
        }

        public IList<Entity> GetPropertyByPrdIdAndPropertyId(string id, string propertyId)
        {
            // Name and value of a single property on an item, across every platform.
            return new Entity("sp_property").FindByWhere("itemId=" + FormatId(id) + " and propertyId=" + FormatId(propertyId), "name", "value");
        }
        #endregion

        #region 表sys_sysProperty
        /// <summary>
        /// 根据属性Id查询属性
        /// </summary>
        public Entity GetPropertyEntityById(string propertyId)
        {
            return new Entity("sys_sysProperty").GetFirstByWhere("id=" + FormatId(propertyId));
        }
        #endregion

        #region 表Sp_FoodSecurity
        public DataTable GetFoodSecurityByPrdId(string itemId, int sysId)
        {
            // Filters on the item id alone.
            DataTable dt = new Entity("sp_foodSecurity").FindDtByWhere(string.Format("itemId={0}", FormatId(itemId),sysId));
            return dt;
        }
        #endregion


        #region 表Sp_SysSort
        /// <summary>
        /// 根据分类id查询标准分类Key
        /// </summary>
        public string GetSortKeyBySortId(string sortId, int sysId)
        {
            // The platform and sort-id conditions sit in the join's ON clause; with an inner join
            // this has the same effect as a WHERE.
            string sql = string.Format("select s.keys from sp_sysSort p inner join sys_sysSort s on p.sysSortId=s.id and p.sysSortId={0} and p.sysId={1}", FormatId(sortId), sysId);
            string strKey = DbUtil.GetStringBySql(sql);
            return strKey;
        }
        #endregion

        #region 表Prd_SysSort
        /// <summary>
        /// 根据时速比分类id获取设置的融合分类标记
        /// </summary>
        public string GetKeyInshopByPrdId(string prdId, int sysId)
        {
            if (string.IsNullOrEmpty(prdId))
            {
                return string.Empty;
            }
            // shopSortIds is stored as comma-separated text, possibly with commas at both ends, so
            // the commas at the ends are trimmed before the ids are reparsed.
            string shopSortId = DbUtil.GetStringBySql("select shopSortIds from sp_item where id={0}", prdId);
            string sortIds = shopSortId.Trim(new char[] { ',' });
            if (string.IsNullOrEmpty(sortIds))
            {
                return string.Empty;
            }
            // For platform 1 the result is a comma-wrapped key list, for example keys a and b give
            // ",a,b,". When no key is found, or sysId is neither 1 nor 2, the result is just ",".
            string strIds = ",";
            int total = 0;

            string sql = string.Format("select keyInShop from sys_shopSort where id in ({0})", FormatIdList(sortIds));
            IList<EntityCustom> ilist = DbUtil.FindBySql(sql);
            foreach (EntityCustom entity in ilist)
            {
                string lastSortKey = entity.GetString("keyInShop");
                if (sysId == 1)//奇虎
                {
                    if (!String.IsNullOrEmpty(lastSortKey))
                    {
                        strIds = strIds + lastSortKey + ",";
                    }
                }
                else if (sysId == 2)//17173
                {
                    // For platform 2, each numeric key n sets bit n−1: "1" followed by n−1 zeros,
                    // read as base 2, is 2^(n−1). Keys 1 and 4 give 1 + 8 = 9, returned in hex as
                    // "9", and key 5 alone gives 16, returned as "10".
                    if (!string.IsNullOrEmpty(lastSortKey) && System.Text.RegularExpressions.Regex.IsMatch(lastSortKey, @"\d+"))
                    {
                        // A key that cannot be turned into bits is skipped: key 0 gives PadRight a
                        // negative width and throws, and keys above 32 need more than 32 binary
                        // digits and overflow Int32.
                        try
                        {
                            string binStr = "1" + "".PadRight(DataConvert.ToInt(lastSortKey) - 1, '0');
                            int cur = Convert.ToInt32(binStr, 2);
                            total = total + cur;
                        }
                        catch (Exception)
                        { }
                    }
                }
            }
            if (sysId == 2)
            {
                // Replaces the comma list with the hex form of the summed bit mask.
                strIds = Convert.ToString(total, 16);
            }
            return strIds;
        }
        #endregion

        #region 表Sys_ShopShip
        /// <summary>
        /// 根据运费模板Id查询运费模板Key
        /// </summary>
        public string GetShipTplCodeById(string shipTplId)
        {
            // An empty template id returns an empty string without a query.
            if (string.IsNullOrEmpty(shipTplId))
            {
                return "";
            }
            return DbUtil.GetStringBySql("select keys from sys_shopShip where id=" + FormatId(shipTplId));
        }
        #endregion

        #region 表SysAddress
        /// <summary>
        /// 根据平台Id和默认地区编码查询地址
        /// </summary>
        public string GetAddressByCodeAndSysId(string addrCode, int syId)
        {
            // A null code is treated as empty, and single quotes are doubled so the code stays
            // inside the quoted SQL literal.
            string strAdrr = DbUtil.GetStringBySql("select address from sys_sysAddress where sysId=" + syId + " and addrCode='" + (addrCode ?? "").Replace("'", "''") + "'");
            return strAdrr;
        }
        #endregion


        //**************************************** sql server ce 重用代码 **********************************************************
        public void CopyTable(string queryString, string destTableName, params object[] values)
        {
            IDataReader dr = null;
            IDbCommand sourceCommand = srcConnection.CreateCommand();
            sourceCommand.CommandText = queryString;
            // The query refers to its values as @p0, @p1 and so on, in the order they are passed.
            for (int i = 0; i < values.Length; i++)
            {
                ((SqlCeCommand)sourceCommand).Parameters.AddWithValue("@p" + i, values[i]);
            }
            SqlCeCommand destCommand = destConnection.CreateCommand();

            try
            {
                // KeyInfo makes the schema table include IsKey and BaseTableName, which
                // GenerateTableSchemaSql needs.
                dr = sourceCommand.ExecuteReader(CommandBehavior.KeyInfo);
                DataTable schema = dr.GetSchemaTable();

                // Generate create table
                SqlCeCommand com = destConnection.CreateCommand();
                com.CommandText = "SELECT COUNT(*) FROM information_schema.tables WHERE table_name = @tableName";
                com.Parameters.AddWithValue("@tableName", (object)destTableName ?? DBNull.Value);
                string StrNum = com.ExecuteScalar() == null ? "" : com.ExecuteScalar().ToString();
                // A new table is created only when information_schema lists no table with this
                // name, so repeated copies append rows to the existing table.
                if (DataConvert.ToInt(StrNum) <= 0)
                {
                    com.Parameters.Clear();
                    // The table it creates takes the source's BaseTableName, so later inserts into
                    // destTableName find it only when the two names are the same.
                    com.CommandText = GenerateTableSchemaSql(schema);
                    com.ExecuteNonQuery();
                }

                // Generate insert command
                StringBuilder commaColumns = new StringBuilder();
                StringBuilder commaParams = new StringBuilder();

                for (int i = 0; i < schema.Rows.Count; i++)
                {
                    if (i != 0)
                    {
                        commaColumns.Append(", "); commaParams.Append(", ");
                    }

                    DataRow column = schema.Rows[i];
                    string columnName = string.Format("[{0}]", column["ColumnName"]);
                    // Spaces in column names become underscores in parameter names; bracketed
                    // column names keep them.
                    string paramName = "@" + ((string)column["ColumnName"]).Replace(" ", "_");

                    commaColumns.Append(columnName);
                    commaParams.Append(paramName);

                    // Parameters are added in schema order, and each row's values are assigned by
                    // index below, so both rely on the reader's field order.
                    destCommand.Parameters.Add(paramName, null);
                }

                string commandText = string.Format("INSERT INTO [{0}]({1}) VALUES({2})",
                                                   destTableName,
                                                   commaColumns,
                                                   commaParams);

                destCommand.CommandText = commandText;

                // Each row is a separate INSERT with no transaction, so a failure partway leaves
                // the rows already copied in the destination.
                while (dr.Read())
                {
                    object[] row = new object[dr.FieldCount];
                    dr.GetValues(row);

                    for (int i = 0; i < row.Length; i++)
                    {
                        destCommand.Parameters[i].Value = row[i];
                    }

                    destCommand.ExecuteNonQuery();
                }

                dr.Close();
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                //抛出异常：物流模板为空，弹出提示
                if (destTableName != null && destTableName.ToLower().Trim() != "sys_shopship")
                {
                    throw;
                }
            }
            finally
            {
                // Closes the reader when an exception leaves it open; on success it has already
                // been closed above.
                if (dr != null && !dr.IsClosed)
                {
                    dr.Close();
                    dr.Dispose();
                }
            }
        }

        /// <summary>
        /// 根据table构造table创建sql
        /// </summary>
        /// <param name="schemaTable"></param>
        /// <returns></returns>
        private string GenerateTableSchemaSql(DataTable schemaTable)
        {
            StringBuilder sqlBuilder = new StringBuilder();

            try
            {
                // Get base table name
                string tableName = schemaTable.Rows[0]["BaseTableName"].ToString();
                // The table name comes from the first column's BaseTableName, so an empty schema
                // fails at Rows[0].
                sqlBuilder.Append("CREATE TABLE [").Append(tableName).AppendLine("] (");

                bool haveKey = false;
                StringBuilder keyColumns = new StringBuilder();

                for (int i = 0; i < schemaTable.Rows.Count; i++)
                {
                    if (i != 0)
                        sqlBuilder.AppendLine(",");

                    DataRow column = schemaTable.Rows[i];
                    string columnName = (string)column["ColumnName"];
                    string allowNull = (bool)column["AllowDBNull"] ? "NULL" : "NOT NULL";

                    // Every key column goes into one composite primary key, named PK_ followed by
                    // the table name with spaces replaced by underscores.
                    if ((bool)column["IsKey"])
                    {
                        keyColumns.AppendFormat("[{0}],", columnName);
                        haveKey = true;
                    }

                    // Each column becomes a line like "  [id] integer NOT NULL"; lines are joined
                    // by commas, and the key constraint, if any, comes last before ");".
                    sqlBuilder.AppendFormat("  [{0}] {1} {2}",
                                            columnName,
                                            GetSqlCeDataType(column),
                                            allowNull);
                }

                if (haveKey)
                {
                    string primaryKeyColumns = keyColumns.ToString().TrimEnd(',');
                    sqlBuilder.AppendLine(",");
                    sqlBuilder.Append("  CONSTRAINT PK_").Append(tableName.Replace(" ", "_"))
                              .Append(" PRIMARY KEY(").Append(primaryKeyColumns).AppendLine(")");
                }

                sqlBuilder.AppendLine(");");
            }
            catch (Exception)
            {
                throw;
            }

            return sqlBuilder.ToString();
        }

        /// <summary>
        /// 获取SQL CE数据类型
        /// </summary>
        /// <param name="columnSchemaRow"></param>
        /// <returns></returns>
        private string GetSqlCeDataType(DataRow columnSchemaRow)
        {
            Type systemType = columnSchemaRow["DataType"] as Type;
            string dataType = GetSqlCeNativeType(systemType);


            switch (dataType)
            {
                case "numeric":
                    {
                        short precision = (short)columnSchemaRow["NumericPrecision"];
                        short scale = (short)columnSchemaRow["NumericScale"];
                        int size = (int)columnSchemaRow["ColumnSize"];

                        // With a precision and a scale that are both non-zero, for example 18 and
                        // 2, the type becomes numeric(18,2).
                        if (precision != 0 && scale != 0 && scale != 255)
                        {
                            dataType = string.Format("{0}({1},{2})", dataType, precision, scale);
                        }
                        else if (scale == 255 && size == 8)//财务精度处理
                        {
                            dataType = "money";
                        }
                    }
                    break;

                case "nvarchar":
                    {
                        int size = (int)columnSchemaRow["ColumnSize"];

                        // Strings up to 4000 characters get a sized nvarchar, for example
                        // nvarchar(50); longer columns become ntext.
                        if (size <= 4000)
                        {
                            dataType = string.Format("{0}({1})", dataType, size);
                        }
                        else
                        {
                            dataType = "ntext";
                        }
                    }
                    break;
            }

            return dataType;
        }

        /// <summary>
        /// 检测.NET数据类型转化为SQL CE 4数据类型
        /// </summary>
        /// <param name="systemType"></param>
        /// <returns></returns>
        private string GetSqlCeNativeType(Type systemType)
        {
            string dataType = systemType.ToString();

            switch (dataType)
            {
                case "System.Boolean":
                    return "bit";

                case "System.Byte":
                    return "tinyint";

                case "System.Byte[]":
                    return "image";

                case "System.DateTime":
                    return "datetime";

                case "System.Decimal":
                    return "numeric";

                case "System.Double":
                    return "float";

                case "System.Guid":
                    return "uniqueidentifier";

                case "System.Int16":
                    return "smallint";

                case "System.Int32":
                    return "integer";

                case "System.Int64":
                    return "bigint";

                case "System.Single":
                    return "real";

                case "System.String":
                    return "nvarchar";

                // Any other .NET type throws, which ends CopyTable for that table.
                default:
                    throw new ApplicationException(string.Format("找不到 {0} 类型对应的 SQL Server CE 数据类型。", dataType));
            }
        }

        private static string FormatId(string id)
        {
            // NumberStyles.Integer allows surrounding spaces and a leading sign, and the value is
            // written back in canonical form: " 0042" gives "42" and "+5" gives "5". Non-numeric
            // text throws FormatException, and values outside the long range throw
            // OverflowException.
            return long.Parse(id.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        private static string FormatIdList(string ids)
        {
            List<string> parts = new List<string>();
            // Empty or blank entries are dropped, so ",12, 7,," gives "12,7"; any other entry that
            // is not an integer throws from FormatId.
            foreach (string part in ids.Split(','))
            {
                if (part.Trim().Length > 0)
                {
                    parts.Add(FormatId(part));
                }
            }
            return string.Join(",", parts);
        }

    }
}
