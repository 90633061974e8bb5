/*
 * Downloads one Taobao listing through the Top API and stores it as a local product, either
 * creating it or refreshing the copy recorded in the download task. Begin drives everything: it
 * fetches the item, builds the sp_item row and temporary picture files, resolves the category
 * (mapping it to the shop's own platform when the two platforms differ), then writes the item,
 * pictures, description, category link, properties and SKU rows in that order before publishing.
 * The property step depends on GetLstEntSpProperty filling a "pid:vid" lookup that
 * GetLstEntSpSellProperty then uses to build each SKU's sale-property string. DownloadTaskDetail
 * must be assigned before Begin runs, because every step reads the shop, platform and task row
 * from it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Web;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;
using Top.Api.Domain;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Top;
using NetShop.OperateUtil.CommonService;


namespace NetShop.Synch
{
    /// <summary>
    /// 淘宝Api下載指定贴子的详细信息
    /// </summary>
    public class TaoBaoApiDownloadDetailOfSpecificPrd : ITaoBaoApiDownloadDetail
    {

        #region ITask 成员

        /// <summary>
        /// Runs the whole download for the task detail held in DownloadTaskDetail. It throws if the
        /// API returns nothing or an error, and rethrows any failure that happens while rows are
        /// being written after sp_item has been saved.
        /// </summary>
        public void Begin()
        {
            // The Top client is chosen by shop, so the request runs with that shop's credentials;
            // ExecuteWithRetry below repeats the call on that client.
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(this.DownloadTaskDetail.ShopId);
            ItemGetRequest req = new ItemGetRequest();

            //添加操作记录
            Common.OperateRecordOpt.AddOperateRecord(
                this.DownloadTaskDetail.ShopId,
                NetShop.Common.OperateRecordOpt.UserOperateEnum.Taobao_Api_Download_StuffDetails,
                req.GetApiName());

            // Each name in this list decides which Item members come back filled; members that
            // GetPrdBaseInfoEntity, GetLstEntSpProperty or GetLstEntSpSellProperty read but that
            // are missing here would arrive empty.
            req.Fields = "cid,desc,title,stuff_status,location.state,location.city,item_img.id,item_img.url,item_img.position,type,price,increment,num,valid_thru,freight_payer,postage_id,post_fee,express_fee,ems_fee,approve_status,violation,is_timing,list_time,has_showcase,sell_promise,has_invoice,has_warranty,outer_id,num_iid,delist_time,detail_url,seller_cids,input_pids,props,sku,input_str,property_alias,prop_img.url,prop_img.properties,property_alias,prop_img,has_discount,props_name";
            // The remote item number is stored on the task detail row under "apiKey" and becomes
            // the NumIid of the request.
            long apiKey = this.DownloadTaskDetail.DownloadTaskDetailEntity.GetLong("apiKey");

            req.NumIid = apiKey;

            ItemGetResponse rspObj = null;
            rspObj = client.ExecuteWithRetry(req);

            // A null response is treated as a failed request, as distinct from an API error, which
            // the else branch at the end handles.
            if (rspObj == null)
            {
                ExceptionLog.WriteLog("ItemGetResponse请求失败");
                throw new Exception("请求失败");
            }

            if (!rspObj.IsError)
            {
                Top.Api.Domain.Item item = rspObj.Item;
                // sysId is the platform the data came from, and sysIdOfShop is the platform of the
                // target shop read from its "remark" column; every cross-platform branch below
                // compares these two.
                int sysId = (int)this.DownloadTaskDetail.SysInfo;
                int sysIdOfShop = this.DownloadTaskDetail.Shop.GetInt("remark");
                //若商品已在本地存在，则targetId有值
                int targetId = this.DownloadTaskDetail.DownloadTaskDetailEntity.GetInt("targetId");


                BaseService bs = new BaseService();
                IDbHelper dbhelper = DbHelperFactory.GetDbHelper();
                MoveProductService mps = new MoveProductService();

                Dictionary<string, ItemImg> dicTempPictureNameAndItemImg = new Dictionary<string, ItemImg>();
                // Builds the sp_item entity and downloads the item pictures to temporary files;
                // the returned dictionary is consumed by TransAndSavePicture once the item id is
                // known.
                DataUtil.Entity entSpItem = GetPrdBaseInfoEntity(dbhelper, item, targetId, sysId, out dicTempPictureNameAndItemImg);
                // itemId is 0 for a new product, because the entity was not found by targetId and
                // has no id yet, and non-zero when an existing row was loaded; the insert/update
                // choice further down depends on this value.
                int itemId = entSpItem.GetInt("id");

                // When the source platform differs from the shop's platform, the entity is
                // replaced by the translated one returned from MoveProductService, which handles
                // prices and category data.
                if (sysId != sysIdOfShop)
                {
                    //如果是不同的商城则移动商品价格和类目信息
                    entSpItem = mps.TranslateProductEntity(dbhelper, entSpItem, this.DownloadTaskDetail.ShopId);
                }

                //使用店铺默认值
                string useShopDefaultValue = UserConfig.GetUserConfig("NetShopClient", "Snatch", "UseShopDefaultValue", "false");
                // When the NetShopClient/Snatch/UseShopDefaultValue setting is true, the shop's
                // stored defaults replace the location and shipping values taken from Taobao; if
                // the shop has no sys_shopDefaultValue row the Taobao values stay.
                if (DataConvert.ToBoolean(useShopDefaultValue))
                {
                    DataUtil.Entity entShopDefaultValue = new DataUtil.Entity("sys_shopDefaultValue").GetFirstByWhere("shopId = {0}", this.DownloadTaskDetail.ShopId);
                    if (entShopDefaultValue != null)
                    {
                        entSpItem["province"] = entShopDefaultValue["province"];
                        entSpItem["provinceName"] = entShopDefaultValue["provinceName"];
                        entSpItem["city"] = entShopDefaultValue["city"];
                        entSpItem["cityName"] = entShopDefaultValue["cityName"];
                        entSpItem["shipWay"] = entShopDefaultValue["shipWay"];
                        entSpItem["shipWayName"] = entShopDefaultValue["shipWayName"];
                        entSpItem["useShipTpl"] = entShopDefaultValue["useShipTpl"];
                        entSpItem["shipTplId"] = entShopDefaultValue["shipTplId"];
                        entSpItem["shipSlow"] = entShopDefaultValue["shipSlow"];
                        entSpItem["shipFast"] = entShopDefaultValue["shipFast"];
                        entSpItem["shipEMS"] = entShopDefaultValue["shipEMS"];
                    }
                }

                // Writes back the id read before translation and the default-value step, so the
                // entity carries the key that the insert/update branch relies on.
                entSpItem["id"] = itemId;

                DataUtil.Entity entSysSysSort = null;
                // sortId is the local category id for the Taobao cid on the source platform, or 0
                // when no such category exists; entSysSysSort receives that category row or null.
                int sortId = GetSortId(dbhelper, sysId, item.Cid, out entSysSysSort);
                DataUtil.Entity entSpSysSort = null;
                int targetSortId = 0;
                // sysSortOperate records what to do with entSpSysSort later: 0 nothing, 1 insert,
                // 2 update. The write is deferred because a new item has no id until sp_item is
                // inserted.
                int sysSortOperate = 0;
                if (sysId != sysIdOfShop)
                {
                    if (sortId > 0)
                    {
                        // Maps across platforms in two hops through sys_prdSortRel: first from the
                        // source category to the shared prdsortId, then from that shared id to the
                        // category row belonging to the shop's platform.
                        string sql = "select top (1) prdsortId from sys_prdSortRel where prdSysSortid=" + sortId + " and del=0";
                        int otherShopSortId = DbUtil.GetIntBySql(sql);
                        if (otherShopSortId > 0)
                        {
                            sql = "select top (1) prdSysSortId from sys_prdSortRel where prdsortId = " + otherShopSortId + " and del=0 and sysId=" + sysIdOfShop;
                            targetSortId = DbUtil.GetIntBySql(sql);   //目标商城的类目
                            // The category link is only created or changed when both hops succeed;
                            // otherwise sysSortOperate stays 0 and no sp_sysSort row is written.
                            if (targetSortId > 0)
                            {
                                PropertyAndValueDownload pavDownLoader = new PropertyAndValueDownload();
                                //下载类目
                                pavDownLoader.DonloadPropertyInfoAndRelationBySortId(targetSortId, otherShopSortId);

                                entSysSysSort = new DataUtil.Entity("sys_sysSort", dbhelper).FindByKey(targetSortId);

                                // For a new item itemId is still 0, so the lookup is skipped and a
                                // fresh sp_sysSort row is prepared.
                                if (itemId != 0)
                                {
                                    entSpSysSort = new DataUtil.Entity("sp_sysSort", dbhelper).GetFirstByWhere("itemId={0}", itemId);
                                }
                                if (entSpSysSort == null)
                                {
                                    entSpSysSort = new DataUtil.Entity("sp_sysSort", dbhelper);

                                    entSpSysSort["shopId"] = this.DownloadTaskDetail.ShopId;
                                    entSpSysSort["sysId"] = sysIdOfShop;
                                    entSpSysSort["sysSortId"] = targetSortId;
                                    entSpSysSort["sysSortName"] = entSysSysSort.GetString("name");
                                    entSpSysSort["sysSortPath"] = entSysSysSort.GetString("path");

                                    sysSortOperate = 1;//添加
                                }
                                else
                                {
                                    entSpSysSort["sysId"] = sysIdOfShop;
                                    entSpSysSort["sysSortId"] = targetSortId;
                                    entSpSysSort["sysSortName"] = entSysSysSort.GetString("name");
                                    entSpSysSort["sysSortPath"] = entSysSysSort.GetString("path");

                                    sysSortOperate = 2; //编辑
                                }
                            }
                        }
                    }                   
                }
                else
                {
                    // Same-platform path: the category link is written only when the source
                    // category was found, and it points at sortId itself.
                    entSpSysSort = new DataUtil.Entity("sp_sysSort", dbhelper).GetFirstByWhere("itemId={0}", itemId);
                    if (entSysSysSort != null)
                    {
                        if (entSpSysSort == null)
                        {
                            entSpSysSort = new DataUtil.Entity("sp_sysSort", dbhelper);

                            entSpSysSort["shopId"] = this.DownloadTaskDetail.ShopId;
                            entSpSysSort["sysId"] = sysId;
                            entSpSysSort["sysSortId"] = sortId;
                            entSpSysSort["sysSortName"] = entSysSysSort.GetString("name");
                            entSpSysSort["sysSortPath"] = entSysSysSort.GetString("path");

                            sysSortOperate = 1;//添加
                        }
                        else
                        {
                            entSpSysSort["sysSortId"] = sortId;
                            entSpSysSort["sysSortName"] = entSysSysSort.GetString("name");
                            entSpSysSort["sysSortPath"] = entSysSysSort.GetString("path");

                            sysSortOperate = 2; //编辑
                        }
                    }
                }

                bool isAdd = false;

                // sp_item is first saved with the source platform id; in the translation case it
                // is switched to sysIdOfShop further down, after the properties have been
                // translated.
                entSpItem["sysId"] = sysId;

                if (itemId == 0)
                {
                    isAdd = true;
                    entSpItem["crtDate"] = DateTime.Now;
                    entSpItem["modifyDate"] = DateTime.Now;
                    // Insert returns the saved entity, and its id becomes itemId for every row
                    // written afterwards.
                    itemId = entSpItem.Insert().GetInt("id");
                }
                else
                {
                    //编辑
                    entSpItem["modifyDate"] = DateTime.Now;
                    entSpItem.UpdateByKey(itemId);
                }

                //增加图片
                TransAndSavePicture(dbhelper, itemId, dicTempPictureNameAndItemImg);

                //获取系统的类目属性值和类目属性
                DataTable dtSysPropertyValue = new DataUtil.Entity("sys_sysPropertyValue", dbhelper).FindDtByWhere("sortId={0} and del=0", sortId);
                DataTable dtSysProperty = new DataUtil.Entity("sys_sysProperty", dbhelper).FindDtByWhere("sortId={0} and del=0", sortId);

                List<DataUtil.Entity> lstEntSpProperty = null;
                List<DataUtil.Entity> lstEntSpSellProperty = null;
                Dictionary<string, string> dicProValueAndSellProInfos = new Dictionary<string, string>();
                // GetLstEntSpProperty also fills dicProValueAndSellProInfos, which must be ready
                // before the SKU rows are built on the next line.
                lstEntSpProperty = GetLstEntSpProperty(dbhelper, item, dtSysProperty, dtSysPropertyValue, sortId, out dicProValueAndSellProInfos);
                lstEntSpSellProperty = GetLstEntSpSellProperty(dbhelper, item, sysId, dicProValueAndSellProInfos);

                try
                {
                    // On an update, the old property and SKU rows are removed first so the inserts
                    // below replace them instead of adding to them.
                    if (!isAdd)
                    {
                        DbUtil.GetObjectBySql(dbhelper, "delete from sp_property where itemId={0}", itemId);
                        DbUtil.GetObjectBySql(dbhelper, "delete from sp_sellProperty where itemId={0}", itemId);

                        // Custom-property rows are cleared only when the shop's platform id is 2.
                        if (sysIdOfShop == 2)
                        {
                            //若为本地自建商品，则删除自定义属性信息
                            DbUtil.GetObjectBySql(dbhelper, "delete from sp_customProperty where itemId={0}", itemId);
                            DbUtil.GetObjectBySql(dbhelper, "delete from sp_customPropertyValue where itemId={0}", itemId);
                        }
                    }
                    //添加或更新描述内容
                    DataUtil.Entity tmpEntSpItemContent = new DataUtil.Entity("sp_itemContent", dbhelper).GetFirstByWhere("itemId={0}", itemId);

                    if (tmpEntSpItemContent == null)
                    {
                        tmpEntSpItemContent = new DataUtil.Entity("sp_itemContent", dbhelper);
                        tmpEntSpItemContent["itemId"] = itemId;

                        //一定要HtmlDecode, 不然不会显示图片
                        tmpEntSpItemContent["content"] = HttpUtility.HtmlDecode(item.Desc);
                        tmpEntSpItemContent["modifyDate"] = DateTime.Now;
                        tmpEntSpItemContent.Insert();
                    }
                    else
                    {
                        //一定要HtmlDecode, 不然不会显示图片
                        tmpEntSpItemContent["content"] = HttpUtility.HtmlDecode(item.Desc);
                        tmpEntSpItemContent["modifyDate"] = DateTime.Now;
                        tmpEntSpItemContent.UpdateByKey();
                    }

                    // For a new link, itemId is set only here because it was unknown when
                    // entSpSysSort was prepared.
                    if (sysSortOperate > 0)
                    {
                        entSpSysSort["modifyTime"] = DateTime.Now;
                        if (sysSortOperate == 1)
                        {
                            entSpSysSort["itemId"] = itemId;
                            entSpSysSort.Insert();
                        }
                        else if (sysSortOperate == 2)
                        {
                            entSpSysSort.UpdateByKey();
                        }
                    }

                    bool isTranslatePrdRecord = false;
                    // Translation happens only when the platforms differ and the shop has a
                    // positive platform id; if they differ but sysIdOfShop is 0 or less, no
                    // sp_property rows are written, although SKU rows still are.
                    if (sysId != sysIdOfShop && sysIdOfShop > 0)
                    {
                        isTranslatePrdRecord = true;
                    }

                    int shopIdForItemProperty = this.DownloadTaskDetail.ShopId;
                    if (isTranslatePrdRecord)
                    {
                        // In translation mode the source-platform rows are inserted with shopId
                        // -1, so after MoveProductService has produced translated rows they can be
                        // removed with the "shopId=-1" deletes below without touching the
                        // translated ones.
                        shopIdForItemProperty = -1;
                    }
                    Dictionary<string, string> dicNewPropertyAndPropertyValue = null;
                    if (sysId == sysIdOfShop || isTranslatePrdRecord)
                    {
                        if (lstEntSpProperty != null && lstEntSpProperty.Count > 0)
                        {
                            foreach (DataUtil.Entity item1 in lstEntSpProperty)
                            {
                                item1["itemId"] = itemId;
                                item1["shopId"] = shopIdForItemProperty;
                                item1["sysId"] = sysId;
                                item1["modifyTime"] = DateTime.Now;

                                item1.Insert();
                            }
                        }

                        if (isTranslatePrdRecord)
                        {
                            //转化属性值
                            mps.TranslateProductProperty(dbhelper, entSpItem, itemId, this.DownloadTaskDetail.ShopId, false, null, out dicNewPropertyAndPropertyValue);

                            DbUtil.GetObjectBySql(dbhelper, string.Format("delete from sp_property where itemId={0} and shopId=-1", itemId));

                            // The item now belongs to the shop's platform and is saved again with
                            // that id.
                            entSpItem["sysId"] = sysIdOfShop;
                            entSpItem["modifyDate"] = DateTime.Now;
                            entSpItem.UpdateByKey(itemId);
                        }
                    }
                    // SKU rows are inserted whenever the list exists, regardless of platform;
                    // shopId set in GetLstEntSpSellProperty is overwritten here with
                    // shopIdForItemProperty.
                    if (lstEntSpSellProperty != null)
                    {
                        foreach (DataUtil.Entity item1 in lstEntSpSellProperty)
                        {
                            item1["itemId"] = itemId;
                            item1["shopId"] = shopIdForItemProperty;
                            item1["modifyTime"] = DateTime.Now;
                            item1.Insert();
                        }
                        if (isTranslatePrdRecord)
                        {
                            //转化属性值
                            mps.TranslateProductSellProperty(dbhelper, itemId, sysId, itemId, sysIdOfShop, this.DownloadTaskDetail.ShopId, dicNewPropertyAndPropertyValue, null, 0);
                            DbUtil.GetObjectBySql(dbhelper, string.Format("delete from sp_sellProperty where itemId={0} and shopId=-1", itemId));
                        }
                    }

                    //下载之后再改变下载详情的状态为已下载
                    //更新下载详情表中的目标Id
                    DataUtil.Entity entDownloadTaskDetail = new DataUtil.Entity("sys_downloadTaskDetail", dbhelper).FindByKey(this.DownloadTaskDetail.TaskDetailId);
                    if (entDownloadTaskDetail != null)
                    {
                        entDownloadTaskDetail["targetId"] = itemId;
                        entDownloadTaskDetail["modifyTime"] = DateTime.Now;
                        entDownloadTaskDetail.UpdateByKey();
                    }

                    //发布商品
                    bs.SaveItemAdd(dbhelper, entSpItem, ListOperationEnum.Download);

                }
                catch (Exception ex)
                {
                    ExceptionLog.WriteLog(ex);
                    throw ex;
                }
            }
            else
            {
                // When SubErrMsg is present it takes precedence over ErrMsg in the logged and
                // thrown message.
                string strError = rspObj.ErrMsg;

                if (!String.IsNullOrEmpty(rspObj.SubErrMsg))
                {
                    strError = rspObj.SubErrMsg;
                }
                ExceptionLog.WriteLog(strError);
                throw new Exception(strError);
            }
        }

        #endregion

        #region ITaoBaoApiDownloadDetail 成员

        /// <summary>
        /// Supplies the shop id, source platform (SysInfo), shop row, task detail entity and task
        /// detail id that Begin and the helpers read; it must be set before Begin is called.
        /// </summary>
        public IDownloadTaskDetail DownloadTaskDetail
        {
            get;
            set;
        }

        #endregion

        #region 载入信息

        /// <summary>
        /// 获得好的实体 Sp_item实体
        /// </summary>
        /// <param name="item"></param>
        /// <param name="targetId"></param>
        private DataUtil.Entity GetPrdBaseInfoEntity(DataUtil.IDbHelper dbhelper, Item item, int targetId, int sysId, out Dictionary<string, ItemImg> dicTempPictureNameAndItemImg)
        {
            // The out dictionary is created first so the caller gets an empty one even when item
            // is null or has no pictures.
            dicTempPictureNameAndItemImg = new Dictionary<string, ItemImg>();
            BaseService bs = new BaseService();
            DataUtil.Entity entSpItem = null;
            // A targetId of 0 or less, or one that no longer exists in sp_item, gives a new empty
            // entity with no id, which Begin later inserts.
            if (targetId > 0)
            {
                entSpItem = new DataUtil.Entity("sp_item", dbhelper).FindByKey(targetId);
            }
            if (entSpItem == null)
            {
                entSpItem = new DataUtil.Entity("sp_item", dbhelper);
            }
            if (item == null)
            {
                return entSpItem;
            }
            entSpItem["name"] = item.Title;

            entSpItem["sysId"] = sysId; //业务平台ID           
            entSpItem["shopId"] = this.DownloadTaskDetail.ShopId;

            // Only these three Taobao stuff_status values set newOrOld; any other value leaves the
            // field as it was, which on an existing row keeps the earlier value.
            switch (item.StuffStatus)
            {
                case "new":
                    entSpItem["newOrOld"] = 5; //新品
                    break;
                case "second": //二手              
                    entSpItem["newOrOld"] = 6; //二手
                    break;
                case "unused":
                    entSpItem["newOrOld"] = 8;
                    break;
            }

            if (item.Location != null)
            {
                // Province and city names are looked up in the address table of the source
                // platform, while the raw codes from Taobao are stored as they are.
                DataTable dt = bs.GetAddrDt(sysId);

                if (item.Location.State != null)
                {
                    entSpItem["province"] = item.Location.State;

                    entSpItem["provinceName"] = bs.GetAddrName(dt, item.Location.State);
                }

                if (item.Location.City != null)
                {
                    entSpItem["city"] = item.Location.City;

                    entSpItem["cityName"] = bs.GetAddrName(dt, item.Location.City);
                }
            }

            if (item.ItemImgs != null)
            {
                dicTempPictureNameAndItemImg = GetDicTempPictureNameAndItemImg(item.ItemImgs);
            }

            // Only fixed-price and auction types set sellType; other values leave it unchanged.
            switch (item.Type)
            {
                case "fixed":
                    entSpItem["sellType"] = "b";
                    entSpItem["sellTypeName"] = "一口价";
                    break;
                case "auction":
                    entSpItem["sellType"] = "a";
                    entSpItem["sellTypeName"] = "拍卖";
                    break;
            }

            entSpItem["price"] = item.Price;
            entSpItem["priceRise"] = item.Increment;
            entSpItem["nums"] = item.Num;
            entSpItem["validDate"] = item.ValidThru;

            // Seller-paid freight maps to shipWay 2. Buyer-paid maps to shipWay 1 and uses a
            // shipping template only when PostageId is non-zero, e.g. PostageId 0 gives
            // shipWayName "买家承担" and useShipTpl "false". Other freight payers leave these fields
            // unchanged.
            switch (item.FreightPayer)
            {
                case "seller":
                    entSpItem["shipWay"] = 2;
                    entSpItem["shipWayName"] = "卖家承担";
                    entSpItem["useShipTpl"] = "false";
                    break;
                case "buyer":
                    entSpItem["shipWay"] = 1;
                    if (item.PostageId == 0)
                    {
                        entSpItem["shipWayName"] = "买家承担";
                        entSpItem["useShipTpl"] = "false";
                    }
                    else
                    {
                        entSpItem["shipWayName"] = "运费模板";
                        entSpItem["useShipTpl"] = "true";
                    }
                    break;
            }
            entSpItem["shipSlow"] = item.PostFee;
            entSpItem["shipFast"] = item.ExpressFee;
            entSpItem["shipEMS"] = item.EmsFee;
            // state is always reset to 2 and both synch flags to 1 whenever the entity is rebuilt
            // from Taobao data, including for an existing product.
            entSpItem["state"] = 2;
            entSpItem["isRmd"] = item.HasShowcase;
            entSpItem["isReturn"] = item.SellPromise;
            entSpItem["discount"] = item.HasDiscount;
            // The invoice and warranty flags are stored as the strings "1"/"0" with matching
            // display names, not as booleans.
            if (item.HasInvoice)
            {
                entSpItem["isTicket"] = "1";
                entSpItem["ticketName"] = "有";
            }
            else
            {
                entSpItem["isTicket"] = "0";
                entSpItem["ticketName"] = "无";
            }

            if (item.HasWarranty)
            {
                entSpItem["isRepair"] = "1";
                entSpItem["repairName"] = "有";
            }
            else
            {
                entSpItem["isRepair"] = "0";
                entSpItem["repairName"] = "无";
            }

            // The product is stamped with the user currently logged in.
            entSpItem["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            entSpItem["code"] = item.OuterId;
            entSpItem["del"] = 0; //是否永久删除 0表示否 1表示是
            entSpItem["synchState"] = 1;
            entSpItem["synchDetail"] = 1;

            return entSpItem;
        }

        /// <summary>
        /// Returns the id of the active sys_sysSort row whose keys column matches the Taobao cid on
        /// the given platform, or 0 with a null out entity when there is none. Property data for
        /// the category is downloaded only when a row is found.
        /// </summary>
        private int GetSortId(DataUtil.IDbHelper dbhelper, int sysId, long cid, out DataUtil.Entity entSysSysSort)
        {
            int sortId = 0;
            entSysSysSort = new DataUtil.Entity("sys_sysSort",dbhelper).GetFirstByWhere("keys={0} and sysId={1} and del=0", cid, sysId);

            if (entSysSysSort == null)
            {
                return sortId;
            }

            sortId = entSysSysSort.GetInt("id");

            PropertyAndValueDownload pavDownLoader = new PropertyAndValueDownload();
            //下载类目
            pavDownLoader.DownloadPropertyInfoBySysSortId(sortId);

            return sortId;
        }

        /// <summary>
        /// 获得 sp_property实体
        /// </summary>
        /// <param name="item"></param>
        private List<DataUtil.Entity> GetLstEntSpProperty(DataUtil.IDbHelper dbhelper, Item item, DataTable dtProperty, DataTable dtPropertyValue, int sortId, out Dictionary<string, string> dicProValueAndSellProInfos)
        {
            //第一级属性数据
            Dictionary<string, DataRow> dicPropertyAndDatarow = new Dictionary<string, DataRow>();

            // Top-level text-type properties (valueType 2, no parent) are keyed by their platform
            // id in "keys"; a props entry whose pid is in this set is stored as free text rather
            // than matched to a value row.
            DataRow[] drs = dtProperty.Select("valueType=2 and parentId=0");
            if (drs.Length > 0)
            {
                foreach (DataRow item1 in drs)
                {
                    dicPropertyAndDatarow[item1["keys"].ToString()] = item1;
                }
            }

            List<string> lstSellPropertyId = new List<string>();
            // Ids of the sale properties; each generated row gets isSellPro set by checking its
            // local property id against this list.
            drs = dtProperty.Select("isSellPro=1");
            foreach (DataRow item1 in drs)
            {
                lstSellPropertyId.Add(item1["id"].ToString());
            }

            Dictionary<string, DataRow> dicPropertyValueAndDatarow = new Dictionary<string, DataRow>();

            DataRow drPropertyValue = null;
            // Property values are keyed by their "value" column, which is compared against
            // "pid:vid" strings and "pid:-1" placeholders below; a duplicate value keeps the last
            // row.
            foreach (DataRow item1 in dtPropertyValue.Rows)
            {
                dicPropertyValueAndDatarow[item1["value"].ToString()] = item1;
            }

            List<DataUtil.Entity> lstEntSpProperty = new List<DataUtil.Entity>();
            dicProValueAndSellProInfos = new Dictionary<string, string>();


            if (item == null)
            {
                return lstEntSpProperty;
            }
            //（1）输入型属性的处理 inputProInfos= propertyId:valueid:value,propertyId:valueid:value,propertyId:valueid:value,propertyId:valueid:value

            int i = 0;

            Dictionary<string, PropertyAliasDTO> dicPic2PropertyAliasDTO = new Dictionary<string, PropertyAliasDTO>();
            PropertyAliasDTO propertyAliasDTO = null;


            if (!string.IsNullOrEmpty(item.PropertyAlias))
            {
                #region 处理PropertyAlias

                String key = string.Empty;
                String value = string.Empty;

                if (item.PropImgs != null)
                {
                    // Property images are keyed by their Properties string, so an alias with the
                    // same "pid:vid" key reuses the DTO and keeps the ImageUrl.
                    foreach (PropImg imgInfo in item.PropImgs)
                    {
                        propertyAliasDTO = new PropertyAliasDTO();
                        key = imgInfo.Properties;
                        propertyAliasDTO.Value = key;
                        propertyAliasDTO.ImageUrl = imgInfo.Url;

                        dicPic2PropertyAliasDTO[key] = propertyAliasDTO; //dicPic2PropertyAliasDTO  为 dicValue2PropertyAliasDTO                  
                    }
                }

                item.PropertyAlias = HttpUtility.UrlDecode(item.PropertyAlias);

                // Each alias entry is split at its last colon, e.g. "1627207:28341:深红" gives key
                // "1627207:28341" and alias "深红"; entries with no colon or a leading colon are
                // skipped.
                string[] strPrtyValueAliases = item.PropertyAlias.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);


                foreach (string strPrtyValueAlias in strPrtyValueAliases)
                {
                    i = strPrtyValueAlias.LastIndexOf(":");
                    if (i > 0)
                    {
                        key = strPrtyValueAlias.Substring(0, i);
                        value = strPrtyValueAlias.Substring(i + 1);
                        if (dicPic2PropertyAliasDTO.ContainsKey(key))
                        {
                            propertyAliasDTO = dicPic2PropertyAliasDTO[key];
                        }
                        else
                        {
                            propertyAliasDTO = new PropertyAliasDTO();
                        }

                        propertyAliasDTO.Value = strPrtyValueAlias.Substring(0, i); //这里的Value就是31## 1627zzz 10022:3035596:格子版型 样
                        propertyAliasDTO.Alias = strPrtyValueAlias.Substring(i + 1);
                        dicPic2PropertyAliasDTO[propertyAliasDTO.Value] = propertyAliasDTO;
                    }
                }
                #endregion
            }
         
            string selfPropertyAlias = string.Empty;
            string keyPropertyValue = string.Empty;
            string key2 = string.Empty;
            string propertyId = string.Empty;

            DataUtil.Entity entItem = null;

            string pictureUrl = String.Empty;
            //图片操作类
            ImageOperator imgOp = new ImageOperator();

            GetInputPidAndStr(item);
            // props_name is parsed into one DTO per property value; dicPropertyAndValueName maps a
            // property name to its value name, with a later duplicate name overwriting the earlier
            // one, and is used for second-level properties.
            List<PropsDTO> lstPropsDTO = GetLstPropsDTO(item.PropsName);
            Dictionary<string, string> dicPropertyAndValueName = new Dictionary<string, string>();
            foreach (PropsDTO item1 in lstPropsDTO)
            {
                dicPropertyAndValueName[item1.PropertyName] = item1.PropertyValueName;
            }

            #region 非输入型属性的处理 PropertyNameAndPropertyValueNameAndValues = propertyId:pvId:pName:pdVal,propertyId:pvId:pName:pdVal

            foreach (PropsDTO item1 in lstPropsDTO)
            {
                // PropertyValue always contains a colon from the parse, so i is the pid length; an
                // empty pid (i == 0) is skipped.
                i = item1.PropertyValue.IndexOf(":");
                if (i == 0)
                {
                    continue;
                }
                key2 = item1.PropertyValue.Remove(i);
                if (dicPropertyAndDatarow.ContainsKey(key2))
                {
                    //非手工输入型，属性
                    entItem = new DataUtil.Entity("sp_property",dbhelper);

                    entItem["propertyId"] = propertyId = dicPropertyAndDatarow[key2]["id"].ToString();
                    entItem["value"] = item1.PropertyValueName;

                    entItem["isSellPro"] = lstSellPropertyId.Contains(propertyId);

                    lstEntSpProperty.Add(entItem);
                }
                //手工输入型的属性1.存在否则为-1，有则返回datarow不为null 2.存在情况下属性别表里面一般要求
                else
                {
                    drPropertyValue = null;
                    keyPropertyValue = item1.PropertyValue;

                    // First an exact "pid:vid" match is tried; failing that, a "pid:-1" row stands
                    // for a custom value, and its name is replaced by the value name from
                    // props_name. When neither exists, the entry produces no row.
                    if (dicPropertyValueAndDatarow.ContainsKey(keyPropertyValue))
                    {
                        drPropertyValue = dicPropertyValueAndDatarow[keyPropertyValue];
                    }
                    else
                    {
                        keyPropertyValue = key2 + ":-1";
                        if (dicPropertyValueAndDatarow.ContainsKey(keyPropertyValue))
                        {
                            drPropertyValue = dicPropertyValueAndDatarow[keyPropertyValue];
                            drPropertyValue["name"] = item1.PropertyValueName;
                        }
                    }
                    //手 工输入型的，即该类目没有属性，属性值传过来，就要为它建立相应的属性和属性值
                    if (drPropertyValue != null)
                    {
                        entItem = new DataUtil.Entity("sp_property",dbhelper);

                        entItem["propertyId"] = propertyId = drPropertyValue["propertyId"].ToString();
                        entItem["name"] = drPropertyValue["name"];

                        // value stores the matched key, so for a custom value it is "pid:-1" and
                        // the text is in name.
                        entItem["value"] = keyPropertyValue;
                        entItem["isSellPro"] = lstSellPropertyId.Contains(propertyId);

                        lstEntSpProperty.Add(entItem);

                        // When the value has an alias, the child properties attached to this value
                        // (parentProvalueId) receive it: text children (valueType 2) get the alias
                        // itself, image children (valueType 3) get a copied local picture when an
                        // image URL is known. Both are marked as sale properties.
                        if (dicPic2PropertyAliasDTO.ContainsKey(keyPropertyValue))
                        {
                            propertyAliasDTO = dicPic2PropertyAliasDTO[keyPropertyValue];
                            selfPropertyAlias = propertyAliasDTO.Alias;

                            IList<DataUtil.Entity> lstEntSysProperty = new DataUtil.Entity("sys_sysProperty", dbhelper).FindByWhere("parentProvalueId={0}", drPropertyValue["id"]);

                            foreach (DataUtil.Entity entSysProperty in lstEntSysProperty)
                            {
                                int valueType = entSysProperty.GetInt("valueType");
                                entItem = new DataUtil.Entity("sp_property", dbhelper);

                                entItem["propertyId"] = propertyId = entSysProperty["id"].ToString();
                                entItem["isSellPro"] = lstSellPropertyId.Contains(propertyId);
                                //是文本型的，直接把selfPropertyAlias插入到系统类目属性中
                                if (valueType == 2)
                                {
                                    entItem["name"] = propertyAliasDTO.Alias;
                                    entItem["value"] = propertyAliasDTO.Alias;
                                    entItem["isSellPro"] = 1;

                                    lstEntSpProperty.Add(entItem);
                                    //是图片的就根据URL下载图片并转存
                                }
                                else if (valueType == 3 && !string.IsNullOrEmpty(propertyAliasDTO.ImageUrl))
                                {


                                    // The picture is downloaded to a temporary file and then
                                    // copied into the picture store; only a non-empty resulting
                                    // path produces a row.
                                    pictureUrl = imgOp.DownLoadPicture(propertyAliasDTO.ImageUrl, null, 60000, 60000);
                                    pictureUrl = imgOp.TransPicture(pictureUrl, TransPictureType.Copy);

                                    if (!string.IsNullOrEmpty(pictureUrl))
                                    {
                                        entItem["name"] = pictureUrl;
                                        entItem["value"] = pictureUrl;
                                        entItem["isSellPro"] = 1;

                                        lstEntSpProperty.Add(entItem);
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Without an alias, the value row's trimmed name serves as the alias,
                            // which for a "pid:-1" match is the value name copied in above.
                            selfPropertyAlias = drPropertyValue["name"].ToString().Trim();
                        }
                        // Example: value row with propertyId 101 and id 2001 under key
                        // "1627207:28341" and alias "深红" stores "101:2001:深红", which
                        // GetLstEntSpSellProperty joins into SKU rows.
                        dicProValueAndSellProInfos[keyPropertyValue] = drPropertyValue["propertyId"].ToString().Trim() + ":" + drPropertyValue["id"].ToString().Trim() + ":" + selfPropertyAlias;

                        //二级属性
                        if (DataConvert.ToInt(drPropertyValue["hasChildProperty"]) == 1)
                        {
                            // Second-level properties are those whose parentpropertyValue equals
                            // the matched key; only text-type ones whose name appears in
                            // props_name get a row, with the value name found by that name.
                            drs = dtProperty.Select(string.Format("parentpropertyValue='{0}'", keyPropertyValue));

                            foreach (DataRow item3 in drs)
                            {
                                if (DataConvert.ToInt(item3["valueType"]) == 2 && dicPropertyAndValueName.ContainsKey(item3["name"].ToString()))
                                {
                                    entItem = new DataUtil.Entity("sp_property",dbhelper);

                                    entItem["propertyId"] = propertyId = item3["id"].ToString();
                                    entItem["value"] = dicPropertyAndValueName[item3["name"].ToString()];
                                    entItem["isSellPro"] = lstSellPropertyId.Contains(propertyId);

                                    lstEntSpProperty.Add(entItem);
                                }
                            }
                        }
                    }
                }
            }
            return lstEntSpProperty;
            #endregion
        }

        /// <summary>
        /// Parses props_name into DTOs. Each ";"-terminated segment "pid:vid:name:valueName" yields
        /// PropertyValue "pid:vid", ProKey "pid", PropertyName and PropertyValueName. For example
        /// "20509:28409:尺码:XL" gives "20509:28409", "20509", "尺码" and "XL". A null or empty input
        /// returns an empty list.
        /// </summary>
        private List<PropsDTO> GetLstPropsDTO(string propsName)
        {
            List<PropsDTO> lstPropsDTO = new List<PropsDTO>();
            if (string.IsNullOrEmpty(propsName))
            {
                return lstPropsDTO;
            }
            PropsDTO tempPropsDTO = null;
            //获取PropertyName的正则表达式
            //propsName = "20509:28409:ppp:strPppName;20573:28419:pppp:strPppName;63559:3270205:pppp:strPppName";
            string patternPropsName = "(?<PropertyValueAndName>(?<PropertyValue>(?<ProKey>\\d*):\\d*):(?<PropertyName>.*?):(?<PropertyValueName>.*?));";
            // A ";" is appended so the last segment is also terminated and matched by the lazy
            // groups.
            MatchCollection matches = Regex.Matches(propsName + ";", patternPropsName, RegexOptions.IgnoreCase);
            foreach (Match m in matches)
            {
                tempPropsDTO = new PropsDTO();
                tempPropsDTO.PropertyValueAndName = m.Groups["PropertyValueAndName"].Value;
                tempPropsDTO.PropertyValue = m.Groups["PropertyValue"].Value;
                tempPropsDTO.ProKey = m.Groups["ProKey"].Value;
                tempPropsDTO.PropertyName = m.Groups["PropertyName"].Value;
                // "#scln#" inside a value name is turned back into ";", since a literal ";" would
                // end the segment.
                tempPropsDTO.PropertyValueName = m.Groups["PropertyValueName"].Value.Replace("#scln#",";");
                lstPropsDTO.Add(tempPropsDTO);
            }
            return lstPropsDTO;
        }
        /// <summary>
        /// 获得 sp_sellProperty实体
        /// </summary>
        /// <param name="item"></param>
        private List<DataUtil.Entity> GetLstEntSpSellProperty(DataUtil.IDbHelper dbhelper, Item item, int sysId, Dictionary<string, string> dicProValueAndSellProInfos)
        {
            List<DataUtil.Entity> lstSellProperty = new List<DataUtil.Entity>();

            DataUtil.Entity tmpEntSpSellProperty = null;

            //系统的属性值信息
            string[] systemPropertyValue = null;

            string sellProInfos = string.Empty;
            if (item != null && item.Skus != null)
            {
                foreach (Top.Api.Domain.Sku sku in item.Skus)
                {
                    sellProInfos = string.Empty;
                    systemPropertyValue = sku.Properties.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string strKey in systemPropertyValue)
                    {

                        if (dicProValueAndSellProInfos.ContainsKey(strKey))
                        {
                            // Each match is prefixed with "|" and the leading one is trimmed
                            // below, e.g. two matches give "101:2001:深红|102:2002:XL".
                            sellProInfos = sellProInfos + "|" + dicProValueAndSellProInfos[strKey];
                        }
                    }

                    tmpEntSpSellProperty = new DataUtil.Entity("sp_sellProperty",dbhelper);
                    tmpEntSpSellProperty["shopId"] = this.DownloadTaskDetail.ShopId;

                    tmpEntSpSellProperty["sysId"] = sysId;

                    //去除"|"
                    tmpEntSpSellProperty["sellProInfos"] = sellProInfos.Trim('|');

                    tmpEntSpSellProperty["price"] = sku.Price;
                    tmpEntSpSellProperty["nums"] = sku.Quantity;
                    tmpEntSpSellProperty["code"] = sku.OuterId;

                    lstSellProperty.Add(tmpEntSpSellProperty);
                }
            }
            return lstSellProperty;
        }

        /// <summary>
        /// Pairs input_pids with input_str by position into a dictionary, only when both are
        /// present, non-empty after splitting on "," and of equal length; a repeated pid makes Add
        /// throw.
        /// </summary>
        private Dictionary<string, string> GetInputPidAndStr(Item item)
        {
            Dictionary<string, string> dicPidAndStr = new Dictionary<string, string>();
            if (item != null && item.InputPids != null && item.InputStr != null)
            {
                string[] inputPids = item.InputPids.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                string[] inputStr = item.InputStr.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                if (inputPids.Length > 0 && inputPids.Length == inputStr.Length)
                {
                    for (int i = 0; i < inputPids.Length; i++)
                    {
                        dicPidAndStr.Add(inputPids[i], inputStr[i]);
                    }
                }
            }

            return dicPidAndStr;
        }
        /// <summary>
        /// 得到字典类型的对象，key=临时文件名，value=itemImg
        /// </summary>
        /// <param name="lstItemImg"></param>
        /// <returns></returns>
        private Dictionary<string, ItemImg> GetDicTempPictureNameAndItemImg(List<Top.Api.Domain.ItemImg> lstItemImg)
        {
            Dictionary<string, ItemImg> newLstItemTempPictureNameAndItemImg = new Dictionary<string, ItemImg>();
            if (lstItemImg == null)
            {
                return newLstItemTempPictureNameAndItemImg;
            }
            //图片操作类
            ImageOperator imgOp = new ImageOperator();

            string pictureTempFileName = string.Empty;
            ItemImg itemImgTemp = null;
            for (int i = 0; i < lstItemImg.Count; i++)
            {
                itemImgTemp = lstItemImg[i];
                if (!string.IsNullOrEmpty(itemImgTemp.Url))
                {
                    pictureTempFileName = imgOp.DownLoadPicture(itemImgTemp.Url, null, 60000, 60000);
                    if (!string.IsNullOrEmpty(pictureTempFileName))
                    {
                        newLstItemTempPictureNameAndItemImg[pictureTempFileName] = itemImgTemp;
                    }
                }
            }
            return newLstItemTempPictureNameAndItemImg;
        }

        /// <summary>
        /// 转化并移动图片，并存在对应的目录Pictures中，把信息存储在数据库中
        /// </summary>
        private void TransAndSavePicture(IDbHelper dbHelper, int prdId, Dictionary<string, ItemImg> dicTempPictureNameAndItemImg)
        {
            ImageOperator imgOp = new ImageOperator();
            string newPictureName = string.Empty;
            DataUtil.Entity tmpEntSpPications = null;
            DbUtil.GetObjectBySql(dbHelper, "delete from sp_pictures where itemId={0}", prdId);
            foreach (var item in dicTempPictureNameAndItemImg)
            {
                if (string.IsNullOrEmpty(item.Key))
                {
                    continue;
                }
                // The copy is made as the Sm image type, and the returned path is what sp_pictures
                // stores as localPath; url and keys are left blank.
                newPictureName = imgOp.TransPicture(item.Key, this.DownloadTaskDetail.ShopId, prdId, ImageType.Sm, TransPictureType.Copy);
                tmpEntSpPications = new DataUtil.Entity("sp_pictures",dbHelper);
                tmpEntSpPications["ItemId"] = prdId;
                tmpEntSpPications["localPath"] = newPictureName;
                tmpEntSpPications["url"] = "";
                tmpEntSpPications["keys"] = "";
                tmpEntSpPications["picIndex"] = item.Value.Position;
                tmpEntSpPications.Insert();
            }
        }

        #endregion

    }
}
