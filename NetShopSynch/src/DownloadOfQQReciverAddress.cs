/*
 * Holds the download task for QQ recipient-address collection behind the IQQDownload contract;
 * Begin returns at once without calling any service or saving details.
 */
using NetShopEngine;
using NetShop.OperateUtil;
using DataUtil;
using NetShop.OperateUtil.ObdeVio;
using SelneNo.Request;
using NetShop.Common;
using Renrafen.CommonUtil;
using SelneNo.Response;

namespace NetShop.Synch
{
    /// <summary>
    /// Qq综合模式收件人API数据采集
    /// </summary>
    public class DownloadOfQQReciverAddress : IQQDownload
    {
        public IDownloadTask DownloadTask { get; set; }

        public void Begin()
        {

        }
    }
}
