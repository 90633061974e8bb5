/*
 * Pushes one local QQ item, identified by the upload task, to the remote shop API as a create,
 * update, delete, list or delist operation, and records the outcome locally. Begin picks the path
 * from the task's operate code. Create and update first run the product checker, then send the add
 * or modify SKU request followed by the detail and picture uploads. Delete, list and delist only
 * change the sale state of each stock row. Each API path returns an UploadMessage that Begin
 * passes to SaveUploadRs, which updates the item and its queue row. The private helpers load the
 * item's stock, detail, picture and property rows by item id, turn them into request objects, and
 * pass UploadTask.ShopId to every remote call to choose the shop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NetShop;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.OperateUtil.ObdeVio;
using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;
using SelneNo;
using SelneNo.Request;
using SelneNo.Response;

namespace NetShop.Synch
{

    #region 上传QQ商品
    //SC00033– 商品的创建/修改/删除 QQ
    public class UploadOfQQProduct : IQQUpload
    {
        #region 属性
        /// <summary>
        /// 上传任务信息
        /// </summary>
        public IUploadTask UploadTask { get; set; }
        #endregion

        #region 对象实例
        /// <summary>
        /// QQAPI服务
        /// </summary>
        private QQAPIService qqAPIService = new QQAPIService();
        /// <summary>
        /// Both helpers are created once per instance. The API service receives the shop on each
        /// call through UploadTask.ShopId rather than at construction, and the checker is used only
        /// by CheckQQProduct.
        /// </summary>
        private CheckProductOfObdeVio checkProduct = new CheckProductOfObdeVio();
        #endregion

        #region 构造函数
        /// <summary>
        /// The task is not a constructor argument, so UploadTask must be assigned before Begin is
        /// called; Begin reads it on its first line.
        /// </summary>
        public UploadOfQQProduct() { }
        #endregion

        #region 实现接口
        public void Begin()
        {
            Entity entQQItem = new Entity("qq_item").FindByKey(UploadTask.UploadEntityId);
            ProductOperate productOperate = new ProductOperate();
            string checkMessage = string.Empty;
            UploadMessage returnMessage = null;
            // skuId is declared outside the try because, after the switch, it is replaced by the
            // id from the result and then passed to SaveUploadRs.
            long skuId = 0;
            try
            {
                // A missing item throws into the generic catch below, which only logs it. With
                // returnMessage still null and checkMessage empty, Begin then returns without
                // saving anything and without throwing.
                if (entQQItem == null)
                {
                    ExceptionLog.WriteLog("未找到该商品");
                    throw new Exception("未找到该商品");
                }
                skuId = entQQItem.GetLong("skuId");
                switch (UploadTask.DataOperateCode)
                {
                    case "product_add":

                        checkMessage = this.CheckQQProduct(entQQItem);
                        if (string.IsNullOrEmpty(checkMessage))
                        {
                            // An add whose item already holds a nonzero skuId is sent as an
                            // update. For example, if AddSku returns 9001 but the detail upload
                            // fails, SaveUploadRs still stores 9001, and the next product_add
                            // calls UpdateQQItem instead of creating the SKU again.
                            if (skuId == 0) returnMessage = this.AddQQItem(entQQItem);  //创建QQ商品
                            else returnMessage = this.UpdateQQItem(entQQItem, skuId);  //修改QQ商品
                        }
                        break;
                    case "product_update":

                        checkMessage = this.CheckQQProduct(entQQItem);
                        if (string.IsNullOrEmpty(checkMessage))
                        {
                            // The stored skuId is passed as is, even when it is 0; this case does
                            // not check it.
                            returnMessage = this.UpdateQQItem(entQQItem, skuId);  //修改QQ商品
                        }
                        break;
                    case "product_delete":    //删除商品
                        // Delete, list and delist all go through DelQQItem, which turns the
                        // operate code into a stock sale state.
                        returnMessage = this.DelQQItem(entQQItem, skuId, UploadTask.DataOperateCode);
                        break;
                    case "product_enlist":    //上架商品
                        returnMessage = this.DelQQItem(entQQItem, skuId, UploadTask.DataOperateCode);
                        break;
                    case "product_delist":    //下架商品
                        returnMessage = this.DelQQItem(entQQItem, skuId, UploadTask.DataOperateCode);
                        break;
                    default:
                        // An unknown code is handled like a missing item: it is logged by the
                        // generic catch and swallowed.
                        ExceptionLog.WriteLog("操作类型错误");
                        throw new Exception("操作类型错误");
                }
            }
            catch (NetShop.OperateUtil.TopApiException ex)
            {
                // Only this API exception type reaches the caller from inside the try; every other
                // exception is logged and swallowed below.
                throw ex;
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }

            // At most one of the two blocks below runs. Add and update call the API only when
            // checkMessage is empty, and the other cases never set checkMessage. Each failure
            // branch saves the error first and then throws, so the queue row is marked before the
            // caller sees the exception.
            if (returnMessage != null)
            {
                // For add, OnlineKey holds the new SKU id, or 0 when AddSku itself failed. For
                // update, it holds the id from the ModifySku response, or the stored id when that
                // call failed.
                skuId = DataConvert.ToLong(returnMessage.OnlineKey);
                if (returnMessage.IsOk)
                {
                    SaveUploadRs(skuId, UploadTask.DataOperateCode, UploadTask.OperateId, entQQItem, ""); //保存上传结果
                }
                else
                {
                    Log.WriteLog(returnMessage.ErrorMessage);
                    SaveUploadRs(skuId, UploadTask.DataOperateCode, UploadTask.OperateId, entQQItem, returnMessage.ErrorMessage);
                    throw new Exception(returnMessage.ErrorMessage);
                }
            }
            // A failed check means nothing was sent. The checker's message is stored on the queue
            // row together with the skuId still held from the item, and then thrown.
            if (!string.IsNullOrEmpty(checkMessage))
            {
                ExceptionLog.WriteLog(checkMessage);
                SaveUploadRs(skuId, UploadTask.DataOperateCode, UploadTask.OperateId, entQQItem, checkMessage);
                throw new Exception(checkMessage);
            }

        }
        #endregion

        /// <summary>
        /// Loads the item's detail row and its picture, stock and property rows by item id, then
        /// passes them with the "&amp;" argument to CheckQQItem. That method reports problems
        /// through the ref string. An empty return means the item passed and Begin may call the
        /// API; a null item returns a fixed message and so counts as a failure.
        /// </summary>
        private string CheckQQProduct(Entity entQQItem)
        {
            string msg = string.Empty;
            if (entQQItem == null)
                return "获取QQ商品信息失败";
            Entity qq_itemDetail = new Entity("qq_itemDetail").GetFirstByWhere("itemId = {0}", entQQItem.GetInt("id"));
            IList<Entity> qq_itemPic = new Entity("qq_itemPic").FindByWhere("itemId = {0}", entQQItem.GetInt("id"));
            IList<Entity> qq_itemStock = new Entity("qq_itemStock").FindByWhere("itemId = {0}", entQQItem.GetInt("id"));
            IList<Entity> qq_itemProperty = new Entity("qq_itemProperty").FindByWhere("itemId = {0}", entQQItem.GetInt("id"));
            checkProduct.CheckQQItem(entQQItem, qq_itemDetail, qq_itemPic, qq_itemStock, qq_itemProperty, "&", ref msg);
            return msg;
        }
        private UploadMessage DelQQItem(Entity entQQItem, long skuId, string dataOperateCode)
        {
            UploadMessage uploadMessage = new UploadMessage();
            // The result starts as a success, so an item with no stock rows returns IsOk without
            // any remote call.
            uploadMessage.IsOk = true;
            //删除网购SKU库存
            if (skuId > 0)
            {
                IList<Entity> qq_itemStockList = GetSkuStockList(entQQItem);
                ModifySKUStockRequest request;
                ModifySKUStockResponse response;
                foreach (Entity entQQItemStock in qq_itemStockList)
                {
                    request = new ModifySKUStockRequest();
                    request.SkuId = skuId;
                    request.StockhouseId = entQQItemStock.GetLong("Stockhouseid");
                    if (!string.IsNullOrEmpty(entQQItemStock.GetString("Stocklocalcode")))
                        request.StockLocalcode = entQQItemStock.GetString("Stocklocalcode").Trim();
                    // Any other code leaves StockSaleState unset; Begin only passes the three
                    // codes handled here.
                    if (dataOperateCode == "product_delete")    //删除商品
                        request.StockSaleState = "STOCK_STATE_DELETE";
                    else if (dataOperateCode == "product_enlist")    //上架商品
                        request.StockSaleState = "STOCK_STATE_SELLING";
                    else if (dataOperateCode == "product_delist")    //下架商品
                        request.StockSaleState = "STOCK_STATE_INSTOCK";
                    // The loop does not stop on failure, so every stock row is attempted. Error
                    // texts are appended with no separator. A null response replaces the message
                    // with a fixed text, dropping earlier errors, and later errors are appended
                    // after it.
                    response = qqAPIService.ModifySKUStock(request, UploadTask.ShopId);
                    if (response != null)
                    {
                        if (response.IsError)
                        {
                            uploadMessage.IsOk = false;
                            uploadMessage.ErrorMessage += response.ErrorMessage;
                        }
                    }
                    else
                    {
                        uploadMessage.IsOk = false;
                        uploadMessage.ErrorMessage = "调用修改SKU库存接口失败";
                    }
                }
            }
            else
            {
                // A skuId of 0 means the item has no remote SKU. This branch fails list and delist
                // as well as delete.
                uploadMessage.IsOk = false;
                uploadMessage.ErrorMessage = "请选择需要删除的商品";
            }
            return uploadMessage;
        }
        /// <summary>
        /// 保存上传记录
        /// </summary>
        /// <param name="skuId"></param>
        /// <param name="operateCode"></param>
        /// <param name="optId"></param>
        /// <param name="entQQItem"></param>
        /// <param name="error"></param>
        private void SaveUploadRs(long skuId, string operateCode, int optId, Entity entQQItem, string error)
        {
            // On success, this removes the queue row and updates the local item to match the
            // remote state. On failure, it keeps the queue row, marks it with isUpload -1 and the
            // message, and still records any SKU id. An empty operate code returns at once and
            // touches nothing.
            if (string.IsNullOrEmpty(operateCode)) return;
            Entity entQQItemStock;
            if (string.IsNullOrEmpty(error))
            {
                //删除操作队列
                Entity entListOperation = new Entity("sp_listOperation").FindByKey(optId);
                // The queue row was fetched just above, before this delete, because its
                // operationType is still needed below.
                new Entity("sp_listOperation").DeleteByKey(optId);
                // The finished operation's type leaves the item's "|"-separated operateTypes (the
                // cases below save the item), so the list no longer offers the item for upload.
                if (entQQItem != null && entListOperation != null)
                {
                    // Example: operateTypes "add|price|" with operationType "price" splits into
                    // ["add","price"], the filter drops "price", and the result is "add". Every
                    // matching entry is removed, and a trailing "|" disappears with the empty
                    // parts.
                    entQQItem["operateTypes"] = string.Join("|", Array.FindAll<string>(entQQItem.GetString("operateTypes").Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries), delegate(string type) { return type != entListOperation.GetString("operationType"); }));
                }
                // An operate code not listed here only deletes the queue row and saves nothing on
                // the item.
                switch (operateCode)
                {
                    case "product_enlist":  //商品上架
                        if (entQQItem == null) return;
                        entQQItem["modifytime"] = DateTime.Now;
                        // A listed item gets state 1 and a delisted one gets 0; modifytime uses
                        // local time.
                        entQQItem["state"] = 1;
                        entQQItem.UpdateByKey();
                        break;
                    case "product_delist":  //商品下架
                        if (entQQItem == null) return;
                        entQQItem["modifytime"] = DateTime.Now;
                        entQQItem["state"] = 0;   //商品下架
                        entQQItem.UpdateByKey();
                        break;
                    case "product_add":  //商品新建
                    case "product_update":  //商品更新
                        if (entQQItem == null) return;
                        // Only the first stock row found decides the state. STOCK_STATE_SELLING
                        // gives 1 and STOCK_STATE_INSTOCK gives 0. Any other value, or no stock
                        // row, leaves state unchanged. skuId here is the id from the API response.
                        entQQItemStock = new Entity("qq_itemStock").GetFirstByWhere("itemId = {0}", entQQItem.GetInt("id"));
                        entQQItem["skuId"] = skuId;
                        entQQItem["modifytime"] = DateTime.Now;
                        if (entQQItemStock != null)
                        {
                            if (entQQItemStock.GetString("stockSaleState") == "STOCK_STATE_SELLING")
                                entQQItem["state"] = 1;
                            else if (entQQItemStock.GetString("stockSaleState") == "STOCK_STATE_INSTOCK")
                                entQQItem["state"] = 0;
                        }
                        entQQItem.UpdateByKey();
                        break;

                    case "product_delete":  //商品删除
                        // The local row is removed only if it is already flagged DELETED.
                        // Otherwise this case calls no UpdateByKey, so the operateTypes change
                        // above is not written.
                        if (entQQItem != null && entQQItem.GetInt("del") == ((int)NetShop.DeleteState.DELETED))
                        {
                            entQQItem.DeleteByKey();
                        }
                        break;
                }
            }
            else
            {
                Entity entitySpListOperation = new Entity("sp_listOperation").FindByKey(optId);   //知否能读取出老的操作队列
                if (entitySpListOperation != null)
                {
                    // The failed queue row stays in place with isUpload -1 and the error text,
                    // instead of being deleted as on success.
                    entitySpListOperation["isUpload"] = -1;
                    entitySpListOperation["uploadFailMsg"] = error;
                    entitySpListOperation.UpdateByKey();
                }
                // A remote SKU id is kept even when a later step failed; that is what lets Begin
                // turn the next product_add into an update.
                if (skuId > 0 && entQQItem != null)
                {
                    entQQItem["skuId"] = skuId;
                    entQQItem["modifytime"] = DateTime.Now;
                    entQQItem.UpdateByKey();
                }
            }


        }
        /// <summary>
        /// 修改QQ商品
        /// </summary>
        /// <returns></returns>
        private UploadMessage UpdateQQItem(Entity entQQItem, long skuId)
        {

            // Runs four steps in order and stops at the first failure: modify the basic SKU data,
            // modify each stock row, upload the detail, then upload the pictures. IsOk is true
            // only if all four succeed. If the item has no qq_itemDetail row, AddSkuDetail returns
            // null and the update fails with the detail-interface message.
            UploadMessage returnMessage = new UploadMessage();
            //修改QQ商品基本信息
            ModifySKUResponse responseModifySku = ModifySku(entQQItem, skuId);
            if (responseModifySku != null && !responseModifySku.IsError)
            {
                // The id from the response replaces the argument for the remaining steps and for
                // OnlineKey. If ModifySku fails, the argument is returned unchanged.
                skuId = responseModifySku.SkuId;
                string responseMsg = ModifySkuStock(GetSkuStockList(entQQItem), skuId);
                if (string.IsNullOrEmpty(responseMsg))
                {
                    //添加内网购SKU详细信息
                    AddSKUDetailResponse response6 = AddSkuDetail(GetQqItemDetail(entQQItem), skuId);
                    if (response6 != null && !response6.IsError)
                    {
                        //添加内网购SKU详细图片信息
                        string responseMsgPic = AddSkuPic(GetQqitemPicList(entQQItem), skuId);
                        if (string.IsNullOrEmpty(responseMsgPic))
                        {
                            returnMessage.IsOk = true;
                        }
                        else
                        {
                            returnMessage.IsOk = false;
                            returnMessage.ErrorMessage = responseMsgPic;
                        }
                    }
                    else
                    {
                        returnMessage.IsOk = false;
                        if (response6 != null)
                        {
                            returnMessage.ErrorMessage = response6.ErrorMessage;
                        }
                        else returnMessage.ErrorMessage = "调用网购商品基本详情接口失败";
                    }
                }
                else
                {
                    returnMessage.IsOk = false;
                    returnMessage.ErrorMessage = responseMsg;
                }
            }
            else
            {
                returnMessage.IsOk = false;
                if (responseModifySku != null)
                {
                    returnMessage.ErrorMessage = responseModifySku.ErrorMessage;
                }
                else returnMessage.ErrorMessage = "调用网购商品基本信息接口失败";
            }
            // OnlineKey is set on every path, so Begin always gets a parseable id back, including
            // after a failure.
            returnMessage.OnlineKey = skuId.ToString();

            return returnMessage;
        }
        /// <summary>
        /// 获取SKU库存列表
        /// </summary>
        /// <param name="entQQItem"></param>
        /// <returns></returns>
        private IList<Entity> GetSkuStockList(Entity entQQItem)
        {
            // Returns every stock row of the item, in whatever order the store gives; DelQQItem
            // and UpdateQQItem both send one request per row.
            return new Entity("qq_itemStock").FindByWhere("itemId={0}", entQQItem.GetString("id"));
        }
        /// <summary>
        /// 修改qq商品库存
        /// </summary>
        /// <param name="qq_itemStockList"></param>
        /// <param name="skuId"></param>
        /// <returns></returns>
        private string ModifySkuStock(IList<Entity> qq_itemStockList, long skuId)
        {
            // A null or empty list returns null, which callers treat as success through
            // IsNullOrEmpty. Otherwise each row's full stock data is sent as its own
            // ModifySKUStock request. The returned string collects error texts, so an empty string
            // means every row was accepted.
            if (qq_itemStockList == null || qq_itemStockList.Count == 0) return null;
            string msg = string.Empty;
            ModifySKUStockRequest request;
            ModifySKUStockResponse response;
            foreach (Entity entQQItemStock in qq_itemStockList)
            {
                request = new ModifySKUStockRequest();
                request.SkuId = DataConvert.ToLong(skuId);
                request.B2b2cCoupon = entQQItemStock.GetLong("B2b2ccoupon");
                request.CoopertorCoupon = entQQItemStock.GetLong("Coopertorcoupon");
                request.PlainInvoice = entQQItemStock.GetLong("Plaininvoice");
                request.Price = entQQItemStock.GetLong("Price");
                request.PrimeCost = entQQItemStock.GetLong("Primecost");
                request.RestrictedAreas = entQQItemStock.GetString("Restrictedareas");
                request.StockCount = entQQItemStock.GetLong("Stockcount");
                request.Stockestimatedispatch = entQQItemStock.GetString("Stockestimatedispatch");
                request.StockhouseId = entQQItemStock.GetLong("Stockhouseid");
                request.Stocklimitrule = entQQItemStock.GetString("Stocklimitrule");
                request.StockLocalBarcode = entQQItemStock.GetString("Stocklocalbarcode");
                // A blank local code leaves the request field at its default instead of sending an
                // empty string; a non-blank one is trimmed.
                if (!string.IsNullOrEmpty(entQQItemStock.GetString("Stocklocalcode")))
                    request.StockLocalcode = entQQItemStock.GetString("Stocklocalcode").Trim();
                request.StockPromotDesc = entQQItemStock.GetString("Stockpromotdesc");
                request.StockSaleState = entQQItemStock.GetString("Stocksalestate");
                request.VatInvoice = entQQItemStock.GetLong("Vatinvoice");
                // Virtual stock is sent only when the count is above 0 and a dispatch text exists.
                // For example, a count of "5" with an empty dispatch sends neither field.
                if (DataConvert.ToInt(entQQItemStock.GetString("Virtualstockcount")) > 0 && !string.IsNullOrEmpty(entQQItemStock.GetString("Virtualstockestimatedispatch")))
                {
                    request.VirtualStockCount = entQQItemStock.GetLong("Virtualstockcount");
                    request.VirtualStockestimatedispatch = entQQItemStock.GetString("Virtualstockestimatedispatch");
                }
                response = qqAPIService.ModifySKUStock(request, UploadTask.ShopId);
                if (response != null)
                {
                    if (response.IsError)
                    {
                        msg += response.ErrorMessage;
                    }
                }
                else
                {
                    // As in DelQQItem, a null response overwrites the collected errors with a
                    // fixed text, and later errors are appended to it.
                    msg = "调用修改SKU库存接口失败";
                }
            }
            return msg;
        }
        /// <summary>
        /// 修改内网购商品基本信息
        /// </summary>
        /// <returns></returns>
        private ModifySKUResponse ModifySku(Entity entQQItem, long skuId)
        {
            // Copies the item's basic columns into a ModifySKURequest for the given SKU. A null
            // item returns null, which UpdateQQItem reports as a failure of the basic-info
            // interface. Unlike AddSku, it sends no class id or stock info, and it passes
            // Shopsortids without trimming commas.
            if (entQQItem == null)
                return null;
            ModifySKURequest requestModifySku = new ModifySKURequest();
            requestModifySku.SkuId = skuId;
            requestModifySku.BuyLimit = entQQItem.GetLong("Buylimit");
            requestModifySku.CannotChange = entQQItem.GetLong("Cannotchange");
            requestModifySku.CannotReturned = entQQItem.GetLong("Cannotreturned");
            requestModifySku.MarketPrice = entQQItem.GetLong("Marketprice");
            requestModifySku.NoPostage = entQQItem.GetLong("Nopostage");
            requestModifySku.PlainInvoiceFlag = entQQItem.GetLong("Plaininvoiceflag");
            requestModifySku.Present = entQQItem.GetLong("Present");
            requestModifySku.ProducerBarCode = entQQItem.GetString("Producerbarcode");
            requestModifySku.Secondhand = entQQItem.GetLong("Secondhand");
            requestModifySku.SellerPayFreight = entQQItem.GetLong("Sellerpayfreight");
            requestModifySku.Size = entQQItem.GetLong("Size");
            requestModifySku.SkuBarcode = entQQItem.GetString("Skubarcode");
            requestModifySku.SkufrontTitle = entQQItem.GetString("Skufronttitle");
            requestModifySku.SkuKeywords = entQQItem.GetString("Skukeywords");
            requestModifySku.SkuLocalCode = entQQItem.GetString("Skulocalcode");
            requestModifySku.SkuSearchfactor = entQQItem.GetLong("Skusearchfactor");
            requestModifySku.SkuSubtitle = entQQItem.GetString("Skusubtitle");
            requestModifySku.SkuTitle = entQQItem.GetString("Skutitle");
            requestModifySku.SkuVatrate = entQQItem.GetLong("Skuvatrate");
            requestModifySku.VatInvoiceFlag = entQQItem.GetLong("Vatinvoiceflag");
            requestModifySku.Weight = entQQItem.GetLong("Weight");
            requestModifySku.CustomCategory = entQQItem.GetString("Shopsortids");
            // The attribute string combines the parent's key properties, the sell property text
            // and the item's own properties; see GetAttr.
            requestModifySku.Attr = GetAttr(entQQItem);

            ModifySKUResponse response = qqAPIService.ModifySKU(requestModifySku, UploadTask.ShopId);
            return response;
        }
        /// <summary>
        /// 创建网购商品
        /// </summary>
        /// <param name="entQQItem"></param>
        /// <returns></returns>
        private UploadMessage AddQQItem(Entity entQQItem)
        {
            // Creates the remote SKU in three steps: AddSku with stock included, then the detail,
            // then the pictures. Stock is not sent separately here because AddSku already carries
            // it as StockInfo.
            UploadMessage returnMessage = new UploadMessage();

            // skuId stays 0 if AddSku fails, so OnlineKey becomes "0" and SaveUploadRs records no
            // id.
            long skuId = 0;
            //创建网购SKU基本信息
            AddSKUResponse responseAddSku = AddSku(entQQItem);
            if (responseAddSku != null && !responseAddSku.IsError)
            {
                // From here on the remote SKU exists, so later failures still return its id
                // through OnlineKey.
                skuId = responseAddSku.SkuId;
                //添加内网购SKU详细信息
                AddSKUDetailResponse response6 = AddSkuDetail(GetQqItemDetail(entQQItem), skuId);
                if (response6 != null && !response6.IsError)
                {
                    //添加内网购SKU详细图片信息
                    string responseMsgPic = AddSkuPic(GetQqitemPicList(entQQItem), skuId);
                    if (string.IsNullOrEmpty(responseMsgPic))
                    {
                        returnMessage.IsOk = true;
                    }
                    else
                    {
                        returnMessage.IsOk = false;
                        returnMessage.ErrorMessage = responseMsgPic;
                    }
                }
                else
                {
                    returnMessage.IsOk = false;
                    if (response6 != null)
                    {
                        returnMessage.ErrorMessage = response6.ErrorMessage;
                    }
                    else returnMessage.ErrorMessage = "调用网购商品基本详情接口失败";
                }
            }
            else
            {
                returnMessage.IsOk = false;
                if (responseAddSku != null)
                {
                    returnMessage.ErrorMessage = responseAddSku.ErrorMessage;
                }
                else returnMessage.ErrorMessage = "调用网购商品基本信息接口失败";
            }
            returnMessage.OnlineKey = skuId.ToString();
            return returnMessage;
        }
        /// <summary>
        /// 添加商品图片
        /// </summary>
        /// <param name="qq_itemPicList"></param>
        /// <param name="skuId"></param>
        /// <returns></returns>
        private string AddSkuPic(IList<Entity> qq_itemPicList, long skuId)
        {
            // Sends one AddSKUPic request per picture row and collects the failures. A null or
            // empty list returns an empty string, which counts as success.
            string msg = string.Empty;
            if (qq_itemPicList != null && qq_itemPicList.Count > 0)
            {
                AddSKUPicRequest request;
                FileItem pic;
                //下载图片
                string imageLocalPath;
                byte[] data;
                FileInfo fileInfo;
                AddSKUPicResponse response;
                int index;
                foreach (Entity entQQItemPic in qq_itemPicList)
                {
                    request = new AddSKUPicRequest();
                    // Without a URL, the local file's bytes are uploaded with Option 0; with a
                    // URL, only the URL is passed, with Option 1. If the local file does not
                    // exist, the request is still sent with Pic null.
                    if (string.IsNullOrEmpty(entQQItemPic.GetString("Url")))
                    {
                        pic = null;
                        // Localurl is appended directly to CurrentDomainDirectory with no
                        // separator added, so the stored path must already fit that concatenation.
                        imageLocalPath = AppConfig.CurrentDomainDirectory + entQQItemPic.GetString("Localurl");
                        if (File.Exists(imageLocalPath))
                        {
                            data = GetImageToByteArray(imageLocalPath);
                            fileInfo = new FileInfo(imageLocalPath);
                            pic = new FileItem(fileInfo.Name, data);
                        }
                        request.Option = 0;
                        request.Pic = pic;
                    }
                    else
                    {
                        request.Option = 1;
                        request.Url = entQQItemPic.GetString("Url");
                    }
                    request.SkuId = DataConvert.ToLong(skuId);
                    request.Index = entQQItemPic.GetLong("Picindex");
                    request.SkuPicDesc = entQQItemPic.GetString("Picdesc");
                    response = qqAPIService.AddSKUPic(request, UploadTask.ShopId);
                    if (response != null)
                    {
                        if (response.IsError)
                        {
                            // The picture number in the message is one-based. For example,
                            // Picindex 0 produces "第1张出错:" followed by the API message and a
                            // comma, and messages for several pictures are concatenated.
                            index = entQQItemPic.GetInt("Picindex") + 1;
                            msg += "第" + index + "张出错:" + response.ErrorMessage + ",";
                        }
                    }
                    else
                    {
                        // A null response replaces the collected errors with a fixed text instead
                        // of appending to them.
                        msg = "调用网购商品图片接口失败";
                    }
                }

            }
            return msg;
        }
        /// <summary>
        /// Clears the read-only flag first, then reads the whole file into an array sized from its
        /// length. Exceptions are logged and not rethrown; if opening the file fails, null is
        /// returned, and the stream is closed in every case.
        /// </summary>
        private byte[] GetImageToByteArray(string fileName)
        {
            FileStream fs = null;
            byte[] fileData = null;
            try
            {
                SetFileAttribute(fileName);
                fs = new FileStream(fileName, FileMode.Open);
                // The length is cast to int, so only files smaller than 2 GB fit this buffer.
                int byteLength = (int)fs.Length;
                fileData = new byte[byteLength];
                fs.Read(fileData, 0, byteLength);

            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
            return fileData;
        }
        /// <summary>
        /// Does nothing for a missing file. The ToString check finds "ReadOnly" whenever that flag
        /// is among the attributes; assigning Normal then clears every attribute, not only
        /// read-only.
        /// </summary>
        private static void SetFileAttribute(string fullFileName)
        {
            if (File.Exists(fullFileName))
            {
                FileInfo file = new FileInfo(fullFileName);
                //如果 file 是只读
                if (file.Attributes.ToString().IndexOf("ReadOnly") > -1)
                {
                    file.Attributes = FileAttributes.Normal;//设置成可写 
                }
            }
        }
        /// <summary>
        /// 获取qq商品图片
        /// </summary>
        /// <param name="entQQItem"></param>
        /// <returns></returns>
        private IList<Entity> GetQqitemPicList(Entity entQQItem)
        {
            // Returns every picture row of the item; AddSkuPic sends one request per row.
            return new Entity("qq_itemPic").FindByWhere("itemId={0}", entQQItem.GetString("id"));
        }
        /// <summary>
        /// 添加内网购SKU详细信息
        /// </summary>
        /// <param name="qq_itemDetail"></param>
        /// <param name="skuId"></param>
        /// <returns></returns>
        private AddSKUDetailResponse AddSkuDetail(Entity qq_itemDetail, long skuId)
        {
            // A null detail row returns null without a remote call, so both callers report it as a
            // failure of the detail interface.
            if (qq_itemDetail == null)
                return null;
            AddSKUDetailRequest requestAddSkuDetail = new AddSKUDetailRequest();
            requestAddSkuDetail.SkuId = DataConvert.ToLong(skuId);
            requestAddSkuDetail.SkuComment = qq_itemDetail.GetString("Skucomment");
            requestAddSkuDetail.SkuDetail = qq_itemDetail.GetString("Skudetail");
            requestAddSkuDetail.SkuNotice = qq_itemDetail.GetString("Skunotice");
            requestAddSkuDetail.SkuPackage = qq_itemDetail.GetString("Skupackage");
            requestAddSkuDetail.SkuPerformance = qq_itemDetail.GetString("Skuperformance");
            requestAddSkuDetail.SkuRepair = qq_itemDetail.GetString("Skurepair");
            requestAddSkuDetail.SkuUse = qq_itemDetail.GetString("Skuuse");

            // The SKU id must already exist remotely, which is why both callers run this only
            // after the SKU has been added or modified.
            AddSKUDetailResponse response = qqAPIService.AddSKUDetail(requestAddSkuDetail, UploadTask.ShopId);
            return response;
        }


        /// <summary>
        /// 获取商品信息详情
        /// </summary>
        /// <param name="entQQItem"></param>
        /// <returns></returns>
        private Entity GetQqItemDetail(Entity entQQItem)
        {
            // Only the first matching detail row is used, even if several exist.
            return new Entity("qq_itemDetail").GetFirstByWhere("itemId={0}", entQQItem.GetString("id"));
        }
        /// <summary>
        /// 创建网购SKU基本信息
        /// </summary>
        /// <returns></returns>
        private AddSKUResponse AddSku(Entity entQQItem)
        {
            // Copies the item's basic columns into an AddSKURequest and sends it, together with
            // the class, attributes and all stock rows, in one call. A null item returns null,
            // which AddQQItem reports as a failure of the basic-info interface.
            if (entQQItem == null) return null;
            AddSKURequest requestAddSku = new AddSKURequest();
            requestAddSku.BuyLimit = entQQItem.GetLong("Buylimit");
            requestAddSku.CannotChange = entQQItem.GetLong("Cannotchange");
            requestAddSku.CannotReturned = entQQItem.GetLong("Cannotreturned");
            //根据网购分类编码取类别信息表中的标识类别键
            if (DataConvert.ToInt( entQQItem.GetString("Classid")) == 0)
            {
                // When Classid reads as 0, the class comes from the Keys column of the sys_sysSort
                // row named by sysSortId. If that row is missing, ClassId keeps its default.
                Entity sysSort = new Entity("sys_sysSort").FindByKey(entQQItem.GetInt("sysSortId"));
                if (sysSort != null)
                    requestAddSku.ClassId = DataConvert.ToLong(sysSort.GetInt("Keys"));
            }
            else
                requestAddSku.ClassId = entQQItem.GetLong("classId");
            requestAddSku.MarketPrice = entQQItem.GetLong("Marketprice");
            requestAddSku.NoPostage = entQQItem.GetLong("Nopostage");
            requestAddSku.PlainInvoiceFlag = entQQItem.GetLong("Plaininvoiceflag");
            requestAddSku.Present = entQQItem.GetLong("Present");
            requestAddSku.ProducerBarCode = entQQItem.GetString("Producerbarcode");
            requestAddSku.Secondhand = entQQItem.GetLong("Secondhand");
            requestAddSku.SellerPayFreight = entQQItem.GetLong("Sellerpayfreight");
            requestAddSku.Size = entQQItem.GetLong("Size");
            requestAddSku.SkuBarcode = entQQItem.GetString("Skubarcode");
            requestAddSku.SkufrontTitle = entQQItem.GetString("Skufronttitle");
            requestAddSku.SkuKeywords = entQQItem.GetString("Skukeywords");
            requestAddSku.SkuLocalCode = entQQItem.GetString("Skulocalcode");
            requestAddSku.SkuSearchfactor = entQQItem.GetLong("Skusearchfactor");
            requestAddSku.SkuSubtitle = entQQItem.GetString("Skusubtitle");
            requestAddSku.SkuTitle = entQQItem.GetString("Skutitle");
            requestAddSku.SkuVatrate = entQQItem.GetLong("Skuvatrate");
            requestAddSku.VatInvoiceFlag = entQQItem.GetLong("Vatinvoiceflag");
            requestAddSku.Weight = entQQItem.GetLong("Weight");
            // Leading and trailing commas are removed. For example, ",12,34," becomes "12,34".
            requestAddSku.CustomCategory = entQQItem.GetString("Shopsortids").Trim(',');
            requestAddSku.Attr = GetAttr(entQQItem);
            // Stock rows travel with the creation request as the encoded strings built by
            // GetStockInfo.
            requestAddSku.StockInfo = GetStockInfo(entQQItem);
            AddSKUResponse response = qqAPIService.AddSKU(requestAddSku, UploadTask.ShopId);
            return response;
        }
        /// <summary>
        /// 获取SKU库存信息
        /// </summary>
        /// <param name="entQQItem"></param>
        /// <returns></returns>
        private List<string> GetStockInfo(Entity entQQItem)
        {
            // Encodes each stock row as one string whose fields are joined by "|^|": stockhouse
            // id, local code, local barcode, prime cost, price, stock count, restricted areas,
            // limit rule, sale state and estimated dispatch. Empty text fields become the literal
            // NULL. For example, house 5, barcode B1, cost 800, price 1000, count 3 and nothing
            // else gives "5|^|NULL|^|B1|^|800|^|1000|^|3|^|NULL|^|NULL|^|NULL|^|NULL". No stock
            // rows gives an empty list.
            List<string> stockInfoList = new List<string>();
            IList<Entity> entQqItemStockList = new Entity("qq_itemStock").FindByWhere("itemId= {0}", entQQItem.GetInt("Id"));
            if (entQqItemStockList.Count > 0)
            {
                string stockInfo;
                foreach (Entity entQqItemStock in entQqItemStockList)
                {
                    stockInfo = string.Empty;
                    stockInfo = DataConvert.ToLong(entQqItemStock.GetString("Stockhouseid")) + "|^|" + (string.IsNullOrEmpty(entQqItemStock.GetString("Stocklocalcode")) ? "NULL" : entQqItemStock.GetString("Stocklocalcode").Trim()) + "|^|"
                    + (string.IsNullOrEmpty(entQqItemStock.GetString("Stocklocalbarcode")) ? "NULL" : entQqItemStock.GetString("Stocklocalbarcode").Trim()) + "|^|"
                    + DataConvert.ToLong(entQqItemStock.GetString("Primecost")) + "|^|" + DataConvert.ToLong(entQqItemStock.GetString("Price")) + "|^|" + DataConvert.ToLong(entQqItemStock.GetString("Stockcount")) + "|^|"
                    + (string.IsNullOrEmpty(entQqItemStock.GetString("Restrictedareas")) ? "NULL" : entQqItemStock.GetString("Restrictedareas").Trim()) + "|^|" + (string.IsNullOrEmpty(entQqItemStock.GetString("Stocklimitrule")) ? "NULL" : entQqItemStock.GetString("Stocklimitrule").Trim()) + "|^|"
                    + (string.IsNullOrEmpty(entQqItemStock.GetString("Stocksalestate")) ? "NULL" : entQqItemStock.GetString("Stocksalestate").Trim()) + "|^|" + (string.IsNullOrEmpty(entQqItemStock.GetString("Stockestimatedispatch")) ? "NULL" : entQqItemStock.GetString("Stockestimatedispatch").Trim());
                    // Virtual stock adds two more fields, for 12 in total, only when the count is
                    // above 0 and a dispatch text exists. These two are appended as raw strings,
                    // not converted or trimmed.
                    if (DataConvert.ToLong(entQqItemStock.GetString("Virtualstockcount")) > 0 && !string.IsNullOrEmpty(entQqItemStock.GetString("Virtualstockestimatedispatch")))
                    {
                        stockInfo += "|^|" + entQqItemStock.GetString("Virtualstockcount") + "|^|" + entQqItemStock.GetString("Virtualstockestimatedispatch");
                    }
                    stockInfoList.Add(stockInfo);
                }
            }
            return stockInfoList;
        }

        /// <summary>
        /// Builds the attribute string as "key:values" entries joined by "|". The parent item's key
        /// properties come first, then the stored sell property text, then this item's own non-sell
        /// properties. Values sharing a key are merged with commas. If no source has data, an empty
        /// string is returned.
        /// </summary>
        private string GetAttr(Entity entQQItem)
        {
            string attr = string.Empty;
            string sellAttr = string.Empty;
            int propertyKeys = 0;
            string value = string.Empty;
            Dictionary<int, string> dictPro = new Dictionary<int, string>();
            string sql = "select * from qq_itemProperty  where itemId={0} and isKeyProperty=1";
            // Key properties are read from the parent item named by Parentid, not from this item's
            // own id.
            System.Data.DataTable dtPro = DbUtil.FindDtBySql(sql, entQQItem.GetString("Parentid"));
            if (dtPro.Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in dtPro.Rows)
                {
                    propertyKeys = DataConvert.ToInt(dr["propertyKeys"]);
                    value = DataConvert.ToString(dr["value"]).Trim();
                    // Rows with the same key are merged. For example, (10,"red") and (10,"blue")
                    // become 10 → "red,blue", which is later written as "10:red,blue".
                    if (dictPro.ContainsKey(propertyKeys))    //属性键相同
                    {
                        dictPro[propertyKeys] += "," + value;
                    }
                    else
                    {
                        dictPro.Add(propertyKeys, value);
                    }
                }
            }
            // The sell property text is taken as stored and placed between the two property groups
            // without any parsing.
            Entity entSell = new Entity("qq_sellProperty").GetFirstByWhere("childItemId={0}", entQQItem.GetInt("Id"));
            if (entSell != null)
            {
                sellAttr = entSell.GetString("sellProInfos");
            }
            Dictionary<int, string> dictitemPro = new Dictionary<int, string>();
            string sqlitemPro = "select * from qq_itemProperty  where itemId={0} order by isSellProperty desc";
            System.Data.DataTable dtitemPro = DbUtil.FindDtBySql(sqlitemPro, entQQItem.GetInt("Id"));
            if (dtitemPro.Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in dtitemPro.Rows)
                {
                    propertyKeys = DataConvert.ToInt(dr["propertyKeys"]);
                    value = DataConvert.ToString(dr["value"]).Trim();
                    // Sell properties, empty values and keys of 0 or less are skipped, so only
                    // this item's plain properties are added.
                    if (!DataConvert.ToBoolean(dr["isSellProperty"]) && !string.IsNullOrEmpty(value) && propertyKeys > 0)//判断是否销售属性
                    {
                        if (dictitemPro.ContainsKey(propertyKeys))    //属性键相同
                        {
                            // ContainsValue searches the whole dictionary, so a value is skipped
                            // when it equals the current full value string of any key, not only of
                            // this key.
                            if (!dictitemPro.ContainsValue(value))
                                dictitemPro[propertyKeys] += "," + value;
                        }
                        else
                        {
                            dictitemPro.Add(propertyKeys, value);
                        }
                    }
                }
            }
            // The key properties are written first; each later entry is prefixed with "|" so the
            // string never starts with a separator.
            if (dictPro.Count > 0)
            {
                foreach (int key in dictPro.Keys)
                {
                    if (string.IsNullOrEmpty(attr))
                        attr = key + ":" + dictPro[key];
                    else
                        attr += "|" + key + ":" + dictPro[key];
                }
            }
            if (!string.IsNullOrEmpty(sellAttr))
            {
                if (string.IsNullOrEmpty(attr))
                    attr = sellAttr;
                else
                    attr += "|" + sellAttr;
            }
            if (dictitemPro.Count > 0)
            {
                foreach (int key in dictitemPro.Keys)
                {
                    if (string.IsNullOrEmpty(attr))
                        attr = key + ":" + dictitemPro[key];
                    else
                        attr += "|" + key + ":" + dictitemPro[key];
                }
            }
            // Example result with all three sources: "10:red,blue|" followed by the sell property
            // text, "|", and then "11:L" for the item's own property.
            return attr;
        }
    }
    #endregion

}
