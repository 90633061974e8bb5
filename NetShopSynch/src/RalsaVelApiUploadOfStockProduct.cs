/*
 * Uploads the price and stock of one sp_item to Ralsavel and records the outcome through
 * ProductOperate.SaveUploadRs. Begin loads the item by the task's UploadEntityId and checks its
 * onlineKey. It then builds an EditItemInfoDTO whose stock lines come from HandleSellProperty,
 * sends it with the shop's token, and records either success or the error message. If no sp_item
 * is found, Begin returns without sending or recording anything. HandleSellProperty turns each of
 * the item's sp_sellProperty rows into one comma-separated stock line. When there are no rows, it
 * falls back to a single line built from the item's own price and count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using NetShopEngine;
using Renrafen.CommonUtil;
using DataUtil;
using Open.Ralsavel.Business;
using Item = Open.Ralsavel.Business.Item;
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;
//using Open.Ralsavel.Biz;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// Pushes price and stock for one sp_item to Ralsavel and records the result of the upload.
    /// </summary>
    public class RalsaVelApiUploadOfStockProduct : IRalsaVelApiUpload
    {
        /// <summary>
        /// Supplies the shop, operation type, entity id and operate id that Begin reads, so it must
        /// be set before Begin runs.
        /// </summary>
        public IUploadTask UploadTask { get; set; }

        public void Begin()
        {
            var ralsaVelToken = RalsaVelTokenFactory.GetRalsaVelToken(this.UploadTask.Shop);
            DataOpeType dataOpeType = this.UploadTask.DataOpeType;
            var sp_item = new Entity("sp_item").FindByKey(this.UploadTask.UploadEntityId);
            int operateId = UploadTask.OperateId;
            int shopId = UploadTask.ShopId;
            string shopName = UploadTask.ShopName;
            ProductOperate productOperate = new ProductOperate();
            // A missing row leaves sp_item null, and Begin then ends quietly, with no record saved
            // and no exception.
            if (sp_item != null)
            {
                Item item = new Item();
                string errMsg = string.Empty;
                var editItemInfoDTO = new EditItemInfoDTO();
                string onlineKey = sp_item.GetString("onlineKey");
                // Without onlineKey the item cannot be matched online, so the result is recorded
                // and then the upload fails.
                if (string.IsNullOrEmpty(onlineKey))
                {
                    errMsg = "商品关键字为空，不能识别商品";
                    productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, errMsg, null, null);
                    throw new Exception(errMsg);
                }
                else
                {
                    // The seller number is the shop's "username" column, read as a long.
                    editItemInfoDTO.SellerUin = UploadTask.Shop.GetLong("username");
                    editItemInfoDTO.ItemCode = onlineKey;
                    editItemInfoDTO.StockInfo = HandleSellProperty(sp_item);
                }

                UploadEditItemRequest uploadEditItemRequest = new UploadEditItemRequest(editItemInfoDTO);
                // Item here is Open.Ralsavel.Business.Item through the using alias, and it
                // performs the remote edit call.
                UploadEditItemResponse uploadEditItemResponse = item.UploadEditItem(uploadEditItemRequest, ralsaVelToken);

                if (uploadEditItemResponse != null)
                {
                    if (uploadEditItemResponse.IsError)
                    {
                        errMsg = uploadEditItemResponse.ErrMsg;
                        // An error with no message is recorded as unknown but does not throw, so
                        // the caller sees success.
                        if (string.IsNullOrEmpty(errMsg))
                        {
                            productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, "未知错误", null, null);
                        }
                        else
                        {
                            productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, errMsg, null, null);
                            throw new Exception(errMsg);
                        }
                    }
                    else
                    {
                        // Success is recorded with a null message.
                        productOperate.SaveUploadRs(sp_item, operateId, shopId, shopName, dataOpeType, null, null, null);
                    }
                }
                else
                {
                    // A null response is not recorded in the upload result, only thrown.
                    throw new Exception("网络连接已断开，请检测网络");
                }

            }
        }

        //解析商品多属性信息
        private IList<string> HandleSellProperty(Entity sp_item)
        {
            Entity sp_sellPropertyEntitity = new Entity("sp_sellProperty");
            // Property rows are selected by the item's id together with the SysInfoEnum.拍拍 system
            // id.
            DataTable dtSellProperty = sp_sellPropertyEntitity.FindDtByWhere("itemId={0} and sysId={1}",
                sp_item.GetInt("id"), (int)SysInfoEnum.拍拍);
            IList<string> stockInfo = new List<string>();
            // strStockInfo is overwritten for each row and is only kept by being added to the
            // list.
            string strStockInfo = "";
            if (dtSellProperty.Rows.Count > 0)
            {
                for (int i = 0; i < dtSellProperty.Rows.Count; i++)
                {
                    string sellProInfos = dtSellProperty.Rows[i]["sellProInfos"].ToString();
                    string price = dtSellProperty.Rows[i]["price"].ToString();
                    string nums = dtSellProperty.Rows[i]["nums"].ToString();
                    string code = dtSellProperty.Rows[i]["code"].ToString();
                    string remark = dtSellProperty.Rows[i]["remark"].ToString();
                    // Price goes from yuan to fen and is truncated, e.g. 12.345 becomes 1234.
                    price = (Convert.ToInt32(Convert.ToDouble(price) * 100)).ToString();
                    string skuid = "";
                    if (!string.IsNullOrEmpty(sellProInfos))
                    {
                        // sellProInfos holds '|'-separated entries, and each entry is split on
                        // ':'.
                        foreach (string strPvid in sellProInfos.Split('|'))
                        {
                            string[] pvid = strPvid.Split(':');
                            // Only four-part entries are used; parts 3 and 4 form the sku pair,
                            // e.g. "a:b:5536:22252" gives "5536:22252".
                            if (pvid.Length == 4)
                            {
                                skuid += pvid[2] + ":" + pvid[3] + "|";
                            }
                        }
                        // Trimming removes the trailing separator. For example, two entries give
                        // "5536:22252|5536:22253". An empty sellProInfos leaves skuid as "".
                        skuid = skuid.Trim('|');
                    }
                    //0,5,5536:22252,SPJXJ7-201-T 或 0,5
                    strStockInfo = price + "," + nums + "," +  skuid + "," + code + "," + remark;

                    // One line is added per property row, in table order. A row with no sku still
                    // keeps the empty field, for example "990,5,,CODE,remark".
                    stockInfo.Add(strStockInfo);
                }
            }
            else
            {
                // Without property rows the line is only price and count, e.g. 9.9 and 5 become
                // "990,5".
                strStockInfo = Convert.ToInt32(sp_item.GetDouble("price") * 100).ToString() + "," + sp_item.GetInt("nums");
                // This fallback line has only two fields and carries no sku, code or remark.
                stockInfo.Add(strStockInfo);
            }
            return stockInfo;
        }
    }
}
