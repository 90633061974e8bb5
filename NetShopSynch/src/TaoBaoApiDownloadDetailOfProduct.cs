/*
 * Downloads one online item from the Taobao TOP API and mirrors it into the local product tables.
 * Begin drives the process: it fetches the item by the numeric id stored in the task detail, has
 * GetPrdBaseInfoEntity map it onto an sp_item row, and inserts or updates that row. It then writes
 * the dependent rows, keyed by the resulting item id: pictures, food-safety data, description,
 * shop categories, system category, properties and SKUs. GetLstEntSpProperty fills a map from
 * "pid:vid" to "propertyId:valueId:alias", and GetLstEntSpSellProperty needs that map to name each
 * SKU, so the two must run in that order. Images are downloaded while the base entity is built but
 * are transformed and stored only after the item id is known, and any API failure is logged and
 * rethrown as an Exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Top.Api.Domain;
using System.Data;
using DataUtil;
using System.Collections;
using NetShopEngine;
using Top.Api.Request;
using Top.Api.Response;
using Top.Api;
using System.Web;
using NetShop.OperateUtil;
using System.Text.RegularExpressions;
using NetShop.Common;
using NetShop.OperateUtil.Top;
using Renrafen.CommonUtil;
//using NetShop.OperateUtil.Top.Services.TopApi;

namespace NetShop.Synch
{
    /// <summary>
    /// Handles the single task detail assigned to DownloadTaskDetail, for product items.
    /// </summary>
    public class TaoBaoApiDownloadDetailOfProduct : ITaoBaoApiDownloadDetail
    {
        /// <summary>
        /// Must be set before Begin is called. It supplies the shop id, the platform id (SysInfo),
        /// the task detail id to mark as done, and the entity whose "apiKey" value is the online
        /// item id to fetch.
        /// </summary>
        public IDownloadTaskDetail DownloadTaskDetail { get; set; }
        /// <summary>
        /// Runs the whole download for one item. It ends either by writing the local item id into
        /// sys_downloadTaskDetail.targetId or by throwing.
        /// </summary>
        public void Begin()
        {
            // The client is looked up per shop. Without it no API call can be made, so the failure
            // is logged and thrown before any operation record is written.
            DefaultTopClientExtend ro_topClient = DefaultTopClientExtendFactory.GetTopClient(this.DownloadTaskDetail.ShopId);
            if (ro_topClient == null)
            {
                ExceptionLog.WriteLog("无法获取API信息");
                throw new Exception("无法获取API信息");
            }
            ItemGetRequest ro_req = new ItemGetRequest();
            // The call is recorded under the shop and the API name before the request is sent, so
            // the record exists even when the request later fails.
            OperateRecordOpt.AddOperateRecord(this.DownloadTaskDetail.ShopId, OperateRecordOpt.UserOperateEnum.DownTaoBaoProduct, ro_req.GetApiName());
            // The API returns only the listed fields. Any Item property read by the mapping
            // methods below (props_name, property_alias, prop_img, sku, food_security and so on)
            // has to be named here or it arrives empty.
            ro_req.Fields = "cid,desc,title,stuff_status,location.state,location.city,created,item_img,type,price,item_weight,increment,num,valid_thru,freight_payer,postage_id,item_size,sub_stock,after_sale_id,post_fee,express_fee,ems_fee,approve_status,violation,is_timing,list_time,has_showcase,sell_promise,has_invoice,has_warranty,outer_id,num_iid,delist_time,detail_url,seller_cids,input_pids,props,sku,input_str,property_alias,prop_img.url,prop_img.properties,property_alias,prop_img,has_discount,props_name,food_security.prd_license_no,food_security.design_code,food_security.factory,food_security.factory_site,food_security.contact,food_security.mix,food_security.plan_storage,food_security.period,food_security.food_additive,food_security.supplier,food_security.product_date_start ,food_security.product_date_end,food_security.stock_date_start,food_security.stock_date_end,auction_point";
            // The task detail stores the online item's numeric id under "apiKey". It is the only
            // input the request needs besides the field list.
            long l_id = this.DownloadTaskDetail.DownloadTaskDetailEntity.GetLong("apiKey");
            ro_req.NumIid = l_id;
            ItemGetResponse ro_response = null;
                // ExecuteWithRetry can still yield null after its retries, and that case is
                // handled separately from an error response.
                ro_response =ro_topClient.ExecuteWithRetry<ItemGetResponse>(ro_req);
            if (ro_response == null)
            {
                ExceptionLog.WriteLog("ItemGetResponse请求失败");
                throw new Exception("请求失败");
            }
            // Success path. Every write below uses ItemId, so the sp_item row must be saved first.
            if (!ro_response.IsError)
            {
                Item item = ro_response.Item;
                // The platform id from the task detail. It is stored as sysId on item, property
                // and SKU rows and filters the category lookup.
                int li_sysId = (int)this.DownloadTaskDetail.SysInfo;
                IDbHelper dbhelper = DbHelperFactory.GetDbHelper();
                //天猫商城授权卖家叶子类目下对应的第三方自定义类目，多个类目用“,”分隔
                //即天猫用户在自己店内发布时选中，第一审心分类 或者 添加自定义分类，提交之后得到的类目
                IList<DataUtil.Entity> lstEntSysShopSort = null;
                //临时存储图片地址和远程服务器上图片地址
                Dictionary<string, ItemImg> ldic_TempPictureNameAndUrl = new Dictionary<string, ItemImg>();
                // Builds the unsaved sp_item entity. As side results it returns the matched shop
                // categories and the images already downloaded under temporary names.
                Entity ent_sp_item = this.GetPrdBaseInfoEntity(dbhelper, item, li_sysId, out lstEntSysShopSort, out ldic_TempPictureNameAndUrl);
                int ItemId = 0;
                bool isAdd = false;
                // An item is identified locally by shop id plus online numeric id, so downloading
                // the same item again updates its row instead of adding a second one.
                Entity existEnt = new Entity("sp_item", dbhelper).GetFirstByWhere("shopId = {0} and onlineKey = {1}", this.DownloadTaskDetail.ShopId, item.NumIid.ToString());
                if (existEnt == null) //add prdbase
                {
                    isAdd = true;
                    ent_sp_item["modifyDate"] = System.DateTime.Now;
                    // Insert returns the stored entity, and the new primary key is read from it.
                    ItemId = ent_sp_item.Insert().GetInt("id");

                }
                else //update prdbase
                {
                    // ent_sp_item is a fresh entity, so UpdateByKey with the existing id writes
                    // the newly mapped fields over that row.
                    ItemId = existEnt.GetInt("id");
                    ent_sp_item["modifyDate"] = System.DateTime.Now;
                    ent_sp_item.UpdateByKey(ItemId);
                }
                //2.商品图片
                this.TransAndSavePicture(dbhelper, ItemId, ldic_TempPictureNameAndUrl);
                //3.食品安全标准
                this.SaveFoodSecurity(dbhelper, ItemId, item);
                //根据叶子类目编号请求API获取宝贝属性信息
                Entity ent_sys_SysSort = null;
                // Also triggers the property download for the matched category, which happens
                // before the two property tables below are read. When the API leaf category is not
                // in sys_sysSort, it returns 0 and a null entity, and the queries below then look
                // up sortId 0.
                int li_SysSortId = this.GetSortId(dbhelper, li_sysId, item.Cid, out ent_sys_SysSort);
                // Property values and property definitions of this category. GetLstEntSpProperty
                // resolves the item's props against them.
                DataTable dt_Property = new Entity("sys_sysPropertyValue", dbhelper).FindDtByWhere("sortId={0} and del=0", li_SysSortId);
                Entity ent_Extend = new Entity("sys_sysProperty", dbhelper);
                DataTable dt_pro = ent_Extend.FindDtByWhere("sortId={0} and del=0", li_SysSortId);
                List<Entity> lstEntSp_property = null;
                List<Entity> lstEntSp_sellProperty = null;
                Dictionary<string, string>  ldic_ProValueAndSellProInfos = new Dictionary<string, string>();//销售属性
                // Must run before GetLstEntSpSellProperty, whose SKU naming relies on the pid:vid
                // map filled here.
                lstEntSp_property = this.GetLstEntSpProperty(dbhelper, item, dt_pro, dt_Property, li_SysSortId, out ldic_ProValueAndSellProInfos);
                lstEntSp_sellProperty = this.GetLstEntSpSellProperty(dbhelper, item, li_sysId, ldic_ProValueAndSellProInfos);

                // On update the old category, property and SKU rows are removed so the inserts
                // below replace them rather than add duplicates. Picture rows are cleared
                // separately in TransAndSavePicture.
                if (!isAdd)
                {
                    //更新需要清空
                    DbUtil.GetObjectBySql(dbhelper, "delete from sp_shopSort where itemId={0}", ItemId);   //清空类目
                    DbUtil.GetObjectBySql(dbhelper, "delete from sp_property where itemId={0}", ItemId);   //清空属性
                    DbUtil.GetObjectBySql(dbhelper, "delete from sp_sellProperty where itemId={0}", ItemId);   //清空属性

                }
                //4.商品详细描述
                Entity ent_sp_itemContent = new Entity("sp_itemContent", dbhelper).GetFirstByWhere("itemId={0}", ItemId);
                // One content row per item: it is created on the first download and overwritten on
                // later ones.
                if (ent_sp_itemContent == null)
                {
                    ent_sp_itemContent = new Entity("sp_itemContent", dbhelper);
                    ent_sp_itemContent["itemId"] = ItemId;
                    ent_sp_itemContent["content"] = HttpUtility.HtmlDecode(item.Desc);
                    ent_sp_itemContent["modifyDate"] = DateTime.Now;
                    ent_sp_itemContent.Insert();
                }
                else
                {
                    ent_sp_itemContent["content"] = HttpUtility.HtmlDecode(item.Desc);
                    ent_sp_itemContent["modifyDate"] = DateTime.Now;
                    ent_sp_itemContent.UpdateByKey();
                }

                //6.店铺内分类
                Entity ent_shopSort = null;
                // Writes one sp_shopSort row per shop category matched from SellerCids. The list
                // is empty when the item has no seller categories or none of them matched.
                foreach (Entity ent_sysShopSort in lstEntSysShopSort)
                {
                    ent_shopSort = new Entity("sp_shopSort", dbhelper);
                    ent_shopSort["shopId"] = this.DownloadTaskDetail.ShopId;
                    ent_shopSort["itemId"] = ItemId;
                    ent_shopSort["shopSortId"] = ent_sysShopSort["id"];
                    ent_shopSort["shopSort"] = ent_sysShopSort["sortName"];
                    ent_shopSort["modifyTime"] = System.DateTime.Now;
                    ent_shopSort.Insert();
                }
                //7.系统类目（采用的该淘宝系统类目）
                Entity ent = new Entity("sp_sysSort", dbhelper).GetFirstByWhere("itemId={0} ", ItemId);
                // When no category matched, an existing sp_sysSort row is left unchanged.
                if (ent_sys_SysSort != null) //天猫商品发布时 类目不是必选的
                {
                    if (ent == null) //不存在
                    {
                        ent = new Entity("sp_sysSort", dbhelper);
                        ent["itemId"] = ItemId;
                        ent["shopId"] = this.DownloadTaskDetail.ShopId;
                        ent["sysId"] = li_sysId;
                        ent["sysSortId"] = li_SysSortId;
                        ent["sysSortName"] = ent_sys_SysSort.GetString("name");
                        ent["sysSortPath"] = ent_sys_SysSort.GetString("path");
                        ent["modifyTime"] = System.DateTime.Now;
                        ent.Insert();
                    }
                    else
                    {
                        ent["sysSortId"] = li_SysSortId;
                        ent["sysSortName"] = ent_sys_SysSort.GetString("name");
                        ent["sysSortPath"] = ent_sys_SysSort.GetString("path");
                        ent["modifyTime"] = System.DateTime.Now;
                        ent.UpdateByKey();
                    }
                }
                // The item row is read again to stamp its system category. sysSortId becomes 0
                // when the category was not found, while sysSortName is overwritten only when it
                // was found.
                Entity ent_ProductCategorySys = new Entity("sp_item", dbhelper).FindByKey(ItemId);
                if (ent_ProductCategorySys != null)
                {
                    ent_ProductCategorySys["sysSortId"] = li_SysSortId;
                    if (ent_sys_SysSort != null)
                    {
                        ent_ProductCategorySys["sysSortName"] = ent_sys_SysSort.GetString("name");
                    }
                    ent_ProductCategorySys.UpdateByKey();
                }
                //8.属性
                if (lstEntSp_property != null)
                {
                    // Property entities come back without owner fields, which are filled here now
                    // that the item id exists.
                    foreach (Entity ent_Property in lstEntSp_property)
                    {
                        ent_Property["itemId"] = ItemId;
                        ent_Property["shopId"] = this.DownloadTaskDetail.ShopId;
                        ent_Property["sysId"] = li_sysId;
                        ent_Property["modifyTime"] = System.DateTime.Now;
                        ent_Property.Insert();
                    }
                }
                //9.SKU属性
                if (lstEntSp_sellProperty != null)
                {
                    // SKU entities already carry shop and platform ids from
                    // GetLstEntSpSellProperty, so only the item id and a timestamp are added.
                    foreach (Entity ent_SellProperty in lstEntSp_sellProperty)
                    {
                        ent_SellProperty["itemId"] = ItemId;
                        ent_SellProperty["modifyTime"] = System.DateTime.Now;
                        ent_SellProperty.Insert();
                    }
                }
                //10.改变任务状态
                Entity ent_DownloadTaskDetail = new Entity("sys_downloadTaskDetail", dbhelper).FindByKey(this.DownloadTaskDetail.TaskDetailId);
                if (ent_DownloadTaskDetail != null)
                {
                    ent_DownloadTaskDetail["targetId"] = ItemId;
                    ent_DownloadTaskDetail["modifyTime"] = System.DateTime.Now;
                    ent_DownloadTaskDetail.UpdateByKey();
                }
                return;
            }
            else
            {
                // When a sub-error message is present, it is more specific and replaces the
                // top-level message in both the log and the thrown exception.
                string ls_error = ro_response.ErrMsg;
                if (!string.IsNullOrEmpty(ro_response.SubErrMsg))
                    ls_error = ro_response.SubErrMsg;

                // A permission error on item retrieval is recognised whether its marker appears in
                // the sub-error code or in the sub-error message.
                if ((ro_response.SubErrCode != null && ro_response.SubErrCode.Contains("isv.invalid-permission:get-item")) || (ro_response.SubErrMsg != null && ro_response.SubErrMsg.Contains("isv.invalid-permission:get-item")))
                {
                    ro_topClient = DefaultTopClientExtendFactory.GetTopClient(this.DownloadTaskDetail.ShopId, false, true);
                }
                ExceptionLog.WriteLog(ls_error);
                throw new Exception(ls_error);
            }
        }
        /// <summary>
        /// Upserts the item's sp_foodSecurity row, keyed on itemId. Nothing is written, and an
        /// existing row is left untouched, when the item has no food-security data or when license
        /// number, design code, factory and factory site are all empty.
        /// </summary>
        private void SaveFoodSecurity(IDbHelper dbhelper, int prdId, Item item)
        {
            if (item.FoodSecurity != null)
            {
                if (!string.IsNullOrEmpty(item.FoodSecurity.PrdLicenseNo) || !string.IsNullOrEmpty(item.FoodSecurity.DesignCode) || !string.IsNullOrEmpty(item.FoodSecurity.Factory) || !string.IsNullOrEmpty(item.FoodSecurity.FactorySite))
                {
                    FoodSecurity fsInfo = item.FoodSecurity;

                    Entity entSP_FoodSecurity = new Entity("sp_foodSecurity", dbhelper).GetFirstByWhere("itemId = {0}", prdId);

                    if (entSP_FoodSecurity == null)
                    {
                        entSP_FoodSecurity = new Entity("sp_foodSecurity", dbhelper);

                        entSP_FoodSecurity["itemId"] = prdId;
                        entSP_FoodSecurity["prdLicenseNo"] = fsInfo.PrdLicenseNo;
                        entSP_FoodSecurity["designCode"] = fsInfo.DesignCode;
                        entSP_FoodSecurity["factory"] = fsInfo.Factory;
                        entSP_FoodSecurity["factorySite"] = fsInfo.FactorySite;
                        entSP_FoodSecurity["contact"] = fsInfo.Contact;
                        entSP_FoodSecurity["mix"] = fsInfo.Mix;
                        entSP_FoodSecurity["planStorage"] = fsInfo.PlanStorage;
                        entSP_FoodSecurity["period"] = fsInfo.Period;
                        entSP_FoodSecurity["foodAdditive"] = fsInfo.FoodAdditive;
                        entSP_FoodSecurity["supplier"] = fsInfo.Supplier;
                        entSP_FoodSecurity["productDateStart"] = fsInfo.ProductDateStart;
                        entSP_FoodSecurity["productDateEnd"] = fsInfo.ProductDateEnd;
                        entSP_FoodSecurity["stockDateStart"] = fsInfo.StockDateStart;
                        entSP_FoodSecurity["stockDateEnd"] = fsInfo.StockDateEnd;
                        entSP_FoodSecurity["healthNumber"] = fsInfo.HealthProductNo;

                        entSP_FoodSecurity.Insert();
                    }
                    else
                    {
                        entSP_FoodSecurity["prdLicenseNo"] = fsInfo.PrdLicenseNo;
                        entSP_FoodSecurity["designCode"] = fsInfo.DesignCode;
                        entSP_FoodSecurity["factory"] = fsInfo.Factory;
                        entSP_FoodSecurity["factorySite"] = fsInfo.FactorySite;
                        entSP_FoodSecurity["contact"] = fsInfo.Contact;
                        entSP_FoodSecurity["mix"] = fsInfo.Mix;
                        entSP_FoodSecurity["planStorage"] = fsInfo.PlanStorage;
                        entSP_FoodSecurity["period"] = fsInfo.Period;
                        entSP_FoodSecurity["foodAdditive"] = fsInfo.FoodAdditive;
                        entSP_FoodSecurity["supplier"] = fsInfo.Supplier;
                        entSP_FoodSecurity["productDateStart"] = fsInfo.ProductDateStart;
                        entSP_FoodSecurity["productDateEnd"] = fsInfo.ProductDateEnd;
                        entSP_FoodSecurity["stockDateStart"] = fsInfo.StockDateStart;
                        entSP_FoodSecurity["stockDateEnd"] = fsInfo.StockDateEnd;

                        entSP_FoodSecurity.UpdateByKey();
                    }
                }
            }
        }
        /// <summary>
        /// Maps the API item onto a new, unsaved sp_item entity. The out values carry the matched
        /// shop categories (an empty list by default) and a map from temporary picture names to
        /// their source image records (empty when the item has no images).
        /// </summary>
        private Entity GetPrdBaseInfoEntity(IDbHelper dbhelper, Item item, int sysId, out IList<Entity> lstEntSysShopSort, out Dictionary<string, ItemImg> dicTempPictureNameAndItemImg)
        {
            dicTempPictureNameAndItemImg = new Dictionary<string, ItemImg>();
            BaseService baseService = new BaseService();
            Entity ent_sp_item = new Entity("sp_item", dbhelper);
            lstEntSysShopSort = new List<Entity>();
            ent_sp_item["productId"] = Renrafen.CommonUtil.DataConvert.ToLong(item.ProductId);
            ent_sp_item["name"] = item.Title;
            ent_sp_item["sysId"] = sysId;
            ent_sp_item["shopId"] = this.DownloadTaskDetail.ShopId;

            //商品状态
            if (item.StuffStatus != null)
            {
                // Only the three known stuff_status values set newOrOld; any other value leaves
                // the field unset.
                switch (item.StuffStatus)
                {
                    case "new":
                        ent_sp_item["newOrOld"] = (int)ProductNewOrOld.New;
                        break;
                    case "unused":
                        ent_sp_item["newOrOld"] = (int)ProductNewOrOld.UnUsed;
                        break;
                    case "second":
                        ent_sp_item["newOrOld"] = (int)ProductNewOrOld.Old;
                        break;
                    default:
                        break;
                }
            }

            if (item.Location != null)
            {
                // The platform's address table is loaded once and used to turn both the province
                // and city codes into display names.
                DataTable dtAddr = baseService.GetAddrDt(sysId);
                if (item.Location.State != null)
                {
                    ent_sp_item["province"] = item.Location.State;
                    ent_sp_item["provinceName"] = baseService.GetAddrName(dtAddr, item.Location.State);
                }
                if (item.Location.City != null)
                {
                    ent_sp_item["city"] = item.Location.City;
                    ent_sp_item["cityName"] = baseService.GetAddrName(dtAddr, item.Location.City);
                }
            }
            //商品图片
            if (item.ItemImgs != null)
            {
                // The images are downloaded now. Their returned names are kept until
                // TransAndSavePicture can attach them to the saved item.
                dicTempPictureNameAndItemImg = this.GetDicTempPictureNameAndItemImg(item.ItemImgs);
            }
            //拍卖或者一口价
            if (item.Type != null)
            {
                // "fixed" maps to sellType "b" and "auction" to "a"; other types leave sellType
                // unset.
                switch (item.Type)
                {
                    case "fixed": //一口价
                        ent_sp_item["sellType"] = "b";
                        ent_sp_item["sellTypeName"] = "一口价";
                        break;
                    case "auction"://拍卖
                        ent_sp_item["sellType"] = "a";
                        ent_sp_item["sellTypeName"] = "拍卖";
                        break;
                    default:
                        break;
                }
            }
            if (!string.IsNullOrEmpty(item.ItemWeight))
            {
                ent_sp_item["weight"] = item.ItemWeight;
            }
            if (!string.IsNullOrEmpty(item.ItemSize))
            {
                ent_sp_item["size"] = item.ItemSize;
            }
            // Zero or negative values for sub-stock, after-sale id and auction points are treated
            // as absent and not written.
            if (item.SubStock > 0)
            {
                ent_sp_item["subStock"] = item.SubStock;
            }
            if (item.AfterSaleId > 0)
            {
                ent_sp_item["afterSaleId"] = item.AfterSaleId;
            }
            if (item.AuctionPoint >0)
            {
                ent_sp_item["auctionPoint"] = item.AuctionPoint;
            }
            // Price, increment, stock and valid-through are copied as received, unlike the
            // optional fields above.
            ent_sp_item["price"] = item.Price;
            ent_sp_item["priceRise"] = item.Increment;
            ent_sp_item["nums"] = item.Num;
            ent_sp_item["validDate"] = item.ValidThru;
            //发货方式
            if (item.FreightPayer != null)
            {
                // Seller-paid freight gives shipWay 2. Buyer-paid freight gives shipWay 1 and,
                // when a postage id is present, marks the item as using a shipping template.
                switch (item.FreightPayer)
                {
                    case "seller":
                        ent_sp_item["shipWay"] = 2;
                        ent_sp_item["shipWayName"] = "卖家承担";
                        ent_sp_item["useShipTpl"] = "false";
                        break;
                    case "buyer":
                        ent_sp_item["shipWay"] = 1;
                        // A postage id of 0 means the buyer pays without a template. A positive id
                        // is looked up in sys_shopShip, by this shop and its key, to get the local
                        // template id.
                        if (item.PostageId == 0)
                        {
                            ent_sp_item["shipWayName"] = "买家承担";
                            ent_sp_item["useShipTpl"] = "false";
                        }
                        else
                        {
                            ent_sp_item["shipWayName"] = "运费模板";
                            ent_sp_item["useShipTpl"] = "true";
                            if (item.PostageId > 0)
                            {
                                ent_sp_item["shipTplId"] = new Entity("sys_shopShip").FindFirstIdByWhere(string.Format("shopId={0} and keys='{1}'", this.DownloadTaskDetail.ShopId, item.PostageId));
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            // The postage fees for the three shipping methods are copied as received.
            ent_sp_item["shipSlow"] = item.PostFee;
            ent_sp_item["shipFast"] = item.ExpressFee;
            ent_sp_item["shipEMS"] = item.EmsFee;
            //状态
            if (item.ApproveStatus != null)
            {
                // Maps the approval status to the local state. "onsale" gives state 1 and onSell
                // 0. "instock" gives state 9 when stock is 0, -1 when the item is flagged as a
                // violation, and 0 otherwise. Any other status leaves state and onSell unset.
                switch (item.ApproveStatus)
                {
                    case "onsale":
                        ent_sp_item["state"] = 1;
                        ent_sp_item["onSell"] = 0;
                        break;
                    case "instock":
                        if (item.Num == 0)
                        {
                            ent_sp_item["state"] = 9;
                        }
                        else
                        {
                            if (item.Violation)
                            {
                                ent_sp_item["state"] = -1;
                            }
                            else
                            {
                                ent_sp_item["state"] = 0;
                            }
                        }
                        // A timed listing stores onSell 1 and splits the list time into date, hour
                        // and minute; a list time of 14:30 gives onSellHour 14 and onSellMin 30.
                        // Otherwise onSell is 2, which means sell immediately.
                        if (item.IsTiming)
                        {
                            ent_sp_item["onSell"] = 1;
                            DateTime sellDate = Renrafen.CommonUtil.DataConvert.ToDateTime(item.ListTime);
                            ent_sp_item["onSellDate"] = sellDate.ToString("yyyy-MM-dd ");
                            ent_sp_item["onSellHour"] = sellDate.Hour;
                            ent_sp_item["onSellMin"] = sellDate.Minute;
                        }
                        else
                        {
                            ent_sp_item["onSell"] = 2;//立刻销售
                        }
                        break;
                    default:
                        break;
                }
            }
            //橱窗推荐
            ent_sp_item["isRmd"] = item.HasShowcase;
            //七天无理由退货 
            ent_sp_item["isReturn"] = item.SellPromise;
            //商品是否参与折扣
            ent_sp_item["discount"] = item.HasDiscount;

            //发票
            if (item.HasInvoice)
            {
                ent_sp_item["isTicket"] = "1";
                ent_sp_item["ticketName"] = "有";
            }
            else
            {
                ent_sp_item["isTicket"] = "0";
                ent_sp_item["ticketName"] = "无";
            }
            //保修
            if (item.HasWarranty)
            {
                ent_sp_item["isRepair"] = "1";
                ent_sp_item["repairName"] = "有";
            }
            else
            {
                ent_sp_item["isRepair"] = "0";
                ent_sp_item["repairName"] = "无";
            }

            // Records the current login's user name, trimmed, so a logged-in user must be present
            // when the download runs.
            ent_sp_item["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            //商家宝贝编码
            ent_sp_item["code"] = item.OuterId;
            //线上产品Key
            ent_sp_item["onlineKey"] = item.NumIid;
            // List and delist times are parsed and stored in the fixed yyyy-MM-dd HH:mm:ss form.
            if (!string.IsNullOrEmpty(item.ListTime))
            {
                ent_sp_item["listTime"] = Renrafen.CommonUtil.DataConvert.ToDateTime(item.ListTime).ToString("yyyy-MM-dd HH:mm:ss");
            }
            if (!string.IsNullOrEmpty(item.DelistTime))
            {
                ent_sp_item["delistTime"] = Renrafen.CommonUtil.DataConvert.ToDateTime(item.DelistTime).ToString("yyyy-MM-dd HH:mm:ss");
            }
            // detailUrl is built from the item's numeric id, while showUrl keeps the item's own
            // detail URL from the API.
            ent_sp_item["detailUrl"] = "http://upload.taobao.com/auction/publish/edit.htm?item_num_id=" + item.NumIid + "&auto=false";
            ent_sp_item["showUrl"] = item.DetailUrl;
            ent_sp_item["del"] = 0;
            if (!string.IsNullOrEmpty(item.SellerCids))
            {
                // Empty entries are dropped, and each remaining seller cid is wrapped in single
                // quotes and comma-joined for the SQL IN clause, so "11,22," yields the two values
                // 11 and 22.
                string ls_InConditon = DbUtil.ConnectValuesWithChar(item.SellerCids.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries), ',', WrapCharType.InvertedComma, true);
                if (!string.IsNullOrEmpty(ls_InConditon))
                {
                    // Matches only non-deleted categories of this shop whose online key is among
                    // the seller cids.
                    lstEntSysShopSort = new Entity("sys_shopSort", dbhelper).FindByWhere("shopId={0} and isDelete=0 and keyInShop in(" + ls_InConditon + ")", this.DownloadTaskDetail.ShopId);
                }
                if (lstEntSysShopSort.Count > 0)
                {
                    string Ints = DbUtil.ConnectValuesWithChar(lstEntSysShopSort, "id", ',', WrapCharType.None, true);
                    string StringS = DbUtil.ConnectValuesWithChar(lstEntSysShopSort, "sortName", ',', WrapCharType.None, true);
                    // The ids are wrapped in leading and trailing commas, so ids 3 and 7 become
                    // ",3,7,". That way every id, first and last included, can be found by
                    // searching for ",id,".
                    ent_sp_item["shopSortIds"] = "," + Ints + ",";
                    ent_sp_item["shopSortNames"] = StringS;
                }
            }
            else
            {
                // Without seller categories both summary fields are set to empty strings, so an
                // update clears any earlier values.
                ent_sp_item["shopSortIds"] = "";
                ent_sp_item["shopSortNames"] = "";
            }
            // Both sync flags are set to 1 for a freshly downloaded item.
            ent_sp_item["synchState"] = 1;
            ent_sp_item["synchDetail"] = 1;
            // Falls back to the current time when the API gives no creation time.
            if (!string.IsNullOrEmpty(item.Created))
            {
                ent_sp_item["crtDate"] = Renrafen.CommonUtil.DataConvert.ToDateTime(item.Created).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                ent_sp_item["crtDate"] = System.DateTime.Now;
            }
            return ent_sp_item;
        }
        /// <summary>
        /// Finds the platform's non-deleted system category whose keys equal the API leaf category
        /// id. When found, it downloads that category's properties and returns its id; otherwise it
        /// returns 0 with a null out entity.
        /// </summary>
        private int GetSortId(IDbHelper dbhelper, int sysId, long cid, out Entity entsysSysSort)
        {
            int sortId = 0;
            entsysSysSort = new Entity("sys_sysSort", dbhelper).GetFirstByWhere("keys={0} and sysId={1} and del=0", cid.ToString(), sysId);
            if (entsysSysSort == null)
            {//如果未找到，说明类目未下载
                return sortId;
            }
            sortId = entsysSysSort.GetInt("id");
            //下载该类目(sortId)的属性
            PropertyAndValueDownload pro = new PropertyAndValueDownload();
            pro.DownloadPropertyInfoBySysSortId(sortId);
            return sortId;
        }
        /// <summary>
        /// Turns the item's props_name into unsaved sp_property entities, using the category's
        /// property definitions (dtProperty) and values (dtPropertyValue). It also fills
        /// dicProValueAndSellProInfos with "propertyId:valueId:alias" for each matched "pid:vid",
        /// for SKU naming.
        /// </summary>
        private List<Entity> GetLstEntSpProperty(IDbHelper dbhelper, Item item, DataTable dtProperty, DataTable dtPropertyValue, int sortId, out Dictionary<string, string> dicProValueAndSellProInfos)
        {
            Dictionary<string, DataRow> dicDataRow = new Dictionary<string, DataRow>();
            // Top-level properties with valueType 2, keyed by their online key. Props whose pid is
            // found here are stored with the item's value name as free text.
            DataRow[] drs = dtProperty.Select("valueType=2 and parentId=0");
            if (drs.Length > 0)
            {
                foreach (DataRow Editem in drs)
                {
                    dicDataRow[Editem["keys"].ToString()] = Editem;
                }
            }
            List<string> lstSellIds = new List<string>();
            // Ids of the sales properties, used to set isSellPro on the entities built below.
            drs = dtProperty.Select("isSellPro=1");
            foreach (DataRow Editem in drs)
            {
                lstSellIds.Add(Editem["id"].ToString());
            }
            //整理属性数据
            Dictionary<string, DataRow> dicPropertyValue = new Dictionary<string, DataRow>();
            // Indexed by the "pid:vid" string held in the value column. When two rows share a
            // value, the last row wins.
            foreach (DataRow dr in dtPropertyValue.Rows)
            {
                dicPropertyValue[dr["value"].ToString()] = dr;
            }
            /*获取属性实体*/
            List<Entity> lstEnty_Property = new List<Entity>();
            dicProValueAndSellProInfos = new Dictionary<string, string>();
            int colonIndex = 0;
            // With no item there is nothing to map, so the list and the map both stay empty.
            if (item == null)
            {
                return lstEnty_Property;
            }
            Dictionary<string, PropertyAliasDTO> dicPropertyAlias = new Dictionary<string, PropertyAliasDTO>();
            PropertyAliasDTO propertyAliasDTO = null;
            // Builds one alias record per "pid:vid". Images from prop_img are entered first, and
            // the aliases from property_alias are then merged into those records or added as new
            // ones.
            if (!string.IsNullOrEmpty(item.PropertyAlias))
            {
                string aliasProValue = string.Empty;
                if (item.PropImgs != null)
                {
                    foreach (var itemImg in item.PropImgs)
                    {
                        propertyAliasDTO = new PropertyAliasDTO();
                        aliasProValue = itemImg.Properties;
                        propertyAliasDTO.Value = aliasProValue;
                        propertyAliasDTO.ImageUrl = itemImg.Url;
                        dicPropertyAlias[aliasProValue] = propertyAliasDTO;
                    }
                }

                // property_alias arrives URL-encoded. It is decoded in place on the item before
                // being split on ";".
                item.PropertyAlias = HttpUtility.UrlDecode(item.PropertyAlias);
                foreach (string spvName in item.PropertyAlias.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // The last colon splits the value from the alias, so "1:2:Dark" gives Value
                    // "1:2" and Alias "Dark". An entry with no colon, or with its only colon at
                    // position 0, is skipped.
                    colonIndex = spvName.LastIndexOf(":");
                    if (colonIndex > 0)
                    {
                        aliasProValue = spvName.Substring(0, colonIndex);
                        if (dicPropertyAlias.ContainsKey(aliasProValue))//图片和自定义属性框
                        {
                            propertyAliasDTO = dicPropertyAlias[aliasProValue];
                        }
                        else//自定义属性框
                        {
                            propertyAliasDTO = new PropertyAliasDTO();
                        }
                        propertyAliasDTO.Value = spvName.Substring(0, colonIndex);
                        propertyAliasDTO.Alias = spvName.Substring(colonIndex + 1);
                        dicPropertyAlias[propertyAliasDTO.Value] = propertyAliasDTO;
                    }
                }
            }
            DataRow drP_V = null;
            string proOnlineKey = string.Empty;
            string propertyId = string.Empty;
            string proValue = string.Empty;
            string alias = string.Empty;
            Entity entitem = null;
            string businessField;
            //商品输入属性 pid:属性值-pid:属性值
            GetInputPidAndStr(item);
            ImageOperator customImgOper = new ImageOperator();
            // Each parsed prop carries the "pid:vid" pair, the pid, the property name and the
            // value name.
            List<PropsDTO> lstPropsDTOs = GetLstPropsDTO(item.PropsName); //获取自定义属性
            // Maps property name to value name, used below for child input properties. When names
            // repeat, the last one wins.
            Dictionary<string, string> dicProKeyName = new Dictionary<string, string>();
            foreach (var item1 in lstPropsDTOs)
            {
                dicProKeyName[item1.PropertyName] = item1.PropertyValueName;
            }
            foreach (var item1 in lstPropsDTOs)
            {
                // PropertyValue always holds a colon because of the regex, but \d* allows an empty
                // pid, which puts the colon at index 0. Such props are skipped.
                colonIndex = item1.PropertyValue.IndexOf(":");
                if (colonIndex == 0) //非法属性
                {
                    continue;
                }
                // proValue is the pid alone, so "1:2" gives "1".
                proValue = item1.PropertyValue.Remove(colonIndex);
                // A free-text property is stored with the value name as shown on the item, with no
                // further lookup.
                if (dicDataRow.ContainsKey(proValue))
                {
                    entitem = new Entity("sp_property", dbhelper);
                    propertyId = dicDataRow[proValue]["id"].ToString();
                    entitem["propertyId"] = propertyId;
                    entitem["value"] = item1.PropertyValueName;
                    entitem["isSellPro"] = lstSellIds.Contains(propertyId);
                    lstEnty_Property.Add(entitem);
                    continue;
                }
                else //动态属性
                {
                    drP_V = null;
                    proOnlineKey = item1.PropertyValue;
                    // Tries the exact "pid:vid" first. Failing that, it falls back to the
                    // category's "pid:-1" row: that row takes the item's value name in memory so
                    // the entity below carries it, and proOnlineKey becomes "pid:-1".
                    bool validateKnowExist = dicPropertyValue.ContainsKey(proOnlineKey);
                    if (validateKnowExist)
                    {
                        drP_V = dicPropertyValue[proOnlineKey];
                    }
                    else
                    {
                        proOnlineKey = proValue + ":-1";
                        if (dicPropertyValue.ContainsKey(proOnlineKey))
                        {
                            drP_V = dicPropertyValue[proOnlineKey];
                            drP_V["name"] = item1.PropertyValueName;
                        }
                    }
                    // When neither lookup matched, the prop yields no entity and no map entry.
                    if (drP_V != null)
                    {
                        entitem = new Entity("sp_property", dbhelper);
                        propertyId = drP_V["propertyId"].ToString();
                        entitem["propertyId"] = propertyId;
                        entitem["name"] = drP_V["name"];
                        entitem["value"] = proOnlineKey;
                        entitem["isSellPro"] = lstSellIds.Contains(propertyId);
                        lstEnty_Property.Add(entitem);

                        // When the value has an alias, each child property of the value (matched
                        // by parentProvalueId) gets an entity. Children with valueType 2 take the
                        // alias text, children with valueType 3 take the downloaded and
                        // transformed image, and both kinds are marked as sales properties.
                        if (dicPropertyAlias.ContainsKey(proOnlineKey))
                        {
                            propertyAliasDTO = dicPropertyAlias[proOnlineKey];
                            alias = propertyAliasDTO.Alias;
                            Entity ent_sys_Sort = new Entity("sys_sysProperty", dbhelper);
                            IList<Entity> lstEnt_sys_Sort = ent_sys_Sort.FindByWhere("parentProvalueId={0}", drP_V["id"]);
                            foreach (Entity item2 in lstEnt_sys_Sort)
                            {
                                int valueType = item2.GetInt("valueType");
                                entitem = new Entity("sp_property", dbhelper);
                                propertyId = item2["id"].ToString();
                                entitem["propertyId"] = propertyId;
                                entitem["isSellPro"] = lstSellIds.Contains(propertyId);
                                if (valueType == 2)
                                {
                                    entitem["name"] = propertyAliasDTO.Alias;
                                    entitem["value"] = propertyAliasDTO.Alias;
                                    entitem["isSellPro"] = 1;
                                    lstEnty_Property.Add(entitem);
                                }
                                else if (valueType == 3 && !string.IsNullOrEmpty(propertyAliasDTO.ImageUrl))
                                {
                                    // The image is downloaded and then transformed. The child
                                    // entity is added only when the transform returns a non-empty
                                    // name.
                                    businessField = customImgOper.DownLoadPicture(propertyAliasDTO.ImageUrl, "", 60000, 60000);
                                    businessField = customImgOper.TransPicture(businessField, TransPictureType.PrdPic);
                                    if (!string.IsNullOrEmpty(businessField))
                                    {
                                        entitem["name"] = businessField;
                                        entitem["value"] = businessField;
                                        entitem["isSellPro"] = 1;
                                        lstEnty_Property.Add(entitem);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without an alias, the value's own name, trimmed, serves as the
                            // alias.
                            alias = drP_V["name"].ToString().Trim();
                        }
                        // The map entry joins propertyId, value id and alias with colons, for
                        // example "10:100:Red". GetLstEntSpSellProperty later takes the part after
                        // the last colon as the SKU label.
                        dicProValueAndSellProInfos[proOnlineKey] = drP_V["propertyId"].ToString().Trim() + ":" + drP_V["id"].ToString().Trim() + ":" + alias;

                        // For values that have child properties, each child with valueType 2 whose
                        // name appears among the item's property names gets that prop's value
                        // name.
                        if (Renrafen.CommonUtil.DataConvert.ToInt(drP_V["hasChildProperty"]) == 1)
                        {
                            DataRow[] drss = dtProperty.Select(string.Format("parentpropertyValue='{0}'", proOnlineKey));
                            foreach (DataRow item3 in drss)
                            {
                                if (Renrafen.CommonUtil.DataConvert.ToInt(item3["valueType"]) == 2 && dicProKeyName.ContainsKey(item3["name"].ToString()))
                                {
                                    //input
                                    entitem = new Entity("sp_property", dbhelper);
                                    propertyId = item3["id"].ToString();
                                    entitem["propertyId"] = propertyId;
                                    entitem["value"] = dicProKeyName[item3["name"].ToString()];
                                    entitem["isSellPro"] = lstSellIds.Contains(propertyId);
                                    lstEnty_Property.Add(entitem);
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
            return lstEnty_Property;
        }
        /// <summary>
        /// Parses props_name into records. Entries are separated by ";", and appending one more ";"
        /// lets the lazy last group end on the final entry. For example, "1:2:Color:Red;3:4:Size:L"
        /// yields two records, the first with PropertyValue "1:2", ProKey "1", PropertyName "Color"
        /// and PropertyValueName "Red". Null or empty input gives an empty list.
        /// </summary>
        private List<PropsDTO> GetLstPropsDTO(string propsName)
        {
            List<PropsDTO> lstDTO = new List<PropsDTO>();
            if (string.IsNullOrEmpty(propsName))
            {
                return lstDTO;
            }
            PropsDTO dto = null;
            //prop_properties的格式为 PID:VID:属性名:属性值名
            string reg = @"(?<PropertyValueAndName>(?<PropertyValue>(?<ProKey>\d*):\d*):(?<PropertyName>.*?):(?<PropertyValueName>.*?));";
            MatchCollection matches = Regex.Matches(propsName + ";", reg, RegexOptions.IgnoreCase);
            foreach (Match mch in matches)
            {
                dto = new PropsDTO();
                dto.PropertyValueAndName = mch.Groups["PropertyValueAndName"].Value;
                dto.PropertyValue = mch.Groups["PropertyValue"].Value;
                dto.ProKey = mch.Groups["ProKey"].Value;
                dto.PropertyName = mch.Groups["PropertyName"].Value;
                // "#scln#" stands for a semicolon inside a value name and is restored after
                // parsing, since a raw ";" would end the entry.
                dto.PropertyValueName = mch.Groups["PropertyValueName"].Value.Replace("#scln#", ";");
                lstDTO.Add(dto);
            }
            return lstDTO;
        }
        /// <summary>
        /// Builds one unsaved sp_sellProperty entity per SKU. Price, quantity, outer code and SKU
        /// id are copied, and the label is assembled from the map filled by GetLstEntSpProperty. An
        /// item with no SKUs gives an empty list.
        /// </summary>
        private List<Entity> GetLstEntSpSellProperty(IDbHelper dbhelper, Item item, int sysId, Dictionary<string, string> dicProValueAndSellProInfos)
        {
            List<Entity> lstEnty_SellPro = new List<Entity>();
            Entity entsku = null;
            string[] skus = null;
            string sellProInfos = string.Empty;
            if (item != null && item.Skus != null)
            {
                foreach (Sku prosku in item.Skus)
                {
                    sellProInfos = string.Empty;
                    // A SKU's properties are "pid:vid" pairs separated by ";". Pairs missing from
                    // the map add nothing to the label.
                    skus = prosku.Properties.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string sku in skus)
                    {
                        if (dicProValueAndSellProInfos.ContainsKey(sku))
                        {
                            // Entries are joined with "|" and the leading separator is trimmed
                            // away, so "|10:100:Red|11:200:L" is stored as "10:100:Red|11:200:L".
                            sellProInfos = sellProInfos + "|" + dicProValueAndSellProInfos[sku];
                        }
                    }

                    entsku = new Entity("sp_sellProperty", dbhelper);
                    entsku["shopId"] = this.DownloadTaskDetail.ShopId;
                    entsku["sysId"] = sysId;
                    if (!string.IsNullOrEmpty(sellProInfos))
                    {
                        entsku["sellProInfos"] = sellProInfos.Trim(new char[] { '|' });
                    }
                    entsku["price"] = prosku.Price;
                    entsku["nums"] = prosku.Quantity;
                    entsku["code"] = prosku.OuterId;
                    entsku["skuOnlineKey"] = prosku.SkuId;
                    string skuName = string.Empty;
                    // The SKU name is the last colon-separated part of each entry, joined with
                    // commas, so the example above gives "Red,L".
                    string[] arrSellProInfo = entsku.GetString("sellProInfos").Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var subarrPro in arrSellProInfo)
                    {
                        string[] arrPro = subarrPro.Split(':');
                        if (arrPro != null)
                        {
                            skuName = skuName + arrPro[arrPro.Length - 1] + ",";
                        }
                    }
                    if (!string.IsNullOrEmpty(skuName))
                    {
                        // Drops the trailing comma.
                        skuName = skuName.Substring(0, skuName.Length - 1);
                    }
                    entsku["skuName"] = skuName;
                    lstEnty_SellPro.Add(entsku);
                }
            }
            return lstEnty_SellPro;
        }
        /// <summary>
        /// 获取商品输入属性 pid:属性值-pid:属性值
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetInputPidAndStr(Item item)
        {
            // Pairs input_pids with input_str by position, so "5,6" and "a,b" give 5→a and 6→b.
            // When either field is missing or the counts differ, the result is empty, and a
            // repeated pid makes Dictionary.Add throw.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (item != null && item.InputPids != null && item.InputStr != null)
            {
                string[] inputPidList = item.InputPids.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                string[] inputStrList = item.InputStr.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if (inputPidList.Length > 0 && inputPidList.Length == inputStrList.Length)
                {
                    for (int i = 0; i < inputPidList.Length; i++)
                    {
                       dic.Add(inputPidList[i], inputStrList[i]);
                    }
                }
            }
            return dic;
        }
        /// <summary>
        /// Downloads each image that has a non-empty URL and maps the returned temporary name to
        /// its source record. Images whose download returns an empty name are left out, and a
        /// repeated name keeps the last record.
        /// </summary>
        private Dictionary<string, ItemImg> GetDicTempPictureNameAndItemImg(List<ItemImg> lstItemImg)
        {
            Dictionary<string, ItemImg> dicPictureNameAndUrl = new Dictionary<string, ItemImg>();
            if (lstItemImg == null)
            {
                return dicPictureNameAndUrl;
            }
            ImageOperator oper = new ImageOperator();
            string businessField = string.Empty;
            ItemImg pic = null;
            for (int i = 0; i < lstItemImg.Count; i++)
            {
                pic = lstItemImg[i];
                if (!string.IsNullOrEmpty(pic.Url))
                {
                    businessField = oper.DownLoadPicture(pic.Url, "", 60000, 60000);
                    if (!string.IsNullOrEmpty(businessField))
                    {
                        dicPictureNameAndUrl[businessField] = pic;
                    }
                }
            }
            return dicPictureNameAndUrl;
        }
        /// <summary>
        /// Replaces the item's pictures. All existing sp_pictures rows of the item are deleted
        /// first, even when no new images were downloaded. Each temporary picture is then
        /// transformed and recorded with its source URL, online id and position.
        /// </summary>
        private void TransAndSavePicture(IDbHelper dbHelper, int prdId, Dictionary<string, ItemImg> dicTempPictureNameAndItemImg)
        {
            ImageOperator oper = new ImageOperator();
            string localPath = string.Empty;
            Entity ent = null;
            DbUtil.GetObjectBySql(dbHelper, "delete from sp_pictures where itemId={0}", prdId); //删除商品图片记录
            foreach (var item in dicTempPictureNameAndItemImg)
            {
                if (!string.IsNullOrEmpty(item.Key))
                {
                    // TransPicture takes the temporary name together with the shop and item ids
                    // and returns the stored path saved as localPath.
                    localPath = oper.TransPicture(item.Key, this.DownloadTaskDetail.ShopId, prdId, ImageType.General, TransPictureType.PrdPic);
                    ent = new Entity("sp_pictures", dbHelper);
                    ent["ItemId"] = prdId;
                    ent["localPath"] = localPath;
                    ent["url"] = item.Value.Url;
                    ent["keys"] = item.Value.Id;
                    ent["picIndex"] = item.Value.Position;
                    ent.Insert();
                }
            }
        }

    }
}
