/*
 * Downloads the shop's delivery templates through the TOP API, requesting only id, name and
 * valuation. Each template is upserted into sys_shopShip, keyed by shop id and the template id as
 * text. All writes run in one transaction. The API response is returned on success, and null
 * whenever the client is missing, the call reports an error or saving fails.
 */
using System;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using Top.Api.Request;
using Top.Api.Response;

namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// 从淘宝下载运费模板
    /// </summary>
    public class TaobaoDownLoadShipTemplate
    {
        public DeliveryTemplatesGetResponse DownLoadShipTemplate(int shopId)
        {
            var request = new DeliveryTemplatesGetRequest();
            request.Fields = "template_id,template_name,valuation";
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            if (client == null)
            {
                ExceptionLog.WriteLog("无法获取API信息");
                return null;
            }
            DeliveryTemplatesGetResponse response = null;
            response = client.ExecuteWithRetry<DeliveryTemplatesGetResponse>(request);
            if (!response.IsError)
            {
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                try
                {
                    dbHelper.BeginTransaction();
                    foreach (var deliveryTemplate in response.DeliveryTemplates)
                    {
                        // TemplateId is converted to a string both for the lookup and for storage,
                        // so the keys column is always matched on the same text form.
                        Entity item = new Entity("sys_shopShip", dbHelper).GetFirstByWhere("shopId={0} and keys={1}",
                                                                                            shopId,
                                                                                            deliveryTemplate.
                                                                                                TemplateId.ToString());
                        // Templates no longer returned by the API are not deleted; only the
                        // returned ones are inserted or refreshed.
                        if (item == null)
                        {
                            item = new Entity("sys_shopShip", dbHelper);
                        }
                        item["name"] = deliveryTemplate.Name;
                        item["valuation"] = deliveryTemplate.Valuation;
                        item["shopId"] = shopId;
                        item["keys"] = deliveryTemplate.TemplateId.ToString();
                        item["synchState"] = 1;
                        // A fresh entity has id 0 and is inserted with both creation and
                        // modification times. An existing row keeps its crtDate.
                        if (item.GetInt("id") == 0)
                        {
                            item["crtDate"] = DateTime.Now;
                            item["modifyDate"] = DateTime.Now;
                            item.Insert();
                        }
                        else
                        {
                            item["modifyDate"] = DateTime.Now;
                            item.UpdateByKey();
                        }
                    }
                    dbHelper.Commit();
                }
                catch (Exception ex)
                {
                    // Any exception in the loop rolls back every template write of this call, so
                    // the table stays as it was.
                    dbHelper.Rollback();
                    Log.WriteLog("保存运费模板失败" + ex);
                    return null;
                }
            }
            else
            {
                // The API's sub-error text is logged; the caller only sees null.
                Log.WriteLog("获取运费模板信息失败，" + response.SubErrMsg);
                return null;
            }
            return response;
        }
    }
}
