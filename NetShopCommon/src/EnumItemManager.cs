/*
 * Enum items are served per system and type code from a static two-level cache, which is filled
 * from sys_sysEnumItem on first request. GetEnumItemList checks the cache under a shared lock,
 * queries the database outside it, and then stores the result under the lock again.
 * GetEnumItemName finds the display name for a value by scanning the list that GetEnumItemList
 * returns. All instances share the cache, and callers reach the single instance through
 * GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Common
{
    /// <summary>
    /// 枚举项信息管理器
    /// </summary>
    public class EnumItemManager:IEnumItemManager
    {
        #region  静态成员
        /// <summary>
        /// 已加载的枚举项缓存
        /// </summary>
        static Dictionary<NetShopEngine.SysInfoEnum, Dictionary<string, List<Bean>>> dictEnumItem = new Dictionary<NetShopEngine.SysInfoEnum,Dictionary<string,List<Bean>>>();
        /// <summary>
        /// 静态全局锁定对象
        /// </summary>
        static object lockObj = new object();
        /// <summary>
        /// 单实例对象
        /// </summary>
        static IEnumItemManager instance = null;
        #endregion
        /// <summary>
        /// Private, so the only way to get an instance is GetInstance.
        /// </summary>
        private EnumItemManager()
        { 
        
        }
        /// <summary>
        /// 获取单实例
        /// </summary>
        /// <returns></returns>
        public static IEnumItemManager GetInstance()
        {
            // Only the first call creates the instance; later calls return the same object.
            if (instance == null)
            {
                lock (lockObj)
                {
                    instance = new EnumItemManager();
                }
            }
            return instance;
        }
        /// <summary>
        /// 获取数据源枚举项集合
        /// </summary>
        /// <param name="sysInfoEnum"></param>
        /// <param name="enumTypeCode"></param>
        /// <returns></returns>
        public List<Bean> GetEnumItemList(NetShopEngine.SysInfoEnum sysInfoEnum,string enumTypeCode)
        {
            List<Bean> list=null;
            lock (lockObj)
            {
                if(dictEnumItem.ContainsKey(sysInfoEnum))
                {
                    if (dictEnumItem[sysInfoEnum].ContainsKey(enumTypeCode))
                    {
                        list = dictEnumItem[sysInfoEnum][enumTypeCode];
                    }
                }
                else
                {
                    // The inner dictionary is created on the first request for a system, so the
                    // later store can index dictEnumItem[sysInfoEnum] without checking for it.
                    dictEnumItem.Add(sysInfoEnum, new Dictionary<string, List<Bean>>());
                }
            }
            
            // A type with no rows yields null, which is not cached, so it is queried again on
            // every call.
            if (list == null)
            {
                // The query runs outside the lock, so a slow load does not block lookups for other
                // keys. Two threads may both load the same key, and only the first result is kept.
                list = LoadEnumItemListBySysInfoAndTypeCode(sysInfoEnum, enumTypeCode);
                if (list != null)
                {
                    lock (lockObj)
                    {
                        // Checked again inside the lock so a second loader for the same key does
                        // not make Add throw on a duplicate key.
                        if (!dictEnumItem[sysInfoEnum].ContainsKey(enumTypeCode))
                        {
                            dictEnumItem[sysInfoEnum].Add(enumTypeCode, list);
                        }
                    }
                }
            }
            // Callers get a new list, so adding or removing items does not change the cached list.
            // The Bean objects in it are still the cached ones.
            List<Bean> newList = new List<Bean>();
            if (list != null)
            {
                newList.AddRange(list.ToArray());
            }
            // The result is never null. An unknown system or type code gives an empty list.
            return newList;
        }
        /// <summary>
        /// 获取枚举项名称
        /// </summary>
        /// <param name="sysInfoEnum"></param>
        /// <param name="enumTypeCode"></param>
        /// <param name="itemValue"></param>
        /// <returns></returns>
        public string GetEnumItemName(NetShopEngine.SysInfoEnum sysInfoEnum, string enumTypeCode, string itemValue)
        {
            // Null or empty values return an empty name without touching the cache or the
            // database.
            if (string.IsNullOrEmpty(itemValue))
            {
                return string.Empty;
            }
            string itemName = string.Empty;
            List<Bean> list = GetEnumItemList(sysInfoEnum, enumTypeCode);
            if (list != null && list.Count > 0)
            {
                foreach (Bean bean in list)
                {
                    // The match is ordinal and ignores case, and the first hit wins. For example,
                    // "a" matches an item whose Value is "A". With no match, the result stays
                    // empty.
                    if (itemValue.Equals(bean.Value, StringComparison.OrdinalIgnoreCase))
                    {
                        itemName = bean.Name;
                        break;
                    }
                }
            }
            // Keeps the result non-null even if a matched item's Name is null.
            if (itemName != null)
            {
                return itemName;
            }
            return string.Empty;
        }
        /// <summary>
        /// 通过系统标识及枚举类型代码加载枚举项集合
        /// </summary>
        /// <param name="sysInfoEnum"></param>
        /// <param name="enumTypeCode"></param>
        /// <returns></returns>
        private static List<Bean> LoadEnumItemListBySysInfoAndTypeCode(NetShopEngine.SysInfoEnum sysInfoEnum, string enumTypeCode)
        {
            List<Bean> returnList = null;
            IDbHelper db = DbHelperFactory.GetDbHelper();
            // Only rows with del=0 are read, ordered by sequence, so the cached list and any
            // dropdown built from it keep that order.
            DataTable dt = DbUtil.FindDtBySql(db, "select enumItemName,value from sys_sysEnumItem where sysid={0} and enumTypeCode={1} and del={2} order by sequence",
                (int)sysInfoEnum, enumTypeCode, 0);
            if (dt != null && dt.Rows.Count > 0)
            {
                returnList = new List<Bean>();
                Bean bean = null;
                foreach (DataRow dr in dt.Rows)
                {
                    bean = new Bean();
                    // Both columns are trimmed, so a stored value of " A " is matched as "A".
                    bean.Name = DataConvert.ToString(dr["enumItemName"]).Trim();
                    bean.Value = DataConvert.ToString(dr["value"]).Trim();
                    returnList.Add(bean);
                }
            }
            // Null when no rows exist. GetEnumItemList does not cache null, so that type is
            // queried again next time.
            return returnList;
        }
        
    }
}
