/*
 * Carries out one queued product upload task against the Taobao open platform. Begin loads the
 * local sp_item row named by UploadTask, picks an action from the task's operate code (list,
 * delist, delete, add or update), and records the outcome through ProductOperate.SaveUploadRs. Add
 * and update build the platform request from local tables: item fields, description, category,
 * properties, sell-property SKUs and food-security data. They send it through
 * DefaultTopClientExtend.ExecuteWithRetry, then push main images and property images and write the
 * returned ids back to local rows. Platform errors become exceptions; some also mark the local
 * item deleted or mark pending rows in sys_uploadTaskDetail as failed. Begin stores ShopId and
 * operateCode before the add and update paths run, because the failure helpers read them, and two
 * static flags carry state across every instance in the process.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.IO;
using System.Threading;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Top;
using NetShopEngine;
using Top.Api;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;
using Top.Api.Util;

namespace NetShop.Synch
{
    public class TaoBaoApiUploadOfProduct : ITaoBaoApiUpload
    {
        /// <summary>
        /// Must be assigned before Begin runs. The methods below read the shop id, the item id
        /// (UploadEntityId), the shop row and the operate code from it.
        /// </summary>
        public IUploadTask UploadTask { get; set; }
        /// <summary>
        /// Copied from UploadTask.ShopId by Begin on the add and update paths. ChangeUploadState
        /// and UploadStateBySortKeys receive it as the shop whose pending task details they update;
        /// until one of those paths runs it stays 0.
        /// </summary>
        private int ShopId;
        public void Begin()
        {
            // The client is fetched with both factory flags false. If it cannot be obtained the
            // task fails at once, before the item is loaded and without an upload result being
            // saved.
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(UploadTask.ShopId, false, false);
            if (client == null)
            {
                ExceptionLog.WriteLog("无法获取API信息");
                throw new Exception("无法获取API信息");
            }
            // The item row is loaded by UploadEntityId. A missing row is turned into an exception
            // inside the try below, so it is recorded through SaveUploadRs like any other failure.
            DataUtil.Entity sp_item = new DataUtil.Entity("sp_item").FindByKey(UploadTask.UploadEntityId);
            ProductOperate operate = new ProductOperate();
            // Holds the platform item id (num_iid) that goes into the result record. It starts at
            // 0 so that a failure before the row is read still has a value to save.
            long onlineKey = 0L;
            try
            {
                if (sp_item == null)
                {
                    ExceptionLog.WriteLog("未找到该商品");
                    throw new Exception("未找到该商品");
                }

                onlineKey = sp_item.GetLong("onlineKey");
                // The operate code is compared lower-cased, so "Product_Add" and "product_add"
                // take the same branch. Any other text reaches the default branch and fails the
                // task.
                switch (DataConvert.ToString(UploadTask.DataOperateCode).ToLower())
                {
                    case "product_enlist":
                        // Listing sends the stored num_iid together with the local stock count.
                        // The operate record is written only after the API call returns without
                        // throwing.
                        this.ListingProduct(client, onlineKey, sp_item);
                        OperateRecordOpt.AddOperateRecord(sp_item.GetInt("shopId"), OperateRecordOpt.UserOperateEnum.上架商品,
                                                          (new ItemUpdateListingRequest()).GetApiName());
                        break;
                    case "product_delist":
                        this.DelistingProduct(client, onlineKey);
                        OperateRecordOpt.AddOperateRecord(sp_item.GetInt("shopId"), OperateRecordOpt.UserOperateEnum.下架商品,
                                                          (new ItemUpdateDelistingRequest()).GetApiName());
                        break;
                    case "product_delete":
                        // A zero onlineKey means the item row holds no platform id. The id is then
                        // taken from the item's sp_listOperation row with operationType 5, if that
                        // row has a non-empty onlineKey. When neither source gives an id,
                        // DeleteProduct is still called with 0.
                        if (onlineKey == 0)
                        {
                            Entity ent = new Entity("sp_listOperation").GetFirstByWhere("itemId = {0} and operationType =5",
                                                                                        sp_item.GetString("id"));
                            if (ent != null && !string.IsNullOrEmpty(ent.GetString("onlineKey")))
                            {
                                onlineKey = ent.GetLong("onlineKey");
                            }
                        }
                        this.DeleteProduct(client, onlineKey);
                        OperateRecordOpt.AddOperateRecord(sp_item.GetInt("shopId"), OperateRecordOpt.UserOperateEnum.删除商品,
                                                          (new ItemDeleteRequest()).GetApiName());
                        break;
                    case "product_add":
                        // Order matters on the add path. First the data and description-image
                        // checks run, before anything is sent, and the picture-space check runs
                        // only while its static flag is set. Then ShopId and operateCode are
                        // stored for the failure helpers and the category's properties are
                        // downloaded. AddTmallProduct may write productId onto sp_item, and
                        // AddProduct then reads it into the request.
                        this.CheckItemData(sp_item);
                        CheckItemContentPics(UploadTask.ShopId, sp_item);
                        if (_isNeedCheckPicFull)
                            CheckPicIsFull();
                        this.ShopId = UploadTask.ShopId;
                        operateCode = UploadTask.DataOperateCode;
                        DownloadPropertyInfoBySysSortId(sp_item);
                        AddTmallProduct(sp_item);

                        // AddProduct assigns the new num_iid through the out parameter as soon as
                        // the platform returns it. Because out parameters refer to this local, a
                        // later image failure still leaves the new id in onlineKey for the catch
                        // below to save.
                        this.AddProduct(client, sp_item, out onlineKey);

                        OperateRecordOpt.AddOperateRecord(sp_item.GetInt("shopId"), OperateRecordOpt.UserOperateEnum.增加商品,
                                                          (new ItemAddRequest()).GetApiName());
                        break;
                    case "product_update":
                        // The update path skips the description-image check and the property
                        // download that the add path runs. It works on the num_iid already stored
                        // on sp_item.
                        this.CheckItemData(sp_item);
                        if (_isNeedCheckPicFull)
                            CheckPicIsFull();
                        this.ShopId = UploadTask.ShopId;
                        operateCode = UploadTask.DataOperateCode;
                        this.UpdateProduct(onlineKey, sp_item);
                        OperateRecordOpt.AddOperateRecord(sp_item.GetInt("shopId"), OperateRecordOpt.UserOperateEnum.更新商品,
                                                          (new ItemUpdateRequest()).GetApiName());
                        break;
                    default:
                        ExceptionLog.WriteLog("操作类型错误");
                        throw new Exception("操作类型错误");
                }
            }
            catch (TopApiException ex)
            {
                // Platform client exceptions leave Begin without SaveUploadRs being called, so
                // they reach the caller of Begin. The empty TopApiException that AddProduct raises
                // once HasIC_IFD_CHECK_ERROR is set also takes this route.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure is logged, and its message is saved as the upload result
                // together with the current onlineKey.
                ExceptionLog.WriteLog(ex);
                operate.SaveUploadRs(sp_item, UploadTask.OperateId, UploadTask.ShopId, UploadTask.ShopName,
                                     UploadTask.DataOpeType, ex.Message, onlineKey.ToString(), null);
            }
            // On the normal path the result is saved with a null message and the onlineKey
            // gathered above.
            operate.SaveUploadRs(sp_item, UploadTask.OperateId, UploadTask.ShopId, UploadTask.ShopName,
                                     UploadTask.DataOpeType, null, onlineKey.ToString(), null);

        }
        #region 天猫
        /// <summary>
        /// 如果是淘宝天猫通版的店铺，并且符合发布为淘宝天猫商品的条件，那么同时上传天猫产品
        /// </summary>
        /// <param name="entPrd"></param>
        private void AddTmallProduct(Entity entPrd)
        {
            // Only shops whose row has isTmall true continue. The item also needs a sp_sysSort
            // category mapping, and only the first mapping row is used.
            if (UploadTask.Shop.GetBoolean("isTmall") == false)
                return;
            IList<Entity> list = new Entity("sp_sysSort").FindByWhere("itemId=" + entPrd.GetInt("Id"));
            if (list == null || list.Count <= 0)
                return;

            int sysSortId = list[0].GetInt("sysSortId");
            // A product is generated only when the category has at least one sys_sysProperty row
            // matching these filters. With none, the step ends and the item is added without a
            // productId.
            int proCounts = new Entity("sys_sysProperty").GetCountByWhere("sysId=1 and sortId=" + sysSortId + " and isSellPro=0 and del=0 and propertyType = 1");
            if (proCounts <= 0)
                return;
            UploadOfTianmaoInfos client = new UploadOfTianmaoInfos();

            GenerateTmallProduct generate = new GenerateTmallProduct();
            // A returned id of 0 ends the step quietly, and the add goes on without a product.
            int tmallCpId = generate.GenerateTmallProductByTaobaoSpEntity(entPrd);
            if (tmallCpId == 0)
                return;
            List<int> alIdS = new List<int>();
            alIdS.Add(tmallCpId);
            // An empty message from UpLoadTmallProduct counts as success. The generated cp_item
            // row's productid is then copied to sp_item.productId and saved, and AddProduct later
            // sends it as ItemAddRequest.ProductId.
            string mssg = client.UpLoadTmallProduct(alIdS);
            if (string.IsNullOrEmpty(mssg))
            {
                Entity eneCpItem = new Entity("cp_item").FindByKey(tmallCpId);
                if(eneCpItem!=null)
                {
                    entPrd["productId"] = eneCpItem.GetLong("productid");
                    entPrd.UpdateByKey();
                }

            }
            else
            {
                ExceptionLog.WriteLog(mssg);
                // When the message reports that the product already exists, a hint to change the
                // article-number property is appended. Any non-empty message aborts the add
                // through Begin's catch.
                if (mssg.Contains("此产品信息在系统中已存在"))
                    mssg += "请修改商品属性货号，";
                throw new Exception(mssg + "发布产品失败");
            }
        }
        #endregion
        #region 帮助方法
        /// <summary>
        /// 检查商品基本数据的合法性
        /// </summary>
        /// <param name="sp_item"></param>
        public void CheckItemData(Entity sp_item)
        {
            string msg = null;
            // The checker comes from the factory, chosen by the shop row's sysId. CheckAll
            // receives the item, the picIndex-to-path map, the description and "," as its last
            // argument. An empty or null result lets the upload go on; any other text is logged
            // and thrown.
            ICheckProduct checkProduct = CheckProductFactory.GetCheckProduct(UploadTask.Shop.GetInt("sysId"));
            string content = null;
            // The description is read by UploadTask.UploadEntityId, which is the key Begin used to
            // load sp_item. A missing sp_itemContent row leaves content null for CheckAll.
            Entity ent_i = new Entity("sp_itemContent").GetFirstByWhere("itemId=" + UploadTask.UploadEntityId);
            if (ent_i != null)
            {
                content = ent_i.GetString("content");
            }
            Dictionary<int, string> dic_ImgInfo = new Dictionary<int, string>();
            dic_ImgInfo = GetDicPicIndexAndFullPath(UploadTask.UploadEntityId);
            msg = checkProduct.CheckAll(sp_item, dic_ImgInfo, content, ",");
            if (string.IsNullOrEmpty(msg))
            {
                return;
            }
            ExceptionLog.WriteLog(msg);
            throw new Exception(msg);
        }
        /// <summary>
        /// 检查淘宝图片空间是否足够
        /// </summary>
        private void CheckPicIsFull()
        {
            string remainingTotalSpace = string.Empty;
            TaobaoUploadPicture taobaoUploadPicture = new TaobaoUploadPicture();
            // GetRemainingSpace fills remainingTotalSpace through the ref argument and returns
            // whether space is enough. Both results are used below.
            bool isRemainingEnough = taobaoUploadPicture.GetRemainingSpace(UploadTask.ShopId, ref remainingTotalSpace);

            // The text is read as a size with a unit letter at the end. Any "G" clears the flag,
            // and so does an "M" value above 50. For example, "80M" loses its last character to
            // give "80", and 80 > 50. Once the static flag is cleared, Begin stops calling this
            // method for later tasks in the same process.
            if (remainingTotalSpace.IndexOf("G") >= 0)
            {
                _isNeedCheckPicFull = false;
            }
            else if (remainingTotalSpace.IndexOf("M") >= 0 && DataConvert.ToDecimal(remainingTotalSpace.Substring(0, remainingTotalSpace.Length - 1)) > 50)
            {
                _isNeedCheckPicFull = false;
            }
            // The boolean result wins over the text. When space is not enough, the flag is set
            // back to true and the upload fails, even if the text held "G".
            if (!isRemainingEnough)
            {
                _isNeedCheckPicFull = true;
                throw new Exception("请扩容淘宝图片空间（或清理未被引用图片）后再上传。上传失败原因：淘宝图片空间已满");
            }
        }

        /// <summary>
        /// 检查商品的内容描述中的图片信息
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <param name="sp_item">商品</param>
        private void CheckItemContentPics(int shopId, Entity sp_item)
        {

            string content = string.Empty;
            // The description comes from sp_itemContent for the task's item. Without a row it
            // stays an empty string and is still passed to the check.
            Entity ent_item = new Entity("sp_itemContent").GetFirstByWhere("itemId=" + UploadTask.UploadEntityId);
            if (ent_item != null)
            {
                content = ent_item.GetString("content");
            }

            // Without a sys_shop row for the shop id, the check is skipped rather than failing.
            Entity shop = new Entity("sys_shop").FindByKey(shopId);
            if (shop == null)
            {
                return;
            }

            // NeedMovePhoto judges the description against the shop row. A true result stops the
            // add with a message asking for the images to be moved first.
            if (CheckItemContentPic.NeedMovePhoto(content, shop))
            {
                throw new Exception("请图片搬家后再上传。上传失败原因：图片描述中含有其他人的图片或者本地图片");
            }

        }

        /// <summary>
        /// 通过商品本地的类目Id和本地来源去下载类目下的所有属性和属性值，
        /// </summary>
        /// <param name="sp_item"></param>
        private void DownloadPropertyInfoBySysSortId(Entity sp_item)
        {
            // A null item is ignored.
            if (sp_item == null)
            {
                return;
            }

            //获取商品本地的类目id
            int sysSortId = 0;
            // The category comes from the first sp_sysSort row for the item. Without one,
            // sysSortId stays 0 and is still passed to the download.
            Entity ent_sp_sysSort = new Entity("sp_sysSort").GetFirstByWhere("itemId = {0}", sp_item.GetInt("id"));
            if (ent_sp_sysSort != null)
            {
                sysSortId = ent_sp_sysSort.GetInt("sysSortId");
            }

            //通过类目Id下载类目下的所有属性和属性值
            PropertyAndValueDownload download = new PropertyAndValueDownload();

            download.DownloadPropertyInfoBySysSortId(sysSortId);
        }


        /// <summary>
        /// 获取商品所有图片序号和全路径的字典
        /// </summary>
        /// <param name="itemId">商品Id</param>
        private Dictionary<int, string> GetDicPicIndexAndFullPath(int itemId)
        {
            // Keys are picIndex values. When several rows share a picIndex, only the first row
            // returned is kept. Each path is CurrentDomainDirectory + "\\" + LocalPath; for
            // example, LocalPath "pics\1.jpg" under directory "D:\site" gives
            // "D:\site\pics\1.jpg".
            Dictionary<int, string> dic = new Dictionary<int, string>();
            string strSql = "select picIndex,LocalPath from sp_pictures where itemId ={0}";
            DataTable dt = DbUtil.FindDtBySql(strSql, itemId);
            foreach (DataRow row in dt.Rows)
            {
                int picIndex = DataConvert.ToInt(row["picIndex"]);
                if (!dic.ContainsKey(picIndex))
                {
                    dic.Add(picIndex, AppConfig.CurrentDomainDirectory + "\\" + DataConvert.ToString(row["LocalPath"]));
                }
            }
            return dic;
        }

        /// <summary>
        /// 只保留逗号分隔列表中的数字Id
        /// </summary>
        /// <param name="ids">逗号分隔的Id列表</param>
        private static string ToSafeIdList(string ids)
        {
            // The result is placed inside an SQL IN list. Each comma-separated piece is trimmed
            // and kept only if it parses as a long, and it is written back in its parsed form. For
            // example, "3, abc, 012" gives "3,12". An input with no numbers gives an empty string,
            // which makes the callers skip the shop-category lookup.
            List<string> lstIds = new List<string>();
            foreach (string id in ids.Split(','))
            {
                long value;
                if (long.TryParse(id.Trim(), out value))
                    lstIds.Add(value.ToString());
            }
            return string.Join(",", lstIds.ToArray());
        }


        #endregion


        #region API操作
        private void ListingProduct(DefaultTopClientExtend topClient, long numIid, Entity entPrd)
        {
            //1.通过Num_iid将宝贝上架
            ItemUpdateListingRequest itemUpdateListingRequest = new ItemUpdateListingRequest();
            itemUpdateListingRequest.NumIid = numIid;
            // Num is the local stock count in nums and is sent together with the listing.
            itemUpdateListingRequest.Num = entPrd.GetLong("nums");

            ItemUpdateListingResponse itemUpdateListingResponse = null;
            // ExecuteWithRetry does the sending. A null response counts as a failed request and is
            // thrown as a generic failure.
            itemUpdateListingResponse = topClient.ExecuteWithRetry(itemUpdateListingRequest);
            if (itemUpdateListingResponse == null)
            {
                ExceptionLog.WriteLog("ItemUpdateListingResponse请求失败");
                throw new Exception("请求失败");
            }

            // SubErrMsg replaces ErrMsg when present. The not-found test runs only when SubErrCode
            // is non-empty. Then either the not-found sub code or the not-found message marks the
            // local item deleted (del = 1) before the error is thrown.
            if (itemUpdateListingResponse.IsError)
            {
                string msg = itemUpdateListingResponse.ErrMsg;
                if (!string.IsNullOrEmpty(itemUpdateListingResponse.SubErrMsg))
                    msg = itemUpdateListingResponse.SubErrMsg;
                string subCode = itemUpdateListingResponse.SubErrCode;
                if (!string.IsNullOrEmpty(subCode))
                {
                    if (subCode.Contains("isv.item-listing-service-error:ITEM_NOT_FOUND") || msg.Contains("没有找到宝贝"))
                    {
                        msg = "商品不存在";
                        UpdatePrudoctDelState(UploadTask.UploadEntityId);
                    }
                }

                ExceptionLog.WriteLog(msg);
                throw new Exception(msg);
            }
        }


        private void DelistingProduct(DefaultTopClientExtend topClient, long numIid)
        {
            //1.通过Num_iid将宝贝下架
            ItemUpdateDelistingRequest itemUpdateDelistingRequest = new ItemUpdateDelistingRequest();
            itemUpdateDelistingRequest.NumIid = numIid;

            ItemUpdateDelistingResponse itemUpdateDelistingResponse = null;
            itemUpdateDelistingResponse = topClient.ExecuteWithRetry(itemUpdateDelistingRequest);
            if (itemUpdateDelistingResponse == null)
            {
                ExceptionLog.WriteLog("ItemUpdateDelistingResponse请求失败");
                throw new Exception("请求失败");
            }

            // Error handling matches listing: the same not-found sub code or message marks the
            // local item deleted, and every error is thrown.
            if (itemUpdateDelistingResponse.IsError)
            {
                string msg = itemUpdateDelistingResponse.ErrMsg;
                if (!string.IsNullOrEmpty(itemUpdateDelistingResponse.SubErrMsg))
                    msg = itemUpdateDelistingResponse.SubErrMsg;
                string subCode = itemUpdateDelistingResponse.SubErrCode;
                if (!string.IsNullOrEmpty(subCode))
                {
                    if (subCode.Contains("isv.item-listing-service-error:ITEM_NOT_FOUND") || msg.Contains("没有找到宝贝"))
                    {
                        msg = "商品不存在";
                        UpdatePrudoctDelState(UploadTask.UploadEntityId);
                    }
                }
                ExceptionLog.WriteLog(msg);
                throw new Exception(msg);
            }

        }

        private void DeleteProduct(DefaultTopClientExtend topClient, long numIid)
        {
            //1.通过Num_iid将宝贝删除
            ItemDeleteRequest itemDeleteRequest = new ItemDeleteRequest();
            itemDeleteRequest.NumIid = numIid;

            ItemDeleteResponse itemDeleteResponse = null;
            itemDeleteResponse = topClient.ExecuteWithRetry(itemDeleteRequest);
            if (itemDeleteResponse == null)
            {
                ExceptionLog.WriteLog("ItemDeleteResponse请求失败");
                throw new Exception("请求失败");
            }

            if (itemDeleteResponse.IsError)
            {
                string msg = itemDeleteResponse.ErrMsg;
                if (!string.IsNullOrEmpty(itemDeleteResponse.SubErrMsg))
                    msg = itemDeleteResponse.SubErrMsg;
                string subCode = itemDeleteResponse.SubErrCode;
                if (!string.IsNullOrEmpty(subCode))
                {
                    // The invalid-or-deleted id sub code, or the already-deleted message, is
                    // treated as success, so deleting an item twice does not fail the task. Both
                    // checks run only when SubErrCode is non-empty; any other error is thrown.
                    if (subCode.Contains("isv.item-is-delete:invalid-numIid-or-iid"))
                    {
                        return;
                    }

                    if (msg.Contains("该商品已被删除")) return;
                }

                ExceptionLog.WriteLog(msg);
                throw new Exception(msg);
            }
        }




        /// <summary>
        /// 增加一个商品到官方平台上去
        /// </summary>
        /// <param name="topClient">官方客户端对像</param>
        /// <param name="entPrd">本地商品对像</param>
        /// <param name="numIid">上传成功后该商品在官方网站上的ID</param>
        private void AddProduct(DefaultTopClientExtend topClient, Entity entPrd, out long numIid)
        {
            // The static flag can be set by an earlier IC_IFD_CHECK_ERROR response in any
            // instance. Once set, every later add in the process throws a TopApiException before
            // any request is built, and Begin passes it on without saving a result.
            if (HasIC_IFD_CHECK_ERROR)
                throw new TopApiException();
            //构造新增商品的服务接口SDK对象
            ItemAddRequest itemAddRequest = new ItemAddRequest();
            //构造参数
            if (entPrd.GetInt("productId") > 0)
                itemAddRequest.ProductId = entPrd.GetLong("productId");

            itemAddRequest.Title = entPrd.GetString("name").Trim();
            // Local codes map to platform values: newOrOld "5" gives new, "6" gives second and "8"
            // gives unused. Any other code leaves StuffStatus unset.
            switch (entPrd.GetString("newOrOld").Trim())
            {
                case "5":
                    itemAddRequest.StuffStatus = "new"; break;
                case "6":
                    itemAddRequest.StuffStatus = "second"; break;
                case "8":
                    itemAddRequest.StuffStatus = "unused"; break;
            }
            itemAddRequest.LocationState = entPrd.GetString("province").Trim();
            itemAddRequest.LocationCity = entPrd.GetString("city").Trim();
            // sellType "a" gives auction and "b" gives fixed; any other value leaves Type unset.
            switch (entPrd.GetString("sellType").Trim())
            {
                case "a":
                    itemAddRequest.Type = "auction"; break;
                case "b":
                    itemAddRequest.Type = "fixed"; break;
            }

            itemAddRequest.Price = entPrd.GetString("price").Trim();

            itemAddRequest.SubStock = entPrd.GetInt("substock"); //如果商品是一口价秒杀商品，则子库存必须大于0；如果商品销售属性是拍卖，则此字段不可用

            string itemSize = entPrd.GetString("size");

            // Size is stored in a form such as "bulk:3", and the part after the first ':' is
            // parsed. For "bulk:3", IndexOf returns 4, the substring is "3", and because 3 > 0 and
            // the text contains "bulk:", ItemSize becomes "bulk:3". With no ':' the whole string
            // is parsed.
            decimal quantity = DataConvert.ToDecimal(itemSize.Substring(itemSize.IndexOf(':') + 1));
            //大码表尺寸值不为0，且为服装类目才需要ItemSize
            if (!string.IsNullOrEmpty(itemSize)
                && quantity > 0 && itemSize.Contains("bulk:"))
            {
                itemAddRequest.ItemSize = entPrd.GetString("size").Trim();
            }
            // afterSaleId is sent only if this shop has a sys_ShopAfterSaleShip row with that key,
            // so an id registered to another shop is left out.
            if (entPrd.GetLong("afterSaleId") > 0)
            {
                int result = DbUtil.GetIntBySql("SELECT COUNT(*) FROM sys_ShopAfterSaleShip WHERE shopId = {0} AND keys = {1}", UploadTask.ShopId, entPrd.GetLong("afterSaleId"));
                if (result > 0)
                {
                    itemAddRequest.AfterSaleId = entPrd.GetLong("afterSaleId");
                }
            }
            itemAddRequest.Increment = entPrd.GetString("priceRise").Trim();
            itemAddRequest.Num = entPrd.GetLong("nums");
            itemAddRequest.ValidThru = entPrd.GetLong("validDate");
            // shipWay "1" makes the buyer pay freight and "2" the seller; other values leave
            // FreightPayer unset.
            switch (entPrd.GetString("shipWay").Trim())
            {
                case "1":
                    itemAddRequest.FreightPayer = "buyer"; break;
                case "2":
                    itemAddRequest.FreightPayer = "seller"; break;
            }
            // useShipTpl is compared as the text "true" or "false". With "true", the local
            // template id is looked up in sys_shopShip and its keys column becomes PostageId. With
            // "false", 0 is sent. Any other text leaves PostageId unset.
            switch (entPrd.GetString("useShipTpl").Trim())
            {
                case "true":
                    int shipTplId = entPrd.GetInt("shipTplId");
                    if (shipTplId > 0)
                    {
                        DataUtil.Entity shipTpl = new DataUtil.Entity("sys_shopShip").FindByKey(shipTplId);
                        if (shipTpl != null)
                        {
                            itemAddRequest.PostageId = shipTpl.GetLong("keys");
                        }
                    }
                    break;
                case "false":
                    itemAddRequest.PostageId = 0;
                    break;
            }
            // Auction points and weight are sent only when they are positive.
            if (entPrd.GetLong("auctionPoint") > 0)
            {
                itemAddRequest.AuctionPoint = entPrd.GetLong("auctionPoint");
            }
            if (DataConvert.ToDecimal(entPrd.GetString("weight")) > 0)
            {
                itemAddRequest.ItemWeight = entPrd.GetString("weight");
            }
            itemAddRequest.PostFee = entPrd.GetString("shipSlow").Trim();
            itemAddRequest.ExpressFee = entPrd.GetString("shipFast").Trim();
            itemAddRequest.EmsFee = entPrd.GetString("shipEMS").Trim();//EMS运费，精确到2位小数；单位：元。如：200.07，表示：200元7分
            // onSell "0" lists the item at once and "2" keeps it in stock. "1" lists it at a
            // scheduled time built from the date part of onSellDate plus onSellHour and onSellMin,
            // with seconds 0; hour 9 and minute 30 give 09:30:00 on the stored day. An hour or
            // minute out of range makes the DateTime constructor throw.
            switch (entPrd.GetString("onSell").Trim())
            {
                case "0":
                    itemAddRequest.ApproveStatus = "onsale"; break;
                case "1":
                    itemAddRequest.ApproveStatus = "onsale";
                    DateTime dt = entPrd.GetDate("onSellDate");
                    DateTime scheduleTime = new DateTime(dt.Year, dt.Month, dt.Day, entPrd.GetInt("onSellHour"), entPrd.GetInt("onSellMin"), 0);
                    itemAddRequest.ListTime = scheduleTime; break;
                case "2":
                    itemAddRequest.ApproveStatus = "instock"; break;
            }
            itemAddRequest.HasShowcase = entPrd.GetBoolean("isRmd"); //橱窗推荐
            itemAddRequest.SellPromise = entPrd.GetBoolean("isReturn");//七天退货
            itemAddRequest.HasDiscount = entPrd.GetBoolean("discount"); //会员打折
            // isTicket and isRepair are read as "0" or "1". Any other text leaves HasInvoice or
            // HasWarranty unset.
            switch (entPrd.GetString("isTicket").Trim())
            {
                case "0":
                    itemAddRequest.HasInvoice = false; //有没有发票
                    break;
                case "1":
                    itemAddRequest.HasInvoice = true;
                    break;
            }
            switch (entPrd.GetString("isRepair").Trim())
            {
                case "0":
                    itemAddRequest.HasWarranty = false; //有没有保修
                    break;
                case "1":
                    itemAddRequest.HasWarranty = true;
                    break;
            }
            itemAddRequest.OuterId = entPrd.GetString("code").Trim(); //商家编码
            // Shop category ids are trimmed of spaces and commas, then filtered to numbers. The
            // matching non-deleted sys_shopSort rows of this shop supply their keyInShop values,
            // joined with commas. With no ids, SellerCids is sent empty.
            string strShopSortIds = ToSafeIdList(entPrd.GetString("shopSortIds").Trim(' ', ','));

            string sellerCids = string.Empty;
            if (!string.IsNullOrEmpty(strShopSortIds))
            {
                IList<DataUtil.Entity> lstItemCat = new DataUtil.Entity("sys_shopSort").FindByWhere(string.Format("shopId={0} and isDelete=0 and id in({1})", UploadTask.ShopId, strShopSortIds));
                sellerCids = DbUtil.ConnectValuesWithChar(lstItemCat, "keyInShop", ',', WrapCharType.None, true);
            }
            itemAddRequest.SellerCids = sellerCids;//宝贝的店铺类目列表。不同类目间用“，”符合分隔
            //经销商ERP使用
            DataUtil.Entity ent = new DataUtil.Entity("sp_foodSecurity").GetFirstByWhere("itemId = {0}", UploadTask.UploadEntityId);
            if (ent != null)
            {
                itemAddRequest.FoodSecurityContact = ent.GetString("contact");
                itemAddRequest.FoodSecurityDesignCode = ent.GetString("designCode");
                itemAddRequest.FoodSecurityFactory = ent.GetString("factory");
                itemAddRequest.FoodSecurityFactorySite = ent.GetString("factorySite");
                itemAddRequest.FoodSecurityFoodAdditive = ent.GetString("foodAdditive");
                itemAddRequest.FoodSecurityMix = ent.GetString("mix");
                itemAddRequest.FoodSecuritySupplier = ent.GetString("supplier");
                itemAddRequest.FoodSecurityPeriod = ent.GetString("period");
                itemAddRequest.FoodSecurityPlanStorage = ent.GetString("planStorage");
                itemAddRequest.FoodSecurityPrdLicenseNo = ent.GetString("prdLicenseNo");
                itemAddRequest.FoodSecurityProductDateEnd =
                    ent.GetDate("productDateEnd").ToString("yyyy-MM-dd");
                itemAddRequest.FoodSecurityProductDateStart =
                    ent.GetDate("productDateStart").ToString("yyyy-MM-dd");
                itemAddRequest.FoodSecurityStockDateEnd =
                    ent.GetDate("stockDateEnd").ToString("yyyy-MM-dd");
                itemAddRequest.FoodSecurityStockDateStart =
                    ent.GetDate("stockDateStart").ToString("yyyy-MM-dd");
                itemAddRequest.FoodSecurityHealthProductNo = ent.GetString("healthNumber").ToString();
            }
            //查找商品描述
            Entity ent_i = new Entity("sp_itemContent").GetFirstByWhere("itemId={0}", UploadTask.UploadEntityId);
            if (ent_i != null)
            {
                itemAddRequest.Desc = ent_i.GetString("content");//表具有长度和格式限制。最长25000字节，且不能含有: javascript、placekitten。
            }
            if (string.IsNullOrEmpty(itemAddRequest.Desc))
            {
                throw new Exception("商品描述不能为空");
            }

            // Cid is the category's keys value, reached from the item's sp_sysSort row through
            // sys_sysSort. It is also kept in keys, because the category-quota error below uses
            // it.
            string strSql = "select keys from sp_sysSort sp,sys_sysSort sys where sp.itemId={0} and sp.sysSortId=sys.id";
            object objKeys = DbUtil.GetObjectBySql(strSql, UploadTask.UploadEntityId);
            long keys = DataConvert.ToLong(objKeys);
            itemAddRequest.Cid = keys;//淘宝分类ID
            List<string> lstProps = new List<string>();
            List<string> lstInputPids = new List<string>();
            List<string> lstInputStr = new List<string>();
            List<string> lstPropertyAlias = new List<string>();
            Dictionary<string, string> dicProValueAndUrl = new Dictionary<string, string>();//自定义属性和属性对应的图片地址
            // GetPropertiesInfo fills the four lists and the property-image map. Props and aliases
            // are joined with ';', input pids and input strings with ','. A list with no entries
            // is sent as an empty string.
            GetPropertiesInfo(ref lstProps, ref lstInputPids, ref lstInputStr, ref lstPropertyAlias, ref dicProValueAndUrl);
            if (lstProps.Count > 0)
            {
                itemAddRequest.Props = DbUtil.ConnectValuesWithChar(lstProps.ToArray(), ';', WrapCharType.None, true); //商品的其他属性
            }
            else
            {
                itemAddRequest.Props = string.Empty;
            }
            if (lstInputPids.Count > 0)
            {
                itemAddRequest.InputPids = DbUtil.ConnectValuesWithChar(lstInputPids.ToArray(), ',', WrapCharType.None, true);
            }
            else
            {
                itemAddRequest.InputPids = string.Empty;
            }
            if (lstInputStr.Count > 0)
            {
                itemAddRequest.InputStr = DbUtil.ConnectValuesWithChar(lstInputStr.ToArray(), ',', WrapCharType.None, true);
            }
            else
            {
                itemAddRequest.InputStr = string.Empty;
            }
            String strPropertyAlias = string.Empty;
            if (lstPropertyAlias.Count > 0)
            {
                strPropertyAlias = DbUtil.ConnectValuesWithChar(lstPropertyAlias.ToArray(), ';', WrapCharType.None, true);
            }
            else
            {
                itemAddRequest.PropertyAlias = string.Empty;
            }
            // Alias strings shorter than 512 characters go with the add. A longer string is sent
            // after the images by the separate update at the end of this method.
            if (strPropertyAlias.Length < 512) itemAddRequest.PropertyAlias = strPropertyAlias;
            // Each local sell-property row becomes one SKU. The four SKU fields are extended
            // together, so the n-th entries describe the same SKU. They start null, so each joined
            // string begins with a comma: two SKUs priced 10 and 12 give SkuPrices ",10,12".
            List<Sku> lstSku = GetSellProInfo(topClient);
            foreach (Sku sku in lstSku)
            {
                itemAddRequest.SkuProperties = string.Concat(itemAddRequest.SkuProperties, ",", sku.Properties);
                itemAddRequest.SkuPrices = string.Concat(itemAddRequest.SkuPrices, ",", sku.Price);
                itemAddRequest.SkuQuantities = string.Concat(itemAddRequest.SkuQuantities, ",", sku.Quantity);
                itemAddRequest.SkuOuterIds = string.Concat(itemAddRequest.SkuOuterIds, ",", sku.OuterId);
            }

            Top.Api.Domain.Item item = null;
            ItemAddResponse itemAddResponse = null;
            // A TopApiException with the IC_IFD_CHECK_ERROR sub code sets the static flag before
            // it is rethrown. That blocks all later adds in this process.
            try { itemAddResponse = topClient.ExecuteWithRetry(itemAddRequest); }
            catch (TopApiException ex)
            {
                if (ex.Response != null && ex.Response.SubErrCode == IC_IFD_CHECK_ERROR)
                {
                    HasIC_IFD_CHECK_ERROR = true;
                }
                throw ex;
            }
            if (itemAddResponse == null)
            {
                NetShopEngine.ExceptionLog.WriteLog("ItemAddResponse请求失败");
                throw new Exception("请求失败");
            }
            if (itemAddResponse.IsError)
            {
                string msg = itemAddResponse.ErrMsg;
                if (!string.IsNullOrEmpty(itemAddResponse.SubErrMsg))
                    msg = itemAddResponse.SubErrMsg;
                string subCode = itemAddResponse.SubErrCode;
                if (!string.IsNullOrEmpty(subCode))
                {
                    // A category-quota error also calls UploadStateBySortKeys with the state value
                    // 4 and the quota message. That marks pending task details of this shop's
                    // items in the same top-level category.
                    if (subCode.Contains("isv.item-add-service-error:QUANTITY_ITEM_CAT_TOO_LARGE") || msg.Contains("类目下宝贝总数已超过此类目宝贝数量限额"))
                    {
                        msg = "类目下宝贝总数已超过此类目宝贝数量限额，请您及时调整您的宝贝数量，再上传宝贝";
                        UploadStateBySortKeys(operateCode, 4, msg, ShopId, keys);
                    }
                }
                // The raw response body is logged. In the thrown message, the API null-pointer
                // text is replaced by a hint to authorize with the main account instead of a
                // sub-account.
                Renrafen.CommonUtil.Log.WriteLog(itemAddResponse.Body);
                throw new Exception(msg.Replace("API空指针异常:null", "上传天猫商品不支持子账号登录授权，请用主帐号登录获取授权码"));

            }
            else
            {
                item = itemAddResponse.Item;
            }
            if (item == null)
            {
                NetShopEngine.ExceptionLog.WriteLog("新增商品失败");
                throw new Exception("新增商品失败");
            }

            //在官方网站上的ID
            numIid = item.NumIid;
            // The new id, plus edit and view URLs built from it, is saved on sp_item before any
            // image is sent. The online id is therefore stored even when a later step throws.
            entPrd["onlineKey"] = numIid;
            entPrd["detailUrl"] = "http://upload.taobao.com/auction/publish/edit.htm?item_num_id=" + numIid + "&auto=false";//详情页面
            entPrd["showUrl"] = "http://item.taobao.com/item.htm?id=" + numIid;//展现页面
            entPrd.UpdateByKey();
            // Property images come from the map filled by GetPropertiesInfo. Main images are then
            // uploaded with a null online list, so every local picture is sent as a new file.
            UpdateSellProImages(topClient, numIid, dicProValueAndUrl);
            UploadPhotos(topClient, numIid, null);
            if (strPropertyAlias.Length > 512)//越大于小的商品上传属性别名，避免上传图片失败
            {
                //构造使用商品更新的服务接口SDK对象
                ItemUpdateRequest itemUpdateRequest = new ItemUpdateRequest();
                // This update sets only NumIid and PropertyAlias; no other item fields are set on
                // the request.
                itemUpdateRequest.NumIid = numIid; //数字商品ID
                itemUpdateRequest.PropertyAlias = strPropertyAlias; //属性别名

                ItemUpdateResponse itemUpdateResponse = null;
                itemUpdateResponse = topClient.ExecuteWithRetry(itemUpdateRequest);
                if (itemUpdateResponse == null)
                {
                    ExceptionLog.WriteLog("ItemUpdateResponse请求失败");
                    throw new Exception("请求失败");
                }
                if (itemUpdateResponse.IsError)
                {
                    string msg = itemUpdateResponse.ErrMsg;
                    if (!string.IsNullOrEmpty(itemUpdateResponse.SubErrMsg))
                        msg = itemUpdateResponse.SubErrMsg;
                    ExceptionLog.WriteLog(msg);
                    throw new Exception(msg);
                }
            }

        }


        /// <summary>
        /// 更新产品信息，包括详细信息，图片
        /// </summary>
        /// <param name="numIid">官网平台上的商品ID</param>
        /// <param name="entPrd">本地ED的商品对像</param>
        /// <returns></returns>
        private void UpdateProduct(long numIid, Entity entPrd)
        {
            DefaultTopClientExtend topClient = null;
            // integrity "1" selects a client with the third factory flag true and also puts the
            // local price into the request. Any other value uses the default client, and no price
            // is sent.
            if (entPrd.GetString("integrity") == "1")
            {
                //代表需要增量更新
                topClient = DefaultTopClientExtendFactory.GetTopClient(UploadTask.ShopId, false, true);
            }
            else
            {
                topClient = DefaultTopClientExtendFactory.GetTopClient(UploadTask.ShopId);
            }

            if (entPrd == null)
            {
                return;
            }


            // The platform item is read first, with only its id, SKUs, main images and property
            // images. These drive the SKU removal and the image reconciliation below. A not-found
            // sub code marks the local item deleted; every error is thrown.
            ItemGetRequest itemGetRequest = new ItemGetRequest();
            itemGetRequest.Fields = "num_iid,sku,item_img,prop_img";
            itemGetRequest.NumIid = numIid;

            ItemGetResponse itemGetResponse = null;
            itemGetResponse = topClient.ExecuteWithRetry(itemGetRequest);
            Top.Api.Domain.Item item = null;
            if (itemGetResponse == null)
            {
                ExceptionLog.WriteLog("ItemGetResponse请求失败");
                throw new Exception("请求失败");
            }

            if (!itemGetResponse.IsError)
            {
                item = itemGetResponse.Item;
            }
            else
            {
                string msg = itemGetResponse.ErrMsg;
                if (!string.IsNullOrEmpty(itemGetResponse.SubErrMsg))
                    msg = itemGetResponse.SubErrMsg;
                string subCode = itemGetResponse.SubErrCode;
                if (!string.IsNullOrEmpty(subCode))
                {
                    if (subCode.Contains("isv.item-get-service-error:ITEM_NOT_FOUND") || subCode.Contains("isv.item-image-upload-service-error:ITEM_NOT_FOUND"))
                    {
                        msg = "商品不存在";
                        UpdatePrudoctDelState(UploadTask.UploadEntityId);
                    }
                }

                ExceptionLog.WriteLog(msg);
                throw new Exception(msg);
            }

            ItemUpdateRequest itemUpdateRequest = new ItemUpdateRequest();
            itemUpdateRequest.NumIid = numIid;//数字商品ID
            itemUpdateRequest.Title = entPrd.GetString("name").Trim(); //商品名称

            switch (entPrd.GetString("newOrOld").Trim())
            {
                case "5":
                    itemUpdateRequest.StuffStatus = "new"; break;
                case "6":
                    itemUpdateRequest.StuffStatus = "second"; break;
                case "8":
                    itemUpdateRequest.StuffStatus = "unused"; break;
            }
            itemUpdateRequest.LocationState = entPrd.GetString("province").Trim(); //省份
            itemUpdateRequest.LocationCity = entPrd.GetString("city").Trim(); //城市

            if (entPrd.GetString("integrity") == "1")
            {
                //代表要更新商品价格,价格变动异常，只更新后台没有维护的商品价格，这里以后将只用add方法上传商品价格
                itemUpdateRequest.Price = entPrd.GetString("price"); //商品价格
            }
            // substock is sent only when its stored text is non-empty. afterSaleId is sent only
            // when non-empty and registered to this shop.
            if (!string.IsNullOrEmpty(entPrd.GetString("substock")))
            {
                itemUpdateRequest.SubStock = entPrd.GetInt("substock");
            }
            string itemSize = entPrd.GetString("size");

            decimal quantity = DataConvert.ToDecimal(itemSize.Substring(itemSize.IndexOf(':') + 1));
            //大码表尺寸值不为0，且为服装类目才需要ItemSize
            if (!string.IsNullOrEmpty(itemSize)
                && quantity > 0 && itemSize.Contains("bulk:"))
            {
                itemUpdateRequest.ItemSize = entPrd.GetString("size").Trim();
            }

            if (!string.IsNullOrEmpty(entPrd.GetString("afterSaleId")))
            {
                int result = DbUtil.GetIntBySql("SELECT COUNT(*) FROM sys_ShopAfterSaleShip WHERE shopId = {0} AND keys = {1}", UploadTask.ShopId, entPrd.GetLong("afterSaleId"));
                if (result > 0)
                {
                    itemUpdateRequest.AfterSaleId = entPrd.GetLong("afterSaleId");
                }
            }
            itemUpdateRequest.Increment = entPrd.GetString("priceRise"); //加价幅度
            itemUpdateRequest.Num = entPrd.GetLong("nums");//商品数量,拍卖商品数量增加必须大于原有数量
            itemUpdateRequest.ValidThru = entPrd.GetLong("validDate"); //商品有效期
            switch (entPrd.GetString("shipWay").Trim())
            {
                case "1":
                    itemUpdateRequest.FreightPayer = "buyer"; break; //运费承担方式：买家承担运费
                case "2":
                    itemUpdateRequest.FreightPayer = "seller"; break; //运费承担方式：卖家承担运费

            }

            switch (entPrd.GetString("useShipTpl").Trim())
            {
                case "true":
                    int shipTplId = entPrd.GetInt("shipTplId");
                    if (shipTplId > 0)
                    {
                        DataUtil.Entity item1 = new DataUtil.Entity("sys_shopShip").FindByKey(shipTplId);
                        if (item1 != null)
                        {
                            itemUpdateRequest.PostageId = item1.GetLong("keys");
                        }
                    }
                    break;
                case "false":
                    itemUpdateRequest.PostageId = 0;
                    break;
            }
            if (entPrd.GetLong("auctionPoint") > 0)
            {
                itemUpdateRequest.AuctionPoint = entPrd.GetLong("auctionPoint");
            }
            if (DataConvert.ToDecimal(entPrd.GetString("weight")) > 0)
            {
                itemUpdateRequest.ItemWeight = entPrd.GetString("weight");
            }
            itemUpdateRequest.PostFee = entPrd.GetString("shipSlow").Trim(); //平邮运费
            itemUpdateRequest.ExpressFee = entPrd.GetString("shipFast").Trim(); //快递运费
            itemUpdateRequest.EmsFee = entPrd.GetString("shipEMS").Trim(); //EMS运费

            switch (entPrd.GetString("onSell").Trim())
            {
                case "0":
                    itemUpdateRequest.ApproveStatus = "onsale"; break;
                case "1":
                    itemUpdateRequest.ApproveStatus = "onsale";
                    DateTime dt = entPrd.GetDate("onSellDate");
                    DateTime scheduleTime = new DateTime(dt.Year, dt.Month, dt.Day, entPrd.GetInt("onSellHour"), entPrd.GetInt("onSellMin"), 0); //设定定时上架时间
                    itemUpdateRequest.ListTime = scheduleTime; break;
                case "2":
                    itemUpdateRequest.ApproveStatus = "instock"; break;
            }
            itemUpdateRequest.HasShowcase = entPrd.GetBoolean("isRmd"); //橱窗推荐 
            itemUpdateRequest.SellPromise = entPrd.GetBoolean("isReturn");//七天退货
            itemUpdateRequest.HasDiscount = entPrd.GetBoolean("discount"); //会员打折
            switch (entPrd.GetString("isTicket").Trim())
            {
                case "0":
                    itemUpdateRequest.HasInvoice = false; //有没发票
                    break;
                case "1":
                    itemUpdateRequest.HasInvoice = true;
                    break;
            }
            switch (entPrd.GetString("isRepair").Trim())
            {
                case "0":
                    itemUpdateRequest.HasWarranty = false; //有没有保修
                    break;
                case "1":
                    itemUpdateRequest.HasWarranty = true;
                    break;
            }
            itemUpdateRequest.OuterId = entPrd.GetString("code").Trim(); //商家编码  
            string strShopSortIds = ToSafeIdList(entPrd.GetString("shopSortIds").Trim(' ', ','));

            string sellerCids = string.Empty;
            if (!string.IsNullOrEmpty(strShopSortIds)&&UploadTask!=null)
            {
                // The shop-category lookup is the same as in AddProduct, and it is skipped when no
                // numeric id remains.
                IList<Entity> lstItemCat = new Entity("sys_shopSort").FindByWhere(string.Format("shopId={0} and isDelete=0 and id in({1})", UploadTask.ShopId, strShopSortIds));
                sellerCids = DbUtil.ConnectValuesWithChar(lstItemCat, "keyInShop", ',', WrapCharType.None, true);
            }
            itemUpdateRequest.SellerCids = sellerCids;//宝贝的店铺类目列表。不同类目间用“，”符合分隔

            //经销商ERP使用
            Entity ent = new Entity("sp_foodSecurity").GetFirstByWhere("itemId = {0}", UploadTask.UploadEntityId);
            if (ent != null)
            {
                itemUpdateRequest.FoodSecurityContact = ent.GetString("contact");
                itemUpdateRequest.FoodSecurityDesignCode = ent.GetString("designCode");
                itemUpdateRequest.FoodSecurityFactory = ent.GetString("factory");
                itemUpdateRequest.FoodSecurityFactorySite = ent.GetString("factorySite");
                itemUpdateRequest.FoodSecurityFoodAdditive = ent.GetString("foodAdditive");
                itemUpdateRequest.FoodSecurityMix = ent.GetString("mix");
                itemUpdateRequest.FoodSecuritySupplier = ent.GetString("supplier");
                itemUpdateRequest.FoodSecurityPeriod = ent.GetString("period");
                itemUpdateRequest.FoodSecurityPlanStorage = ent.GetString("planStorage");
                itemUpdateRequest.FoodSecurityPrdLicenseNo = ent.GetString("prdLicenseNo");
                itemUpdateRequest.FoodSecurityProductDateEnd =
                    ent.GetDate("productDateEnd").ToString("yyyy-MM-dd");
                itemUpdateRequest.FoodSecurityProductDateStart =
                    ent.GetDate("productDateStart").ToString("yyyy-MM-dd");
                itemUpdateRequest.FoodSecurityStockDateEnd =
                    ent.GetDate("stockDateEnd").ToString("yyyy-MM-dd");
                itemUpdateRequest.FoodSecurityStockDateStart =
                    ent.GetDate("stockDateStart").ToString("yyyy-MM-dd");
                itemUpdateRequest.FoodSecurityHealthProductNo = ent.GetString("healthNumber").ToString();
            }
            //查找商品描述
            Entity ent_i = new Entity("sp_itemContent").GetFirstByWhere("itemId={0}", UploadTask.UploadEntityId);
            if (ent_i != null)
            {
                itemUpdateRequest.Desc = ent_i.GetString("content"); //商品描述,表具有长度和格式限制。最长25000字节，且不能含有: javascript、placekitten。
            }
            if (string.IsNullOrEmpty(itemUpdateRequest.Desc))
            {
                throw new Exception("商品描述不能为空");
            }

            string strSql = "select keys from sp_sysSort sp,sys_sysSort sys where sp.itemId={0} and sp.sysSortId=sys.id";
            object objKeys = DbUtil.GetObjectBySql(strSql, UploadTask.UploadEntityId);
            long keys = DataConvert.ToLong(objKeys);
            itemUpdateRequest.Cid = keys;//淘宝分类ID
            List<string> lstProps = new List<string>();
            List<string> lstInputPids = new List<string>();
            List<string> lstInputStr = new List<string>();
            List<string> lstPropertyAlias = new List<string>();
            Dictionary<string, string> dicProValueAndUrl = new Dictionary<string, string>();//自定义属性和属性对应的图片地址
            GetPropertiesInfo(ref lstProps, ref lstInputPids, ref lstInputStr, ref lstPropertyAlias, ref dicProValueAndUrl);

            // Online SKUs are compared with the local property values. A SKU's properties string
            // is recorded when any of its ';'-separated values is missing from lstProps, and each
            // such value is collected once. Example: online "1:2;3:4" with lstProps holding only
            // "1:2" records "3:4" and the whole SKU. A second SKU "5:6;3:4" is then recorded
            // because "3:4" was already collected.
            List<string> lstPropsInSkus = new List<string>();
            List<string> lstPropsValueIdInSkus = new List<string>();
            string[] strPropTemArr = null;
            if (item.Skus != null)
            foreach (Sku sku in item.Skus)
            {
                strPropTemArr = sku.Properties.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string valueID in strPropTemArr)
                {
                    if (lstPropsValueIdInSkus.Contains(valueID))
                    {
                        if (!lstPropsInSkus.Contains(sku.Properties))
                            lstPropsInSkus.Add(sku.Properties);
                        continue;
                    }
                    if (lstProps.Contains(valueID)) continue;
                    else
                    {
                        lstPropsValueIdInSkus.Add(valueID);
                        if (!lstPropsInSkus.Contains(sku.Properties))
                            lstPropsInSkus.Add(sku.Properties);
                    }
                }
            }
            // Collected values are appended to Props, and the recorded SKUs join the SKU lists
            // below. After the update succeeds, RemoveSellProperties deletes those SKUs.
            foreach (string valueID in lstPropsValueIdInSkus)
            {
                lstProps.Add(valueID);
            }
            if (lstProps.Count > 0)
            {
                itemUpdateRequest.Props = DbUtil.ConnectValuesWithChar(lstProps.ToArray(), ';', WrapCharType.None, true); //商品的其他属性，包括无需审核的标准属性和自定义属性
            }
            else
            {
                itemUpdateRequest.Props = string.Empty;
            }
            StringBuilder sbAlias = null;
            if (lstInputPids.Count > 0)
            {
                itemUpdateRequest.InputPids = DbUtil.ConnectValuesWithChar(lstInputPids.ToArray(), ',', WrapCharType.None, true);
            }
            else
            {
                itemUpdateRequest.InputPids = string.Empty;
            }
            // Unlike the add path, separators inside entries are first replaced by full-width
            // ones. Input strings "a,b" and "c" become "a，b,c", and an alias "x;y" becomes "x；y",
            // so each entry stays one field after joining.
            if (lstInputStr.Count > 0)
            {
                sbAlias = new StringBuilder();
                foreach (String str in lstInputStr)
                {
                    sbAlias.Append(str.Replace(',', '，') + ",");
                }
                itemUpdateRequest.InputStr = sbAlias.ToString().Trim(',');
            }
            else
            {
                itemUpdateRequest.InputStr = string.Empty;
            }
            if (lstPropertyAlias.Count > 0)
            {
                sbAlias = new StringBuilder();
                foreach (String str in lstPropertyAlias)
                {
                    sbAlias.Append(str.Replace(';', '；') + ";");
                }
                itemUpdateRequest.PropertyAlias = sbAlias.ToString().Trim(';');
            }
            else
            {
                itemUpdateRequest.PropertyAlias = string.Empty;
            }

            // Local SKUs are appended first. Then each recorded online SKU is appended with the
            // request's Price, which is set only when integrity is "1", and with an empty quantity
            // and outer id.
            List<Sku> lstSku = GetSellProInfo(topClient);
            foreach (Sku sku in lstSku)
            {
                itemUpdateRequest.SkuProperties = string.Concat(itemUpdateRequest.SkuProperties, ",", sku.Properties);
                itemUpdateRequest.SkuPrices = string.Concat(itemUpdateRequest.SkuPrices, ",", sku.Price);
                itemUpdateRequest.SkuQuantities = string.Concat(itemUpdateRequest.SkuQuantities, ",", sku.Quantity);
                itemUpdateRequest.SkuOuterIds = string.Concat(itemUpdateRequest.SkuOuterIds, ",", sku.OuterId);
            }
            foreach (string properties in lstPropsInSkus)
            {
                itemUpdateRequest.SkuProperties = string.Concat(itemUpdateRequest.SkuProperties, ",", properties);
                itemUpdateRequest.SkuPrices = string.Concat(itemUpdateRequest.SkuPrices, ",", itemUpdateRequest.Price);
                itemUpdateRequest.SkuQuantities = string.Concat(itemUpdateRequest.SkuQuantities, ",");
                itemUpdateRequest.SkuOuterIds = string.Concat(itemUpdateRequest.SkuOuterIds, ",");
            }
            ItemUpdateResponse itemUpdateResponse = null;
            itemUpdateResponse = topClient.ExecuteWithRetry(itemUpdateRequest);
            if (itemUpdateResponse == null)
            {
                ExceptionLog.WriteLog("ItemUpdateResponse请求失败");
                throw new Exception("请求失败");
            }
            // A not-found sub code marks the local item deleted. Every error is thrown, so SKU
            // removal and images are skipped.
            if (itemUpdateResponse.IsError)
            {
                string msg = itemUpdateResponse.ErrMsg;
                if (!string.IsNullOrEmpty(itemUpdateResponse.SubErrMsg))
                    msg = itemUpdateResponse.SubErrMsg;
                string subCode = itemUpdateResponse.SubErrCode;
                if (!string.IsNullOrEmpty(subCode))
                {
                    if (subCode.Contains("isv.item-get-service-error:ITEM_NOT_FOUND") || subCode.Contains("isv.item-image-upload-service-error:ITEM_NOT_FOUND"))
                    {
                        msg = "商品不存在";
                        UpdatePrudoctDelState(UploadTask.UploadEntityId);
                    }
                }
                ExceptionLog.WriteLog(msg);
                throw new Exception(msg);
            }
            //删除该商品会使用的销售属性
            RemoveSellProperties(topClient, numIid, lstPropsInSkus);
            // Property images are uploaded only after the item update has succeeded and the SKUs
            // have been removed. An item with none on the platform yet comes back without the list.
            UpdateSellProImages(topClient, numIid, dicProValueAndUrl, item.PropImgs ?? new List<PropImg>());

            //图片上传
            if (entPrd.GetInt("photoModified") == 1)
            {
                // Main images are reconciled only when photoModified is 1. Online images missing
                // locally are deleted first; then local pictures are uploaded or repositioned
                // against the image list fetched at the start.
                UpdatePhotos(topClient, numIid, item.ItemImgs);
            }
        }

        private void DelSpSellPic(ItemGetResponse itemGetResponse, DefaultTopClientExtend topClient)
        {
            List<PropImg> propImgs = itemGetResponse.Item.PropImgs;
            string msg = "";
            ItemPropimgDeleteRequest req = new ItemPropimgDeleteRequest();
            ItemPropimgDeleteResponse resp = null;
            foreach (PropImg p in propImgs)
            {
                req.NumIid = itemGetResponse.Item.NumIid;
                req.Id = p.Id;
                if (req.Id > 0L)
                {
                    resp = topClient.ExecuteWithRetry(req);
                    if (resp.IsError)
                    {
                        msg = resp.ErrMsg;
                        if (!string.IsNullOrEmpty(resp.SubErrMsg))
                            msg = resp.SubErrMsg;
                        ExceptionLog.WriteLog(msg);
                    }
                }
            }
        }

        /// <summary>
        /// 获取提交商品的相关属性信息(包括销售属性，非销售属性，自定义属性)
        /// </summary>
        /// <param name="lstProps">商品的非自定义属性和非销售属性，包括无需审核的标准属性和用户自定义属性</param>
        /// <param name="lstInputPids">用户自行输入的类目属性ID,多个ID用","隔开</param>
        /// <param name="lstInputStr">用户自行输入的子属性名和属性值,多个子属性名和属性值用分号隔开</param>
        /// <param name="lstPropertyAlias">属性值别名</param>
        /// <param name="dicProValueAndUrl">自定义属性和对应的图片地址</param>
        private void GetPropertiesInfo(ref List<String> lstProps, ref List<String> lstInputPids, ref List<String> lstInputStr,
            ref List<String> lstPropertyAlias, ref Dictionary<string, string> dicProValueAndUrl)
        {
            //根据itemId获取属性和属性值,并用规则获取属性和属性值
            EntityCustom cusItemProperty = new EntityCustom();
            // Rows are ordered by isSellPro descending, so sell-property rows, which add their
            // propertyId to sellPros, come before rows with isSellPro false. A valueType 2 row is
            // treated as an alias only if its parentId is already in sellPros.
            string strSql = @"select sp.name,sp.keys,sp.parentId,sp.valueType,sp.isSellPro,sp.parentPropertyValue,p.propertyId,p.value from sp_property p,sys_sysProperty sp where itemId={0} and p.propertyId=sp.id order by isSellPro desc";
            IList<EntityCustom> entCustomItemPropertys = cusItemProperty.FindBySql(strSql, UploadTask.UploadEntityId);
            if (entCustomItemPropertys != null && entCustomItemPropertys.Count > 0)
            {
                List<int> sellPros = new List<int>();
                int propertyId = 0;
                int valueType = 0;
                int parentId = 0;
                string value = string.Empty;
                string parentPropertyValue = string.Empty;
                string keys = string.Empty;
                Dictionary<string, string> dicParentPropertyValueValuesOfInput = new Dictionary<string, string>();
                foreach (EntityCustom customItemProperty in entCustomItemPropertys)
                {
                    if (customItemProperty.GetBoolean("isSellPro"))
                    {
                        propertyId = customItemProperty.GetInt("propertyId");
                        if (!sellPros.Contains(propertyId))
                        {
                            sellPros.Add(propertyId);
                        }
                    }


                    valueType = customItemProperty.GetInt("valueType");
                    value = customItemProperty.GetString("value");
                    // Rows with valueType below 2 put their stored value straight into lstProps.
                    if (valueType < 2)
                    {
                        lstProps.Add(value);
                    }
                    else if (valueType == 2)
                    {
                        // For valueType 2 rows with a sell-property parent, the row becomes the
                        // alias "parentPropertyValue:value". Otherwise, an empty or "0"
                        // parentPropertyValue makes it a custom property whose keys and value have
                        // their commas removed. Any other parentPropertyValue groups the row with
                        // others under that key.
                        parentId = customItemProperty.GetInt("parentId");
                        parentPropertyValue = customItemProperty.GetString("parentPropertyValue");
                        if (sellPros.Contains(parentId))
                        {
                            lstPropertyAlias.Add(parentPropertyValue + ":" + value);
                        }
                        else
                        {
                            keys = customItemProperty.GetString("keys");
                            if (string.IsNullOrEmpty(parentPropertyValue) || parentPropertyValue == "0")
                            {
                                //为属性
                                if (!string.IsNullOrEmpty(keys) && !string.IsNullOrEmpty(value))
                                {
                                    lstInputPids.Add(keys.Replace(",", ""));
                                    lstInputStr.Add(value.Replace(",", ""));
                                }
                            }
                            else
                            {
                                //为属性值
                                bool isFullPropertyValue = parentPropertyValue.IndexOf(keys + ":") >= 0;
                                // isFullPropertyValue is true when parentPropertyValue contains
                                // this row's keys followed by ':'. Full values go in front of the
                                // group text, and other rows are appended as ";name;value". For
                                // group "10:20", a full row "A" stores "A"; a full row "B;C" then
                                // makes "B；C;A"; a non-full row named "N" with value "x" makes
                                // "B；C;A;N;x".
                                if (dicParentPropertyValueValuesOfInput.ContainsKey(parentPropertyValue))
                                {
                                    if (isFullPropertyValue)
                                    {
                                        dicParentPropertyValueValuesOfInput[parentPropertyValue] = value.Replace(";", "；") + ";" + dicParentPropertyValueValuesOfInput[parentPropertyValue];
                                    }
                                    else
                                        dicParentPropertyValueValuesOfInput[parentPropertyValue] = dicParentPropertyValueValuesOfInput[parentPropertyValue] + ";" + customItemProperty.GetString("name") + ";" + value.Replace(";", "；");
                                }
                                else
                                {
                                    if (isFullPropertyValue)
                                        dicParentPropertyValueValuesOfInput[parentPropertyValue] = value;
                                    else
                                        dicParentPropertyValueValuesOfInput[parentPropertyValue] = customItemProperty.GetString("name") + ";" + value;
                                }
                            }
                        }
                    }
                    else if (valueType == 3)
                    {
                        // valueType 3 rows hold an image path keyed by parentPropertyValue. When a
                        // key repeats, the last path is kept, and the map later drives
                        // UpdateSellProImages.
                        parentPropertyValue = customItemProperty.GetString("parentPropertyValue");
                        dicProValueAndUrl[parentPropertyValue] = value;
                    }
                }
                foreach (KeyValuePair<string, string> item in dicParentPropertyValueValuesOfInput)
                {
                    // Each group's key is cut at its first ':', so "10:20" gives "10". A key with
                    // no ':', or with ':' at its start, is used whole. Commas in the text become
                    // spaces, and GetKeyAndFullValue may then replace both parts with the
                    // category's stored key and a longer name chain.
                    int index = item.Key.IndexOf(':');
                    string key = null;
                    if (index > 0)
                    {
                        key = item.Key.Remove(index);
                    }
                    else
                    {
                        key = item.Key;
                    }
                    value = item.Value.Replace(',', ' ');
                    GetKeyAndFullValue(ref key, ref value, item.Key);
                    lstInputPids.Add(key);
                    lstInputStr.Add(value);
                }

            }
        }

        /// <summary>
        /// 通过本商品的类目得到属性和属性值的完整id和Value。
        /// </summary>
        /// <param name="key">属性key或属性值value</param>
        /// <param name="value">属性value或属性值name</param>
        /// <param name="parentPropertyValue">parentPropertyValue格式：属性key:属性值value</param>
        private void GetKeyAndFullValue(ref string key, ref string value, string parentPropertyValue)
        {
            // The item's category is looked up first. The recursive overload then walks upward
            // from the group's parentPropertyValue inside that category.
            string sql = "select sysSortId from sp_sysSort where itemid={0}";
            int sortId = DbUtil.GetIntBySql(sql, UploadTask.UploadEntityId);
            GetKeyAndFullValue(true, sortId, parentPropertyValue, ref key, ref value);
        }

        /// <summary>
        /// Each step finds the first property value of the category whose value equals the given
        /// parentPropertyValue. It takes that property's keys as the key and continues with the
        /// row's own parentPropertyValue. When no row matches, key and value keep what they had,
        /// which also ends the walk.
        /// </summary>
        private void GetKeyAndFullValue(bool isFirst, int sortId, string parentPropertyValue, ref string key, ref string value)
        {
            string strSql = @"select p.keys,p.name,v.name as valueName,parentPropertyValue,value from sys_sysProperty p inner join sys_sysPropertyValue v on p.sortId={0} and p.id=v.propertyId and value = ({1})";
            DataTable dt = DbUtil.FindDtBySql(strSql, sortId, parentPropertyValue);
            if (dt.Rows.Count <= 0)
            {
                return;
            }
            DataRow row = dt.Rows[0];
            key = row["keys"].ToString();
            parentPropertyValue = row["parentPropertyValue"].ToString();
            // The first step adds only the property name, and only when there is a parent. Middle
            // steps add "name;valueName", and the top step (empty or "0" parent) adds valueName
            // and stops. Example: text "x" with the first row named "Size" whose parent row is
            // top-level with valueName "Tops" gives "Tops;Size;x", and the key ends as that top
            // row's keys.
            if (isFirst)
            {
                if (!string.IsNullOrEmpty(parentPropertyValue) && parentPropertyValue != "0")
                {
                    value = row["name"].ToString() + ";" + value;
                }
                GetKeyAndFullValue(false, sortId, parentPropertyValue, ref key, ref value);
            }
            else
            {
                if (string.IsNullOrEmpty(parentPropertyValue) || parentPropertyValue == "0")
                {
                    value = row["valueName"].ToString() + ";" + value;
                    return;
                }
                value = row["name"].ToString() + ";" + row["valueName"].ToString() + ";" + value;
                GetKeyAndFullValue(false, sortId, parentPropertyValue, ref key, ref value);
            }

        }

        //删除商品的属性
        private void RemoveSellProperties(DefaultTopClientExtend topClient, long numIid, List<string> lstNeedRemoveProperties)
        {
            // Each recorded online SKU is deleted by its full properties string, one call at a
            // time. The first error stops the loop and is thrown; a not-found code first marks the
            // local item deleted.
            if (lstNeedRemoveProperties == null || lstNeedRemoveProperties.Count <= 0)
            {
                return;
            }
            //构造删除商品的SKU的服务接口SDK对象
            ItemSkuDeleteRequest itemSkuDeleteRequest = new ItemSkuDeleteRequest();
            itemSkuDeleteRequest.NumIid = numIid;//更新的SKU所属的商品数字ID
            ItemSkuDeleteResponse itemSkuDeleteResponse = null;
            string msg, subCode;
            foreach (string properties in lstNeedRemoveProperties)
            {
                itemSkuDeleteRequest.Properties = properties;
                itemSkuDeleteResponse = topClient.ExecuteWithRetry(itemSkuDeleteRequest);
                if (itemSkuDeleteResponse == null)
                {
                    ExceptionLog.WriteLog("ItemSkuDeleteResponse请求失败");
                    throw new Exception("请求失败");
                }
                if (itemSkuDeleteResponse.IsError)
                {
                    msg = itemSkuDeleteResponse.ErrMsg;
                    if (!string.IsNullOrEmpty(itemSkuDeleteResponse.SubErrMsg))
                        msg = itemSkuDeleteResponse.SubErrMsg;
                    subCode = itemSkuDeleteResponse.SubErrCode;
                    if (!string.IsNullOrEmpty(subCode))
                    {
                        if (subCode.Contains("isv.item-get-service-error:ITEM_NOT_FOUND") || subCode.Contains("isv.item-image-upload-service-error:ITEM_NOT_FOUND"))
                        {
                            msg = "商品不存在";
                            UpdatePrudoctDelState(UploadTask.UploadEntityId);
                        }
                    }
                    ExceptionLog.WriteLog(msg);
                    throw new Exception(msg);
                }
            }
        }




        /// <summary>
        /// 图片更新, 包括图片的添加，删除操作
        /// </summary>
        /// <param name="topClient"></param>
        /// <param name="numIid">商品在网站上面的ID</param>
        /// <param name="lstItemImg">淘宝官方的所有图片集合</param>
        private void UpdatePhotos(DefaultTopClientExtend topClient, long numIid, List<ItemImg> lstItemImg)
        {
            // Local pictures are read in picIndex order, then id order. This order sets the image
            // positions, and the first picture is sent as the major image.
            Entity entPictures = new Entity("sp_pictures");
            string strWhere = "itemId={0} order by picIndex asc,id asc";
            IList<Entity> lstEntPictures = entPictures.FindByWhere(strWhere, UploadTask.UploadEntityId);
            //先删除图片
            DeletePhotos(topClient, numIid, lstItemImg, lstEntPictures);
            //再添加图片
            UploadPhotos(topClient, numIid, lstItemImg, lstEntPictures);
        }

        /// <summary>
        /// 图片更新中的删除操作，删除Ed商品中没有的图片
        /// </summary>
        /// <param name="topClient"></param>
        /// <param name="numIid">商品在网站上面的ID</param>
        /// <param name="lstItemImg">淘宝官方的所有图片集合</param>
        /// <param name="lstEntPictures">本地的所有图片集合</param>
        private void DeletePhotos(DefaultTopClientExtend topClient, long numIid, List<ItemImg> lstItemImg, IList<Entity> lstEntPictures)
        {
            // Nothing is deleted when the platform returned no main images.
            if (lstItemImg == null || lstItemImg.Count <= 0)
            {
                return;
            }
            //不使用秒级缓冲
            topClient = DefaultTopClientExtendFactory.GetTopClient(UploadTask.ShopId, false, false);
            //Ed加到淘宝上面去的所有图片标志
            List<long> lstEdPicKeys = new List<long>();
            // Each local picture's keys column holds the platform image id that UpdatePicRequest
            // saved earlier.
            if (lstEntPictures != null && lstEntPictures.Count > 0)
            {
                foreach (Entity entPictures in lstEntPictures)
                {
                    lstEdPicKeys.Add(entPictures.GetLong("keys"));
                }
            }
            //构造删除商品图片的服务接口SDK对象
            ItemImgDeleteRequest itemImgDeleteRequest = new ItemImgDeleteRequest();
            itemImgDeleteRequest.NumIid = numIid;
            ItemImgDeleteResponse itemImgDeleteResponse = null;
            string msg, subCode;
            foreach (ItemImg itg in lstItemImg)
            {
                // An online image with a positive Id that no local picture holds is deleted. Any
                // error stops the loop and is thrown.
                if (itg.Id > 0L && !lstEdPicKeys.Contains(itg.Id))
                {
                    //如果淘宝服务器端存在此图片，并且Ed端已经删掉此图片，则删掉淘宝服务器端中的图片
                
                    itemImgDeleteRequest.Id = itg.Id;//要删除的商品图片数字ID
                    itemImgDeleteResponse = topClient.ExecuteWithRetry(itemImgDeleteRequest);
                    if (itemImgDeleteResponse == null)
                    {
                        ExceptionLog.WriteLog("ItemImgDeleteResponse请求失败");
                        throw new Exception("请求失败");
                    }
                    if (itemImgDeleteResponse.IsError)
                    {
                        msg = itemImgDeleteResponse.ErrMsg;
                        if (!string.IsNullOrEmpty(itemImgDeleteResponse.SubErrMsg))
                            msg = itemImgDeleteResponse.SubErrMsg;
                        subCode = itemImgDeleteResponse.SubErrCode;
                        if (!string.IsNullOrEmpty(subCode))
                        {
                            if (subCode.Contains("isv.item-get-service-error:ITEM_NOT_FOUND") || subCode.Contains("isv.item-image-upload-service-error:ITEM_NOT_FOUND"))
                            {
                                msg = "商品不存在";
                                UpdatePrudoctDelState(UploadTask.UploadEntityId);
                            }
                        }
                        ExceptionLog.WriteLog(msg);
                        throw new Exception(msg);
                    }
                }
            }
        }

        /// <summary>
        /// 图片更新中的图片添加操作
        /// 图片更新时，批量上传图片是不可靠的，要改用单个上传图片
        /// </summary>
        /// <param name="topClient"></param>
        /// <param name="numIid">商品在网站上面的ID</param>
        /// <param name="lstItemImg">淘宝官方的所有图片集合</param>
        private void UploadPhotos(DefaultTopClientExtend topClient, long numIid, List<ItemImg> lstItemImg)
        {
            string localPath = string.Empty;
            Entity entPictures = new Entity("sp_pictures");
            string strWhere = "itemId={0} order by picIndex asc,id asc";
            IList<Entity> lstEntPictures = entPictures.FindByWhere(strWhere, UploadTask.UploadEntityId);
            // Files are compressed in place before the upload. The first picture is compressed
            // when it is over 500 KB (512000 bytes), and the rest when over 1 MB (1048576 bytes);
            // lstEntPictures.IndexOf finds the first one.
            foreach (Entity ent in lstEntPictures)
            {
                localPath = AppConfig.CurrentDomainDirectory + ent.GetString("localpath");

                FileInfo fileInfo = new FileInfo(localPath);//构造文件信息，用于修改图片大小
                if (lstEntPictures.IndexOf(ent) == 0)
                {
                    if (fileInfo.Length > (1024 * 500))
                    {
                        ImageCompress.ChangeImage(localPath, 1024 * 500, localPath, true);//压缩图片大小
                    }
                }
                else
                {
                    if (fileInfo.Length > (1024 * 1024))
                    {
                        ImageCompress.ChangeImage(localPath, 1024 * 1024, localPath, true);//压缩图片大小
                    }
                }
            }
            UploadPhotos(topClient, numIid, lstItemImg, lstEntPictures);
        }
        /// <summary>
        /// 图片更新中的图片添加操作
        /// 图片更新时，批量上传图片是不可靠的，要改用单个上传图片
        /// </summary>
        /// <param name="topClient"></param>
        /// <param name="numIid">商品在网站上面的ID</param>
        /// <param name="lstItemImg">淘宝官方的所有图片集合</param>
        /// <param name="lstEntOldPictures">本地的所有图片集合</param>
        private void UploadPhotos(DefaultTopClientExtend topClient, long numIid, List<ItemImg> lstItemImg, IList<Entity> lstEntOldPictures)
        {
            if (lstEntOldPictures == null || lstEntOldPictures.Count <= 0)
            {
                return;
            }
            //使用秒级缓冲
            topClient = DefaultTopClientExtendFactory.GetTopClient(UploadTask.ShopId, false, false, true, true);

            //Ed加到淘宝上面去的所有图片标志
            List<long> lstEdPicKeys = new List<long>();
            // The ids of the main images currently online are used to tell which local pictures
            // are already there.
            if (lstItemImg != null && lstItemImg.Count > 0)
            {
                foreach (ItemImg itg in lstItemImg)
                {
                    lstEdPicKeys.Add(itg.Id);
                }
            }
            //构造上传商品的主图的服务接口SDK对象
            ItemImgUploadRequest itemImgUploadRequest = new ItemImgUploadRequest();
            itemImgUploadRequest.NumIid = numIid;
            FileItem fileItem = null;
            long picKeys = 0L;
            long indexID = 0;
            string fullPath = string.Empty;
            FileInfo fileInfo = null;
            //最多上传5张图片
            foreach (Entity ent in lstEntOldPictures)
            {
                picKeys = ent.GetLong("keys");
                // Position 0 is sent as the major image, and every later position as a normal
                // image.
                if (indexID == 0L)
                    itemImgUploadRequest.IsMajor = true;
                else
                    itemImgUploadRequest.IsMajor = false;
                // A local picture whose saved key is still online is sent with that Id, its
                // current position and no image file.
                if (picKeys > 0L && lstEdPicKeys.Contains(picKeys))
                {
                    //如果淘宝服务器端存在此图片，并且Ed端没有更改此图片，则不处理此图片
                    itemImgUploadRequest.Id = picKeys;
                    itemImgUploadRequest.Position = indexID;
                    itemImgUploadRequest.Image = null;
                }
                else
                {
                    // Otherwise the file must exist and is compressed with the same limits as the
                    // other overload: 500 KB for position 0 and 1 MB for later positions.
                    fullPath = AppConfig.CurrentDomainDirectory + ent.GetString("localPath");
                    if (!File.Exists(fullPath))
                    {
                        ExceptionLog.WriteLog("第" + indexID + "张图片不存在");
                        throw new Exception("第" + indexID + "张图片不存在");
                    }
                    fileInfo = new FileInfo(fullPath);
                    if (indexID > 0)
                    {
                        if (fileInfo.Length > (1024 * 1024))
                        {
                            ImageCompress.ChangeImage(fullPath, 1024 * 1024, fullPath, true);//压缩图片大小
                        }
                    }
                    else
                    {
                        if (fileInfo.Length > (1024 * 500))
                        {
                            ImageCompress.ChangeImage(fullPath, 1024 * 500, fullPath, true);//压缩图片大小
                        }
                    }

                    itemImgUploadRequest.Position = indexID;
                    fileItem = new FileItem(fullPath);
                    itemImgUploadRequest.Image = fileItem;
                    
                }
                // Each picture is sent before the next one is prepared, so an error stops the
                // remaining pictures.
                UpdatePicRequest(itemImgUploadRequest, topClient, ent, 0);
                indexID++;
                // At most five pictures are sent; later rows are not sent.
                if (indexID >= 5)
                    break;
            }
        }

        /// <summary>
        /// Sends one main-image upload and stores the returned image Id and Url back on the local
        /// picture row. The attemptCount counter counts attempts: it is raised on entry, so the first call
        /// runs with 1. A retry happens only while attemptCount is below 3, which allows at most three
        /// attempts in total.
        /// </summary>
        private void UpdatePicRequest(ItemImgUploadRequest itemImgUploadRequest, DefaultTopClientExtend topClient, Entity entOldPictures, int attemptCount)
        {
            attemptCount++;
            ItemImgUploadResponse itemImgUploadResponse = null;
            itemImgUploadResponse = topClient.ExecuteWithRetry(itemImgUploadRequest);
            if (itemImgUploadResponse == null)
            {
                ExceptionLog.WriteLog("ItemImgUploadResponse请求失败");
                throw new Exception("请求失败");
            }
            if (itemImgUploadResponse.IsError)
            {
                string errorMsg = itemImgUploadResponse.ErrMsg;
                if (!string.IsNullOrEmpty(itemImgUploadResponse.SubErrMsg))
                {
                    errorMsg = itemImgUploadResponse.SubErrMsg;
                }
                // The sub code is appended to the message text, so the checks below can match
                // codes and messages in one string.
                errorMsg += itemImgUploadResponse.SubErrCode;
                // A reply with the one-second ban text is retried after a 2-second pause while the
                // attempt limit allows.
                if (errorMsg.Contains("This ban will last for 1 more seconds") && attemptCount < 3)
                {
                    Thread.Sleep(2000);
                    UpdatePicRequest(itemImgUploadRequest, topClient, entOldPictures, attemptCount);
                    return;
                }
                // Size-limit and picture-service errors are logged and retried after 2 seconds,
                // within the same attempt limit.
                if (errorMsg.Contains("主图大于500K，其他图大于1M") || errorMsg.Contains("isv.picture-service-error"))
                {
                    if (attemptCount < 3)
                    {
                        Renrafen.CommonUtil.Log.WriteLog(errorMsg);
                        Thread.Sleep(2000);
                        UpdatePicRequest(itemImgUploadRequest, topClient, entOldPictures, attemptCount);
                        return;
                    }
                }
                // This is reached only after the retries above have run out (attemptCount is 3). The same
                // size or picture-service error is then raised instead of being retried again.
                if (errorMsg.Contains("主图大于500K，其他图大于1M") || errorMsg.Contains("isv.picture-service-error"))
                {
                    Renrafen.CommonUtil.Log.WriteLog(errorMsg);
                    throw new Exception(errorMsg + "主图失败");
                }

                // When the picture space is full, every pending task detail with this operate code
                // and shop is given state 4 and the message before the error is thrown.
                if (errorMsg.Contains("容量不足") || errorMsg.Contains("PICTURE_OVER_AVAILSPACE"))
                {
                    errorMsg = "淘宝图片空间已满，请扩容图片空间或清理未被引用图片后，再进行搬家";
                    ChangeUploadState(operateCode, 4, errorMsg, ShopId);
                    NetShopEngine.ExceptionLog.WriteLog(errorMsg);
                    throw new Exception(errorMsg);
                }
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    // A not-found code marks the local item deleted and is thrown as "item does
                    // not exist".
                    if (errorMsg.Contains("isv.item-get-service-error:ITEM_NOT_FOUND") || errorMsg.Contains("isv.item-image-upload-service-error:ITEM_NOT_FOUND"))
                    {
                        errorMsg = "商品不存在";
                        UpdatePrudoctDelState(UploadTask.UploadEntityId);
                        NetShopEngine.ExceptionLog.WriteLog(errorMsg);
                        throw new Exception(errorMsg);
                    }
                }

                ExceptionLog.WriteLog(errorMsg);
                // Other errors are thrown, with any remaining ban text replaced by a
                // try-again-later hint.
                throw new Exception(errorMsg.Replace("This ban will last for 1 more seconds", "上传商品主题失败，请过会重试！"));
            }
            // Only a successful response reaches here. The returned image Id and Url are saved on
            // the local picture row, and DeletePhotos and the next upload compare against that Id.
            // Retries return right after their recursive call, so the save happens once, in the
            // attempt that succeeded.
            entOldPictures["keys"] = itemImgUploadResponse.ItemImg.Id;
            entOldPictures["url"] = itemImgUploadResponse.ItemImg.Url;
            entOldPictures.UpdateByKey();
        }

        /// <summary>
        /// 获取此商品已经选取的自定义销售属性
        /// </summary>
        /// <param name="topClient"></param>
        /// <returns></returns>
        private List<Sku> GetSellProInfo(DefaultTopClientExtend topClient)
        {
            List<Sku> lstSku = new List<Sku>();
            // Each sp_sellProperty row of the item becomes one SKU. An item with no rows gives an
            // empty list, and no SKU fields are added.
            IList<Entity> lstEntSellPro = new Entity("sp_sellProperty").FindByWhere("itemId={0}", UploadTask.UploadEntityId);
            if (lstEntSellPro == null || lstEntSellPro.Count <= 0)
            {
                return lstSku;
            }
            string sellProInfos = string.Empty;
            Sku sku = null;
            // The cache is shared by every row in this call, so each property value id is looked
            // up in the database at most once.
            Dictionary<string, string> dicProValueIdAndValue = new Dictionary<string, string>();
            foreach (Entity ent in lstEntSellPro)
            {
                sku = new Sku();
                sellProInfos = ent.GetString("sellProInfos").Trim();
                // Properties are rebuilt from sellProInfos as ';'-joined value texts. Quantity
                // comes from nums; price and code are trimmed.
                sku.Properties = GetPropertiesBySellProInfos(sellProInfos, ref dicProValueIdAndValue);
                sku.Quantity = ent.GetLong("nums");//可销售新品数量。必须大于0	
                sku.Price = ent.GetString("price").Trim();//最多支持10位整数，2位小数。单价大于0
                sku.OuterId = ent.GetString("code").Trim();//最大长度64字节
                lstSku.Add(sku);
            }
            return lstSku;
        }

        private string GetPropertiesBySellProInfos(string sellProInfos, ref Dictionary<string, string> dicProValueIdAndValue)
        {
            string properties = string.Empty;
            if (string.IsNullOrEmpty(sellProInfos))
            {
                return properties;
            }
            List<string> lstProValueIds = new List<string>();
            string valueName = string.Empty;
            string proValueId = string.Empty;
            Entity entSysPropertyValue = null;
            // sellProInfos is read as '|'-separated "number:number" pairs, and a '|' is added in
            // front so the first pair matches too. For "1:11|2:22" the captured ids are "11" and
            // "22". Each id's value column from sys_syspropertyvalue is collected and the results
            // are joined with ';'.
            string strParten = @"\|\d*:(?<proValueId>\d*)";
            Regex regex = new Regex(strParten, RegexOptions.IgnoreCase);
            MatchCollection matches = Regex.Matches("|" + sellProInfos, strParten, RegexOptions.IgnoreCase);
            foreach (Match match in matches)
            {
                if (match.Success && match.Groups["proValueId"].Success)
                {
                    proValueId = match.Groups["proValueId"].Value;
                    if (dicProValueIdAndValue.ContainsKey(proValueId))
                    {
                        valueName = dicProValueIdAndValue[proValueId];
                    }
                    else
                    {
                        entSysPropertyValue = new Entity("sys_syspropertyvalue").FindByKey(proValueId);
                        if (entSysPropertyValue != null)
                        {
                            valueName = entSysPropertyValue.GetString("value");
                            dicProValueIdAndValue[proValueId] = valueName;
                        }
                        else
                        {
                            // An id with no sys_syspropertyvalue row stops the whole SKU build
                            // with an incomplete-category-data error.
                            ExceptionLog.WriteLog("该类目的基础数据不完整");
                            throw new Exception("该类目的基础数据不完整");
                        }
                    }
                    lstProValueIds.Add(valueName);
                }
            }
            return DbUtil.ConnectValuesWithChar(lstProValueIds.ToArray(), ';', WrapCharType.None, true);
        }


        /// <summary>
        /// 更新销售属性图片
        /// </summary>
        /// <param name="topClient"></param>
        /// <param name="numIid"></param>
        /// <param name="dicProValueAndUrl"></param>
        private void UpdateSellProImages(DefaultTopClientExtend topClient, long numIid, Dictionary<string, string> dicProValueAndUrl)
        {
            // Used on the add path. Every map entry is uploaded as a new property image. An empty
            // path or a missing file throws, and files over 1 MB are compressed in place first.
            if (dicProValueAndUrl == null || dicProValueAndUrl.Count <= 0)
            {
                return;
            }
            topClient = DefaultTopClientExtendFactory.GetTopClient(UploadTask.ShopId, false, false, true, true);
            ItemPropimgUploadRequest itemPropimgUploadRequest = new ItemPropimgUploadRequest();
            itemPropimgUploadRequest.NumIid = numIid;

            FileItem fileItem = null;
            string fullPath = string.Empty;
            foreach (string key in dicProValueAndUrl.Keys)
            {
                Renrafen.CommonUtil.Log.WriteLog(dicProValueAndUrl[key]);
                if (string.IsNullOrEmpty(dicProValueAndUrl[key]))
                {
                    ExceptionLog.WriteLog("自定义属性的图片不存在");
                    throw new Exception("自定义属性的图片不存在");
                }
                fullPath = AppConfig.CurrentDomainDirectory + dicProValueAndUrl[key];
                if (!File.Exists(fullPath))
                {
                    ExceptionLog.WriteLog("自定义属性的图片不存在");
                    throw new Exception("自定义属性的图片不存在");
                }
                FileInfo fileInfo = new FileInfo(fullPath);
                if (fileInfo.Exists && fileInfo.Length > (1024 * 1024))
                {
                    ImageCompress.ChangeImage(fullPath, 1024 * 1024, fullPath, true);//压缩图片大小
                }
                itemPropimgUploadRequest.Properties = key;//属性
                fileItem = new FileItem(fullPath);
                itemPropimgUploadRequest.Image = fileItem;
                // Both the file item and the raw bytes read from the same compressed file are set
                // on the request.
                itemPropimgUploadRequest.ContentByte = ImageCompress.GetImageToByteArrayByFile(fullPath);
                UpdateSellProImagesRequest(topClient, itemPropimgUploadRequest, 0);
            }
        }

        /// <summary>
        /// An error's SubErrMsg, when given, replaces ErrMsg as the text that the retry and failure
        /// branches below test and throw. attemptCount is raised only on errors,
        /// so the first retry runs with 1 and at most three attempts are made.
        /// </summary>
        private void UpdateSellProImagesRequest(DefaultTopClientExtend topClient, ItemPropimgUploadRequest itemPropimgUploadRequest, int attemptCount)
        {
            ItemPropimgUploadResponse itemPropimgUploadResponse = null;
            itemPropimgUploadResponse = topClient.ExecuteWithRetry(itemPropimgUploadRequest);
            if (itemPropimgUploadResponse == null)
            {
                ExceptionLog.WriteLog("ItemPropimgUploadResponse请求失败");
                throw new Exception("请求失败");
            }
            if (itemPropimgUploadResponse.IsError)
            {
                attemptCount++;
                string errorMsg = itemPropimgUploadResponse.ErrMsg;
                string subCode = itemPropimgUploadResponse.SubErrCode;
                if (!string.IsNullOrEmpty(itemPropimgUploadResponse.SubErrMsg))
                {
                    errorMsg = itemPropimgUploadResponse.SubErrMsg;
                }
                if (errorMsg.Contains("主图大于500K，其他图大于1M") || errorMsg.Contains("isv.picture-service-error"))
                {
                    if (attemptCount < 3)
                    {
                        Renrafen.CommonUtil.Log.WriteLog(errorMsg);
                        Thread.Sleep(2000);
                        UpdateSellProImagesRequest(topClient, itemPropimgUploadRequest, attemptCount);
                        return;
                    }
                }
                if (errorMsg.Contains("主图大于500K，其他图大于1M") || errorMsg.Contains("isv.picture-service-error"))
                {
                    Renrafen.CommonUtil.Log.WriteLog(errorMsg);
                    throw new Exception("商品上传成功销售属性部分图片上传失败" + errorMsg);
                }
                // A full picture space is detected from the message or from the sub code. Pending
                // task details with this operate code and shop are then given state 4 and the
                // message, and the error is thrown.
                if (errorMsg.Contains("容量不足") || errorMsg.Contains("PICTURE_OVER_AVAILSPACE") || (subCode != null && subCode.Contains("PICTURE_OVER_AVAILSPACE")))
                {
                    errorMsg = "淘宝图片空间已满，请扩容图片空间或清理未被引用图片后，再进行搬家";
                    ChangeUploadState(operateCode, 4, errorMsg, ShopId);
                    throw new Exception(errorMsg);
                }
                if (!string.IsNullOrEmpty(subCode))
                {
                    // A not-found code marks the local item deleted and returns without throwing,
                    // so the caller's loop goes on to the next image.
                    if (subCode.Contains("isv.item-get-service-error:ITEM_NOT_FOUND") || subCode.Contains("isv.item-image-upload-service-error:ITEM_NOT_FOUND"))
                    {
                        errorMsg = "商品不存在";
                        UpdatePrudoctDelState(UploadTask.UploadEntityId);
                        return;
                    }
                }
                // The logged text is the response's ErrMsg, while the thrown text is errorMsg,
                // which may be SubErrMsg.
                ExceptionLog.WriteLog(itemPropimgUploadResponse.ErrMsg);

                throw new Exception(errorMsg);
            }
        }
        /// <summary>
        /// 更新销售属性图片
        /// </summary>
        /// <param name="topClient"></param>
        /// <param name="numIid"></param>
        /// <param name="dicProValueAndUrl">本地销售属性的信息</param>
        /// <param name="propImgList">淘宝销售属性的图片信息</param>
        private void UpdateSellProImages(DefaultTopClientExtend topClient, long numIid, Dictionary<string, string> dicProValueAndUrl, List<PropImg> propImgList)
        {
            if (dicProValueAndUrl == null || dicProValueAndUrl.Count <= 0)
            {
                return;
            }
            topClient = DefaultTopClientExtendFactory.GetTopClient(UploadTask.ShopId, false, false, true, true);
            ItemPropimgUploadRequest itemPropimgUploadRequest = new ItemPropimgUploadRequest();
            itemPropimgUploadRequest.NumIid = numIid;
            FileItem fileItem = null;
            string fullPath = string.Empty;
            List<PropImg> lstDelTaobaoProPic = new List<PropImg>();

            //压缩处理
            foreach (string key in dicProValueAndUrl.Keys)
            {
                fullPath = AppConfig.CurrentDomainDirectory + dicProValueAndUrl[key];
                FileInfo fileInfo = new FileInfo(fullPath);
                // All local property images are compressed first when over 1 MB.
                if (fileInfo.Length > (1024 * 1024))
                {
                    ImageCompress.ChangeImage(fullPath, 1024 * 1024, fullPath, true);//压缩图片大小
                }
            }

            // An online property image whose Properties key is in the local map is replaced in
            // place using its Id. The key is then removed from the map, and the image is
            // remembered as already used.
            foreach (PropImg propImg in propImgList)
            {
                if (dicProValueAndUrl.ContainsKey(propImg.Properties))
                {
                    if (string.IsNullOrEmpty(dicProValueAndUrl[propImg.Properties]))
                    {
                        ExceptionLog.WriteLog("自定义属性的图片不存在");
                        throw new Exception("自定义属性的图片不存在");
                    }
                    fullPath = AppConfig.CurrentDomainDirectory + dicProValueAndUrl[propImg.Properties];
                    if (!File.Exists(fullPath))
                    {
                        ExceptionLog.WriteLog("自定义属性的图片不存在");
                        throw new Exception("自定义属性的图片不存在");
                    }
                    itemPropimgUploadRequest.Properties = propImg.Properties;//属性
                    fileItem = new FileItem(fullPath);
                    itemPropimgUploadRequest.Image = fileItem;
                    itemPropimgUploadRequest.Id = propImg.Id;
                    itemPropimgUploadRequest.ContentByte = ImageCompress.GetImageToByteArrayByFile(fullPath);
                    UpdateSellProImagesRequest(topClient, itemPropimgUploadRequest, 0);
                    dicProValueAndUrl.Remove(propImg.Properties);
                    lstDelTaobaoProPic.Add(propImg);
                }
            }

            // Remaining local entries are new property values. Used online images are dropped from
            // propImgList, and each remaining entry reuses the Id of the next leftover online
            // image (removing it) or 0 when none are left. Example: local A, B, C and online A, D:
            // A replaces its own image, B reuses D's Id, and C is sent with Id 0.
            if (dicProValueAndUrl.Count > 0)
            {
                foreach (PropImg propImg in lstDelTaobaoProPic)
                {
                    propImgList.Remove(propImg);
                }
                foreach (string key in dicProValueAndUrl.Keys)
                {
                    if (string.IsNullOrEmpty(dicProValueAndUrl[key]))
                    {
                        ExceptionLog.WriteLog("自定义属性的图片不存在");
                        throw new Exception("自定义属性的图片不存在");
                    }
                    fullPath = AppConfig.CurrentDomainDirectory + dicProValueAndUrl[key];
                    if (!File.Exists(fullPath))
                    {
                        ExceptionLog.WriteLog("自定义属性的图片不存在");
                        throw new Exception("自定义属性的图片不存在");
                    }
                    itemPropimgUploadRequest.Properties = key;//属性
                    fileItem = new FileItem(fullPath);
                    itemPropimgUploadRequest.Image = fileItem;
                    itemPropimgUploadRequest.Id = 0;
                    if (propImgList.Count > 0)
                    {
                        itemPropimgUploadRequest.Id = propImgList[0].Id;
                        propImgList.Remove(propImgList[0]);
                    }
                    UpdateSellProImagesRequest(topClient, itemPropimgUploadRequest, 0);
                }
            }
        }

        private void ChangeUploadState(string dataOperateCode, int uploadState, string message, int changeShopId)
        {
            // Only rows still at uploadState 0 for this operate code and shop are updated. They
            // get the given state, the message and both time stamps.
            Entity entity = new Entity("sys_uploadTaskDetail");
            entity["uploadState"] = uploadState;
            entity["uploadFailMsg"] = message;
            entity["modifyTime"] = DateTime.Now;
            entity["stateChangeTime"] = DateTime.Now;
            entity.UpdateByWhere("dataOperateCode={0} and uploadState=0 and shopId={1}", dataOperateCode, changeShopId);
        }

        private void UploadStateBySortKeys(string dataOperateCode, int uploadState, string message, int changeShopId, long keys)
        {
            // Finds the sys_syssort row (sysid 1) whose keys equal the platform category; with
            // none, nothing is updated.
            DataTable dt = DbUtil.FindDtBySql("select id,path from sys_syssort where keys='" + keys.ToString() + "' and sysid=1");
            if (dt.Rows.Count <= 0) return;
            int id = DataConvert.ToInt(dt.Rows[0]["id"]);
            string ids = string.Empty;
            string parentIds = DataConvert.ToString(dt.Rows[0]["path"]).Trim();
            int i = 0;
            if (string.IsNullOrEmpty(parentIds))
            {
                ids = id.ToString();
            }
            else
            {
                // The search is widened to every category whose path starts with the first
                // '>'-separated segment of this row's path. For path "A>B>C", all rows whose path
                // starts with "A" are included. An empty path, or no matching rows, keeps only the
                // category itself.
                string[] arry = parentIds.Split(new char[1] { '>' }, StringSplitOptions.RemoveEmptyEntries);
                if (arry.Length >= 1)
                {
                    dt = DbUtil.FindDtBySql("select id from sys_syssort where path like '" + DbUtil.OerateSpecialChar(arry[0]) + "%' and sysid=1");
                    if (dt.Rows.Count <= 0)
                    {
                        ids = id.ToString();
                    }
                    else
                    {
                        for (i = 0; i < dt.Rows.Count; i++)
                        {
                            if (string.IsNullOrEmpty(ids))
                            {
                                ids = DataConvert.ToString(dt.Rows[i]["id"]);
                            }
                            else
                            {
                                ids = ids + "," + DataConvert.ToString(dt.Rows[i]["id"]);
                            }
                        }
                    }

                }
                else
                {
                    ids = id.ToString();
                }
            }
            if (string.IsNullOrEmpty(ids))
            {
                ids = id.ToString();
            }
            // This shop's items in the collected categories are gathered. Their pending task
            // details (state 0, current operate code) then get the given state, message and time
            // stamps.
            dt = DbUtil.FindDtBySql("select itemId from sp_sysSort where syssortid in (" + ids + ") and shopId=" + changeShopId);
            string itemIds = string.Empty;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                if (string.IsNullOrEmpty(itemIds))
                {
                    itemIds = DataConvert.ToString(dt.Rows[i]["itemId"]);
                }
                else
                {
                    itemIds = itemIds + "," + DataConvert.ToString(dt.Rows[i]["itemId"]);
                }
            }
            if (string.IsNullOrEmpty(itemIds))
            {
                return;
            }
            string strWhere = "shopId={0} and uploadState=0 and dataOperateCode={1} and uploadEntityId in(" + itemIds + ")";
            Entity entity = new Entity("sys_uploadTaskDetail");
            entity["uploadState"] = uploadState;
            entity["uploadFailMsg"] = message;
            entity["modifyTime"] = DateTime.Now;
            entity["stateChangeTime"] = DateTime.Now;
            entity.UpdateByWhere(strWhere, changeShopId, operateCode);
        }
        /// <summary>
        /// 将商品标记为已删除
        /// </summary>
        /// <param name="itemId">商品Id</param>
        private void UpdatePrudoctDelState(int itemId)
        {
            // Marks the item deleted: sets del = 1 and modifyDate on the sp_item row with that id.
            Entity entity = new Entity("sp_item");
            entity["id"] = itemId;
            entity["del"] = 1;
            entity["modifyDate"] = DateTime.Now;
            entity.UpdateByKey();
        }
        #endregion
        /// <summary>
        /// Set by Begin on the add and update paths. ChangeUploadState and UploadStateBySortKeys
        /// use it to pick which task details to update.
        /// </summary>
        private string operateCode = string.Empty;
        /// <summary>
        /// Static, so it is shared by every instance in the process. AddProduct sets it on the
        /// IC_IFD_CHECK_ERROR sub code, and no code in this class sets it back to false.
        /// </summary>
        private static bool HasIC_IFD_CHECK_ERROR = false;
        /// <summary>
        /// The sub code that AddProduct compares against a TopApiException's response.
        /// </summary>
        private static readonly string IC_IFD_CHECK_ERROR = "isv.item-add-service-error:IC_IFD_CHECK_ERROR";

        /// <summary>
        /// Static and initially true, so every add or update checks picture space until
        /// CheckPicIsFull reports enough. A later out-of-space result inside that method sets it
        /// true again.
        /// </summary>
        private static bool _isNeedCheckPicFull = true;
    }
}
