/*
 * Reads shop, system, category, address and enumeration data for the logged-in user, and passes
 * per-user configuration through to UserConfig for service subclasses. Shop queries filter by the
 * current login user's name, passed through SqlText so embedded single quotes are doubled, and
 * most of them skip rows flagged isDelete. The system-name, address and enum tables are held in
 * static fields shared by every instance and filled on first use under one shared lock. They are
 * then filtered in memory with DataTable.Select, and the lookups either copy matching rows into
 * new tables or return single values. The sysId-based overloads instead query the database on
 * every call and return fresh tables or dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using DataUtil;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    public class BaseService
    {
        #region 商店Shop,按ShopId加载店铺记录
        /// <summary>
        /// Loads the first non-deleted sys_Shop row with the given id that belongs to the current
        /// login user. CurLoginUser must be set, since it is dereferenced without a null check, and
        /// the user name is used untrimmed.
        /// </summary>
        public Entity GetShopEntityByShopId(int shopId)
        {
            Entity shop = new Entity("sys_Shop")
                .GetFirstByWhere("isDelete=0 and renrafenUserName = '{0}' and id = {1}"
                    .Fmt(SqlText(LoginOnLine.CurLoginUser.UserName), shopId));
            return shop;
        }
        #endregion

        /// <summary>
        /// Finds the first sys_Shop row whose name equals shopName for the trimmed login user name.
        /// Unlike the id lookup, it applies no isDelete filter, and both values are quote-escaped
        /// through SqlText.
        /// </summary>
        public static Entity GetShopInforById(string shopName)
        {
            Entity shop = new Entity("sys_Shop").GetFirstByWhere("name='" + SqlText(shopName) + "' and renrafenUserName='" + SqlText(LoginOnLine.CurLoginUser.UserName.Trim()) + "'");
            return shop;
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
            // it's becomes it''s; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 规范逗号分隔的数字Id列表
        /// </summary>
        private static string SqlIdList(string ids)
        {
            if (ids == null) { return null; }
            // Each comma-separated part is trimmed, parsed as a long and rewritten from the parsed
            // number, so " 12, 007,3" becomes "12,7,3". Any part that fails to parse throws
            // ArgumentException, including an empty part from "" or "1,,2"; null input returns
            // null.
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                long id;
                if (!long.TryParse(parts[i].Trim(), out id))
                {
                    throw new ArgumentException("itemIds");
                }
                parts[i] = id.ToString();
            }
            return string.Join(",", parts);
        }

        #region 获取店铺集合

        /// <summary>
        /// Returns an empty list when nobody is logged in. Otherwise it returns the user's
        /// non-deleted shops except sysid -1, with the default shop first and the rest by sysId
        /// ascending.
        /// </summary>
        public IList<Entity> GetShopList()
        {
            if (LoginOnLine.CurLoginUser == null)
            {
                return new List<Entity>();
            }
            else
            {
                IList<Entity> shopList = new Entity("sys_Shop")
                        .FindByWhere("isDelete=0 and renrafenUserName = '{0}' and sysid<> -1 order by isDefault desc, sysId asc".Fmt(SqlText(LoginOnLine.CurLoginUser.UserName)));
                return shopList;
            }
        }

        /// <summary>
        /// Same as GetShopList, except that rows with sysId -1 are kept.
        /// </summary>
        public IList<Entity> GetShopListContainsLocalShop()
        {
            if (LoginOnLine.CurLoginUser == null)
            {
                return new List<Entity>();
            }
            else
            {
                IList<Entity> shopList = new Entity("sys_Shop")
                    .FindByWhere("isDelete=0 and renrafenUserName = '{0}' order by isDefault desc, sysId asc"
                    .Fmt(SqlText(LoginOnLine.CurLoginUser.UserName)));
                return shopList;
            }
        }

        /// <summary>
        /// Same filter and order as GetShopList, but it also excludes shops whose sysId is 8 or 0.
        /// </summary>
        public IList<Entity> GetNoQQShopList()
        {
            if (LoginOnLine.CurLoginUser == null)
            {
                return new List<Entity>();
            }
            else
            {
                IList<Entity> shopList = new Entity("sys_Shop")
                        .FindByWhere("isDelete=0 and renrafenUserName = '{0}' and sysId <>{1} and sysId <> 0 and sysId <> -1 order by isDefault desc, sysId asc"
                            .Fmt(SqlText(LoginOnLine.CurLoginUser.UserName), 8));
                return shopList;
            }
        }
        #endregion
        
        #region 按sysId加载系统名称数据和商铺类目数据

        /// <summary>
        /// One lock guards the lazy loading of all three static caches below, so a first load of
        /// any one of them blocks the first load of the others.
        /// </summary>
        private static object lockObj = new object();

        /// <summary>
        /// Cached id/name rows of sys_sysInfo. The field is static, so every instance and subclass
        /// shares one copy, and nothing here clears or refreshes it.
        /// </summary>
        private static DataTable sysInfoDt = null;

        /// <summary>
        /// 获取系统名称,只加载一次;
        /// </summary>
        protected DataTable GetSysInfoDt()
        {
            // Double-checked locking: the outer check avoids taking the lock once the table is
            // loaded, and the inner check stops a waiting thread from querying a second time. If
            // the query returns null, the next call tries again.
            if (sysInfoDt == null)
            {
                lock (lockObj)
                {
                    if (sysInfoDt == null)
                    {
                        sysInfoDt = DbUtil.FindDtBySql("select id,name from sys_sysInfo where del=0");
                    }
                }
            }
            return sysInfoDt;
        }

        public DataTable GetAllSysInfo()
        {
            // Unlike the cached table, this queries sys_sysInfo on each call, limited to ids 1, 2,
            // 5 and 8 and without the del filter.
            return new Entity("sys_sysInfo").FindDtByWhere("id in(1,2,5,8)");
        }
        public DataTable GetAllShopInfo()
        {
            // Requires a logged-in user. Returns the user's non-deleted shops except sysId -1 as a
            // DataTable, ordered by isDefault descending.
            return new Entity("sys_shop").FindDtByWhere("isDelete=0 and renrafenUserName='" + SqlText(LoginOnLine.CurLoginUser.UserName.Trim()) + "' and sysId<>-1 order by isDefault desc");
        }

        public DataTable GetAllShopInfoContainsLocalShop()
        {
            // Same as GetAllShopInfo, but rows with sysId -1 are kept.
            return new Entity("sys_shop").FindDtByWhere("isDelete=0 and renrafenUserName='" + SqlText(LoginOnLine.CurLoginUser.UserName.Trim()) + "' order by isDefault desc");
        }



        /// <summary>
        /// 按ID获取系统名称   只需要加载一次    混合从
        /// </summary>
        public string GetSysNameByID(int id)
        {
            // Fills the shared cache if needed, then returns the name from the first row whose id
            // matches. A missing id, such as 3 when no row has it, returns null, and so does a
            // failed load.
            this.GetSysInfoDt();
            if (sysInfoDt == null) { return null; }
            DataRow[] dr = sysInfoDt.Select("id=" + id);
            if (dr.Length <= 0) { return null; }
            return dr[0]["name"].ToString();
        }

        #endregion

        #region 按店铺Id加载店铺类目
        public DataTable GetShopSortDt(int shopId)
        {
            // Fetches the shop's uploaded, non-deleted categories, then appends an in-memory row
            // with id -1 named 未分类 and parentId 0. The row is only added to the returned table and
            // nothing here writes it to the database. The query result must contain all six
            // columns set below.
            DataTable dt = DbUtil.FindDtBySql("select * from sys_shopSort where isUpload = 1 and isDelete = 0 and shopId=" + shopId);
            DataRow dr = dt.NewRow();
            dr["id"] = -1;
            dr["sortName"] = "未分类";
            dr["shopId"] = shopId;
            dr["parentId"] = 0;
            dr["isUpload"] = 1;
            dr["isDelete"] = 0;
            dt.Rows.Add(dr);
            return dt;
        }

        #endregion

        #region 基础资料加载数据
        #region("地址数据加载")
        /// <summary>
        /// Static cache of every non-deleted sys_address row, loaded once under lockObj and shared
        /// across instances.
        /// </summary>
        private static DataTable addrDt = null;
        private void GetAddrDt()
        {
            if (addrDt == null)
            {
                lock (lockObj)
                {
                    if (addrDt == null)
                    {
                        addrDt = DbUtil.FindDtBySql("select id,parentId,parent,addrCode,address,levels,orders from sys_address where del=0");
                    }
                }
            }
        }
        /// <summary>
        /// 获取子级地址数据；
        /// </summary>
        protected DataTable GetAddrDt(string parentId)
        {
            this.GetAddrDt();
            if (addrDt == null) { return null; }
            // Returns null for a failed load, a null or empty parentId, or a parent with no
            // children.
            if (parentId == null || parentId.Length <= 0) { return null; }
            // Clone copies only the schema, so the matching rows, sorted by orders, are copied in
            // one by one. Callers can then change the result without touching the cache.
            DataTable dt = addrDt.Clone();
            DataRow[] drArr = addrDt.Select("parentId='" + parentId + "'", "orders asc");
            if (drArr.Length <= 0) { return null; }
            for (int i = 0; i < drArr.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr.ItemArray = drArr[i].ItemArray;
                dt.Rows.Add(dr);
            }
            return dt;
        }
        /// <summary>
        /// 根据Code获取地址名称
        /// </summary>
        protected string GetAddressByValue(string value)
        {
            // Matches on the id column and returns the first match's address text. It returns null
            // for empty input, a failed load or no match.
            if (addrDt == null)
            {
                this.GetAddrDt();
            }
            if (addrDt == null) { return null; }
            if (value == null || value.Length <= 0) { return null; }
            DataRow[] dr = addrDt.Select("id='" + value + "'");
            if (dr.Length <= 0) { return null; }
            return dr[0]["address"].ToString();
        }
        #endregion

        #region("枚举数据加载")
        /// <summary>
        /// Static cache of every non-deleted sys_enumItem row, shared across instances and loaded
        /// once under lockObj.
        /// </summary>
        private static DataTable enmuDt = null;
        private void GetEnumDt()
        {
            if (enmuDt == null)
            {
                lock (lockObj)
                {
                    if (enmuDt == null)
                    {
                        enmuDt = DbUtil.FindDtBySql("select * from sys_enumItem where del=0");
                    }
                }
            }
        }
        /// <summary>
        /// 获取子级枚举数据,只加载一次;
        /// </summary>
        public DataTable GetEnumDt(string code)
        {
            if (enmuDt == null)
            {
                this.GetEnumDt();
            }
            if (enmuDt == null) { return null; }
            if (code == null) { return null; }
            // Copies the rows of one enumTypeCode, ordered by sequence, into a schema clone so the
            // cache stays untouched. Returns null when code is null or nothing matches.
            DataTable dt = enmuDt.Clone();
            DataRow[] drArr = enmuDt.Select("enumTypeCode='" + code + "'", "sequence asc");
            if (drArr.Length <= 0) { return null; }
            for (int i = 0; i < drArr.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr.ItemArray = drArr[i].ItemArray;
                dt.Rows.Add(dr);
            }
            return dt;
        }
        /// <summary>
        /// 根据枚举值获取枚举名称
        /// </summary>
        protected string GetEnumNameByValue(string code, object value)
        {
            if (enmuDt == null)
            {
                this.GetEnumDt();
            }
            if (enmuDt == null) { return null; }
            // value is turned into text by string concatenation, so code "size" with value 2
            // filters on value='2'. The first match's enumItemName is returned.
            DataRow[] dr = enmuDt.Select("enumTypeCode='" + code + "' and value='" + value + "'");
            if (dr.Length <= 0) { return null; }
            return dr[0]["enumItemName"].ToString();
        }
        #endregion



        #region("基础资料数据加载")
        /// <summary>
        /// 获取当前系统枚举数据；
        /// </summary>
        public DataTable GetEnumDt(int sysId)
        {
            // Queries sys_sysenumItem for one system on every call and keeps no cache, unlike the
            // code-only overload.
            return DbUtil.FindDtBySql("select * from sys_sysenumItem where del=0 and sysid=" + sysId);
        }

        /// <summary>
        /// 获取子级枚举数据；
        /// </summary>
        public DataTable GetEnumDt(string code, int sysId)
        {
            // Reloads that system's whole enum table, then filters it in memory by enumTypeCode,
            // ordered by sequence. Returns null for a null code or no match.
            DataTable allDt = this.GetEnumDt(sysId);
            if (allDt == null) { return null; }
            if (code == null) { return null; }
            DataTable dt = allDt.Clone();
            DataRow[] drArr = allDt.Select("enumTypeCode='" + code + "'", "sequence asc");
            if (drArr.Length <= 0) { return null; }
            for (int i = 0; i < drArr.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr.ItemArray = drArr[i].ItemArray;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// 根据枚举值获取枚举名称
        /// </summary>
        public string GetEnumName(DataTable enmuDt, string code, string value)
        {
            // Works on a table the caller already holds, for example one from GetEnumDt(sysId), so
            // repeated lookups avoid new queries.
            if (enmuDt == null) { return null; }
            DataRow[] dr = enmuDt.Select("enumTypeCode='" + code + "' and value='" + value + "'");
            if (dr.Length <= 0) { return null; }
            return dr[0]["enumItemName"].ToString();
        }
        #endregion

        #region("地址数据加载")

        /// <summary>
        /// 获取地址数据
        /// </summary>
        public DataTable GetAddrDt(int sysId)
        {
            // Not cached: each call reads that system's non-deleted sys_sysAddress rows.
            return DbUtil.FindDtBySql("select id,parentId,parent,addrCode,address,levels,orders from sys_sysAddress where del=0 and sysId=" + sysId);
        }

        /// <summary>
        /// 获取子级地址数据；
        /// </summary>
        public DataTable GetAddrDt(string parent, int sysId)
        {
            DataTable allDt = this.GetAddrDt(sysId);
            if (allDt == null) { return null; }
            if (parent == null || parent.Length <= 0) { return null; }
            DataTable dt = allDt.Clone();
            DataRow[] drArr = null;
            // "0" selects top-level rows by numeric parentId 0. Any other value matches the parent
            // column, which is bracketed because Parent is a relation keyword in DataTable filter
            // expressions. Results are sorted by address.
            if (parent == "0")
            {
                drArr = allDt.Select("parentId=0", "address asc");
            }
            else
            {
                drArr = allDt.Select("[parent] ='" + parent + "'", "address asc");
            }
            if (drArr.Length <= 0) { return null; }
            for (int i = 0; i < drArr.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr.ItemArray = drArr[i].ItemArray;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// 根据枚举值获取枚举名称
        /// </summary>
        public string GetAddrName(DataTable addrDt, string value)
        {
            if (addrDt == null) { return null; }
            if (value == null || value.Length <= 0) { return null; }
            // Matches on addrCode rather than id and returns the first match's address, or null.
            DataRow[] dr = addrDt.Select("addrCode='" + value + "'");
            if (dr.Length <= 0) { return null; }
            return dr[0]["address"].ToString();
        }
        #endregion

        #region("系统类目加载")
        /// <summary>
        /// 获取系统类目的Entity
        /// </summary>
        public Entity GetSortInfoBySortId(int sortId)
        {
            // Returns the first sys_sysSort row with that id; no del filter is applied.
            Entity tempEntity = new Entity("sys_sysSort").GetFirstByWhere("id=" + sortId);
            return tempEntity;
        }
        #endregion

        #region("数据加载缓存")
        // 数据加载缓存
        //基础资料表，以    键值对value和代码  为key ，枚举名称为值的键值对
        /// <summary>
        /// 加载当前系统中所有枚举项的值和枚举名称的键值对，在查询过程中将起到缓存作用，可视情况更新缓存数据,为key,为value的键值对
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetDicValueAndNameOfSysEnum(int sysId)
        {
            // Keys join the trimmed enumTypeCode and value with a hyphen, so "color" and " 3 "
            // give "color-3". Dictionary.Add throws ArgumentException if two rows produce the same
            // key.
            IList<EntityCustom> ecList = DbUtil.FindBySql("select enumTypeCode,value,enumItemName from sys_sysenumItem where del=0 and sysid=" + sysId);
            Dictionary<string, string> dicEnmu = new Dictionary<string, string>();
            string key = string.Empty;
            string value = string.Empty;
            foreach (EntityCustom ec in ecList)
            {
                key = ec.GetString("enumTypeCode").Trim() + "-" + ec.GetString("value").Trim();
                value = ec.GetString("enumItemName");
                dicEnmu.Add(key, value);
            }
            return dicEnmu;
        }

        //基础资料表，以    键值对value 为key ，枚举名称为值的键值对
        /// <summary>
        /// 获取枚举列表中的枚举项的枚举名称的键值对列表，key为value,value为枚举值
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetDicValueAndNameOfSysEnum(int sysId, string code)
        {
            // Keys are the trimmed value alone, because the query already narrows the rows to one
            // enum type. The code is quote-escaped, while sysId is an int and needs no escaping.
            IList<EntityCustom> ecList = DbUtil.FindBySql("select value,enumItemName from sys_sysenumItem where del=0 and sysid=" + sysId + " and enumTypeCode='" + SqlText(code) + "'");
            Dictionary<string, string> dicEnmu = new Dictionary<string, string>();
            string key = string.Empty;
            string value = string.Empty;
            foreach (EntityCustom ec in ecList)
            {
                key = ec.GetString("value").Trim();
                value = ec.GetString("enumItemName");
                dicEnmu.Add(key, value);
            }
            return dicEnmu;
        }

        //基础资料表，以    键值对Id 为key ，地址名为值的键值对
        /// <summary>
        /// 加载当前系统中所有地址项的Id和地址名称的键值对，key为ID,value为地址项名称
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetDicIdAndAddrName(int sysId)
        {
            // Keys are the id text as GetString returns it, untrimmed; a repeated id makes Add
            // throw.
            IList<EntityCustom> ecList = DbUtil.FindBySql("select id,address from sys_sysAddress where del=0 and sysId=" + sysId);
            Dictionary<string, string> dicEnmu = new Dictionary<string, string>();
            string key = string.Empty;
            string value = string.Empty;
            foreach (EntityCustom ec in ecList)
            {
                key = ec.GetString("id");
                value = ec.GetString("address");
                dicEnmu.Add(key, value);
            }
            return dicEnmu;
        }

        //基础资料表，以    键值对addrCode 为key ，地址名为值的键值对
        /// <summary>
        /// 加载地址项列表中的所有的ID和地址名称的键值对， key为addrCode,value为地址项名称
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetDicCodeAndAddrName(int sysId)
        {
            IList<EntityCustom> ecList = DbUtil.FindBySql("select sysId,parentId,addrCode,address from sys_sysAddress where del=0 and sysId=" + sysId);
            Dictionary<string, string> dicEnmu = new Dictionary<string, string>();
            string key = string.Empty;
            string value = string.Empty;
            foreach (EntityCustom ec in ecList)
            {
                // Prefixes each trimmed addrCode with 0 for top-level rows (parentId 0) and with 1
                // for all others. For example, parentId 0 with code " 11 " gives "0-11", and
                // parentId 4 with code 11 gives "1-11". The selected sysId column is not read.
                string parentIdFlag = ec.GetInt("parentId") == 0 ? "0" : "1";
                key = parentIdFlag + "-" + ec.GetString("addrCode").Trim();
                value = ec.GetString("address").Trim();
                dicEnmu.Add(key, value);
            }
            return dicEnmu;
        }
        #endregion
        #endregion

        #region("加载系统类目")
        /// <summary>
        /// 根据指定的系统Id加载外部系统类目属性数据
        /// 加载3个关联资源系统的类目资料
        /// </summary>
        public DataTable GetSysSortBySysId(int sysId)
        {
            // Returns the sp_sysSort rows for one system, fetched on each call.
            string sql = "select sysSortId,itemId,sysSortName,sysSortPath from sp_sysSort where sysId=" + sysId;
            return DbUtil.FindDtBySql(sql);
        }

        /// <summary>
        /// 获取对应的系统类目
        /// </summary>
        public DataTable GetSysSortBySortId(int sysSortId, int sysId)
        {
            string sql = "select id,name,path from sys_sysSort where sysId = " + sysId + " and id = " + sysSortId;
            return DbUtil.FindDtBySql(sql);
        }

        /// <summary>
        /// 加载2个关联资源系统的系统类目包含的所有属性，加载作用只取不上传数据是因为key,value均有额外要求，需要用户做特殊处理
        /// </summary>
        /// <param name="sysid"></param>
        /// <param name="sortid"></param>
        /// <returns></returns>
        public DataTable GetSysPropertyBySortId(int sysid, string sortid)
        {
            string sql = "select id,name,valueType,parentId,isSellPro,allowNull,parentProValueId,propertyType from sys_sysProperty where del=0 and sysId={0} and sortId={1} order by allowNull desc,id asc";
            // sysid and sortid are passed as separate arguments to FindDtBySql to fill {0} and
            // {1}. Rows come back ordered by allowNull descending, then by id.
            return DbUtil.FindDtBySql(sql, sysid, sortid);
        }
        #endregion

        #region("系统配置信息")
        /// <summary>
        /// 获取用户配置信息
        /// </summary>
        public string GetUserConfig(string sectionGroup, string section, string configKey)
        {
            // Delegates to UserConfig with an empty string as the default value.
            return UserConfig.GetUserConfig(sectionGroup, section, configKey, "");
        }

        public string GetUserConfig(string sectionGroup, string section, string configKey, string defaultConfigValue)
        {
            return UserConfig.GetUserConfig(sectionGroup, section, configKey, defaultConfigValue);
        }

        public string GetUserConfig(string sectionGroup, string section, string configKey, string defaultConfigValue, string renrafenUserName)
        {
            return UserConfig.GetUserConfig(sectionGroup, section, configKey, defaultConfigValue, renrafenUserName);
        }

        /// <summary>
        /// These overloads only forward to UserConfig; the variants add an explicit IDbHelper, a
        /// default value or a user name.
        /// </summary>
        public string GetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey)
        {
            return UserConfig.GetUserConfig(dbHelper, sectionGroup, section, configKey, "");
        }

        public string GetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey, string defaultConfigValue)
        {
            return UserConfig.GetUserConfig(dbHelper, sectionGroup, section, configKey, defaultConfigValue);
        }

        public void SetUserConfig(string sectionGroup, string section, string configKey, string configValue)
        {
            UserConfig.SetUserConfig(sectionGroup, section, configKey, configValue);
        }

        public void SetUserConfig(string sectionGroup, string section, string configKey, string configValue, string renrafenUserName)
        {
            UserConfig.SetUserConfig(sectionGroup, section, configKey, configValue, renrafenUserName);
        }

        public void SetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey, string configValue)
        {
            UserConfig.SetUserConfig(dbHelper, sectionGroup, section, configKey, configValue);
        }
        #endregion

        #region("加载枚举列表数据")
        /// <summary>
        /// 加载指定类型的枚举项的值和枚举名称的数据
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public DataTable GetDtValueAndNameOfSysEnum(int sysId, string code)
        {
            // sysId and code are handed to FindDtBySql as arguments for {0} and {1} rather than
            // concatenated into the text.
            return DbUtil.FindDtBySql("select value,enumItemName from sys_sysenumItem where del=0 and sysid={0} and enumTypeCode={1}", sysId, code);
        }
        #endregion

        #region("查询淘宝属性值在销售属性列表中的存在性")
        /// <summary>
        /// 检验商品价格是否在对应销售属性的价格范围中
        /// </summary>
        /// <param name="prdPrice"></param>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public string CheckTaobaoSellProperty(decimal prdPrice, int itemId)
        {
            // An empty string means the price is within range, or that the item has no
            // sell-property rows. Otherwise the message names the bound that was crossed.
            string result = string.Empty;
            string sql = "select * from sp_sellProperty where itemId={0}";
            DataTable dt = DbUtil.FindDtBySql(sql, itemId);
            //通过淘宝来源根据商品对应关联宝贝查询已经下载 的销售属性
            // 近一步：商品价格能否在对应销售属性的价格区间段内
            DataRow[] dr = dt.Select("price=Min(price)");
            // The aggregate filters pick the rows whose price equals the column minimum, then the
            // column maximum, and prices are compared as double. For example, with prices 10 and
            // 25, a price of 8 gets the minimum message, 30 gets the maximum message and 20
            // passes.
            if (dr.Length > 0)
            {
                double minValue = Renrafen.CommonUtil.DataConvert.ToDouble(dr[0]["price"]);
                if (Convert.ToDouble(prdPrice) < minValue)
                {
                    result = "价格不能小于淘宝销售属性中的最小价格" + minValue;
                    return result;
                }
                else
                {
                    dr = dt.Select("price=Max(price)");
                    if (dr.Length > 0)
                    {
                        double maxValue = Renrafen.CommonUtil.DataConvert.ToDouble(dr[0]["price"]);
                        if (Convert.ToDouble(prdPrice) > maxValue)
                        {
                            result = "价格不能大于淘宝销售属性中的最大价格" + maxValue;
                            return result;
                        }
                    }
                }
            }
            return result;
        }
        #endregion

        #region("获取每个商品对应的图片列表信息")

        /// <summary>
        /// 根据指定的商品Id列表以商品的id为key,value为图片顺序和对应图片完整物理路径组成的键值对链表
        /// </summary>
        /// <param name="itemIds"></param>
        /// <returns></returns>
        public Dictionary<int, Dictionary<int, string>> GetDicPicIndexAndFullPath(string itemIds)
        {
            Dictionary<int, Dictionary<int, string>> dicProdItempic = new Dictionary<int, Dictionary<int, string>>();
            // The id list is normalised by SqlIdList, so a non-numeric entry throws before any
            // query runs.
            string sqlpic = "select picIndex,itemId,LocalPath from sp_pictures where itemId in (" + SqlIdList(itemIds) + ") order by itemId";
            DataTable dtPic = DbUtil.FindDtBySql(sqlpic);

            // Groups rows by itemId into maps from picIndex to full path, where the path is the
            // application directory, a backslash and LocalPath. The first row seen for an item and
            // index wins, so rows (5,1,a.jpg), (5,2,b.jpg) and (5,1,c.jpg) give {5: {1: dir\a.jpg,
            // 2: dir\b.jpg}}.
            foreach (DataRow drPic in dtPic.Rows)
            {
                Dictionary<int, string> dicPicPathAndOrder = new Dictionary<int, string>();
                int itemId = Renrafen.CommonUtil.DataConvert.ToInt(drPic["itemId"]);
                if (!dicProdItempic.ContainsKey(itemId))
                {
                    dicPicPathAndOrder.Add(Renrafen.CommonUtil.DataConvert.ToInt(drPic["picIndex"]), Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + @"\" + Renrafen.CommonUtil.DataConvert.ToString(drPic["LocalPath"]));
                    dicProdItempic.Add(itemId, dicPicPathAndOrder);
                }
                else
                {
                    dicPicPathAndOrder = dicProdItempic[itemId];
                    int picIndex = Renrafen.CommonUtil.DataConvert.ToInt(drPic["picIndex"]);
                    if (!dicPicPathAndOrder.ContainsKey(picIndex))
                    {
                        dicPicPathAndOrder.Add(picIndex, Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + @"\" + Renrafen.CommonUtil.DataConvert.ToString(drPic["LocalPath"]));
                    }
                    dicProdItempic[itemId] = dicPicPathAndOrder;
                }
            }
            return dicProdItempic;
        }
        #endregion
    }
}
