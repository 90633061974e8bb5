/*
 * Reports an order's shipment to Pinju with a LogisticsOfflineSendRequest and records the result
 * locally. It loads the bill_order named by UploadTask.UploadEntityId and maps its carrier to a
 * code through sys_sysShipCompany, falling back to the stored company text. When a delivery
 * address exists, it adds sender details whose region names come from sys_sysDistrict. A null or
 * error response marks the sys_uploadTaskDetail row Fail and throws. On success the order is set
 * to Deliveried and the detail row to Success.
 */
using System;
using System.Text;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil.Pinju;
using Open.Pinju;
using Open.Pinju.Biz;
using Open.Pinju.Request;
using Open.Pinju.Response;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    public class PinjuApiUploadOfOrder : IPinjuApiUpload
    {
        public IUploadTask UploadTask { get; set; }
        public void Begin()
        {
            // An UploadEntityId of 0 skips everything, including any update to the task detail
            // row.
            if (UploadTask.UploadEntityId != 0)
            {
                PinjuClient client = PinjuClientFactory.GetPinjuClient();
                string sessionKey = PinjuClientFactory.GetShopToken(UploadTask.Shop.GetString("username"));
                #region 新增物流订单

                string strContent = null;
                // The detail row is looked up by UploadTask.TaskId and updated in every outcome
                // after the request is sent.
                Entity uploadTaskDetail = new Entity("sys_uploadTaskDetail").FindByKey(UploadTask.TaskId);

                Entity order = new Entity("bill_order").FindByKey(UploadTask.UploadEntityId);
                // A missing order returns silently: no request is sent and the detail row is left
                // unchanged.
                if (order != null)
                {
                    #region //订单信息
                    long orderCode = order.GetLong("orderCode");
                    int logisticsType = order.GetInt("logisticsType");
                    string logisticsNo = order.GetString("logisticsNo");
                    string logisticsCompany = order.GetString("logisticsCompany");
                    string logisticsCompanyId = order.GetString("logisticsCompanyId");

                    string logisticsCompanyValue = null;
                    // Carrier lookup by id: when no row exists, the raw logisticsCompany text is
                    // sent as the carrier code.
                    Entity DicLogisticsByPinjuItem = new Entity("sys_sysShipCompany").FindByKey(logisticsCompanyId);
                    if (DicLogisticsByPinjuItem != null)
                    {
                        logisticsCompanyValue = DicLogisticsByPinjuItem.GetString("value");
                    }
                    else
                    {
                        logisticsCompanyValue = logisticsCompany;
                    }

                    LogisticsOfflineSendRequest req = new LogisticsOfflineSendRequest();
                    req.OrderId = orderCode;
                    req.logisticsCode = logisticsCompanyValue; //物流公司编码已在上方查出
                    req.OutLogisticsId = logisticsNo;
                    #endregion
                    #region 发货人信息

                    // Sender fields are filled only when deliveryAddressId is positive and the
                    // address row exists.
                    if (order.GetInt("deliveryAddressId") > 0)
                    {
                        Entity deliveryAddress = new Entity("bill_deliveryaddress").FindByKey(order.GetInt("deliveryAddressId"));
                        if (deliveryAddress != null)
                        {
                            string province = string.Empty;
                            string city = string.Empty;
                            string county = string.Empty;

                            // Each region code is resolved with sysid 6 and del=0; a missing
                            // district row leaves that part of the address empty.
                            Entity districtEntity = new Entity("sys_sysDistrict").GetFirstByWhere("(districtCode ={0} and sysid={1} and del=0)", deliveryAddress.GetInt("province"), 6);
                            if (districtEntity != null)
                            {
                                province = districtEntity.GetString("district ");
                            }
                            districtEntity = new Entity("sys_sysDistrict").GetFirstByWhere("(districtCode ={0} and sysid={1} and del=0)", deliveryAddress.GetInt("city"), 6);
                            if (districtEntity != null)
                            {
                                city = districtEntity.GetString("district ");
                            }
                            // The county is looked up only when the address has a positive
                            // district code.
                            if (deliveryAddress.GetInt("district") > 0)
                            {
                                districtEntity = new Entity("sys_sysDistrict").GetFirstByWhere("(districtCode ={0} and sysid={1} and del=0)", deliveryAddress.GetInt("district"), 6);
                                if (districtEntity != null)
                                {
                                    county = districtEntity.GetString("district ");
                                }
                            }
                            // The joined address always contains the separating spaces, so it is
                            // never empty. The sender details below therefore depend on the
                            // province name alone: with an empty province, SendAddress is still
                            // set but the name, zip and phones are not.
                            req.SendAddress = province + " " + city + " " + county + " " + deliveryAddress.GetString("streetAddress");
                            if (!string.IsNullOrEmpty(req.SendAddress) && !string.IsNullOrEmpty(province))
                            {
                                req.SendName = deliveryAddress.GetString("deliveryName");
                                req.SendPost = deliveryAddress.GetString("zip");
                                req.SendMobilePhone = deliveryAddress.GetString("mobile"); //移动电话
                                req.SendPhone = deliveryAddress.GetString("telephone"); //固定电话
                            }
                        }
                    }

                    #endregion
                    LogisticsOfflineSendResponse resp = null;
                    resp = client.Execute<LogisticsOfflineSendResponse>(req, sessionKey);

                    // On failure the message, state and timestamps are saved to the detail row
                    // before the exception is thrown; the order itself stays unchanged.
                    if (resp == null)
                    {
                        uploadTaskDetail["uploadFailMsg"] = "请求失败";
                        uploadTaskDetail["stateChangeTime"] = DateTime.Now;
                        uploadTaskDetail["uploadState"] = UploadStateEnum.Fail;
                        uploadTaskDetail["modifyTime"] = DateTime.Now;
                        uploadTaskDetail.UpdateByKey();

                        ExceptionLog.WriteLog("ItemUpdateListingResponse请求失败");
                        throw new Exception("请求失败");
                    }

                    if (resp.IsError)
                    {
                        strContent = resp.Message;
                        uploadTaskDetail["uploadFailMsg"] = strContent;
                        uploadTaskDetail["stateChangeTime"] = DateTime.Now;
                        uploadTaskDetail["uploadState"] = UploadStateEnum.Fail;
                        uploadTaskDetail["modifyTime"] = DateTime.Now;
                        uploadTaskDetail.UpdateByKey();

                        ExceptionLog.WriteLog(strContent);
                        throw new Exception(strContent);
                    }
                    //修改订单状态
                    order["state"] = OrderStateEnum.Deliveried;//已经发货
                    order["deliveryTime"] = DateTime.Now;//配送时间
                    order["modifyTime"] = DateTime.Now;
                    order.UpdateByKey();

                    //修改同步状态
                    uploadTaskDetail["uploadState"] = UploadStateEnum.Success;
                    uploadTaskDetail["stateChangeTime"] = DateTime.Now;
                    uploadTaskDetail["modifyTime"] = DateTime.Now;
                    uploadTaskDetail.UpdateByKey();
                }
                #endregion
            }
        }
    }
}
