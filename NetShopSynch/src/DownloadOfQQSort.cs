/*
 * Holds a download task through the DownloadTask property. Begin returns at once, without reading
 * the task or doing any work.
 */
using NetShop.OperateUtil.ObdeVio;
using SelneNo;
using DataUtil;
using SelneNo.Request;
using SelneNo.Response;
using SelneNo.Domain;
using NetShop.Common;
using Renrafen.CommonUtil;

namespace NetShop.Synch
{
    public class DownloadOfQQSort : IQQDownload
    {
        #region IQQDownload 成员

        public IDownloadTask DownloadTask { get; set; }

        #endregion

        #region ITask 成员

        public void Begin()
        {
        }

        #endregion
    }
}
