/*
 * Fetches the seller's shipping templates through the Pinju API and mirrors them into sys_shopShip
 * rows for the task's shop, then records one download-task detail per template as succeeded. The
 * client comes from a factory and the call is authorized with a token looked up from the shop's
 * username. On a good response each template is matched to an existing row or a new one, collected
 * into insert and update lists, written after the loop, and then the detail rows are saved. A
 * missing client, a null response or an API error is logged and thrown as a plain Exception.
 */
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;
using Open.Pinju;
using Open.Pinju.Request;
using Open.Pinju.Response;
using System;
using System.Collections.Generic;
using System.Text;

namespace NetShop.Synch.Pinju
{
    /// <summary>
    /// 使用API下载运费模板
    /// </summary>
    public class PinjuApiDownloadOfShipTemplate : IPinjuApiDownload
    {
        /// <summary>
        /// Must be set before Begin; the shop, shop id, content type, task id and priority are all
        /// read from it.
        /// </summary>
        public IDownloadTask DownloadTask { get; set; }
        /// <summary>
        /// 开始
        /// </summary>
        public void Begin()
        {
            LogisticsTemplatesGetRequest request = new LogisticsTemplatesGetRequest();
            PinjuClient client = OperateUtil.Pinju.PinjuClientFactory.GetPinjuClient();
            // Without a client nothing can be requested, so the task fails with an exception
            // instead of returning quietly.
            if (client == null)
            {
                ExceptionLog.WriteLog("无法获取API信息");
                throw new Exception("无法获取API信息");
            }
            LogisticsTemplatesGetResponse rsp = null;

            // The token is found by the shop entity's username field; a null Shop on the task
            // throws here.
            rsp = client.Execute(request, OperateUtil.Pinju.PinjuClientFactory.GetShopToken(this.DownloadTask.Shop.GetString("username")));
            if (rsp != null)
            {
                if (rsp.IsError == false)
                {
                    IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                    IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
                    DownloadTaskDetailDTO dtoDetail = null;
                    DownloadTaskDetailService dts = new DownloadTaskDetailService();
                    IList<Entity> lstAddEntities = new List<Entity>();
                    IList<Entity> lstUpdateEntities = new List<Entity>();
                    // A good response with no template list ends the task without writing any rows
                    // or detail records.
                    if (rsp.LogisticsTemplates == null)
                    {
                        return;
                    }
                    foreach (Open.Pinju.Biz.LogisticsTemplate item in rsp.LogisticsTemplates)
                    {
                        Entity shipEntity = new Entity("sys_shopShip", dbHelper);
                        // Rows are matched on shop id plus the template id as text, so a repeat
                        // download updates the same row instead of adding a duplicate.
                        Entity whereShopship = shipEntity.GetFirstByWhere("shopId={0} and keys={1}", this.DownloadTask.ShopId, item.Id.ToString());
                        if (whereShopship == null)
                        {
                            whereShopship = new Entity("sys_shopShip", dbHelper);                                
                        }
                        whereShopship["name"] = item.TemplateName;
                        whereShopship["shopId"] = this.DownloadTask.ShopId;
                        whereShopship["keys"] = item.Id.ToString();
                        whereShopship["synchState"] = (int)DataSaveSynchStateEnum.HadSaveInDown;
                        // A row found by the query carries its id; one built fresh reads 0 and is
                        // treated as new, and only new rows get a creation date.
                        if (whereShopship.GetInt("id") == 0)
                        {
                            whereShopship["crtDate"] = DateTime.Now;
                            lstAddEntities.Add(whereShopship);
                        }
                        else
                        {
                            lstUpdateEntities.Add(whereShopship);
                        }
                        // One detail record is made per template whether its row was inserted or
                        // updated, all pointing at the same fixed listing page.
                        dtoDetail = new DownloadTaskDetailDTO();
                        dtoDetail.ShopId = this.DownloadTask.ShopId;
                        dtoDetail.ContentType = this.DownloadTask.ContentType;
                        dtoDetail.TaskId = this.DownloadTask.TaskId;
                        dtoDetail.Priority = this.DownloadTask.Priority;
                        dtoDetail.DataName = item.TemplateName;
                        dtoDetail.DetailUrl = "http://www.pinju.com/logistics/listTemplate.htm";
                        lstDownloadTaskDetailDTO.Add(dtoDetail);
                    }
                    // Writes wait until every template has been processed, so an exception while
                    // building the lists writes nothing; new rows are inserted before existing
                    // ones are updated, each stamped with modifyDate just before its write.
                    foreach (Entity whereShopship in lstAddEntities)
                    {
                        whereShopship["modifyDate"] = DateTime.Now;
                        whereShopship.Insert();
                    }
                    foreach (Entity whereShopship in lstUpdateEntities)
                    {
                        whereShopship["modifyDate"] = DateTime.Now;
                        whereShopship.UpdateByKey();
                    }
                    // Detail records are saved only after all template rows are written, using the
                    // same db helper, and all marked DownloadSucceed.
                    dts.SaveDownloadTaskDetail(dbHelper, lstDownloadTaskDetailDTO, DownloadStateEnum.DownloadSucceed);
                }
                else
                {
                    // The API's error message is logged and becomes the exception text seen by the
                    // caller.
                    string strErrMsg = rsp.Message;
                    ExceptionLog.WriteLog(strErrMsg);
                    throw new Exception(strErrMsg);
                }
            }
            else
            {
                ExceptionLog.WriteLog("获取获取卖家的运费模板请求失败");
                throw new Exception("请求失败");
            }
        }
    }
}
