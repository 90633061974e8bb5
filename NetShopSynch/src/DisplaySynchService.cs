/*
 * Reads three snapshots of in-progress synchronisation work for the shops returned by
 * DistributeShops.GetShopIds: upload task details in the Uploading state, download tasks in the
 * Downloading state, and download task details in the Downloading state. All three queries share
 * one db helper.
 */
using DataUtil;
using NetShopEngine;
using System.Data;
using System;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    public class DisplaySynchService : BaseService
    {
        public void GetUploadingAndDownloadingDetail(out DataTable dtUploading, out DataTable dtInitializing_Download, out DataTable dtDownloading_Download)
        {
            dtUploading = null;
            dtInitializing_Download = null;
            dtDownloading_Download = null;
            // The id string is spliced as-is into each IN list, so it must already be a
            // comma-separated list of ids.
            string shopIds = DistributeShops.GetShopIds();

            DataUtil.IDbHelper dbHelper = DataUtil.DbHelperFactory.GetDbHelper();
            try
            {
                string sql = "select * from sys_uploadTaskDetail where uploadState=" + (int)UploadStateEnum.Uploading + " and shopId in(" + shopIds + ")";
                dtUploading = DbUtil.FindDtBySql(dbHelper,sql);

                sql = "select * from sys_downloadTask where downloadState=" + (int)DownloadStateEnum.Downloading + " and shopId in(" + shopIds + ")";
                dtInitializing_Download = DbUtil.FindDtBySql(dbHelper,sql);

                sql = "select * from sys_downloadTaskDetail where downloadState=" + (int)DownloadStateEnum.Downloading + " and shopId in(" + shopIds + ")";
                dtDownloading_Download = DbUtil.FindDtBySql(dbHelper, sql);
            }
            catch (Exception ex)
            {
                // On any failure the error is logged and rethrown, and any out table whose query
                // was not reached stays null.
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }
    }
}
