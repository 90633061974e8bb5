/*
 * Works out how a product property or property value from one category maps onto the properties of
 * another category, and looks up default values per property. The target category's rows come from
 * the local sys_sysProperty and sys_sysPropertyValue tables, read after a download step for that
 * category. Four name tables and a user-defined name-relation map are read once per instance and
 * handed to a PropertyConvert, which does the matching. That converter is kept in a field:
 * ConvertPropertyToOtherSort rebuilds it on every call that passes its checks,
 * GetProductDefaultValue builds it only if it is missing, and the two other conversion methods
 * return null until one of those has run. Properties fetched by id go into a bounded
 * first-in-first-out cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataUtil;
using Renrafen.CommonUtil;
using Renrafen.ApiClient.Extension;
using Renrafen.ApiClient.Request.Sort;
using Renrafen.ApiClient.Request.Sort.Property;
using Renrafen.ApiClient.Response.Sort;
using Renrafen.ApiClient.Response.Sort.Property;
using MisaZo.OperateUtil.CommonService;
namespace NetShop.OperateUtil.CommonService
{
    /// <summary>
    /// 商品资料服务类
    /// </summary>
    public class ProductDataService
    {
        /// <summary>
        /// This is set by ConvertPropertyToOtherSort, or by GetProductDefaultValue when it is still
        /// null. The other conversion methods use whatever instance was left behind, so they depend
        /// on one of those having run first on this object.
        /// </summary>
        private PropertyConvert propertyConvert;

        #region 类目属性

        /// <summary>
        /// 将某个属性转换下载到另一个属性值(BaseSort_PropertyConvert)
        /// </summary>
        /// <param name="curPropertyId"></param>
        /// <param name="proValueList"></param>
        /// <param name="otherSortId"></param>
        /// <returns></returns>
        public IList<Entity> ConvertPropertyToOtherSort(int curPropertyId, IList<string> proValueList, int otherSortId,int otherProParentId, string otherProParentValue)
        {
            // Non-positive ids give an empty list, not null, without touching the database.
            // Contrast ConvertPropertyToOtherSortByProName, which returns null for an empty name.
            if (otherSortId <= 0 || curPropertyId <= 0)
            {
                return new List<Entity>();
            }
            // The source property is read straight from the table, not through the GetPropertyById
            // cache.
            Entity curPropertyEntity = (new Entity("sys_sysProperty")).FindByKey(curPropertyId);
            if (curPropertyEntity == null)
            {
                return new List<Entity>();
            }
            // Runs before the target-category reads below, so whatever it stores for otherSortId
            // is visible to them.
            PropertyAndValueDownload(otherSortId);
            DataTable othersysPropertyDt = new Entity("sys_sysProperty").FindDtByWhere("sortId ={0}", otherSortId);
            DataTable othersysPropertyValueDt = new Entity("sys_sysPropertyValue").FindDtByWhere("sortId ={0}", otherSortId);
            // The four name tables and the relation map are loaded once per instance and then
            // reused. Only the two target-category tables above are queried on every call.
            DataTable cursysPropertyKeyNameDt = GetPropertyKeyNameDt();
            DataTable cursysPropertyChildNameDt = GetPropertyChildNameDt();
            DataTable cursysPropertyValueKeyNameDt = GetPropertyValueKeyNameDt();
            DataTable cursysPropertyValueChildNameDt = GetPropertyValueChildNameDt();
            Dictionary<string, IList<string>> usersysUserPropertyNameRelDic = GetUserPropertyNameRelDic();

            // Each call that reaches this point replaces any earlier converter. Later calls to
            // ConvertPropertyValueToOtherProperty and ConvertPropertyToOtherSortByProName then use
            // this one.
            propertyConvert = new PropertyConvert(cursysPropertyChildNameDt,
                                                  cursysPropertyKeyNameDt,
                                                  cursysPropertyValueKeyNameDt,
                                                  cursysPropertyValueChildNameDt,
                                                  usersysUserPropertyNameRelDic);
            return propertyConvert.ConvertPropertyToOtherSort(curPropertyEntity, proValueList, otherSortId,otherProParentId,otherProParentValue,
                othersysPropertyDt, othersysPropertyValueDt);
        }
        #endregion
        
        #region 下载属性默认值数据

        /// <summary>
        /// 下载属性默认值数据(商品列表界面下载)
        /// </summary>
        /// <param name="sysSortId"></param>
        /// <returns></returns>
        private bool DownloadPropertyDefValue(int sysSortId, out DateTime thisUpdateTime)
        {
            string session = string.Empty;
            // If the request throws, thisUpdateTime stays DateTime.MinValue and the result stays
            // false.
            thisUpdateTime = DateTime.MinValue;
            bool result = false;
            try
            {
                ProductDefaultValueGetBySysSortIdRequest request = new ProductDefaultValueGetBySysSortIdRequest(session);
                request.IsGZip = true;
                request.SortId = sysSortId;
                GetProdcutDefaultValueListBySysSortIdResponse response = request.GetResponse();
                // An error response is logged but not returned early, so the caller gets false
                // together with whatever LastUpdateTime the response held.
                if (response.IsError)
                {
                    Log.WriteLog("下载类目" + sysSortId + "的属性默认值数据失败，" + response.GetDisplayErrMsg());
                }
                thisUpdateTime = DataConvert.ToDateTime(response.LastUpdateTime);
                result = !response.IsError;
            }
            catch (Exception)
            {
                Log.WriteLog("下载类目" + sysSortId + "的属性默认值数据时出现异常");
            }
            return result;
        }
        
        #endregion

        #region 类目相关信息
        /// <summary>
        /// 将某个属性值转换下载到另一个属性(BaseSort_PropertyConvert)
        /// </summary>
        /// <param name="curPropertyValueName"></param>
        /// <param name="otherPropertyId"></param>
        /// <param name="defaultValueEntity"></param>
        /// <returns></returns>
        public IList<Entity> ConvertPropertyValueToOtherProperty(string curPropertyValueName,int otherPropertyId, out Entity defaultValueEntity)
        {
            // The out value is null on every early exit. Only the converter can set it.
            defaultValueEntity = null;
            Entity otherPropertyEntity = GetPropertyById(otherPropertyId);
            if (otherPropertyEntity == null)
            {
                return new List<Entity>();
            }
            // The target category is the one the chosen property belongs to, so that category's
            // whole property and value tables are passed on for matching.
            int otherSortId = otherPropertyEntity.GetInt("sortid");
            DataTable othersysPropertyDt = GetPropertyDtBySortId(otherSortId);
            DataTable othersysPropertyValueDt= GetPropertyValueDtBySortId(otherSortId);
            // This path returns null, while a missing property returns an empty list, so callers
            // must handle both. Null here means no converter has been built on this instance yet.
            if (propertyConvert == null)
            {
                return null;
            }
            return propertyConvert.ConvertPropertyValueToOtherProperty(curPropertyValueName, otherPropertyEntity, othersysPropertyDt, othersysPropertyValueDt,out defaultValueEntity);
        }
        
        /// <summary>
        /// 获取商品默认值
        /// </summary>
        /// <param name="propertyId"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public Entity GetDefaultValue(int propertyId, string propertyValue)
        {
            // Goes through the id cache and then delegates using the property's own category.
            // Returns null when the id is unknown.
            Entity propertyEntity = GetPropertyById(propertyId);
            if (propertyEntity == null)
            {
                return null;
            }
            return GetProductDefaultValue(propertyEntity.GetInt("Sortid"), propertyId, propertyValue);
        }
        /// <summary>
        /// 将某个属性转换下载到另一个属性值(BaseSort_PropertyConvert)(手动匹配属性名称)
        /// </summary>
        /// <param name="curPropertyName"></param>
        /// <param name="proValueList"></param>
        /// <param name="otherSortId"></param>
        /// <param name="otherProParentId"></param>
        /// <param name="otherProParentValue"></param>
        /// <returns></returns>
        public IList<Entity> ConvertPropertyToOtherSortByProName(string curPropertyName, IList<string> proValueList, int otherSortId, int otherProParentId, string otherProParentValue)
        {
            // Unlike the id-based overload, this one runs no download step and does not rebuild
            // the converter. It only reads the target tables and reuses the existing converter.
            if (string.IsNullOrEmpty(curPropertyName))
            {
                return null;
            }
            DataTable othersysPropertyDt = GetPropertyDtBySortId(otherSortId);
            DataTable othersysPropertyValueDt = GetPropertyValueDtBySortId(otherSortId);
            if (propertyConvert == null)
            {
                return null;
            }
            return propertyConvert.ConvertPropertyToOtherSortByProName(curPropertyName,
                proValueList, otherSortId, otherProParentId, otherProParentValue, othersysPropertyDt, othersysPropertyValueDt);
        }
        /// <summary>
        /// 获取指定类目下的商品属性默认值
        /// </summary>
        /// <param name="proId"></param>
        /// <param name="proValue"></param>
        /// <returns></returns>
        private Entity GetProductDefaultValue(int sortId, int proId, string proValue)
        {
            Entity entity = null;
            // Returns null without downloading when proId is not positive or proValue is null or
            // empty.
            if (proId > 0 && !string.IsNullOrEmpty(proValue))
            {
                PropertyAndValueDownload(sortId);
                // Builds the converter from the cached name tables when ConvertPropertyToOtherSort
                // has not run on this instance yet.
                if (propertyConvert == null)
                {
                    propertyConvert = new PropertyConvert(GetPropertyChildNameDt(),
                                                          GetPropertyKeyNameDt(),
                                                          GetPropertyValueKeyNameDt(),
                                                          GetPropertyValueChildNameDt(),
                                                          GetUserPropertyNameRelDic());
                }
                entity = propertyConvert.GetProductDefaultValue(proId, proValue);
            }
            return entity;
        }
        /// <summary>
        /// 将属性及属性值下载处理
        /// </summary>
        /// <param name="sortId"></param>
        private void PropertyAndValueDownload(int sortId)
        {
            // A new downloader is made on every call, so each conversion or default-value lookup
            // runs DownloadPropertyInfoBySysSortId once for its category.
            PropertyAndValueDownload propertyAndValueDownload = new PropertyAndValueDownload();
            propertyAndValueDownload.DownloadPropertyInfoBySysSortId(sortId);
        }
        
        /// <summary>
        /// 获取指定类目的属性值表
        /// </summary>
        /// <param name="otherSortId"></param>
        /// <returns></returns>
        public DataTable GetPropertyValueDtBySortId(int otherSortId)
        {
            return new Entity("sys_sysPropertyValue").FindDtByWhere("sortId = {0}", otherSortId);
        }
        /// <summary>
        /// 获取指定类目的属性
        /// </summary>
        /// <param name="otherSortId"></param>
        /// <returns></returns>
        public DataTable GetPropertyDtBySortId(int otherSortId)
        {
            return new Entity("sys_sysProperty").FindDtByWhere("sortId = {0}", otherSortId);
        }

        
        public Entity GetPropertyById(int propertyId)
        {
            // _lockObj is static, so lookups on all instances of this class take turns, even
            // though each instance has its own cache.
            lock (_lockObj)
            {
                // A cache hit does not move the id in _cachePropertyIdList, so eviction follows
                // insertion order, not recent use.
                if (_cachePropertyDic.ContainsKey(propertyId))
                {
                    return _cachePropertyDic[propertyId];
                }
                Entity propertyEntity = new Entity("sys_sysProperty").FindByKey(propertyId);
                // Ids that are not found are not cached, so each lookup of an unknown id queries
                // the table again.
                if(propertyEntity==null)
                {
                    return null;
                }
                // Eviction starts only once the list already holds 101 ids. At 100 ids the new one
                // makes 101; at 101 the oldest is dropped first and the new one added, so the
                // cache levels off at 101 entries.
                if(_cachePropertyIdList.Count>100)//放入缓存集合中进行缓存，缓存不能超过100个
                {
                    int moveId=_cachePropertyIdList[0];
                    _cachePropertyIdList.RemoveAt(0);
                    if(_cachePropertyDic.ContainsKey(moveId))
                    {
                        _cachePropertyDic.Remove(moveId);
                    }
                }
                // The key comes from the row's own id column rather than from the requested
                // propertyId.
                _cachePropertyIdList.Add(propertyEntity.GetInt("id"));
                _cachePropertyDic[propertyEntity.GetInt("id")] = propertyEntity;
                return propertyEntity;
            }
        }
        
        private Dictionary<string, IList<string>> GetUserPropertyNameRelDic()
        {
            // The map is built on the first call, and the same dictionary instance is returned
            // afterwards, so every converter built by this instance shares it.
            InitialUserPropertyNameRelDic();
            return _userPropertyNameRelDic;
        }
        /// <summary>
        /// 初始化用户属性名称匹配关系
        /// </summary>
        private void InitialUserPropertyNameRelDic()
        {
            if (_userPropertyNameRelDic != null)//保证程序只初始化一次
            {
                return;
            }
            // The field is assigned before the rows are read, so the null check above stops any
            // later rebuild, even if loading stopped part-way.
            _userPropertyNameRelDic = new Dictionary<string, IList<string>>();
            DataTable userPropertyNameRelDt = GetsysUserPropertyNameRelDt();
            string proName1 = string.Empty;
            string proName2 = string.Empty;
            // Each row adds a two-way link. For example, row (A, B) gives A→[B] and B→[A], and a
            // later row (A, C) makes A→[B, C] and C→[A].
            for (int i = 0; i < userPropertyNameRelDt.Rows.Count; i++)
            {
                proName1 = DataConvert.ToString(userPropertyNameRelDt.Rows[i]["proName1"]);
                proName2 = DataConvert.ToString(userPropertyNameRelDt.Rows[i]["proName2"]);
                SaveUserPropertyNameRelToCache(proName1, proName2);
            }
        }
        /// <summary>
        /// 保存到本地缓存用户自行添加的属性名称相关匹配情况
        /// </summary>
        /// <param name="proName1"></param>
        /// <param name="proName2"></param>
        private void SaveUserPropertyNameRelToCache(string proName1, string proName2)
        {
            IList<string> reList = null;
            // Reuses a name's existing list, so several rows for the same name accumulate in one
            // list.
            if (_userPropertyNameRelDic.ContainsKey(proName1))
            {
                reList = _userPropertyNameRelDic[proName1];
            }
            else
            {
                reList = new List<string>();
                _userPropertyNameRelDic[proName1] = reList;
            }
            // The Contains checks here and below make repeated rows harmless.
            if (!reList.Contains(proName2))
            {
                reList.Add(proName2);
            }
            if (proName1 == proName2)//处理两个属性名称一样的情况时,将proName1与proName2只保存一次.
            {
                return;
            }
            IList<string> otherList = null;
            if (_userPropertyNameRelDic.ContainsKey(proName2))
            {
                otherList = _userPropertyNameRelDic[proName2];
            }
            else
            {
                otherList = new List<string>();
                _userPropertyNameRelDic[proName2] = otherList;
            }
            if (!otherList.Contains(proName1))
            {
                otherList.Add(proName1);
            }
        }
        /// <summary>
        /// Each of these four getters loads its table on first use and keeps it for the life of the
        /// instance. A null query result is retried on the next call.
        /// </summary>
        private DataTable GetPropertyKeyNameDt()
        {
            if (_propertyKeyNameDt == null)
            {
                _propertyKeyNameDt = GetsysPropertyKeyNameDt();
            }
            return _propertyKeyNameDt;
        }

        private DataTable GetPropertyChildNameDt()
        {
            if (_propertyChildNameDt == null)
            {
                _propertyChildNameDt = GetsysPropertyChildNameDt();
            }
            return _propertyChildNameDt;
        }
        private DataTable GetPropertyValueChildNameDt()
        {
            if (_propertyValueChildNameDt == null)
            {
                _propertyValueChildNameDt = GetsysPropertyValueChildNameDt();
            }
            return _propertyValueChildNameDt;
        }

        private DataTable GetPropertyValueKeyNameDt()
        {
            if (_propertyValueKeyNameDt == null)
            {
                _propertyValueKeyNameDt = GetsysPropertyValueKeyNameDt();
            }
            return _propertyValueKeyNameDt;
        }

        /// <summary>
        /// These caches are never refreshed, so changes to the name tables are seen only by a new
        /// ProductDataService instance.
        /// </summary>
        private DataTable _propertyKeyNameDt = null;
        private DataTable _propertyChildNameDt = null;
        private DataTable _propertyValueKeyNameDt = null;
        private DataTable _propertyValueChildNameDt = null;
        private Dictionary<string, IList<string>> _userPropertyNameRelDic = null;//保存用户自行添加的属性名称相关匹配情况(属性名称为key,属性值为相关属性的集合)
        
        /// <summary>
        /// These public loaders read the whole table with no filter and query every time, unlike
        /// the caching private getters above.
        /// </summary>
        public DataTable GetsysPropertyKeyNameDt()
        {
            string sqlPropertyKeyName = "select * from sys_propertyKeyName";
            return DbUtil.FindDtBySql(sqlPropertyKeyName);
        }

        public DataTable GetsysPropertyChildNameDt()
        {
            string sqlPropertyKeyName = "select * from sys_propertyChildName";
            return DbUtil.FindDtBySql(sqlPropertyKeyName);
        }
        public DataTable GetsysPropertyValueChildNameDt()
        {
            string sqlPropertyKeyName = "select * from sys_propertyValueChildName";
            return DbUtil.FindDtBySql(sqlPropertyKeyName);
        }

        public DataTable GetsysPropertyValueKeyNameDt()
        {
            string sqlPropertyKeyName = "select * from sys_propertyValueKeyName";
            return DbUtil.FindDtBySql(sqlPropertyKeyName);
        }
        public DataTable GetsysUserPropertyNameRelDt()
        {
            string sqlPropertyKeyName = "select * from sys_userPropertyNameRel";
            return DbUtil.FindDtBySql(sqlPropertyKeyName);
        }
        #endregion

        #region 保存商品属性数据的本地缓存集
        /// <summary>
        /// The dictionary holds the entities by id, and the list keeps the insertion order that
        /// decides which id is evicted first.
        /// </summary>
        private Dictionary<int, Entity> _cachePropertyDic = new Dictionary<int, Entity>();//缓存属性条数
        private IList<int> _cachePropertyIdList = new List<int>();//缓存属性集合
        private static object _lockObj = new object();
        #endregion
    }

}
