/*
 * Runs a background pass that walks pending property-download records and refreshes each one
 * through PropertyAndValueDownload, relaying its progress. StartUpdateAllPropertyInfo starts a
 * background thread for UpdatePropertyInfo. That method resets the records, then repeatedly takes
 * the first pending record and dispatches on its sortType. Progress events from the downloader are
 * re-raised through this class's ProgressChaned event, and one final event fires once no pending
 * record remains.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NetShop.OperateUtil;
using NetShopEngine;
using DataUtil;


namespace NetShop.Common
{
    public class PropertyAndValueUpdater
    {

        public void StartUpdateAllPropertyInfo()
        {
            // A background thread does not keep the process alive when it exits.
            Thread updateThread = new Thread(new ThreadStart(UpdatePropertyInfo));
            updateThread.IsBackground = true;
            updateThread.Start();
        }

        public void UpdatePropertyInfo()
        {
            try
            {
                Thread.Sleep(10000);
                PropertyAndValueDownload tempDownload = new PropertyAndValueDownload();
                // Subscribed before the loop so that every progress report from the downloader is
                // re-raised by this instance.
                tempDownload.ProgressChaned += new ProgressChanedEventHandler(propertyAndValueDownload_ProgressChaned);

                Entity downloadInfo = new Entity("sys_downloadPropertyInfo");
                //一直在下载的置为未更新状态
                downloadInfo["updateState"] = 0;
                downloadInfo["modifytime"] = System.DateTime.Now;
                // Every record still marked downloadState=1 gets updateState 0 and a new
                // modifytime, so all of them become candidates for the loop below.
                downloadInfo.UpdateByWhere("downloadState=1");

                int sortId = 0;
                int sortType = 0;
                //最近一次更新时间
                string latestUpdateTimeStr = null;
                bool isSuccess = false;
                while (true)
                {
                    // The loop ends only when this query finds no record with downloadState=1 and
                    // updateState=0. Nothing in this method changes the fetched record's
                    // updateState, so a record leaves that set only through the called download
                    // methods.
                    downloadInfo = GetFirstSortNeedUpdateProperty();
                    if (downloadInfo == null)
                    {
                        break;
                    }
                    sortId = downloadInfo.GetInt("sortId");
                    sortType = downloadInfo.GetInt("sortType");
                    // The update methods receive the time as a 24-hour yyyy-MM-dd HH:mm:ss string,
                    // while the failure path passes the DateTime value itself.
                    latestUpdateTimeStr = downloadInfo.GetDate("latestUpdateTime").ToString("yyyy-MM-dd HH:mm:ss");
                    if (sortType == 0)
                    {
                        isSuccess = tempDownload.UpdatePropertyBySysSortId(sortId, latestUpdateTimeStr);
                        if (!isSuccess)
                        {
                            // On failure the record is handed its previous latestUpdateTime
                            // unchanged.
                            tempDownload.InserOrUpdateDownloadPropertyInfo(sortId, SortTypeEnum.SysSortProperty, downloadInfo.GetDate("latestUpdateTime"));
                        }
                    }
                    else if (sortType == 1)
                    {
                        isSuccess = tempDownload.UpdatePropertyByPrdSortId(sortId, latestUpdateTimeStr);
                        if (!isSuccess)
                        {
                            tempDownload.InserOrUpdateDownloadPropertyInfo(sortId, SortTypeEnum.SysProductSortProperty, downloadInfo.GetDate("latestUpdateTime"));
                        }
                    }
                    else if (sortType == 2)
                    {
                        isSuccess = tempDownload.UpdateDefaultValueBySysSortId(sortId, latestUpdateTimeStr);
                        if (!isSuccess)
                        {
                            tempDownload.InserOrUpdateDownloadPropertyInfo(sortId, SortTypeEnum.DefaultValueProperty, downloadInfo.GetDate("latestUpdateTime"));
                        }
                    }
                    Thread.Sleep(1000);
                }
                // Removing a new delegate built over the same method and instance detaches the
                // earlier subscription, because delegates compare by target and method.
                tempDownload.ProgressChaned -= new ProgressChanedEventHandler(propertyAndValueDownload_ProgressChaned);
                ProgressChanedEventArgs args = new ProgressChanedEventArgs("", 1, 0, 1);
                this.FireProgressChaned(args);
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
            // Aborts whichever thread ran this method, including a caller that invokes it directly
            // rather than through StartUpdateAllPropertyInfo.
            System.Threading.Thread.CurrentThread.Abort();
        }
        public IList<Entity> GetentPropertyInfoList()
        {
            Entity retailer = new Entity("sys_downloadPropertyInfo");
            return retailer.FindByWhere("sortType={0}", new object[] { 0 }, new string[] { "sortId" });
        }

        /// <summary>
        /// 重新下载属性
        /// </summary>
        /// <param name="sortId"></param>
        public void ReDownProperty(int sortId)
        {
            PropertyAndValueDownload tempDownload = new PropertyAndValueDownload();
            tempDownload.DownloadPropertyInfoBySysSortId(sortId, true, true);
        }

        public event ProgressChanedEventHandler ProgressChaned;
        private void propertyAndValueDownload_ProgressChaned(object sender, ProgressChanedEventArgs e)
        {
            this.FireProgressChaned(e);
        }
        private void FireProgressChaned(ProgressChanedEventArgs e)
        {
            if (ProgressChaned != null)
            {
                ProgressChaned(this, e);
            }
        }
        private Entity GetFirstSortNeedUpdateProperty()
        {
            Entity entity = new Entity("sys_downloadPropertyInfo");
            // Ordering by sortType ascending puts all pending type-0 records before type-1
            // records, and those before type-2 records.
            return entity.GetFirstByWhere("downloadState=1 and updateState=0 order by sortType asc", true);
        }
    }
}
