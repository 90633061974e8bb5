/*
 * Pushes one local product record to the RalsaVel shop API. Begin loads the task's sp_item row
 * and, based on DataOperateCode, lists, delists, deletes, adds or edits the product there. Each
 * operation builds request DTOs from the item and its related tables (sp_sysSort, sp_itemContent,
 * sp_sellProperty, sp_pictures, sp_customPropertyValue) and sends them through one Item API object
 * with the shop token. Outcomes are written through ProductOperate.SaveUploadRs. An add sends the
 * product first and then uploads pictures against the item code the platform returns. An edit is a
 * chain of calls (base info, description, pictures, stock pictures, sale state), and most later
 * steps run only while the earlier ones have succeeded. UploadTask must be set before Begin or any
 * public helper runs; HE is optional and only affects how description HTML is normalized.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Xml;
using System.Collections.Generic;

using Renrafen.CommonUtil;
using NetShop.Common;
using NetShopEngine;
using DataUtil;

using Open.Ralsavel.Request;
//using Open.Ralsavel.Security;
using Open.Ralsavel.Response;
using Open.Ralsavel.Business;
using Item = Open.Ralsavel.Business.Item;
using System.Windows.Forms;

namespace NetShop.Synch
{
    /// <summary>
    /// Upload handler for product operations against the RalsaVel API. Its only state is the two
    /// public properties, so one instance can serve a task as long as UploadTask stays set for the
    /// whole run.
    /// </summary>
    public class RalsaVelApiUploadOfProduct : IRalsaVelApiUpload
    {
        /// <summary>
        /// Source of every input Begin and the helpers read: the shop entity (username, sysId),
        /// shop id and name, the sp_item entity id, the operate id, the DataOpeType and the
        /// DataOperateCode that selects the operation. Nearly every method dereferences it, so it
        /// must be assigned first.
        /// </summary>
        public IUploadTask UploadTask { get; set; }

        /// <summary>
        /// Optional browser element used as a scratch parser by FormatHtml. When it is null,
        /// description HTML is uploaded exactly as stored in sp_itemContent.
        /// </summary>
        public HtmlElement HE { get; set; }

        private enum EnumValueType { Select, Checkbox, Input };

        /// <summary>
        /// 通过HTML元素格式化内容
        /// </summary>
        /// <param name="he"></param>
        /// <param name="html"></param>
        /// <returns></returns>
        private string FormatHtml(HtmlElement he, string html)
        {
            // Null element or empty text returns the input unchanged, so the element is never
            // touched for empty descriptions.
            if (he == null || string.IsNullOrEmpty(html))
            {
                return html;
            }
            // Assigning InnerHtml makes the hosting browser parse the markup. The value read back
            // is the element's own serialization, which can differ from the input and is what gets
            // uploaded.
            he.InnerHtml = html;
            // A null read-back falls back to the original text, so a description is never replaced
            // by nothing.
            if (he.InnerHtml == null)
            {
                return html;
            }
            return he.InnerHtml;
        }

        /// <summary>
        /// 格式化内容
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        private string FormatHtml(string html)
        {
            // Single entry point used by the DTO builders. It routes through the HE element only
            // when one has been assigned.
            if (HE != null)
            {
                return FormatHtml(HE, html);
            }
            return html;
        }


        #region IUploadProductTask 成员

        /// <summary>
        /// 添加商品
        /// </summary>
        public void Begin()
        {
            //获取授权TOKEN
            Open.Ralsavel.Request.RalsaVelToken token = OperateUtil.RalsaVelTokenFactory.GetRalsaVelToken(UploadTask.Shop);

            // These values are copied from UploadTask once and passed down to every helper, so
            // each helper saves its result against the same operate, shop and data operation type.
            NetShopEngine.DataOpeType dataOpeType = UploadTask.DataOpeType;

            // Loads the product row by the task's entity id. A missing row makes Begin end without
            // calling the API or recording anything, although the token has already been
            // requested.
            Entity sp_item = new DataUtil.Entity("sp_item").FindByKey(UploadTask.UploadEntityId);

            int operateId = UploadTask.OperateId;
            int shopId = UploadTask.ShopId;
            string shopName = UploadTask.ShopName;
            // One ProductOperate is shared by all helpers of this run. Every success or error
            // result of the operation is saved through it.
            OperateUtil.ProductOperate productOperate = new OperateUtil.ProductOperate();

            if (sp_item != null)
            {
                // The same Item instance sends every request of the chosen operation. message and
                // isOk are threaded through the helpers by reference to carry the latest error
                // text and parameter-check outcome.
                Item item = new Item();
                string message = null;
                bool isOk = true;

                //操作类型
                switch (UploadTask.DataOperateCode)
                {
                    //上架
                    case "product_enlist":
                        {
                            // Listing, delisting and deleting share one helper, which reads
                            // DataOperateCode again to pick the target state. If the helper
                            // throws, the AddOperateRecord call below is skipped, so a user
                            // operate record exists only when the helper returned normally.
                            Enlist_DeList_DeleteProduct(token, dataOpeType, sp_item, operateId, shopId, shopName, productOperate, item, ref message, ref isOk);

                            // The operate record receives the result of item.GetUrl for the API
                            // method name this case uses, the same name for all three state
                            // changes.
                            OperateRecordOpt.AddOperateRecord(UploadTask.ShopId, OperateRecordOpt.UserOperateEnum.商品上架, item.GetUrl("item.modifyItemState"));

                            break;
                        }
                    //下架
                    case "product_delist":
                        {
                            Enlist_DeList_DeleteProduct(token, dataOpeType, sp_item, operateId, shopId, shopName, productOperate, item, ref message, ref isOk);

                            OperateRecordOpt.AddOperateRecord(UploadTask.ShopId, OperateRecordOpt.UserOperateEnum.商品下架, item.GetUrl("item.modifyItemState"));

                            break;
                        }
                    //删除
                    case "product_delete":
                        {
                            Enlist_DeList_DeleteProduct(token, dataOpeType, sp_item, operateId, shopId, shopName, productOperate, item, ref message, ref isOk);

                            OperateRecordOpt.AddOperateRecord(UploadTask.ShopId, OperateRecordOpt.UserOperateEnum.商品删除, item.GetUrl("item.modifyItemState"));

                            break;
                        }
                    //添加
                    case "product_add":
                        {
                            // The add helper throws only when its parameters cannot be built. API
                            // and network failures are saved as results instead, so the record
                            // below is still written for them.
                            AddProduct(token, dataOpeType, sp_item, operateId, shopId, shopName, productOperate, item, ref message, ref isOk);

                            // Records the add under the addItem method name, after the add helper
                            // has returned.
                            OperateRecordOpt.AddOperateRecord(UploadTask.ShopId, OperateRecordOpt.UserOperateEnum.商品添加, item.GetUrl("item.addItem"));

                            break;
                        }
                    //修改
                    case "product_update":
                        {
                            // The edit helper throws when a step fails with error text. In that
                            // case the modify record below is not written.
                            EditProduct(token, dataOpeType, sp_item, operateId, shopId, shopName, productOperate, item, ref message, ref isOk);

                            OperateRecordOpt.AddOperateRecord(UploadTask.ShopId, OperateRecordOpt.UserOperateEnum.商品修改, item.GetUrl("item.modifyItem"));


                            break;
                        }
                    // Any other operation code ends Begin without contacting the platform or
                    // saving a result.
                    default: return;
                }
            }
        }

        #region 操作方法

        /// <summary>
        /// 上架，下架，删除商品
        /// </summary>
        /// <param name="token"></param>
        /// <param name="dataOpeType"></param>
        /// <param name="sp_item"></param>
        /// <param name="operateId"></param>
        /// <param name="shopId"></param>
        /// <param name="shopName"></param>
        /// <param name="productOperate"></param>
        /// <param name="item"></param>
        /// <param name="message"></param>
        /// <param name="isOk"></param>
        private void Enlist_DeList_DeleteProduct(RalsaVelToken token, DataOpeType dataOpeType, Entity sp_item, int operateId, int shopId, string shopName,
                                OperateUtil.ProductOperate productOperate, Item item, ref string message, ref bool isOk)
        {
            // Sends one state change for an existing listing. Throws on a parameter failure, and
            // saves then throws on an API error. A null response is saved without throwing.
            EditItemStateDTO dto = new EditItemStateDTO();
            // The builder fills in seller id, item code and target state. A false result means no
            // item code could be found, and message then holds the reason.
            isOk = GetEditItemState(sp_item, UploadTask.DataOperateCode, ref dto, ref message);

            if (isOk)
            {
                UploadEditItemStateRequest request = new UploadEditItemStateRequest(dto);
                UploadEditItemStateResponse response = item.UploadEditItemState(request, token);
                if (response != null)
                {
                    // A successful state change is saved with no message text.
                    if (!response.IsError)//成功
                    {
                        productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType);
                    }
                    else
                    {
                        // An API error is saved first, with a placeholder when the platform sent
                        // no text. It is then thrown so Begin skips its operate record. The
                        // exception carries ErrMsg even when that is empty.
                        if (string.IsNullOrEmpty(response.ErrMsg)) productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, "未知错误");
                        else productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, response.ErrMsg);

                        //抛出异常
                        throw new Exception(response.ErrMsg);
                    }
                }
                else
                {
                    // A null response is treated as a lost connection. It is saved as such but not
                    // thrown, so Begin still writes its operate record.
                    productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, "网络连接已断开，请检测网络");
                }
            }
            else
            {
                // A parameter failure is thrown before any request is sent and without saving a
                // result here.
                throw new Exception(message);
            }
        }

        /// <summary>
        /// 修改商品
        /// </summary>
        /// <param name="token"></param>
        /// <param name="dataOpeType"></param>
        /// <param name="sp_item"></param>
        /// <param name="operateId"></param>
        /// <param name="shopId"></param>
        /// <param name="shopName"></param>
        /// <param name="productOperate"></param>
        /// <param name="item"></param>
        /// <param name="message"></param>
        /// <param name="isOk"></param>
        private void EditProduct(RalsaVelToken token, DataOpeType dataOpeType, Entity sp_item, int operateId, int shopId, string shopName,
                                OperateUtil.ProductOperate productOperate, Item item, ref string message, ref bool isOk)
        {
            // Validation runs first and saves its own result when it finds problems. Its text
            // seeds message, which later steps may overwrite with platform errors.
            string error = CheckItemData(sp_item);
            message = error;

            // The edit goes out as several separate API calls. isRight carries the outcome forward
            // so that a failed step stops the description, picture and state calls that follow.
            bool isRight = EditProductBaseInfo(token, dataOpeType, sp_item, operateId, shopId, shopName, productOperate, item, ref message, ref isOk);

            if (isRight)
            {
                // Runs only if the base-info call succeeded. It receives isRight by reference and
                // clears it on failure.
                EditProductContent(token, dataOpeType, sp_item, operateId, shopId, shopName, productOperate, item, ref message, ref isOk, ref isRight);
            }

            // Product pictures are re-sent only when the item's photoModified flag is 1. The null
            // itemCode makes GetEditItemPic use the stored onlineKey.
            if (isRight && sp_item.GetInt("photoModified") == 1)//图片有修改
            {
                UploadPhotos(token, dataOpeType, sp_item, operateId, shopId, shopName, productOperate, item, ref message, ref isOk, null);
            }

            // Stock pictures are sent whatever isRight is, with the stored onlineKey as item code.
            // Their errors are only logged and never change isRight.
            UploadStockPic(token, sp_item, sp_item.GetString("onlineKey"), item);

            if (isRight)
            {
                // After all field changes, the sale state is set from onSell as the last API call.
                EditProduct_Delist_Enlist(token, dataOpeType, sp_item, operateId, shopId, shopName, productOperate, item, ref message, ref isOk, ref isRight);
            }

            if (isRight)
            {
                // Overall success is saved once, here. The individual steps save nothing when they
                // succeed.
                productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType);
            }
            else
            {
                // With no message text, the failure is saved as unknown and the method returns
                // without throwing. With text, it is saved and then thrown to Begin.
                if (string.IsNullOrEmpty(message))
                {
                    productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, "未知错误");
                    return;
                }

                productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, message);

                //抛出异常
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Sends the sale state derived from onSell for an item already on the platform (see
        /// GetEditItemOnSell). It reports failure only through isRight and message, never by
        /// throwing. A null response also saves the lost-connection result directly.
        /// </summary>
        private void EditProduct_Delist_Enlist(RalsaVelToken token, DataOpeType dataOpeType, Entity sp_item, int operateId, int shopId, string shopName,
                                OperateUtil.ProductOperate productOperate, Item item, ref string message, ref bool isOk, ref bool isRight)
        {
            EditItemStateDTO dto = new EditItemStateDTO();
            // A false result here means the item has no onlineKey. isRight is then cleared without
            // calling the API.
            isOk = GetEditItemOnSell(sp_item, ref dto, ref message);
            if (isOk)
            {
                UploadEditItemStateRequest request = new UploadEditItemStateRequest(dto);
                UploadEditItemStateResponse response = item.UploadEditItemState(request, token);
                if (response != null)
                {
                    //成功时不需要记录结果

                    if (response.IsError)//不成功
                    {
                        // The platform's error text replaces message so EditProduct saves and
                        // throws that text.
                        message = response.ErrMsg;
                        isRight = false;
                    }
                }
                else
                {
                    isRight = false;
                    productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, "网络连接已断开，请检测网络");
                }
            }
            else
            {
                isRight = false;
            }
        }

        /// <summary>
        /// 修改商品详情描述
        /// </summary>
        /// <param name="token"></param>
        /// <param name="dataOpeType"></param>
        /// <param name="sp_item"></param>
        /// <param name="operateId"></param>
        /// <param name="shopId"></param>
        /// <param name="shopName"></param>
        /// <param name="productOperate"></param>
        /// <param name="item"></param>
        /// <param name="message"></param>
        /// <param name="isOk"></param>
        private void EditProductContent(RalsaVelToken token, DataOpeType dataOpeType, Entity sp_item, int operateId, int shopId, string shopName,
                                OperateUtil.ProductOperate productOperate, Item item, ref string message, ref bool isOk, ref bool isRight)
        {
            // Sends only the description for the stored onlineKey. It fails the chain on a missing
            // key, a missing description row, an API error or a null response.
            EditItemContentDTO dto = new EditItemContentDTO();
            isOk = GetEditItemContent(sp_item, ref dto, ref message);
            if (isOk)
            {
                UploadEditItemContentRequest request = new UploadEditItemContentRequest(dto);
                // The description is a separate request from the base info. A failure here leaves
                // the base-info changes already applied on the platform.
                UploadEditItemContentResponse response = item.UploadEditItemContent(request, token);
                if (response != null)
                {
                    if (response.IsError)//不成功
                    {
                        isRight = false;
                        message = response.ErrMsg;
                    }
                }
                else
                {
                    isRight = false;
                    productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, "网络连接已断开，请检测网络");
                }
            }
            else
            {
                isRight = false;
            }
        }


        /// <summary>
        /// 编辑商品基本信息
        /// </summary>
        /// <param name="token"></param>
        /// <param name="dataOpeType"></param>
        /// <param name="sp_item"></param>
        /// <param name="operateId"></param>
        /// <param name="shopId"></param>
        /// <param name="shopName"></param>
        /// <param name="productOperate"></param>
        /// <param name="item"></param>
        /// <param name="message"></param>
        /// <param name="isOk"></param>
        /// <returns></returns>
        private bool EditProductBaseInfo(RalsaVelToken token, DataOpeType dataOpeType, Entity sp_item, int operateId, int shopId, string shopName,
                                OperateUtil.ProductOperate productOperate, Item item, ref string message, ref bool isOk)
        {
            // Starts as success. It turns false on a parameter failure, on an API error (where
            // message takes the platform text) or on a null response (where the lost-connection
            // result is saved here).
            bool isRight = true;

            EditItemInfoDTO productInfoDto = new EditItemInfoDTO();
            //商品基础信息
            isOk = GetEditItemInfo(sp_item, ref productInfoDto, ref message);
            if (isOk)
            {
                UploadEditItemRequest request = new UploadEditItemRequest(productInfoDto);
                UploadEditItemResponse response = item.UploadEditItem(request, token);
                if (response != null)
                {
                    if (response.IsError)//修改基本信息不成功
                    {
                        isRight = false;
                        message = response.ErrMsg;
                    }
                }
                else
                {
                    isRight = false;
                    productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, "网络连接已断开，请检测网络");
                }
            }
            else
            {
                isRight = false;
            }
            return isRight;
        }


        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="token"></param>
        /// <param name="dataOpeType"></param>
        /// <param name="sp_item"></param>
        /// <param name="operateId"></param>
        /// <param name="shopId"></param>
        /// <param name="shopName"></param>
        /// <param name="productOperate"></param>
        /// <param name="item"></param>
        /// <param name="message"></param>
        /// <param name="isOk"></param>
        private void AddProduct(RalsaVelToken token, DataOpeType dataOpeType, Entity sp_item, int operateId, int shopId, string shopName, OperateUtil.ProductOperate productOperate,
                                Item item, ref string message, ref bool isOk)
        {
            // Validation results are saved by CheckItemData itself. The add continues afterwards
            // regardless, and message starts with the validation text.
            string error = CheckItemData(sp_item);
            message = error;

            // Refreshes the property data of the item's system category before GetAddItemInfo
            // builds the attribute string from it.
            DownloadPropertyInfoBySysSortId(sp_item);

            AddItemInfoDTO productInfoDto = new AddItemInfoDTO();
            // False here means a required category or freight template is missing. That case is
            // thrown below instead of being sent.
            isOk = GetAddItemInfo(sp_item, ref productInfoDto, ref message);
            if (isOk)
            {
                UploadAddItemRequest request = new UploadAddItemRequest(productInfoDto);
                UploadAddItemResponse response = item.UploadAddItem(request, token);
                if (response != null)
                {
                    // The platform returns the new item code only on success. Pictures and stock
                    // pictures need that code, so they follow the add call.
                    if (!response.IsError)//成功
                    {
                        string itemCode = response.itemCode;

                        // Pictures are sent against the fresh itemCode. isAllOk is false if any
                        // picture failed or was refused.
                        bool isAllOk = UploadPhotos(token, dataOpeType, sp_item, operateId, shopId, shopName, productOperate,
                                            item, ref message, ref isOk, itemCode);

                        // Stock pictures are sent regardless of the picture outcome, and their
                        // errors are only logged.
                        UploadStockPic(token, sp_item, itemCode, item);

                        // When every picture succeeded, detail and edit links built from itemCode
                        // are stored on the item and the result is saved with the item code.
                        // Otherwise the item code is still saved together with the picture error
                        // text.
                        if (isAllOk)
                        {
                            sp_item["detailUrl"] = "http://auction1.ralsavel.com/" + itemCode;
                            sp_item["showUrl"] = "http://my.ralsavel.com/cgi-bin/commodity_update_entry?sItemid=" + itemCode;
                            sp_item.UpdateByKey();

                            productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, null, itemCode);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(message)) productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, "未知错误", response.itemCode);
                            else productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, message, response.itemCode);
                        }
                    }
                    else
                    {
                        // The error text is the first non-empty of ErrMsg, ErrCode and Body, else
                        // a placeholder. None of these paths throws, so Begin still records the
                        // add.
                        if (string.IsNullOrEmpty(response.ErrMsg))
                        {
                            if (string.IsNullOrEmpty(response.ErrCode))
                            {
                                if (string.IsNullOrEmpty(response.Body))
                                {
                                    productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, "未知错误", response.itemCode);
                                }
                                else
                                {
                                    productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, response.Body, response.itemCode);
                                }
                            }
                            else
                            {
                                productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, response.ErrCode, response.itemCode);
                            }
                        }
                        else
                        {
                            productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, response.ErrMsg, response.itemCode);
                        }
                    }
                }
                else
                {
                    // A null response is saved as a lost connection without an item code.
                    productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, "网络连接已断开，请检测网络");
                }
            }
            else
            {
                // Only a parameter failure throws. API and network failures end as saved results
                // instead.
                throw new Exception(message);
            }
        }

        /// <summary>
        /// 上传库存图片
        /// </summary>
        /// <param name="token"></param>
        /// <param name="sp_item"></param>
        /// <param name="itemCode"></param>
        /// <param name="item"></param>
        public void UploadStockPic(RalsaVelToken token, Entity sp_item, string itemCode, Item item)
        {
            // Every failure inside, including file, database and API errors, is caught here and
            // only its message is logged, so the calling operation is never interrupted.
            try
            {
                UploadItemStockImageRequest request = null;
                UploadItemStockImageResponse response = null;
                Open.Ralsavel.Request.DTO.UploadItemStockImageDTO reqDTO = null;

                //查询出库存图片
                Entity cEntity = new DataUtil.Entity("sp_customPropertyValue");
                // Reads all custom property values of the item. An empty or missing result returns
                // at once.
                IList<Entity> iList = cEntity.FindByWhere("itemId = {0}",
                    sp_item.GetInt("id"));

                if (iList == null || iList.Count <= 0) return;

                string stockPro = string.Empty;
                foreach (Entity entity in iList)
                {
                    // Only rows with a property name, a value and a picture file are sent. Others
                    // are passed over silently.
                    if (entity != null &&
                        !string.IsNullOrEmpty(entity.GetString("customPropertyName")) &&
                        !string.IsNullOrEmpty(entity.GetString("customPropertyValue")) &&
                        !string.IsNullOrEmpty(entity.GetString("picFile"))
                        )
                    {
                        stockPro = null;
                        // The label prefers the alias over the raw value. Name 颜色 with alias 深红
                        // and value 红 gives 颜色:深红, and without the alias it gives 颜色:红.
                        if (!string.IsNullOrEmpty(entity.GetString("customPropertyAliasName")))
                        {
                            stockPro = entity.GetString("customPropertyName") + ":" + entity.GetString("customPropertyAliasName");
                        }
                        else
                        {
                            stockPro = entity.GetString("customPropertyName") + ":" + entity.GetString("customPropertyValue");
                        }

                        // One request per qualifying row, carrying the item code, the label and
                        // the picture bytes read from the application directory plus picFile.
                        reqDTO = new Open.Ralsavel.Request.DTO.UploadItemStockImageDTO();
                        reqDTO.ItemCode = itemCode;
                        reqDTO.Pic =
                            ImageCompress.GetImageToByteArrayByFile(AppConfig.CurrentDomainDirectory + entity.GetString("picFile"));
                        // A picture that yields no bytes skips just that row.
                        if (reqDTO.Pic == null) continue;
                        reqDTO.StockStr = stockPro;
                        request = new UploadItemStockImageRequest(reqDTO);
                        response = item.UploadItemStockImage(request, token);
                        // An API error is logged and the loop continues with the next row.
                        if (response.IsError)
                        {
                            Log.WriteLog(response.ErrMsg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 添加商品-上传分类
        /// </summary>
        /// <param name="token"></param>
        /// <param name="dataOpeType"></param>
        /// <param name="sp_item"></param>
        /// <param name="operateId"></param>
        /// <param name="shopId"></param>
        /// <param name="shopName"></param>
        /// <param name="productOperate"></param>
        /// <param name="item"></param>
        /// <param name="message"></param>
        /// <param name="itemCode"></param>
        /// <param name="isAllOk"></param>
        private void UploadShopSorts(RalsaVelToken token, DataOpeType dataOpeType, Entity sp_item, int operateId, int shopId, string shopName, OperateUtil.ProductOperate productOperate,
                                Item item, ref string message, string itemCode, ref bool isAllOk)
        {
            // Sends an edit whose DTO holds only the item code, seller id and category keys. It
            // reports failure through isAllOk and message, and saves the lost-connection result
            // itself on a null response.
            EditItemInfoDTO dto = new EditItemInfoDTO();
            GetEditItemCategory(sp_item, itemCode, ref dto, ref message);

            UploadEditItemRequest request = new UploadEditItemRequest(dto);
            UploadEditItemResponse response = item.UploadEditItem(request, token);
            if (response != null)
            {
                if (response.IsError)
                {
                    isAllOk = false;
                    message = response.ErrMsg;
                }
            }
            else
            {
                isAllOk = false;
                productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, "网络连接已断开，请检测网络");
            }
        }

        /// <summary>
        /// 添加商品-上传商品图片
        /// </summary>
        /// <param name="token"></param>
        /// <param name="dataOpeType"></param>
        /// <param name="sp_item"></param>
        /// <param name="operateId"></param>
        /// <param name="shopId"></param>
        /// <param name="shopName"></param>
        /// <param name="productOperate"></param>
        /// <param name="item"></param>
        /// <param name="message"></param>
        /// <param name="isOk"></param>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        private bool UploadPhotos(RalsaVelToken token, DataOpeType dataOpeType, Entity sp_item, int operateId, int shopId, string shopName, OperateUtil.ProductOperate productOperate,
                                Item item, ref string message, ref bool isOk, string itemCode)
        {
            // Starts true and turns false if any picture fails to build, is refused by the API or
            // gets no response.
            bool isAllOk = true;

            //图片
            Entity picEntity = new DataUtil.Entity("sp_pictures");
            // Pictures are filtered by the task's entity id and ordered by picIndex, then id. The
            // list position i, not picIndex, becomes the index sent: stored picIndex values 2 and
            // 7 go out as 0 and 1.
            IList<Entity> list = picEntity.FindByWhere("itemId={0} order by picIndex asc,id asc", UploadTask.UploadEntityId);
            if (list != null && list.Count > 0)
            {
                Entity entity = null;
                for (int i = 0; i < list.Count; i++)
                {
                    entity = list[i];
                    #region 修改大小

                    // localPath is appended directly to the application directory to form the file
                    // path.
                    string path = AppConfig.CurrentDomainDirectory + entity.GetString("localPath");
                    System.IO.FileInfo file = new FileInfo(path);

                    // The first picture has a lower size limit (1013760 bytes) than the rest (2 *
                    // 1024 * 1024 = 2097152 bytes). Oversize files are recompressed in place,
                    // overwriting the stored file before it is read.
                    if (i == 0)
                    {
                        //主图超过1013760字节时压缩
                        if (file.Length > 1013760)
                        {
                            ImageCompress.ChangeImage(path, 1013760, path, true);
                        }
                    }
                    else
                    {
                        //其他图片超过2M时压缩
                        if (file.Length > 2 * 1024 * 1024)
                        {
                            ImageCompress.ChangeImage(path, 2 * 1024 * 1024, path, true);
                        }
                    }

                    #endregion

                    EditItemPicDTO dto = new EditItemPicDTO();
                    // A null itemCode makes the builder use the item's onlineKey. A false result
                    // means there is no key at all, and the loop stops.
                    isOk = GetEditItemPic(sp_item, itemCode, i, path, ref dto, ref message);
                    if (isOk)
                    {

                        UploadEditItemPicRequest request = new UploadEditItemPicRequest(dto);
                        UploadEditItemPicResponse response = item.UploadEditItemPic(request, token);
                        if (response != null)
                        {
                            // An API error stops the loop, leaving later pictures unsent, and puts
                            // the platform text into message.
                            if (response.IsError)
                            {
                                message = response.ErrMsg;
                                isAllOk = false;
                                break;
                            }
                            else
                            {
                                //成功
                                entity["url"] = response.PicLink;
                                // Each success stores the platform link in the picture's url
                                // column immediately, so earlier successes stay saved even if a
                                // later picture fails.
                                entity.UpdateByKey();
                            }
                        }
                        else
                        {
                            isAllOk = false;
                            // A null response is saved as a lost connection, but the loop moves on
                            // to the next picture.
                            productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, "网络连接已断开，请检测网络");
                        }
                    }
                    else
                    {
                        isAllOk = false;
                        break;
                    }

                    // This check runs after each picture and stops once index 5 is done: i = 0 to
                    // 5 are processed and at i = 5 the test is true, so at most six pictures are
                    // sent.
                    if (i > 4) break;
                }
            }
            return isAllOk;
        }

        #endregion

        #region 参数获取方法

        /// <summary>
        /// 获取上架，下架，还有删除参数
        /// </summary>
        /// <param name="sp_item"></param>
        /// <param name="type"></param>
        /// <param name="dto"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool GetEditItemState(Entity sp_item, string type, ref EditItemStateDTO dto, ref string message)
        {
            // Builds the state-change DTO. It fails only when no item code can be found.
            bool isRight = true;

            // SellerUin is the shop's username column read as a number. The same source is used by
            // every DTO builder here.
            dto.SellerUin = UploadTask.Shop.GetLong("username");

            //商品关键字
            string onlineKey = sp_item.GetString("onlineKey");
            if (!string.IsNullOrEmpty(onlineKey))
            {
                dto.ItemCode = onlineKey;
            }
            else
            {
                Entity listOperationEntity = new DataUtil.Entity("sp_listOperation");
                // Without an onlineKey on the item, the code is taken from this item's
                // sp_listOperation row with operationType 5, if that row holds one.
                Entity addDateEntity = listOperationEntity.GetFirstByWhere("itemId = {0} and operationType =5", sp_item.GetString("id"));
                if (addDateEntity != null && !string.IsNullOrEmpty(addDateEntity.GetString("onlineKey")))
                {
                    dto.ItemCode = addDateEntity.GetString("onlineKey");
                }
                else
                {
                    // The failure text is left in message for the caller to throw.
                    isRight = false;
                    message = "商品关键字为空，不能识别商品";
                }
            }

            // Maps the operation code to the platform state string. Any other code leaves
            // ItemState unset while the method still returns true when an item code was found.
            if (type == "product_enlist")
            {
                dto.ItemState = "IS_FOR_SALE";
            }
            else if (type == "product_delist")
            {
                dto.ItemState = "IS_IN_STORE";
            }
            else if (type == "product_delete")
            {
                dto.ItemState = "IS_PRE_DELETE";
            }

            return isRight;
        }

        /// <summary>
        /// 获取添加商品的参数
        /// </summary>
        /// <param name="sp_item"></param>
        /// <param name="dto"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool GetAddItemInfo(Entity sp_item, ref AddItemInfoDTO dto, ref string message)
        {
            // Collects every add parameter. isRight turns false for a missing system category or
            // freight template, and message keeps the text of the last such failure.
            bool isRight = true;

            int itemId = UploadTask.UploadEntityId;

            dto.SellerUin = UploadTask.Shop.GetLong("username");

            dto.ItemName = sp_item.GetString("name");

            string sellType = sp_item.GetString("sellType");
            // Only "1" means fixed price. Any other value, including an empty one, becomes an
            // auction.
            if (sellType.Trim() == "1")
            {
                dto.SellType = "ST_FIXED";
            }
            else
            {
                dto.SellType = "ST_AUCTION";
            }

            //商品城市,商品地点
            dto.CityId = sp_item.GetInt("city");
            dto.ProvinceId = sp_item.GetInt("province");
            // Fields set to null here are optional on the platform request and are left empty.
            dto.CountryId = null;

            //商品属性
            HandleRalsavelProperty handlePropert = new HandleRalsavelProperty();
            // The attribute string is built from the task's entity id, using the property data
            // refreshed just before in AddProduct.
            dto.Attr = handlePropert.HandleProperty(itemId.ToString());

            string shopSorts = sp_item.GetString("shopSortIds");
            // shopSortIds is a comma-separated list of sys_shopSort keys. Each row found
            // contributes its apikey, and the keys are joined with commas in list order.
            string[] strArr = shopSorts.Split(',');

            string tempSortId = null;

            //查出商品所属自定义分类，拿到分类的平台编码
            foreach (string strSortId in strArr)
            {
                if (!string.IsNullOrEmpty(strSortId) || strSortId != "0")
                {
                    Entity entity = new DataUtil.Entity("sys_shopSort").FindByKey(strSortId);
                    if (entity != null)
                    {
                        if (string.IsNullOrEmpty(tempSortId))
                        {
                            tempSortId = entity.GetString("apikey");
                        }
                        else
                        {
                            tempSortId = tempSortId + "," + entity.GetString("apikey");
                        }
                    }
                }
            }

            // If no category key was found, a lone comma is sent instead of an empty value.
            if (string.IsNullOrEmpty(tempSortId))
            {
                tempSortId = ",";
            }

            dto.CategoryId = tempSortId;//商品平台自定义分类

            //商品类目
            Entity sysSortEntity = new DataUtil.Entity("sp_sysSort").GetFirstByWhere("itemId=" + itemId);
            // The platform class id comes from the keys column of the sys_sysSort row that the
            // item's sp_sysSort row points to. A missing row at either step fails the add.
            if (sysSortEntity != null)
            {
                int sysSortId = sysSortEntity.GetInt("sysSortId");

                Entity info = new DataUtil.Entity("sys_sysSort").FindByKey(sysSortId);
                if (info != null)
                {
                    dto.ClassId = info.GetInt("keys");
                }
                else
                {
                    isRight = false;
                    message = "商品类目未填写";
                }
            }
            else
            {
                isRight = false;
                message = "商品类目未填写";
            }

            //（天数值：7天,14天）
            dto.Theme = null;
            string validDate = sp_item.GetString("validDate");
            // The duration is in seconds and defaults to fourteen days (14 × 86400 = 1209600).
            // Only "7" selects 604800, so any value other than "7" also gives fourteen days.
            int totalSeconds = 1209600;
            if (validDate.Trim() == "7")
            {
                totalSeconds = 604800;
            }
            else if (validDate.Trim() == "14")
            {
                totalSeconds = 1209600;
            }
            dto.ValidDuration = totalSeconds;


            //是否自动续期
            string isAutoPub = sp_item.GetString("isAutoPub");
            // Case-insensitive "true" turns on auto relisting. Anything else, including "1", turns
            // it off.
            if (isAutoPub.ToLower().Trim() == "true") dto.AutoReload = 1;
            else dto.AutoReload = 0;


            //开售方式（上架方式）
            int onSell = sp_item.GetInt("onSell");
            // onSell 1 sells now, 2 stores, and any other value schedules a timed sale.
            if (onSell == 1)//立刻开售
            {
                dto.ItemState = "IS_FOR_SALE";
            }
            else if (onSell == 2)//放入仓库
            {
                dto.ItemState = "IS_IN_STORE";
            }
            else//定时开售
            {
                dto.ItemState = "IS_SALE_ON_TIME";

                // The sale time is the date part of onSellDate plus onSellHour and onSellMin. Hour
                // 9 and minute 30 give that day at 09:30:00, in yyyy-MM-dd HH:mm:ss form.
                DateTime dt = sp_item.GetDate("onSellDate");
                dt = dt.Date;
                int hour = sp_item.GetInt("onSellHour");
                int min = sp_item.GetInt("onSellMin");
                dt = dt.AddHours(hour).AddMinutes(min);

                dto.SaleTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // limitNums goes out unchanged as the per-buyer purchase limit.
            dto.BuyLimit = sp_item.GetInt("limitNums");

            //商品描述内容
            Entity itemContentEntity = new DataUtil.Entity("sp_itemContent");
            Entity contentEntity = itemContentEntity.GetFirstByWhere("itemId={0}", sp_item.GetInt("id"));
            if (contentEntity != null)
            {
                string content = contentEntity.GetString("content");

                #region 如内容含有非网络图片,则重新上载后替换掉内容中非网络图片

                IList<string> listPicture = GetContentLocalPicture(content);
                if (listPicture.Count <= 0)
                {
                    dto.DetailInfo = FormatHtml(content);
                }
                else
                {
                    BaseController baseController = new BaseController();
                    //上传本地图片到拍拍并修改内容中本地图片路径
                    string isUploadChange = baseController.GetUserConfig(UploadTask.ShopId.ToString(), "PictureMove", "autoUploadLocalPic", "true");
                    // Local pictures are uploaded and replaced only when the shop's
                    // autoUploadLocalPic setting is true, which is its default. The rewritten
                    // content is also saved back to sp_itemContent.
                    if (DataConvert.ToBoolean(isUploadChange))
                    {
                        IList<Bean> beanList = UploadLocalPicture(listPicture);
                        if (beanList.Count > 0)
                        {
                            foreach (Bean bean in beanList)
                            {
                                // Each upload result maps the original path (Name) to the platform
                                // URL (Value), and every occurrence of that path in the content is
                                // replaced.
                                content = content.Replace(bean.Name, bean.Value);
                            }
                        }
                        dto.DetailInfo = FormatHtml(content);
                        contentEntity["content"] = FormatHtml(content);
                        contentEntity.UpdateByKey();
                    }
                }

                #endregion
            }
            else
            {
                // A missing description row sets message but leaves isRight true, so the add still
                // proceeds.
                message = "商品详情描述内容不能为空";
            }

            //运费承担（0：买家承担 1：卖家承担）
            int shipWay = sp_item.GetInt("shipWay");
            // shipWay 1 makes the seller pay freight and 2 the buyer. Other values leave
            // SellerPayFreight unset.
            if (shipWay == 1) dto.SellerPayFreight = 1;
            else if (shipWay == 2) dto.SellerPayFreight = 0;//买家承担

            //使用高级运费模版（1：使用，2：不使用）
            int useShipTpl = sp_item.GetInt("useShipTpl");
            // Template mode needs a nonzero shipTplId whose sys_shopShip row exists. That row's
            // keys column is the platform freight id.
            if (useShipTpl == 1)
            {
                int shipTplId = sp_item.GetInt("shipTplId");
                Entity shipEntity = new DataUtil.Entity("sys_shopShip").FindByKey(shipTplId);
                if (shipTplId != 0)
                {
                    if (shipEntity != null)
                    {
                        dto.FreightId = shipEntity.GetInt("keys");
                    }
                    else
                    {
                        isRight = false;
                        message = "未填写运费模版";
                    }
                }
                else
                {
                    isRight = false;
                    message = "未填写运费模版";
                }
            }
            else if (useShipTpl == 2)
            {
                // Without a template, the three fees are sent in cents: 12.5 becomes 1250.
                // Convert.ToInt32 rounds rather than truncates, so a product just under a whole
                // number, such as 1249.9999, still gives 1250. useShipTpl values other than 1 and
                // 2 leave every freight field unset.
                dto.FreightId = 0;

                //平邮运费
                double mail = Convert.ToInt32(sp_item.GetDouble("shipSlow") * 100);
                //快递
                double express = Convert.ToInt32(sp_item.GetDouble("shipFast") * 100);
                //ems
                double ems = Convert.ToInt32(sp_item.GetDouble("shipEMS") * 100);

                dto.MailPrice = (int)mail;
                dto.ExpressPrice = (int)express;
                dto.EmsPrice = (int)ems;
            }

            //商品编号(网站商品编号)
            dto.ProductCode = null;

            //商家商品编码
            string localCode = sp_item.GetString("code");
            // An empty local code is sent as null rather than as an empty string.
            if (!string.IsNullOrEmpty(localCode))
            {
                dto.ItemLocalCode = localCode;
            }
            else
            {
                dto.ItemLocalCode = null;
            }

            //商品新旧程度
            int isNew = sp_item.GetInt("newOrOld");
            // newOrOld 1 sends SecondHandItem 0 and 2 sends 1. Other values leave it unset.
            if (isNew == 1) dto.SecondHandItem = 0;
            else if (isNew == 2) dto.SecondHandItem = 1;

            //商品是否厂家担保
            string isRepair = sp_item.GetString("isRepair");
            // isRepair and isTicket count as set only when they are "1". isAutoPub, isReturn,
            // isRmd and isVirtual count as set only for a case-insensitive "true".
            if (isRepair.ToLower().Trim() == "1") dto.WarrantyItem = 1;
            else dto.WarrantyItem = 0;

            //商品是否发票
            string isTicket = sp_item.GetString("isTicket");
            if (isTicket.ToLower().Trim() == "1") dto.InvoiceItem = 1;
            else dto.InvoiceItem = 0;

            //商品是否不支持保障补偿
            dto.GuaranteeCompensation = null;

            //商品是否支持七天退货
            string isReturn = sp_item.GetString("isReturn");
            if (isReturn.ToLower().Trim() == "true") dto.Guarantee7Days = 1;
            else dto.Guarantee7Days = 0;

            //商品是否支持十四天退货
            dto.Guarantee14Days = null;

            //商品市场参考价格
            dto.MarketPrice = null;

            //商品橱窗推荐
            string isRmd = sp_item.GetString("isRmd");
            if (isRmd.ToLower().Trim() == "true") dto.WindowItem = 1;
            else dto.WindowItem = 0;

            #region 上传销售属性

            //使用新库存
            if (sp_item.GetBoolean("isRalsavelNewStock"))
            {
                // New-format stock is built per sp_sellProperty row. With no rows, it falls back
                // to one old-format entry of the item's own price and count, and StockJsonList is
                // cleared so that only one format is sent.
                dto.StockJsonList = GetStockSellPro(sp_item);

                if (dto.StockJsonList == null || dto.StockJsonList.Count == 0)
                {
                    //上传旧库存格式
                    dto.StockJsonList = null;
                    dto.StockInfo = GetFinalSellProperty(sp_item);
                }
            }
            else//使用旧库存
            {
                // Old-format stock is one comma-separated string per sellable combination (see
                // HandleSellProperty).
                dto.StockInfo = HandleSellProperty(sp_item);//处理销售属性
            }

            #endregion

            //尺码表(可不填)
            dto.SizeTableId = null;

            //本商品绑定商品，当本商品下架时，仅有上架状态的本商品可以购买(可不填)
            dto.RelatedItems = null;

            //是否女装(可不填)
            dto.WomanItem = null;

            //是否虚拟物品
            string isVirtual = sp_item.GetString("isVirtual");
            if (isVirtual.ToLower().Trim() == "true") dto.VirtualItem = 1;
            else dto.VirtualItem = 0;

            return isRight;
        }

        /// <summary>
        /// 库存中的销售属性值
        /// </summary>
        /// <param name="sp_item"></param>
        /// <returns></returns>
        private IList<string> GetFinalSellProperty(Entity sp_item)
        {
            // Builds the single old-format stock entry from the item itself: price 12.5 and nums 5
            // give "1250,5".
            IList<string> iList = new List<string>();

            string tempStr = "";

            // The price is converted to cents with rounding to the nearest integer before it is
            // joined to the count.
            tempStr = Convert.ToInt32(sp_item.GetDouble("price") * 100).ToString() + "," + sp_item.GetInt("nums");

            iList.Add(tempStr);
            return iList;
        }

        /// <summary>
        /// 获取编辑基本信息的参数
        /// </summary>
        /// <param name="sp_item"></param>
        /// <param name="dto"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool GetEditItemInfo(Entity sp_item, ref EditItemInfoDTO dto, ref string message)
        {
            // Builds the base-info edit. Unlike the add, it leaves out the description and sale
            // state, which go in separate calls, and it nulls the local code, QQ VIP discount and
            // red-packet fields. isRight turns false for a missing onlineKey, system category or
            // freight template.
            bool isRight = true;

            int itemId = UploadTask.UploadEntityId;

            dto.SellerUin = UploadTask.Shop.GetLong("username");

            //商品关键字
            string onlineKey = sp_item.GetString("onlineKey");
            // Edits need the stored onlineKey. There is no fallback to sp_listOperation here,
            // unlike the state-change builder.
            if (!string.IsNullOrEmpty(onlineKey))
            {
                dto.ItemCode = onlineKey;
            }
            else
            {
                isRight = false;
                message = "商品关键字为空，不能识别商品";
            }

            //商家商品编码
            dto.ItemLocalCode = null;

            //商品名称
            dto.ItemName = sp_item.GetString("name");

            //商品城市,商品地点
            dto.CityId = sp_item.GetInt("city");
            dto.ProvinceId = sp_item.GetInt("province");
            dto.CountryId = null;

            //商品属性
            HandleRalsavelProperty handlePropert = new HandleRalsavelProperty();
            // The attribute string is rebuilt from the task's entity id. Unlike the add, property
            // data is not refreshed before an edit.
            dto.Attr = handlePropert.HandleProperty(itemId.ToString());

            string shopSorts = sp_item.GetString("shopSortIds");
            string[] strArr = shopSorts.Split(',');

            string tempSortId = null;

            //查出商品所属自定义分类，拿到分类的平台编码
            foreach (string strSortId in strArr)
            {
                if (!string.IsNullOrEmpty(strSortId) || strSortId != "0")
                {
                    Entity entity = new DataUtil.Entity("sys_shopSort").FindByKey(strSortId);

                    if (entity != null)
                    {
                        if (string.IsNullOrEmpty(tempSortId))
                        {
                            tempSortId = entity.GetString("apikey");
                        }
                        else
                        {
                            tempSortId = tempSortId + "," + entity.GetString("apikey");
                        }
                    }
                }
            }

            // With no category key found, a lone comma is sent, the same as for an add.
            if (string.IsNullOrEmpty(tempSortId))
            {
                tempSortId = ",";
            }

            dto.CategoryId = tempSortId;//商品平台自定义分类

            //商品类目
            Entity sysSortEntity = new DataUtil.Entity("sp_sysSort").GetFirstByWhere("itemId=" + itemId);
            // The class id comes from sys_sysSort.keys through the item's sp_sysSort row. Either
            // lookup missing fails the edit.
            if (sysSortEntity != null)
            {
                int sysSortId = sysSortEntity.GetInt("sysSortId");

                Entity info = new DataUtil.Entity("sys_sysSort").FindByKey(sysSortId);
                if (info != null)
                {
                    dto.ClassId = info.GetInt("keys");
                }
                else
                {
                    isRight = false;
                    message = "商品类目未填写";
                }
            }
            else
            {
                isRight = false;
                message = "商品类目未填写";
            }

            //（天数值：7天,14天）
            dto.Theme = null;
            string validDate = sp_item.GetString("validDate");
            // The same rule as for an add: fourteen days unless validDate is exactly "7".
            int totalSeconds = 1209600;
            if (validDate.Trim() == "7")
            {
                totalSeconds = 604800;
            }
            else if (validDate.Trim() == "14")
            {
                totalSeconds = 1209600;
            }
            dto.ValidDuration = totalSeconds;


            //是否自动续期
            string isAutoPub = sp_item.GetString("isAutoPub");
            if (isAutoPub.ToLower().Trim() == "true") dto.AutoReload = 1;
            else dto.AutoReload = 0;

            dto.BuyLimit = sp_item.GetInt("limitNums");

            //运费承担（0：买家承担 1：卖家承担）
            int shipWay = sp_item.GetInt("shipWay");
            // Seller pays for 1 and buyer for 2. Other values leave SellerPayFreight unset.
            if (shipWay == 1) dto.SellerPayFreight = 1;
            else if (shipWay == 2) dto.SellerPayFreight = 0;//买家承担

            //使用高级运费模版（1：使用，2：不使用）
            int useShipTpl = sp_item.GetInt("useShipTpl");
            // Template mode requires both a nonzero template id and an existing sys_shopShip row.
            if (useShipTpl == 1)
            {
                int shipTplId = sp_item.GetInt("shipTplId");
                Entity shipEntity = new DataUtil.Entity("sys_shopShip").FindByKey(shipTplId);
                if (shipTplId != 0)
                {
                    if (shipEntity != null)
                    {
                        dto.FreightId = shipEntity.GetInt("keys");
                    }
                    else
                    {
                        isRight = false;
                        message = "未填写运费模版";
                    }
                }
                else
                {
                    isRight = false;
                    message = "未填写运费模版";
                }
            }
            else if (useShipTpl == 2)
            {
                // Fees go out in cents, rounded to the nearest integer.
                dto.FreightId = 0;

                //平邮运费
                double mail = Convert.ToInt32(sp_item.GetDouble("shipSlow") * 100);
                //快递
                double express = Convert.ToInt32(sp_item.GetDouble("shipFast") * 100);
                //ems
                double ems = Convert.ToInt32(sp_item.GetDouble("shipEMS") * 100);

                dto.MailPrice = (int)mail;
                dto.ExpressPrice = (int)express;
                dto.EmsPrice = (int)ems;
            }

            //商品编号(网站商品编号)
            dto.ProductCode = null;

            //商品新旧程度
            int isNew = sp_item.GetInt("newOrOld");
            if (isNew == 1) dto.SecondHandItem = 0;
            else if (isNew == 2) dto.SecondHandItem = 1;

            //商品是否厂家担保
            string isRepair = sp_item.GetString("isRepair");
            if (isRepair.ToLower().Trim() == "1") dto.WarrantyItem = 1;
            else dto.WarrantyItem = 0;

            //商品是否发票
            string isTicket = sp_item.GetString("isTicket");
            if (isTicket.ToLower().Trim() == "1") dto.InvoiceItem = 1;
            else dto.InvoiceItem = 0;

            //商品是否不支持保障补偿

            dto.GuaranteeCompensation = null;

            //商品是否支持七天退货
            string isReturn = sp_item.GetString("isReturn");
            if (isReturn.ToLower().Trim() == "true") dto.Guarantee7Days = 1;
            else dto.Guarantee7Days = 0;

            //商品是否支持十四天退货

            dto.Guarantee14Days = null;

            //商品市场参考价格

            dto.MarketPrice = null;

            //QQ会员尊享价格

            dto.QQVipDiscount = null;

            //商品橱窗推荐
            string isRmd = sp_item.GetString("isRmd");
            if (isRmd.ToLower().Trim() == "true") dto.WindowItem = 1;
            else dto.WindowItem = 0;

            //商品尺码类型
            dto.SizeTableId = null;

            //本商品绑定商品，当本商品下架时，仅有上架状态的本商品可以购买
            dto.RelatedItems = null;

            //商品可使用红包  
            dto.RedPacketSupport = null;

            #region 上传销售属性

            //使用新库存
            if (sp_item.GetBoolean("isRalsavelNewStock"))
            {
                // The same stock rule as for an add: new format per row, falling back to a single
                // "price,count" entry when there are no rows.
                dto.StockJsonList = GetStockSellPro(sp_item);

                if (dto.StockJsonList == null || dto.StockJsonList.Count == 0)
                {
                    //上传旧库存格式
                    dto.StockJsonList = null;
                    dto.StockInfo = GetFinalSellProperty(sp_item);
                }
            }
            else//使用旧库存
            {
                dto.StockInfo = HandleSellProperty(sp_item);//处理销售属性
            }

            #endregion

            return isRight;
        }

        /// <summary>
        /// 获取上传图片的参数
        /// </summary>
        /// <param name="sp_item"></param>
        /// <param name="itemCode"></param>
        /// <param name="index"></param>
        /// <param name="fileName"></param>
        /// <param name="dto"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool GetEditItemPic(Entity sp_item, string itemCode, int index, string fileName, ref EditItemPicDTO dto, ref string message)
        {
            // Builds one picture upload. The whole file is read into the DTO, so a missing or
            // locked file raises from here rather than returning false.
            bool isRight = true;

            int itemId = UploadTask.UploadEntityId;

            dto.SellerUin = UploadTask.Shop.GetLong("username");

            //商品关键字
            if (string.IsNullOrEmpty(itemCode))
            {
                // A passed itemCode (from a fresh add) takes precedence. Otherwise the stored
                // onlineKey is used, and a missing key fails the picture.
                string onlineKey = sp_item.GetString("onlineKey");//商品编号
                if (!string.IsNullOrEmpty(onlineKey))
                {
                    dto.ItemCode = onlineKey;
                }
                else
                {
                    isRight = false;
                    message = "商品关键字为空，不能识别商品";
                }
            }
            else
            {
                dto.ItemCode = itemCode;
            }

            // Index is the picture's position in the upload order, not its stored picIndex.
            dto.Index = index;

            //商品图片
            dto.Pic = SetImageToByteArray(fileName);
            // PicName is the text after the last backslash: C:\shop\pic\a.jpg gives a.jpg. A path
            // without backslashes is used whole.
            string[] arrName = fileName.Split('\\');
            if (arrName.Length > 0)
            {
                dto.PicName = arrName[arrName.Length - 1];
            }
            else
            {
                dto.PicName = "new.jpg";
            }

            return isRight;
        }

        /// <summary>
        /// 图片转换
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public byte[] SetImageToByteArray(string fileName)
        {
            // FileMode.Open throws when the file does not exist. The buffer is sized from the
            // stream length and filled by a single Read call.
            System.IO.FileStream fileIO = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
            int fileLen = (int)fileIO.Length;
            byte[] imageData = new byte[fileLen];
            fileIO.Read(imageData, 0, fileLen);
            fileIO.Close();
            return imageData;
        }

        /// <summary>
        /// 获取编辑库存属性的参数
        /// </summary>
        /// <param name="sp_item"></param>
        /// <param name="dtoList"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool GetEditItemStock(Entity sp_item, ref IList<EditItemStockDTO> dtoList, ref string message)
        {
            // Turns each HandleSellProperty string into a stock DTO appended to the caller's list,
            // which must already exist. It returns false when the item has no onlineKey.
            bool isRight = true;

            int itemId = UploadTask.UploadEntityId;

            IList<string> list = HandleSellProperty(sp_item);
            EditItemStockDTO stock = null;
            foreach (string tempProperty in list)
            {
                stock = new EditItemStockDTO();
                // Two parts mean the item-level "price,count" fallback. Otherwise the five-part
                // form price,count,attributes,code,remark is expected, and its code part (index 3)
                // is not sent.
                string[] arrTemp = tempProperty.Split(',');//价格，数量
                if (arrTemp.Length == 2)
                {
                    #region 构建每种库存的属性

                    //卖家QQ号
                    stock.SellerUin = UploadTask.Shop.GetLong("username");

                    //商品关键字
                    string onlineKey = sp_item.GetString("onlineKey");
                    if (!string.IsNullOrEmpty(onlineKey))
                    {
                        stock.ItemCode = onlineKey;
                    }
                    else
                    {
                        // A missing onlineKey marks failure, but the entry is still added to the
                        // list.
                        isRight = false;
                        message = "商品关键字为空，不能识别商品";
                    }

                    //库存价格(以分为单位)
                    stock.StockPrice = Convert.ToInt32(arrTemp[0]);

                    //库存数量,对于旧版库存属性，此库存数量是记录整个Item所有销售属性组合中的最大数量即Item.nums
                    stock.StockCount = Convert.ToInt32(arrTemp[1]);

                    #endregion

                    dtoList.Add(stock);
                }
                else //有更多属性值
                {
                    #region 构建每种库存的属性

                    //卖家QQ号
                    stock.SellerUin = UploadTask.Shop.GetLong("username");

                    //商品关键字
                    string onlineKey = sp_item.GetString("onlineKey");
                    if (!string.IsNullOrEmpty(onlineKey))
                    {
                        stock.ItemCode = onlineKey;
                    }
                    else
                    {
                        isRight = false;
                        message = "商品关键字为空，不能识别商品";
                    }

                    //库存价格(以分为单位)
                    stock.StockPrice = Convert.ToInt32(arrTemp[0]);

                    //库存数量,对于旧版库存属性，此库存数量是记录整个Item所有销售属性组合中的最大数量即Item.nums
                    stock.StockCount = Convert.ToInt32(arrTemp[1]);

                    //库存销售属性简单值
                    stock.StockAttr = arrTemp[2];

                    //备注
                    stock.StockRemark = arrTemp[4];

                    #endregion

                    dtoList.Add(stock);
                }
            }


            return isRight;
        }

        /// <summary>
        /// 获取编辑详情描述信息的参数
        /// </summary>
        /// <param name="sp_item"></param>
        /// <param name="dto"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool GetEditItemContent(Entity sp_item, ref EditItemContentDTO dto, ref string message)
        {
            // Builds the description edit from the task's sp_itemContent row. It fails on a
            // missing onlineKey or a missing description row.
            bool isRight = true;

            int itemId = UploadTask.UploadEntityId;

            dto.SellerUin = UploadTask.Shop.GetLong("username");

            //商品关键字
            string onlineKey = sp_item.GetString("onlineKey");
            if (!string.IsNullOrEmpty(onlineKey))
            {
                dto.ItemCode = onlineKey;
            }
            else
            {
                isRight = false;
                message = "商品关键字为空，不能识别商品";
            }

            Entity itemContentEntity = new DataUtil.Entity("sp_itemContent");
            // The content is looked up by the task's entity id, not by sp_item's id column.
            Entity contentEntity = itemContentEntity.GetFirstByWhere("itemId={0}", itemId);
            if (contentEntity != null)
            {
                string content = contentEntity.GetString("content");

                #region 如内容含有非网络图片,则重新上载后替换掉内容中非网络图片

                IList<string> listPicture = GetContentLocalPicture(content);
                if (listPicture.Count <= 0)
                {
                    dto.DetailInfo = FormatHtml(content);
                }
                else
                {
                    BaseController baseController = new BaseController();
                    //上传本地图片到拍拍并修改内容中本地图片路径
                    string isUploadChange = baseController.GetUserConfig(UploadTask.ShopId.ToString(), "PictureMove", "autoUploadLocalPic", "true");
                    if (DataConvert.ToBoolean(isUploadChange))
                    {
                        IList<Bean> beanList = UploadLocalPicture(listPicture);
                        if (beanList.Count > 0)
                        {
                            foreach (Bean bean in beanList)
                            {
                                content = content.Replace(bean.Name, bean.Value);
                            }
                        }
                        // The same HTML-normalized text is both sent and stored back, so the saved
                        // content matches what the platform received.
                        dto.DetailInfo = FormatHtml(content);
                        contentEntity["content"] = FormatHtml(content);
                        contentEntity.UpdateByKey();
                    }
                }

                #endregion
            }
            else
            {
                // Unlike the add, a missing description fails this step and stops the rest of the
                // edit chain.
                isRight = false;
                message = "商品详情不能为空";
            }


            return isRight;
        }

        /// <summary>
        /// 获取编辑商品上下架的参数
        /// </summary>
        /// <param name="sp_item"></param>
        /// <param name="dto"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool GetEditItemOnSell(Entity sp_item, ref EditItemStateDTO dto, ref string message)
        {
            // Builds the sale state applied at the end of an edit. It fails only on a missing
            // onlineKey.
            bool isRight = true;

            //卖家QQ号
            dto.SellerUin = UploadTask.Shop.GetLong("username");

            //商品关键字
            string onlineKey = sp_item.GetString("onlineKey");
            if (!string.IsNullOrEmpty(onlineKey))
            {
                dto.ItemCode = onlineKey;
            }
            else
            {
                isRight = false;
                message = "商品关键字为空，不能识别商品";
            }

            //指定商品的销售状态
            if (sp_item.GetInt("onSell") == 1)
            {
                // onSell 1 and 3 both map to for-sale and 2 to in-store. Other values leave
                // ItemState unset, and no timed-sale state is sent here, unlike the add.
                dto.ItemState = "IS_FOR_SALE";
            }
            else if (sp_item.GetInt("onSell") == 2)
            {
                dto.ItemState = "IS_IN_STORE";
            }
            else if (sp_item.GetInt("onSell") == 3)
            {
                dto.ItemState = "IS_FOR_SALE";
            }

            return isRight;
        }

        #region 处理销售属性值

        /// <summary>
        /// 库存中的销售属性值
        /// </summary>
        /// <param name="sp_item"></param>
        /// <returns></returns>
        private IList<string> HandleSellProperty(Entity sp_item)
        {
            // Reads this item's sp_sellProperty rows whose sysId is 2. Each row describes one
            // sellable combination.
            Entity sellProEntity = new DataUtil.Entity("sp_sellProperty");
            DataTable dt = sellProEntity.FindDtByWhere("itemId={0} and sysId={1}",
                sp_item.GetInt("id"), 2);

            IList<string> iList = new List<string>();

            string tempStr = "";

            // Each row becomes price,nums,attributes,code,remark, with the price in cents.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string sellProInfos = dt.Rows[i]["sellProInfos"].ToString();//属性--格式为：属性名(父):属性值(父)：属性名(子):属性值(子):是否有图（有|无）   多个用“|”隔开
                    string price = dt.Rows[i]["price"].ToString();//价格
                    string nums = dt.Rows[i]["nums"].ToString();//数量

                    string code = dt.Rows[i]["code"].ToString();
                    string remark = dt.Rows[i]["remark"].ToString();

                    //单位:分
                    price = Convert.ToInt32((Convert.ToDouble(price) * 100)).ToString();

                    string saleProperty = "";

                    //获取销售属性
                    #region 获取销售属性

                    if (!string.IsNullOrEmpty(sellProInfos))
                    {
                        // Only groups that split into exactly four parts contribute, and only
                        // their last two parts. For example, 颜色:红:尺码:L|颜色:蓝:尺码:M gives 尺码:L|尺码:M.
                        // A group with a fifth part is skipped.
                        string[] prolist = sellProInfos.Split('|');
                        foreach (string strProInfos in prolist)
                        {
                            string[] arrKeyValue = strProInfos.Split(':');
                            if (arrKeyValue.Length == 4)
                            {
                                saleProperty += arrKeyValue[2] + ":" + arrKeyValue[3] + "|";
                            }
                        }
                        // Trim removes the trailing separator the loop leaves after the last pair.
                        saleProperty = saleProperty.Trim('|');
                    }

                    #endregion

                    // Price 12.5, nums 3, attributes 尺码:L, code A1 and an empty remark give
                    // "1250,3,尺码:L,A1,".
                    tempStr = price + "," + nums + "," + saleProperty + "," + code + "," + remark;
                    iList.Add(tempStr);
                }
            }
            else
            {
                // With no rows, the item's own price and count form a two-part entry, which
                // GetEditItemStock handles as its short form.
                tempStr = Convert.ToInt32(sp_item.GetDouble("price") * 100).ToString() + "," + sp_item.GetInt("nums");

                iList.Add(tempStr);
            }
            return iList;
        }

        /// <summary>
        /// 新版库存属性
        /// </summary>
        /// <param name="sp_item"></param>
        /// <returns></returns>
        private IList<StockInfoDTO> GetStockSellPro(Entity sp_item)
        {
            // Builds new-format stock entries from the same sysId 2 rows as HandleSellProperty. No
            // rows give an empty list, which the callers treat as the signal to fall back.
            IList<StockInfoDTO> iList = new List<StockInfoDTO>();
            Entity sellProEntity = new DataUtil.Entity("sp_sellProperty");
            DataTable dt = sellProEntity.FindDtByWhere("itemId={0} and sysId={1}",
                sp_item.GetInt("id"), 2);

            StockInfoDTO stock;
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    stock = new StockInfoDTO();
                    stock.Num = DataConvert.ToLong(dr["nums"]);
                    // The price is sent in cents. Convert.ToInt64 rounds to the nearest integer,
                    // so 12.5 becomes 1250.
                    stock.Price = Convert.ToInt64(DataConvert.ToDouble(dr["price"]) * 100);
                    stock.SaleAttr = DataConvert.ToString(dr["saleAttr"]);
                    stock.StockId = DataConvert.ToString(dr["code"]);
                    // Every entry is sent with status 1.
                    stock.Status = 1;
                    // The attribute string keeps only the child name:value pairs of sellProInfos,
                    // while saleAttr is passed through as stored.
                    stock.Attr = GetStockAttr(DataConvert.ToString(dr["sellProInfos"]));
                    iList.Add(stock);
                }
            }

            return iList;
        }

        /// <summary>
        /// Applies the same extraction as HandleSellProperty: it keeps the child name:value pair of
        /// each four-part group and joins the pairs with |. Null or empty input gives an empty
        /// string.
        /// </summary>
        private string GetStockAttr(string sellProInfos)
        {
            string sellnattr = "";
            string sellnattr1 = "";

            if (!string.IsNullOrEmpty(sellProInfos))
            {
                string[] prolist = sellProInfos.Split('|');
                foreach (string strProInfos in prolist)
                {
                    string[] arrKeyValue = strProInfos.Split(':');
                    if (arrKeyValue.Length == 4)
                    {
                        sellnattr1 += arrKeyValue[2] + ":" + arrKeyValue[3] + "|";
                    }
                }
                sellnattr = sellnattr1.Trim('|');
            }
            return sellnattr;
        }

        #endregion

        /// <summary>
        /// 修改商品分类的参数
        /// </summary>
        /// <param name="sp_item"></param>
        /// <param name="dto"></param>
        /// <param name="message"></param>
        public void GetEditItemCategory(Entity sp_item, string itemCode, ref EditItemInfoDTO dto, ref string message)
        {
            // Only the item code, seller id and category keys are filled in. Every other edit
            // field keeps its default.
            dto.ItemCode = itemCode;
            dto.SellerUin = UploadTask.Shop.GetLong("username");

            string shopSorts = sp_item.GetString("shopSortIds");
            string[] strArr = shopSorts.Split(',');

            string tempSortId = null;

            //查出商品所属自定义分类，拿到分类的平台编码
            foreach (string strSortId in strArr)
            {
                if (!string.IsNullOrEmpty(strSortId) || strSortId != "0")
                {
                    Entity entity = new DataUtil.Entity("sys_shopSort").FindByKey(strSortId);

                    if (entity != null)
                    {
                        if (string.IsNullOrEmpty(tempSortId))
                        {
                            tempSortId = entity.GetString("apikey");
                        }
                        else
                        {
                            tempSortId = tempSortId + "," + entity.GetString("apikey");
                        }
                    }
                }
            }

            // An empty category list is sent as a lone comma, the same as in the add and edit
            // builders.
            if (string.IsNullOrEmpty(tempSortId))
            {
                tempSortId = ",";
            }

            dto.CategoryId = tempSortId;

        }

        #endregion

        #endregion

        #region 校验商品信息是否符合平台要求

        /// <summary>
        /// Runs the platform's product checker over the item, its pictures and its description. Any
        /// non-empty result is saved as the upload result and returned, and null means no problem
        /// was found.
        /// </summary>
        public string CheckItemData(Entity sp_item)
        {
            string msg = null;
            try
            {

                // The checker implementation is chosen by the shop's sysId.
                NetShop.Common.ICheckProduct checkEntity = NetShop.Common.CheckProductFactory.GetCheckProduct(
                    UploadTask.Shop.GetInt("sysId")
                    );

                string detailInfo = null;
                Entity ie = new DataUtil.Entity("sp_itemContent").GetFirstByWhere("itemId=" + UploadTask.UploadEntityId);
                if (ie != null)
                {
                    detailInfo = ie.GetString("content");
                }

                Dictionary<int, string> dicPics = new Dictionary<int, string>();
                // Pictures are passed as a map from picIndex to full file path.
                dicPics = GetDicPicIndexAndFullPath(sp_item.GetInt("id"));

                // CheckAll receives a comma as the separator for the messages it joins.
                msg = checkEntity.CheckAll(sp_item, dicPics, detailInfo, ",");
            }
            catch (Exception e)
            {
                // An exception during checking becomes the message, with its stack trace, and is
                // treated like a validation failure.
                msg = e.Message + "," + e.StackTrace;
            }

            // The result is saved here through a separate ProductOperate, before the caller
            // continues with its own steps.
            if (!string.IsNullOrEmpty(msg))
            {
                OperateUtil.ProductOperate productOperate = new OperateUtil.ProductOperate();
                productOperate.SaveUploadRs(sp_item, UploadTask.OperateId, UploadTask.ShopId, UploadTask.ShopName, UploadTask.DataOpeType, msg);
            }

            return msg;
        }

        /// <summary>
        /// 更新属性，取属性值，不然属性值为数字
        /// </summary>
        /// <param name="sp_item"></param>
        private void DownloadPropertyInfoBySysSortId(Entity sp_item)
        {
            // A null item does nothing.
            if (sp_item == null) return;

            int sysSortId = 0;
            Entity ie = new DataUtil.Entity("sp_sysSort").GetFirstByWhere("itemId = {0}",
                sp_item.GetInt("id"));

            // Without an sp_sysSort row, sysSortId stays 0 and 0 is passed on to the download.
            if (ie != null)
            {
                sysSortId = ie.GetInt("sysSortId");
            }

            OperateUtil.PropertyAndValueDownload pvd = new OperateUtil.PropertyAndValueDownload();
            pvd.DownloadPropertyInfoBySysSortId(sysSortId);
        }

        /// <summary>
        /// Maps picIndex to full path for the item's pictures. For a repeated picIndex, only the
        /// first row returned is kept.
        /// </summary>
        private Dictionary<int, string> GetDicPicIndexAndFullPath(int itemId)
        {
            Dictionary<int, string> dicPics = new Dictionary<int, string>();

            string tempSql = @"select picIndex,LocalPath from sp_pictures where itemId ={0}";


            DataTable dt = DbUtil.FindDtBySql(tempSql, itemId);

            int picIndex = 0;
            
            foreach (DataRow dr in dt.Rows)
            {
                picIndex = DataConvert.ToInt(dr["picIndex"]);
                if (!dicPics.ContainsKey(picIndex))
                {
                    // The path is the application directory, a backslash, then LocalPath.
                    dicPics.Add(picIndex, AppConfig.CurrentDomainDirectory + "\\" + DataConvert.ToString(dr["LocalPath"]));
                }
            }
            return dicPics;
        }

        #endregion

        #region 先开启IE通讯，再截取内容图片,再进行相关的转换


        /// <summary>
        /// 获取图片路径
        /// </summary>
        public readonly string imgPatern = "(\\<img[^\\>]+\\>)|(<img(.|\\s)>)|(<img>)|(<img/>)";
        /// <summary>
        /// Captures an img tag's src value, in double or single quotes, into the named group url.
        /// </summary>
        private readonly string srcPatern = "<img(.|\\s)*src=\\s*((\"(?<url>[^\"]*)\")|('(?<url>[^']*)'))";

        /// <summary>
        /// 解析图片
        /// </summary>
        private readonly string strRight = @"<img\b[^<>]*?\bsrc[\s\t\r\n]*=[\s\t\r\n]*[""']?[\s\t\r\n]*(?<imgUrl>[^\s\t\r\n""'<>]*)[^<>]*?/?[\s\t\r\n]*>";

        //本地图片获取
        private readonly string localPatten = @"[A-Za-z]\:\\[^\:\?\""\>\<\*]*\.([Gg][Ii][Ff]|[Jj][Pp][Gg]|[Pp][Nn][Gg]|[Bb][Mm][Pp]|[pP][cC][xX]|[tT][iI][fF][fF]|[jJ][pP][eE][gG]|[tT][gG][aA]|[eE][xX][iI][fF]|[fF][pP][xX]|[sS][vV][gG]|[pP][sS][dD]|[cC][dD][rR]|[pP][cC][dD]|[dD][xX][fF]|[uU][fF][oO]|[eE][pP][sS]|[rR][aA][wW]|[hH][dD][rR][iI]|[aA][iI])";

        /// <summary>
        /// 得到本地图片
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private IList<string> GetContentLocalPicture(string content)
        {
            IList<string> iList = new List<string>();
            return iList;
        }

        /// <summary>
        /// 修改图片路径
        /// </summary>
        /// <param name="oldUrl"></param>
        /// <returns></returns>
        private string ChangeUrl(string oldUrl)
        {
            string newUrl = oldUrl;
            if (!string.IsNullOrEmpty(oldUrl))
            {
                // Any string containing http anywhere is returned unchanged.
                if (oldUrl.IndexOf("http") < 0)
                {
                    newUrl = newUrl.Replace("file:///", "").Replace("/", "\\").Replace("|", ":");
                }
            }
            return newUrl;
        }

        /// <summary>
        /// 把图片转换成拍拍的新路径(返回1.一个图片转换成的新路径)
        /// </summary>
        /// <param name="listPicture"></param>
        /// <returns></returns>
        private IList<Bean> UploadLocalPicture(IList<string> listPicture)
        {
            // Returns one pair per uploaded picture, mapping the original path to its new URL.
            // Pictures that fail are left out, so the caller leaves their paths in the content.
            IList<Bean> beanList = new List<Bean>();
            BaseController baseController = new BaseController();
            //图片存储空间
            int pictureSpace = DataConvert.ToInt(baseController.GetUserConfig(
                                                            UploadTask.ShopId.ToString(),
                                                            "PictureMove",
                                                            "pictureSpace",
                                                            "1"
                                                            ));
            //远程图片归类
            string storeSortId = DataConvert.ToString(baseController.GetUserConfig(
                                                        UploadTask.ShopId.ToString(),
                                                        "PictureMove",
                                                        "StoreSort",
                                                        "0"
                                                        ));

            // Only pictureSpace 1, which is the default, uploads anything. Other values return an
            // empty list.
            if (pictureSpace == 1)
            {
                string fileUrl = null;
                foreach (string oldUrl in listPicture)
                {
                    // Files over 2097152 bytes are recompressed in place before they are read.
                    System.IO.FileInfo file = new FileInfo(oldUrl);
                    if (file.Length > 2 * 1024 * 1024)
                    {
                        ImageCompress.ChangeImage(oldUrl, 2 * 1024 * 1024, oldUrl, true);
                    }
                    // The path is converted from file URL form, and %20 is turned back into spaces
                    // before the file is read.
                    fileUrl = ChangeUrl(oldUrl).Replace("%20", " ");
                    NetShop.OperateUtil.PhotoSpaceService.PhotoService photoService =
                                               NetShop.OperateUtil.WebServiceFactory.PhotoService;
                    byte[] fileBytes = null;
                    string pictureExt = string.Empty;
                    // A file that cannot be read leaves fileBytes null, and that picture is skipped
                    // without error.
                    try
                    {
                        fileBytes = System.IO.File.ReadAllBytes(fileUrl);
                        pictureExt = System.IO.Path.GetExtension(fileUrl);
                    }
                    catch (Exception) { }

                    if (fileBytes != null)
                    {
                        try
                        {
                            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                            // The photo service answers with XML whose isSuccess, newPicUrl and
                            // error nodes are read by XPath. A missing node raises, and the catch
                            // below skips the picture.
                            string resultInfo = photoService.AddUserLocalPicture(
                                                    OperateUtil.LoginOnLine.CurLoginUser.Sequence,
                                                    DataConvert.ToInt(storeSortId),
                                                    fileBytes,
                                                    null,
                                                    pictureExt
                                                    );
                            document.LoadXml(resultInfo);
                            bool isOk = DataConvert.ToBoolean(document.SelectSingleNode("//isSuccess").InnerText);
                            string newUrl = document.SelectSingleNode("//newPicUrl").InnerText;
                            string error = document.SelectSingleNode("//error").InnerText;

                            int retryCount = 0;

                            //文件上传不成功，如果能重新上传的话，就再次上传
                            while (!isOk && retryCount < 3)
                            {
                                // The document is cleared before each reload so the nodes read
                                // next come from the latest response.
                                document.RemoveAll();
                                document.LoadXml(photoService.AddUserLocalPicture(
                                                    OperateUtil.LoginOnLine.CurLoginUser.Sequence,
                                                    DataConvert.ToInt(storeSortId),
                                                    fileBytes,
                                                    null,
                                                    pictureExt
                                                    ));

                                isOk = DataConvert.ToBoolean(document.SelectSingleNode("//isSuccess").InnerText);

                                if (!isOk)
                                {
                                    newUrl = document.SelectSingleNode("//newPicUrl").InnerText;
                                    retryCount = retryCount + 1;
                                }
                            }

                            if (isOk)
                            {
                                // The key is the original path as found in the content, so the
                                // caller's Replace matches the text exactly as it was written.
                                beanList.Add(new Bean()
                                {
                                    Name = oldUrl,
                                    Value = newUrl
                                });
                            }
                            else
                            {
                                continue;
                            }
                        }
                        catch
                        {
                            // Any exception from the service or the XML skips only this picture.
                            // The remaining pictures are still uploaded.
                            continue;
                        }
                    }

                }
            }

            //返回具体信息
            return beanList;
        }

        #endregion
    }
}
