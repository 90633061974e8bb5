/*
 * Pairs a content type with the list of shop entities to download it for; both are plain settable
 * properties with no checks.
 */
using System.Collections.Generic;
using DataUtil;
using NetShop.OperateUtil;
using NetShop.Common;
using NetShopEngine;

namespace NetShop.Synch
{
    public class DownloadDataDTO
    {
        /// <summary>
        /// 获取或设置需要得到的数据的类型
        /// </summary>
        public ContentTypeEnum DownloadType
        {
            set;
            get;
        }
        /// <summary>
        /// 需要下载的店铺列表
        /// </summary>
        public IList<Entity> DownloadShops
        {
            get;
            set;
        }

    }
}
