/*
 * Downloads one deal's detail from the QQ API service for the shop of the current download task,
 * and saves it as one bill_order row plus its bill_orderProduct rows. Begin reads the deal id from
 * the task entity and calls the service. It builds the order entity first, so that the id of an
 * already stored order can be used to match the product lines already stored for it. It then
 * updates or inserts the order, and stamps its id and code on each product line before updating or
 * inserting that line. Money amounts from the API are divided by 100 before they are stored, and
 * text codes for state, ship way and pay type are mapped to ints, with 0 for codes not listed.
 * DownloadTaskDetail must be set before Begin, because it supplies both the shop id and the deal
 * id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
using NetShop.OperateUtil.ObdeVio;
using SelneNo.Domain;
using SelneNo.Request;
using SelneNo.Response;
using Renrafen.CommonUtil;
using NetShop.Common;
using NetShopEngine;
using NetShop.OperateUtil;
namespace NetShop.Synch
{
    public class DownloadOfQQOrderDetail : IQQDownloadDetail
    {
        /// <summary>
        /// One service instance per task object serves both the deal detail query in Begin and the
        /// attribute parsing in GetItemAttrCode.
        /// </summary>
        private OperateUtil.ObdeVio.QQAPIService qqAPIService = new NetShop.OperateUtil.ObdeVio.QQAPIService();

        #region IQQDownloadDetail 成员

        /// <summary>
        /// 下载任务
        /// </summary>
        public IDownloadTaskDetail DownloadTaskDetail
        {
            get;
            set;
        }
        private string GetItemAttrCode(string attr, long classId)
        {
            // Builds "AttrName:OptionName" pairs separated by spaces and trims the trailing space,
            // so two attributes color/red and size/L give "color:red size:L".
            string attrstr = "";
                SelneNo.Response.ParseAttrResponse response = null;
                SelneNo.Request.ParseAttrRequest request = new SelneNo.Request.ParseAttrRequest();
                request.Attr = attr ;
                request.ClassId = classId;
                try
                {
                    response = qqAPIService.ParseAttr(request, DownloadTaskDetail.ShopId);
                }
                catch (Exception err)
                {
                    // A failing service call is logged and yields an empty string, so the caller
                    // overwrites the line's sell property with "".
                    Renrafen.CommonUtil.Log.WriteLog(err.Message);
                    return "";
                }
                // A null or error response leaves attrstr empty, and "" is returned.
                if (response != null && !response.IsError)
                {
                    for (int j = 0; j < response.AttrList.Count; j++)
                    {
                        attrstr += response.AttrList[j].AttrName + ":" + response.AttrList[j].OptionName + " ";
                    }
                }
            
            return attrstr.Trim() ;
        }
        #region 私有方法

        /// <summary>
        /// 得到物流公司id
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int GetLogisticsCompanyid(string value)
        {
            // Looks up the ship company row whose value equals the API's express company id and
            // whose sysId is 8; with no such row the id is 0.
            Entity lc = new Entity("sys_sysShipCompany");
            Entity shipComapny = lc.GetFirstByWhere("value = {0} and sysId = 8", value);
            if (shipComapny != null)
            {
                return shipComapny.GetInt("id");
            }
            return 0;
        }

        /// <summary>
        /// 支付方式转换
        /// </summary>
        /// <param name="dealPayType"></param>
        /// <returns></returns>
        private int payAcountTypeConvert(string dealPayType)
        {
            // Any code not listed, including null, falls through to 0, the same value as
            // PAY_ONLINE.
            switch (dealPayType)
            {
                case "PAY_ONLINE":  //：即时到帐（买家当面付款）
                    {
                        return 0;
                    }
                case "PAY_ONRECV"://货到付款
                    {
                        return 1;
                    }
            }

            return 0;
        }

        /// <summary>
        /// 订单状态
        /// </summary>
        /// <param name="orderState"></param>
        /// <returns></returns>
        private int OrderStateConvert(string orderState)
        {
            // Maps the five API states to 1 to 5; any other state gives 0, which also keeps
            // logisticsType from being set later.
            switch (orderState)
            {
                case "STATE_POL_WAIT_PAY": ////未付款
                    {
                        return 1;
                    }
                case "STATE_WAIT_SHIPPING":   //等待发货
                    {
                        return 2;
                    }
                case "STATE_WAIT_CONFIRM":  //等待确认收货
                    {
                        return 3;
                    }
                case "STATE_DEAL_SUCCESS":    //交易成功
                    {
                        return 4;
                    }
                case "STATE_DEAL_CLOSE":   //交易关闭
                    {
                        return 5;
                    }
            }
            return 0;
        }
        /// <summary>
        ///拍拍订单物流运送方式==PPS对于拍拍物流运送方式 
        /// </summary>
        /// <param name="apiShipWay"></param>
        /// <returns></returns>
        private int OrderShipWayConvert(string apiShipWay)
        {
            // DEAL_SEND_UNKNOWN and any code not listed both give 0.
            switch (apiShipWay)
            {
                case "DEAL_SEND_3RD_STORAGE":
                    {
                        return 1;
                    }
                case "DEAL_SEND_OWN_EXPRESS":
                    {
                        return 2;
                    }
                case "DEAL_SEND_EMS":
                    {
                        return 3;
                    }
                case "DEAL_SEND_SELF_GET":
                    {
                        return 4;
                    }
                case "DEAL_SEND_UNKNOWN":
                    {
                        return 0;
                    }
            }
            return 0;

        }
        /// <summary>
        /// 订单的商品列表
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private IList<Entity> GetOderProductList(IDbHelper dbhelper, QueryDealDetailV2Response response, int billOrderId)
        {
            IList<Entity> oderProductList = new List<Entity>();
            // Returns null rather than an empty list; Begin treats a null list as empty.
            if (response.DetailDealInfo == null)
            {
                return null;
            }
            Entity e;
            decimal adjustFee;
            // Ids of stored rows already claimed by earlier lines of this deal, so two lines with
            // the same SKU key map to two different rows.
            List<int> matchedIds = new List<int>();
            foreach (TradeInfo commodity in response.DetailDealInfo.TradeList)
            {
                e = new Entity("bill_orderProduct", dbhelper);
                e.SetValue("productId", commodity.TradeId);   //订单编号
                e.SetValue("productName", commodity.ItemTitle);           //商品名称

                e.SetValue("productGUID", commodity.ItemId); //平台商品唯一标识符

                e.SetValue("productOnlineKey", commodity.SkuId); //平台上的商品编码

                // Default sell property taken from a fresh Attributes object; it is replaced
                // further down when the line has an attribute code and a class id.
                e.SetValue("productSellProperty", new Attributes().AttrName);  //平台上的商品销售属性 
                // API prices are in hundredths, so a sold price of 1999 is stored as 19.99.
                e.SetValue("price", Renrafen.CommonUtil.DataConvert.ToDecimal(commodity.ItemSoldPrice) / 100); //成交价
                e.SetValue("nums", commodity.BuyNum);//成交数量
                adjustFee = new decimal(0);
                // Adjustment equals sold price times quantity minus the line total. For example,
                // price 1000, quantity 2 and total 1800 give 20.00 - 18.00 = 2.00.
                adjustFee = Renrafen.CommonUtil.DataConvert.ToDecimal(commodity.ItemSoldPrice) / 100 * commodity.BuyNum - Renrafen.CommonUtil.DataConvert.ToDecimal(commodity.TotalFee) / 100;
                // When the line total is above price times quantity (for example 2100 gives
                // -1.00), the adjustment becomes the sum of the line's FavorFee values divided by
                // 100, and 0 if there are none.
                if (adjustFee < 0)
                {
                    adjustFee = 0;
                    if (commodity.ActiveList.Count > 0)
                    {
                        foreach (ActiveInfo item in commodity.ActiveList)
                        {
                            adjustFee = adjustFee + Renrafen.CommonUtil.DataConvert.ToDecimal(item.FavorFee) / 100;
                        }
                    }
                }
                e.SetValue("adjustFee", adjustFee);
                e.SetValue("totalPrice", Renrafen.CommonUtil.DataConvert.ToDecimal(commodity.TotalFee) / 100);//总价
                e.SetValue("modifyTime", DateTime.Now);

                // Re-reads the existing products of this order on every line so a re-downloaded
                // line keeps its id and is updated. Lines are matched on trimmed SKU key, and each
                // existing row is taken by one line at most. When billOrderId is 0
                // nothing matches and every line is inserted.
                Entity orderProductex = new Entity("bill_orderProduct", dbhelper);
                IList<Entity> products = orderProductex.FindByWhere("bill_order_id={0}", billOrderId);

                if (products.Count > 0)
                {
                    foreach (Entity his in products)
                    {
                        if (his != null && his.GetString("productOnlineKey").Trim() == e.GetString("productOnlineKey").Trim() && !matchedIds.Contains(his.GetInt("id")))
                        {
                            // Giving the entity the stored row's id makes Begin update that row
                            // instead of inserting a new one.
                            e.SetValue("id", his.GetInt("id"));
                            matchedIds.Add(his.GetInt("id"));
                            break;
                        }
                    }
                }
                // Needs one extra service call per line. If the call fails, the property becomes
                // "".
                if (!string.IsNullOrEmpty(commodity.ItemAttrCode) && commodity.ItemClassId >0)
                {
                    e.SetValue("productSellProperty", GetItemAttrCode(commodity.ItemAttrCode, commodity.ItemClassId));
                }
                oderProductList.Add(e);
            }
            return oderProductList;
        }

        /// <summary>
        /// 获取订单信息
        /// </summary>
        /// <param name="dbhelper"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        private Entity GetBillOrderInfo(IDbHelper dbhelper, QueryDealDetailV2Response response)
        {

            // Returns null when the response has no deal info. Begin then saves no order and uses
            // id 0.
            if (response.DetailDealInfo == null)
            {
                return null;
            }
            DetailDealInfo detailDealInfo = response.DetailDealInfo;
            Entity orderMain = new Entity("bill_order",dbhelper);
            // Looks for an order already stored for this shop and deal. When one is found, the
            // receiver fields and realPostFee inside the following block are left as stored.
            orderMain = orderMain.GetFirstByWhere("shopId = {0} and orderCode = {1}", DownloadTaskDetail.ShopId, detailDealInfo.DealId);
            if (orderMain == null)
            {
                string city = "";
                string country = "";
                string province = "";
                int provinceId = 0;
                orderMain = new Entity("bill_order", dbhelper);
                // The region id from the API is matched against districtCode. The resulting id is
                // stored and also drives the name lookups below.
                int districtId = DbUtil.GetIntBySql("select id from sys_sysDistrict where districtCode ={0} ",detailDealInfo.RecvRegionId.ToString()) ;
                orderMain.SetValue("receiverDistrictID", districtId); //收件人省市县地区ID
                Entity districtEntity = new Entity("sys_sysDistrict");
                // The district row supplies the county name ("district") and city name ("parent"),
                // and its parentId points at the row that holds the province name.
                districtEntity = districtEntity.FindByKey(districtId);
                if (districtEntity != null)
                {
                    country = districtEntity.GetString("district");
                    city = districtEntity.GetString("parent");
                    provinceId = districtEntity.GetInt("parentId");
                }
                else
                {
                    // With no district row, a fresh entity is used so the province lookup still
                    // runs, with provinceId still 0.
                    districtEntity = new Entity("sys_sysDistrict");
                }

                districtEntity = districtEntity.FindByKey(provinceId);
                if (districtEntity != null)
                {
                    province = districtEntity.GetString("parent");
                }
                if (!string.IsNullOrEmpty(province+city+country))
                {
                    // Strips the full "province city country" prefix when the address contains it.
                    // For example, names P, C and D with address "P C D 1 Road" give "1 Road".
                    if (detailDealInfo.RecvAddress.IndexOf(province + " " + city + " " + country) >= 0)
                    {
                        orderMain.SetValue("receiverStreetAddress", detailDealInfo.RecvAddress.Replace(province + " " + city + " " + country, "").Trim()); //收件人地址     
                    }
                    else if (detailDealInfo.RecvAddress.IndexOf(country) >= 0)
                    {
                        // Otherwise keeps only the text after the first occurrence of the county
                        // name.
                        orderMain.SetValue("receiverStreetAddress", detailDealInfo.RecvAddress.Substring(detailDealInfo.RecvAddress.IndexOf(country) + country.Length)); //收件人地址  
                    }
                    else if (detailDealInfo.RecvAddress.LastIndexOf(" ") > 0 && (detailDealInfo.RecvAddress.Length - detailDealInfo.RecvAddress.LastIndexOf(" ") > 0))
                    {
                        orderMain.SetValue("receiverStreetAddress",
                            detailDealInfo.RecvAddress.Substring(detailDealInfo.RecvAddress.LastIndexOf(" "),
                            detailDealInfo.RecvAddress.Length - detailDealInfo.RecvAddress.LastIndexOf(" "))
                            .Trim()); //收件人地址   
                    }
                    else
                    {
                        // An address with no space after its first character is stored whole.
                        orderMain.SetValue("receiverStreetAddress", detailDealInfo.RecvAddress); //收件人地址   
                    }
                }
                else
                {
                    // With no region names known, receiverDistrict is taken from the text before
                    // the last space of the address.
                    orderMain.SetValue("receiverDistrict", detailDealInfo.RecvAddress.LastIndexOf(" ") > 0 ? detailDealInfo.RecvAddress.Substring(0, detailDealInfo.RecvAddress.LastIndexOf(" ")) : detailDealInfo.RecvAddress); //收件人地址地区格式
                    // Street is the text after the last space. For example, "Region Town Road 5"
                    // gives district "Region Town Road" and street "5".
                    if (detailDealInfo.RecvAddress.LastIndexOf(" ") > 0 && (detailDealInfo.RecvAddress.Length - detailDealInfo.RecvAddress.LastIndexOf(" ") > 0))
                    {
                        orderMain.SetValue("receiverStreetAddress",
                            detailDealInfo.RecvAddress.Substring(detailDealInfo.RecvAddress.LastIndexOf(" "),
                            detailDealInfo.RecvAddress.Length - detailDealInfo.RecvAddress.LastIndexOf(" "))
                            .Trim()); //收件人地址   
                    }
                    else
                    {
                        orderMain.SetValue("receiverStreetAddress", detailDealInfo.RecvAddress); //收件人地址   
                    }
                }
                // Applies to new orders only. With no district match the value set above is kept.
                if (!string.IsNullOrEmpty(province + city + country))
                {
                    orderMain.SetValue("receiverDistrict", province + " " + city + " " + country); //收件人地址地区格式
                }

                // Shipping fee divided by 100 as a double and stored as a string, so 1000 becomes
                // "10".
                orderMain.SetValue("realPostFee", (detailDealInfo.DealShippingFee /100d).ToString());  //运费 
                orderMain.SetValue("sellerMessage", detailDealInfo.SellerMark); //商家备注
                orderMain.SetValue("receiverName", detailDealInfo.RecvName); //收件人姓名
                orderMain.SetValue("receiverZip", detailDealInfo.RecvPostCode);//收件人邮编
                orderMain.SetValue("receiverPhone", detailDealInfo.RecvPhone);//收货人固定电话
                orderMain.SetValue("receiverMobile", detailDealInfo.RecvMobile);//收货人移动电话
                orderMain.SetValue("deliveryDays", detailDealInfo.ExpArriveDays); //预计送货时间（发货后几天内送达，单位天） 
            }
            // Every field from here on is set for both new and already stored orders, so a
            // repeated download refreshes state, times, fees and buyer data.
            orderMain.SetValue("billType", 0); //订单类型:""
            orderMain.SetValue("shopId", DownloadTaskDetail.ShopId); //店铺ID
            orderMain.SetValue("orderCode", detailDealInfo.DealId);   //订单编号

            orderMain.SetValue("state", OrderStateConvert(detailDealInfo.dealState)); //订单状态

            if (!string.IsNullOrEmpty(detailDealInfo.DealGenTime))
            {
                // Trade time is stored as text in "yyyy-MM-dd HH:mm:ss" form, and only when the
                // API gives one.
                orderMain.SetValue("tradeTime", Renrafen.CommonUtil.DataConvert.ToDateTime(detailDealInfo.DealGenTime).ToString("yyyy-MM-dd HH:mm:ss")); //平台交易时间
            }

            orderMain.SetValue("buyerAccount", detailDealInfo.BuyerId);  //买家账号
            orderMain.SetValue("buyerName", detailDealInfo.RecvName); //买家名称
            orderMain.SetValue("buyerAddress", detailDealInfo.RecvAddress); //买家地址
            // Falls back to the mobile number when the fixed phone is empty.
            orderMain.SetValue("buyerPhone", string.IsNullOrEmpty(detailDealInfo.RecvPhone) ? detailDealInfo.RecvMobile : detailDealInfo.RecvPhone); //买家联系电话
            // logisticsType is written only when the mapped state is not 0. For an unknown state a
            // stored order keeps its old value.
            if (orderMain.GetInt("state") !=0 || orderMain.GetInt("state") != 0)
            {
                orderMain.SetValue("logisticsType", OrderShipWayConvert(detailDealInfo.TransportType));//物流类型:""
            }

            // For split-package deals that have packages, the postage is the sum of the
            // packages' own fees.
            if (detailDealInfo.SubPackFlag == 1)
            {
                if (detailDealInfo.PackageList.Count > 0)
                {
                    // For example, package fees 500 and 300 give a postage of 8.
                    orderMain.SetValue("postFee", detailDealInfo.PackageList.Sum(p => p.ShippingFee) / 100d); //产生邮费
                }
                else
                {
                    // A split deal with no packages uses the deal's own shipping fee, the same as
                    // a deal that is not split.
                    orderMain.SetValue("postFee", (detailDealInfo.DealShippingFee /100d).ToString());  //邮费

                }
            }
            else
            {
                orderMain.SetValue("postFee", (detailDealInfo.DealShippingFee / 100d).ToString());  //邮费

            }
            orderMain.SetValue("logisticsCompany", detailDealInfo.ExpressName); //平台物流公司名称
            // Maps the API express company id to the local ship company id, which is 0 when
            // nothing matches.
            orderMain.SetValue("logisticsCompanyId",GetLogisticsCompanyid(detailDealInfo.ExpressCompanyId)); //物流编码转换

            orderMain.SetValue("logisticsNo", detailDealInfo.ExpressDealId); //物流运单
            orderMain.SetValue("buyerNick", detailDealInfo.RecvName); //买家昵称

            // CooperatorId serves both as the IM account and as the local part of the email
            // address below.
            orderMain.SetValue("buyerIMAccount", detailDealInfo.CooperatorId); //QQ号
            //拍拍获取不到，用QQ号代替加上@qq.com
            orderMain.SetValue("buyerEmail", detailDealInfo.CooperatorId + "@qq.com"); //买家Email

            orderMain.SetValue("buyerMessage", detailDealInfo.WdealBuyerRemark);//买家留言

            // totalFee comes from the deal total and payment from the item total, both in
            // hundredths.
            orderMain.SetValue("totalFee", (detailDealInfo.DealTotalFee / 100d).ToString());  //总价  实际支付总价
            orderMain.SetValue("payment", (detailDealInfo.ItemTotalFee / 100d).ToString());  //商品总价

            if (!string.IsNullOrEmpty(detailDealInfo.DealConsignTime))
            {
                orderMain.SetValue("deliveryTime", Renrafen.CommonUtil.DataConvert.ToDateTime(detailDealInfo.DealConsignTime).ToString("yyyy-MM-dd HH:mm:ss")); //卖家发货时间
            }
            
            if (!string.IsNullOrEmpty(detailDealInfo.DealEndTime))
            {
                DateTime t=Renrafen.CommonUtil.DataConvert.ToDateTime(detailDealInfo.DealEndTime);
                // A parsed year of 1971 or earlier leaves receiptTime unset.
                if (t.Year >1971)
                {
                    orderMain.SetValue("receiptTime", Renrafen.CommonUtil.DataConvert.ToDateTime(detailDealInfo.DealEndTime).ToString("yyyy-MM-dd HH:mm:ss")); //交易完成时间

                }
            }
            //填订单检验时间
            if (!string.IsNullOrEmpty(detailDealInfo.DealCheckTime))
            {
                DateTime t = Renrafen.CommonUtil.DataConvert.ToDateTime(detailDealInfo.DealCheckTime);
                // The same year check applies to payTime, which is taken from the deal check time.
                if (t.Year > 1971)
                {
                    orderMain.SetValue("payTime", Renrafen.CommonUtil.DataConvert.ToDateTime(detailDealInfo.DealCheckTime).ToString("yyyy-MM-dd HH:mm:ss")); //订单检验时间
                }
            }
            // The pay type of the first trade line stands for the whole order, so a deal with an
            // empty TradeList throws here.
            orderMain.SetValue("payAcountType", payAcountTypeConvert(detailDealInfo.TradeList[0].TradePayType));  //支付方式,该批订单的回款方式      //“即时到帐”＝ 0；“货到付款”＝1
            // Records the user who is logged in at the time of the download.
            orderMain.SetValue("renrafenUserName", NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName);
            // Resets the delete flag, so downloading the deal again brings back an order marked
            // deleted.
            orderMain.SetValue("isDelete", 0);
            return orderMain;
        }
        #endregion
        #endregion

        #region ITask 成员

        /// <summary>
        /// Runs the download for a single deal. It throws when the deal id is missing, the service
        /// call fails, the response is null, or the API reports an error.
        /// </summary>
        public void Begin()
        {
            // The deal id comes from the task entity's dataName column.
            string dealId = DownloadTaskDetail.DownloadTaskDetailEntity.GetString("dataName");//订单编号
            if (string.IsNullOrEmpty(dealId))
            {
                throw new Exception("未采集到订单编号");
            }
            QueryDealDetailV2Request request = new QueryDealDetailV2Request();
            request.DealId = dealId;

            QueryDealDetailV2Response response = null;
            try
            {
                response = qqAPIService.GetqueryDealDetailV2(request, DownloadTaskDetail.ShopId);
            }
            catch (Exception ex)
            {
                // A service exception is thrown again as a plain Exception that carries only its
                // message.
                throw new Exception(ex.Message??"");
            }
            
            
            if (response == null)
            {
                ExceptionLog.WriteLog("GetqueryDealDetailV2请求失败");
                throw new Exception("请求失败");
            }

            if (!response.IsError)//响应正常
            {
                IDbHelper dbhelper = DbHelperFactory.GetDbHelper();
                // The order is built before the products so that its id (0 for a new order) can
                // guide product matching.
                Entity orderMain = GetBillOrderInfo(dbhelper, response);
                //判断是否已经下载和下载有没有装配失败,获取billOrderId
                int billOrderId = orderMain != null ? orderMain.GetInt("id") : 0;
                IList<Entity> oderProductList = GetOderProductList(dbhelper, response, billOrderId);

                string orderCode = null;
                if (orderMain != null)
                {
                    if (billOrderId > 0)
                    {
                        // Reads the id back from the saved entity. For a new order this is the id
                        // produced by Insert.
                        billOrderId = orderMain.UpdateByKey().GetInt("id");
                    }
                    else
                    {
                        billOrderId = orderMain.Insert().GetInt("id");
                    } orderCode = orderMain.GetString("orderCode");
                }
                // A null product list, caused by missing deal info, is treated as empty.
                foreach (Entity orderProduct in oderProductList ?? new List<Entity>())
                {
                    if (orderProduct != null)
                    {
                        // Each line gets the saved order's id and code, so lines of a new order
                        // point at the id that was just inserted.
                        orderProduct.SetValue("bill_order_id", billOrderId);
                        orderProduct.SetValue("orderCode", orderCode);
                        // An id set during matching means update; otherwise the line is inserted.
                        if (orderProduct.GetInt("id") > 0)
                        {
                            orderProduct.UpdateByKey();
                        }
                        else
                        {
                            orderProduct.Insert();
                        }
                    }
                }
            }
            else
            {
                // An error response is raised with the API's own message, and nothing is saved.
                throw new Exception(response.ErrorMessage);
            }
        }

        #endregion
    }
}
