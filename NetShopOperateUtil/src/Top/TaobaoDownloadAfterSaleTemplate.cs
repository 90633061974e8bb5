/*
 * Downloads a shop's after-sale service templates through the Top API and mirrors them into
 * sys_ShopAfterSaleShip. Each template is matched on shopId and its AfterSaleId stored as text in
 * keys, then inserted or updated inside one transaction. The raw response is returned only when
 * every row was saved; a missing client, an API error or a failed save returns null.
 */
using Top.Api;
using Top.Api.Request;
using System;
using NetShop.OperateUtil;
using DataUtil;
using Top.Api.Domain;
using Top.Api.Response;

using Renrafen.CommonUtil;

namespace NetShop.OperateUtil.Top
{
    public class TaobaoDownloadAfterSaleTemplate
    {
        /// <summary>
        /// 下载售后服务
        /// </summary>
        /// <param name="shopId"></param>
        public AftersaleGetResponse DownLoadAfterSaleTemplate(int shopId)
        {
            AftersaleGetRequest req = new AftersaleGetRequest();

            // A null client ends the method with null before any request is sent.
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            if(client == null) {
                NetShopEngine.ExceptionLog.WriteLog("无法获取API信息");
                return null;
            }

            AftersaleGetResponse rsp = client.ExecuteWithRetry(req);
            if (!rsp.IsError)
            {
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

                try
                {
                    // Rows are inserted or updated all together; any failure rolls back the whole
                    // batch.
                    dbHelper.BeginTransaction();
                    foreach (AfterSale afterSaleTemp in rsp.AfterSales)
                    {

                        // The lookup key matches the keys value written below, so downloading the
                        // same template again updates its row instead of adding another one.
                        Entity shopTempModel = 
                            new Entity("sys_ShopAfterSaleShip",dbHelper).GetFirstByWhere(@"shopId={0} and keys={1}",shopId,afterSaleTemp.AfterSaleId.ToString());
                        if (shopTempModel == null)
                        {
                            shopTempModel = new Entity("sys_ShopAfterSaleShip",dbHelper);
                        }

                        shopTempModel["name"] = afterSaleTemp.AfterSaleName;
                        shopTempModel["shopId"] = shopId;
                        shopTempModel["keys"] = afterSaleTemp.AfterSaleId.ToString();
                        // modifyDate is refreshed for every downloaded template, even when its
                        // name is unchanged.
                        shopTempModel["modifyDate"] = DateTime.Now;

                        // id stays 0 only for a row that was just created, so this tells an insert
                        // from an update.
                        if (shopTempModel.GetInt("id") == 0)
                        {
                            shopTempModel.Insert();
                        }
                        else
                        {
                            shopTempModel.UpdateByKey();
                        }

                    }
                    dbHelper.Commit();
                }
                catch (Exception ex)
                {
                    dbHelper.Rollback();
                    Log.WriteLog("保存售后服务模板失败" + ex);
                    return null;
                }

            }
            else
            {
                Log.WriteLog("获取售后服务模板模板信息失败" + rsp.SubErrMsg);
                return null;
            }
            // Reached only after the API call succeeded and the commit went through.
            return rsp;
        }
    }
}
