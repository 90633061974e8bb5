/*
 * Fetches the store list for the task's shop through QQAPIService. When the list has at least one
 * store, it deletes that shop's qq_stockInfo rows and inserts one row per store, plus one
 * qq_stockInfoCover row per coverage code. Each store also yields a download task detail, and all
 * of them are saved together as Finished at the end. A null or empty store list leaves the
 * existing rows untouched and saves no details. Errors are logged and rethrown as a new exception
 * that carries only the message.
 */
using System.Collections.Generic;
using System;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil.ObdeVio;
using SelneNo;
using SelneNo.Response;
using NetShop.OperateUtil;
using SelneNo.Domain;
using Renrafen.CommonUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// Replaces a ObdeVio shop's local warehouse list with the one fetched from the API.
    /// </summary>
    public class DownloadOfQQStock : IQQDownload
    {
        /// <summary>
        /// One API service per downloader instance, reused by every Begin call.
        /// </summary>
        QQAPIService qqAPIService = new QQAPIService();

        public IDownloadTask DownloadTask
        {
            get;
            set;
        }

        /// <summary>
        /// Needs DownloadTask to be set; its ShopId, ContentType, TaskId and Priority are copied
        /// into every saved detail.
        /// </summary>
        public void Begin()
        {
            SelneNo.Request.GetStoreListRequest request = new SelneNo.Request.GetStoreListRequest();
            try
            {
                GetStoreListResponse response = qqAPIService.GetStoreList(request,this.DownloadTask.ShopId);
                DownloadTaskDetailDTO dto = null;
                IList<DownloadTaskDetailDTO> dtds = new List<DownloadTaskDetailDTO>();
                DownloadTaskDetailService service = new DownloadTaskDetailService();
                if (response != null && response.StoreList != null && response.StoreList.Count > 0)
                {
                    DataUtil.IDbHelper dbhelper = DataUtil.DbHelperFactory.GetDbHelper();
                    try
                    {
                        string deletSql = "delete from qq_stockInfo where shopId= {0}";
                        // The delete goes through DbUtil.GetObjectBySql with the shop id as its
                        // format argument, not through the dbhelper used for the inserts below.
                        DataUtil.DbUtil.GetObjectBySql(deletSql, this.DownloadTask.ShopId);
                        foreach (StoreInfo storeInfo in response.StoreList)
                        {
                            Entity stock = new Entity("qq_stockInfo", dbhelper);
                            stock["shopId"] = this.DownloadTask.ShopId;
                            stock["storeHouseId"] = storeInfo.StoreHouseId;
                            stock["cooperatorId"] = storeInfo.CooperatorId;
                            stock["storeHouseName"] = storeInfo.StoreHouseName;
                            stock["storeHouseProvince"] = storeInfo.StoreHouseProvince;
                            stock["storeHouseCity"] = storeInfo.StoreHouseCity;
                            stock["storeHouseDesc"] = storeInfo.StoreHouseDesc;
                            stock["storeHouseState"] = storeInfo.StoreHouseState;
                            stock["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                            stock["modifytime"] = DateTime.Now;
                            // The generated id of the new store row becomes the stockInfoId of
                            // each of its coverage rows.
                            int sId = stock.Insert().GetInt("id");

                            List<HouseCover> listHC = storeInfo.StoreHouseCover;
                            if (listHC != null && listHC.Count > 0)
                            {
                                foreach (HouseCover hc in listHC)
                                {
                                    Entity stockCover = new Entity("qq_stockInfoCover", dbhelper);
                                    stockCover["stockInfoId"] = sId;
                                    stockCover["code"] = hc.Value;
                                    // The coverage name is an empty string when no address matches
                                    // the code.
                                    stockCover["name"] = GetAddressName(hc.Value);
                                    stockCover.Insert();
                                }
                            }
                            dto = new DownloadTaskDetailDTO();
                            dto.ShopId = this.DownloadTask.ShopId;
                            dto.ContentType = this.DownloadTask.ContentType;
                            dto.TaskId = this.DownloadTask.TaskId;
                            dto.Priority = this.DownloadTask.Priority;
                            // The detail's DataName is read back from the inserted store row.
                            dto.DataName = stock.GetString("storeHouseName");
                            dtds.Add(dto);
                        }
                        // Details are saved only after every store is inserted, so an exception
                        // during the loop saves none of them.
                        service.SaveDownloadTaskDetail(dbhelper, dtds, DownloadStateEnum.Finished);
                    }
                    catch (Exception e)
                    {
                        Log.WriteLog(e.Message);
                        throw new Exception(e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the inner block arrive here already wrapped, so their message is
                // logged a second time and wrapped again.
                Log.WriteLog(e.Message);
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Looks up sys_sysAddress by sysId 8 and the given addrCode, reading only the address
        /// column, and returns that address or an empty string.
        /// </summary>
        private string GetAddressName(string code)
        {
            Entity aE = new Entity("sys_sysAddress");
            Entity e = aE.GetFirstByWhere("sysId= {0} and addrCode = {1}", new object[] { 8, code }, "address");
            if (e != null)
            {
                return e.GetString("address");
            }
            return "";
        }
    }
}
