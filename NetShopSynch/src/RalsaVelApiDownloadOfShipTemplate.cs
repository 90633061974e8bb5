/*
 * Synchronizes the shop's freight templates from the remote API into the sys_shopShip table and
 * records each one as a completed download task detail. Begin fetches the template list and loads
 * the keys already stored for the shop. For each remote template it either updates the matching
 * row or prepares a new one, and removes that key from the stored list. Keys left over afterwards
 * no longer exist remotely and are deleted; then the pending inserts and updates are written, and
 * the details are saved with state Success through the same database helper.
 */
using System;
using System.Collections.Generic;
using NetShop.OperateUtil;
using DataUtil;
using Renrafen.CommonUtil;
using System.Data;

namespace NetShop.Synch
{
    /// <summary>
    /// 拍拍商家资料,发货模板下载
    /// </summary>
    public class RalsaVelApiDownloadOfShipTemplate : IRalsaVelApiDownload
    {
        /// <summary>
        /// Must be set before Begin; it supplies the shop, shop id, task id, content type and
        /// priority.
        /// </summary>
        public IDownloadTask DownloadTask { get; set; }

        public void Begin()
        {
            Open.Ralsavel.Request.FreightListRequest freightListRequest = new Open.Ralsavel.Request.FreightListRequest(DownloadTask.Shop.GetLong("username"));
            Open.Ralsavel.Business.Shop businessShop = new Open.Ralsavel.Business.Shop();
            // The list is requested with a token created without authorization, identifying the
            // seller only by the shop's username value.
            Open.Ralsavel.Response.FreightListResponse freightListResponse = businessShop.GetFreightList(freightListRequest, RalsaVelTokenFactory.CreateRalsaVelTokenNoAuth());
            if (freightListResponse == null)
            {
                throw new Exception("网络连接已断开，请检测网络");
            }
            if (freightListResponse.IsError)
            {
                throw new Exception(freightListResponse.ErrMsg);
            }


            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
            DownloadTaskDetailDTO downloadTaskDetailDTO = null;


            DownloadTaskDetailService dtdService = new DownloadTaskDetailService();

            IList<Entity> lstInsetShopShip = new List<Entity>();
            IList<Entity> lstUpdateShopp = new List<Entity>();

            // A null list returns without touching the table or saving any detail.
            if (freightListResponse.FreightList == null)
            {
                return;
            }
            DataTable dt = new Entity("sys_shopShip", dbHelper).FindDtByWhere(" shopId=" + DownloadTask.ShopId);
            IList<string> lstKeysFromTable = new List<string>();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    lstKeysFromTable.Add(DataConvert.ToString(dr["keys"]));
                }
            }

            foreach (Open.Ralsavel.Response.Freight item in freightListResponse.FreightList)
            {
                
                // Removing matched keys leaves only stored templates that are missing from the
                // response; e.g. stored keys 1, 2 and 3 with remote keys 2 and 3 leave 1 for
                // deletion. Keys are compared as strings.
                if (lstKeysFromTable.Contains(item.FreightId.ToString()))
                {
                    lstKeysFromTable.Remove(item.FreightId.ToString());
                } 
                                   
                // When no row exists for this shop and key, a fresh entity is used, and the id
                // check below sorts it into the insert or the update list.
                Entity entSys_shopShip = new Entity("sys_shopShip", dbHelper).GetFirstByWhere("shopId={0} and keys={1}", DownloadTask.ShopId, item.FreightId);
                if (entSys_shopShip == null)
                {
                    entSys_shopShip = new Entity("sys_shopShip", dbHelper);
                }
            
                entSys_shopShip["name"] = item.FreightName;
                entSys_shopShip["shopId"] = DownloadTask.ShopId;
                entSys_shopShip["keys"] = item.FreightId;
                entSys_shopShip["synchState"] =1;
                if (entSys_shopShip.GetInt("id") == 0)
                {
                    entSys_shopShip["crtDate"] = DateTime.Now;
                    lstInsetShopShip.Add(entSys_shopShip);
                }
                else
                {
                    lstUpdateShopp.Add(entSys_shopShip);
                }

                downloadTaskDetailDTO = new DownloadTaskDetailDTO();
                downloadTaskDetailDTO.ShopId = DownloadTask.ShopId;
                downloadTaskDetailDTO.ContentType = DownloadTask.ContentType;
                downloadTaskDetailDTO.TaskId = DownloadTask.TaskId;
                downloadTaskDetailDTO.Priority = DownloadTask.Priority;
                downloadTaskDetailDTO.DataName = item.FreightName;
                // DetailUrl is the same for every template, and no ApiKey is set on these details.
                downloadTaskDetailDTO.DetailUrl = "http://my.ralsavel.com/cgi-bin/sfmgr_list";
                lstDownloadTaskDetailDTO.Add(downloadTaskDetailDTO);
            }
           
            if (lstKeysFromTable != null && lstKeysFromTable.Count > 0)
            {
                // Builds a quoted, comma-separated list with inner quotes doubled; e.g. keys 7 and
                // 9 give '7','9'.
                string category = string.Empty;
                foreach (string item in lstKeysFromTable)
                {
                    category += "'" + (item ?? string.Empty).Replace("'", "''") + "',";
                }
                category = category.TrimEnd(',');
                string sql = string.Format("delete from sys_shopShip where shopId=" + DownloadTask.ShopId + " and keys in(" + category + ")");
                dbHelper.ExecuteNonQuery(sql);
            }


            // Inserts and updates run after the delete. crtDate was set only on new rows, while
            // modifyDate is set on all of them here.
            foreach (Entity ent in lstInsetShopShip)
            {
                ent["modifyDate"] = DateTime.Now;
                ent.Insert();
            }
            foreach (Entity ent in lstUpdateShopp)
            {
                ent["modifyDate"] = DateTime.Now;
                ent.UpdateByKey();
            }

            // Details are saved with state Success rather than New, through the same dbHelper used
            // for the table writes.
            dtdService.SaveDownloadTaskDetail(dbHelper, lstDownloadTaskDetailDTO, DownloadStateEnum.Success);
        }
    }
}
