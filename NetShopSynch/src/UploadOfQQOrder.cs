/*
 * Begin handles only the "order_consign" operation with a non-zero UploadEntityId; any other code,
 * or an id of 0, does nothing. It loads the order, fills a SignShipV2Request from the order's
 * logistics fields and sends it with the task's ShopId. On a non-error response it writes state 3
 * to the order, uploadState 3 to the upload detail and productState 4 to every product of the
 * order. On an error or null response it writes uploadState 4 and the message to the upload
 * detail, then throws.
 */
using System.Collections.Generic;
using System;
using DataUtil;
using NetShop.OperateUtil.ObdeVio;
using SelneNo;
using SelneNo.Request;
using SelneNo.Response;

namespace NetShop.Synch
{
    /// <summary>
    /// Pushes a shipment confirmation for one ObdeVio order and records the result on both the order
    /// and the upload detail.
    /// </summary>
    public class UploadOfQQOrder : IQQUpload
    {
        /// <summary>
        /// One API service per uploader instance, reused by every Begin call.
        /// </summary>
        QQAPIService qqAPIService = new QQAPIService();

        public IUploadTask UploadTask
        {
            get;
            set;
        }

        public void Begin()
        {
            switch (UploadTask.DataOperateCode)
            {
                case "order_consign"://QQ线上发货
                    if (UploadTask.UploadEntityId == 0) break;
                    // uploadTaskDetail is not checked for null, so a missing upload detail row fails when the
                    // result is written.
                    Entity uploadTaskDetail = new Entity("sys_uploadTaskDetail").FindByKey(UploadTask.TaskId);
                    // A missing order throws before any request is sent or any row is changed.
                    Entity order = new Entity("bill_order").FindByKey(UploadTask.UploadEntityId);
                    if (order == null) throw new Exception("没有找到发货订单");
                    {
                        SignShipV2Request signShipV2Request = new SignShipV2Request();
                        signShipV2Request.DealId = order.GetString("orderCode");
                        signShipV2Request.ExpArriveDays = order.GetInt("deliveryDays");
                        // Postage orders use the fixed EMS company id and name. Other types take
                        // the company id from sys_sysShipCompany by logisticsCompanyId and the
                        // name from the order.
                        if (order.GetInt("logisticsType") == (int)OperateUtil.LogisticsTypeEnum.Postage)
                        {
                            signShipV2Request.ExpressCompanyId = "001ems";
                            signShipV2Request.ExpressName = "EMS";
                        }
                        else
                        {
                            Entity dto = new Entity("sys_sysShipCompany").FindByKey(order.GetInt("logisticsCompanyId"));
                            // If the shipping company row is missing, ExpressCompanyId stays unset
                            // and the request is still sent.
                            if (dto != null)
                            {
                                signShipV2Request.ExpressCompanyId = dto.GetString("value");
                            }
                            signShipV2Request.ExpressName = order.GetString("logisticsCompany");
                        }
                        signShipV2Request.ExpressDealId = order.GetString("logisticsNo");
                        signShipV2Request.SendDesc = order.GetString("sendDesc");
                        // SendTime is today's local date in yyyy-MM-dd form.
                        signShipV2Request.SendTime = DateTime.Now.ToString("yyyy-MM-dd");
                        signShipV2Request.TransportType = order.GetInt("logisticsType");
                        SignShipV2Response response = qqAPIService.SignShipV2(signShipV2Request,UploadTask.ShopId);

                        if (response != null)
                        {
                            if (!response.IsError)
                            {
                                // The order, the upload detail and each product are written by
                                // separate UpdateByKey calls, in this order.
                                order["state"] = 3;
                                order["deliveryTime"] = DateTime.Now;
                                order["modifyTime"] = DateTime.Now;
                                order.UpdateByKey();

                                uploadTaskDetail["uploadState"] = 3;
                                uploadTaskDetail["stateChangeTime"] = DateTime.Now;
                                uploadTaskDetail["modifyTime"] = DateTime.Now;
                                uploadTaskDetail.UpdateByKey();

                                int orderId = order.GetInt("id");
                                // Products are found by bill_order_id; a null list skips the
                                // product update.
                                IList<Entity> productList = new Entity("bill_orderproduct").FindByWhere("bill_order_id={0}", orderId);
                                if (productList != null)
                                {
                                    foreach (Entity item in productList)
                                    {
                                        item["productState"] = 4;
                                        item.UpdateByKey();
                                    }
                                }
                            }
                            else
                            {
                                // The API's error message is stored on the detail and then thrown,
                                // so the caller sees the failure too.
                                uploadTaskDetail["uploadFailMsg"] = response.ErrorMessage;
                                uploadTaskDetail["uploadState"] = 4;
                                uploadTaskDetail["stateChangeTime"] = DateTime.Now;
                                uploadTaskDetail["modifyTime"] = DateTime.Now;
                                uploadTaskDetail.UpdateByKey();
                                throw new Exception(response.ErrorMessage);
                            }
                        }
                        else
                        {
                            // A null response is recorded as a lost network connection, with the
                            // same fixed message stored and thrown.
                            uploadTaskDetail["uploadFailMsg"] = "网络连接已断开，请检测网路";
                            uploadTaskDetail["stateChangeTime"] = DateTime.Now;
                            uploadTaskDetail["uploadState"] = 4;
                            uploadTaskDetail["modifyTime"] = DateTime.Now;
                            uploadTaskDetail.UpdateByKey();
                            throw new Exception("网络连接已断开，请检测网路");
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
