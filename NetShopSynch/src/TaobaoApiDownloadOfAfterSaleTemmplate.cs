/*
 * Downloads a shop's after-sale service templates from Taobao, records each one as a finished
 * download task detail, and removes stored template links the shop no longer has. Begin fetches
 * the templates and gathers the keys already in sys_ShopAfterSaleShip for the shop. It strikes off
 * each key the response still returns and deletes the rest in one statement before saving the
 * details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;
using Top.Api.Domain;
using NetShop.OperateUtil.Top;
using NetShop.OperateUtil;
using NetShopEngine;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Synch
{
    public class TaobaoApiDownloadOfAfterSaleTemmplate : ITaoBaoApiDownload 
    {
        #region ITask Members

        public IDownloadTask DownloadTask
        {
            get;
            set;
        }

        public void Begin()
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            IList<DownloadTaskDetailDTO> downloadTaskDetailDTOList = new List<DownloadTaskDetailDTO>();
            DownloadTaskDetailDTO downloadTaskDetailDTO = null;
            DownloadTaskDetailService detailService = new DownloadTaskDetailService();

            TaobaoDownloadAfterSaleTemplate taobaoDownloadAfterSale = new TaobaoDownloadAfterSaleTemplate();
            AftersaleGetResponse SUAresponse = taobaoDownloadAfterSale.DownLoadAfterSaleTemplate(this.DownloadTask.ShopId);
            // A null response falls through to the final log-and-throw; an error response throws
            // its SubErrMsg when present, and otherwise ErrMsg.
            if (SUAresponse != null)
            {
                if (!SUAresponse.IsError)
                {
                    IList<Entity> entityListUpdate = new List<Entity>();
                    IList<Entity> entityListInsert = new List<Entity>();

                    // An error-free response without templates ends the task with nothing deleted
                    // or saved.
                    if (SUAresponse.AfterSales == null)
                        return;
                    DataTable dtShopAfterSaleShip = new Entity("sys_ShopAfterSaleShip",dbHelper).FindDtByWhere(" shopId=" + this.DownloadTask.ShopId);
                    IList<string> controlList=new List<string>();
                    if (dtShopAfterSaleShip!=null&&dtShopAfterSaleShip.Rows.Count>0)
                    {
                        foreach (DataRow dr in dtShopAfterSaleShip.Rows)
                        {
                            controlList.Add(DataConvert.ToString(dr["keys"]));
                        }
                    }
                    // A key is removed from controlList when the response still has that template,
                    // so only stale keys remain after the loop. For example, stored keys A, B and
                    // C with returned templates A and C leave B for deletion.
                    foreach (AfterSale afterSale in SUAresponse.AfterSales)
                    {
                        if(controlList.Contains(afterSale.AfterSaleId.ToString()))
                        {
                            controlList.Remove(afterSale.AfterSaleId.ToString());
                        }
                        Entity entity = new Entity("sys_ShopAfterSaleShip", dbHelper).GetFirstByWhere("shopId={0} and keys={1}", new object[] { this.DownloadTask.ShopId, afterSale.AfterSaleId.ToString() });
                        if(null==entity)
                        {
                            entity=new Entity("sys_ShopAfterSaleShip",dbHelper);
                        }

                        // Each template becomes a detail named after the template, with no detail
                        // URL.
                        downloadTaskDetailDTO = new DownloadTaskDetailDTO();
                        downloadTaskDetailDTO.ShopId = DownloadTask.ShopId;
                        downloadTaskDetailDTO.ContentType = DownloadTask.ContentType;
                        downloadTaskDetailDTO.TaskId = DownloadTask.TaskId;
                        downloadTaskDetailDTO.Priority = DownloadTask.Priority;
                        downloadTaskDetailDTO.DataName = afterSale.AfterSaleName;
                        downloadTaskDetailDTO.DetailUrl = string.Empty;

                        downloadTaskDetailDTOList.Add(downloadTaskDetailDTO);
                    }
                    if (controlList != null && controlList.Count > 0)
                    {
                        string keys=string.Empty;
                        foreach(string key in controlList)
                        {
                            // Each key is wrapped in single quotes with any inner quotes doubled,
                            // then the trailing comma is trimmed, so keys A and B become 'A','B'.
                            keys=keys+"'"+(key ?? string.Empty).Replace("'", "''")+"',";
                        }
                        keys=keys.TrimEnd(',');
                        string sql = string.Format("delete from sys_ShopAfterSaleShip where shopId=" + this.DownloadTask.ShopId + " and keys in (" + keys + ")");
                        dbHelper.ExecuteNonQuery(sql);
                    }
                    // Details are saved directly in the Finish state.
                    detailService.SaveDownloadTaskDetail(dbHelper, downloadTaskDetailDTOList, DownloadStateEnum.Finish);
                    return;

                }
                else
                {
                    string errMsg = SUAresponse.ErrMsg;
                    if (!string.IsNullOrEmpty(SUAresponse.SubErrMsg))
                        errMsg = SUAresponse.SubErrMsg;

                    ExceptionLog.WriteLog(errMsg);
                    throw new Exception(errMsg);
                }
            }
            ExceptionLog.WriteLog("获取卖家售后服务模板请求失败");
            throw new Exception("请求失败");
        }
        #endregion

    }


}
