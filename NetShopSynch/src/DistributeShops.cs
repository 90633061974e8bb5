/*
 * Keeps the process-wide list of shop ids assigned to this program and turns it into a
 * comma-separated id string and a sys_Shop query. Adding a shop also sets all of that shop's
 * upload and download tasks to waiting or to stopped, depending on AutoExecuteTask at that moment,
 * so the flag should be set before shops are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 本程序分配的目标商店
    /// </summary>
    public static class DistributeShops
    {
        /// <summary>
        /// 商店Id列表
        /// </summary>
        static IList<int> listShopId = new List<int>() ;

        /// <summary>
        ///  是否自重执行任务
        /// </summary>
        public static bool AutoExecuteTask { get; set; }

        /// <summary>
        /// 添加被分配的商店Id
        /// </summary>
        /// <param name="shopId">商店Id</param>
        public static void AddDistributedShopId(int shopId)
        {
            // Zero, negative and already-listed ids are ignored, so a shop's task states are reset
            // only the first time it is added.
            if (!listShopId.Contains(shopId)&&shopId>0)
            {
                listShopId.Add(shopId);
                DownloadAndUploadTaskControllerService service = new DownloadAndUploadTaskControllerService();
                if (AutoExecuteTask)
                {
                    service.SetAllUploadTaskWaitUploadByShopId(shopId);
                    service.SetAllDownloadTaskWaitDownloadById(shopId);
                }
                else
                {
                    service.SetAllUploadTaskStopUploadByShopId(shopId);
                    service.SetAllDownloadTaskStopDownloadByShopId(shopId);
                }
            }
        }

        /// <summary>
        /// 获取商店 Id 列表
        /// </summary>
        /// <returns></returns>
        public static string GetShopIds()
        {
            if (listShopId.Count <= 0)
            {
                // "-1" keeps the query in GetShops well-formed as "id in(-1)" when no shop is
                // assigned.
                return "-1";
            }
            string retVal = null;

            for (int i = 0; i < listShopId.Count; i++)
            {
                if (null == retVal)
                {
                    retVal = listShopId[i].ToString();
                }
                else
                {
                    // For ids 3 and 7 added in that order the result is "3,7".
                    retVal = retVal + "," + listShopId[i].ToString();
                }
            }
            return retVal;
        }

        /// <summary>
        /// 获取被分配的商店列表
        /// </summary>
        /// <returns></returns>
        public static IList<Entity> GetShops()
        {
            Entity queryShopEntity = new Entity("sys_Shop");
            // The id string is built only from ints, giving a clause such as "id in(3,7)".
            return queryShopEntity.FindByWhere("id in(" + GetShopIds() + ")");
        }
    }
}
