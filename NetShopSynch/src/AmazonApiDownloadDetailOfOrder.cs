/*
 * Downloads the line items of one Amazon order and reconciles them with the order's stored product
 * rows. Begin fetches the first page of items, and GetNextOrderItemList recursively fetches every
 * next-token page into a shared list before anything is saved. Each page's items are turned into
 * unsaved bill_orderProduct entities by GetOrderProduct, which also adds up shipping into a
 * running postFee and, for books, looks up the publisher and list price through a product request.
 * Begin then updates matching stored rows, deletes unmatched ones, inserts the rest, rewrites the
 * order's postFee and totalFee, and finally calls the customer and stock presenters and writes an
 * operate record.
 */
using System;
using System.Web;
using System.Text;
using System.Data;
using System.Collections.Generic;
using NetShop.Common;
using NetShop.OperateUtil;
using DataUtil;
using Renrafen.CommonUtil;
using MarketplaceWebService;
using MarketplaceWebServiceOrders.Model;
using MarketplaceWebServiceProducts;
using MarketplaceWebServiceProducts.Model;
using NetShop.Amazon;


namespace NetShop.Synch
{
    class StockInfos
    {
        public string PId { get; set; }
        public string VId { get; set; }
        public string AliasName { get; set; }
    }


    /// <summary>
    /// DownloadTaskDetail must be set before Begin is called, because it supplies the shop, the
    /// Amazon order id (DataName), the local order id (targetId) and the shop id.
    /// </summary>
    public class AmazonApiDownloadDetailOfOrder : IAmazonApiDownloadDetail
    {
        /// <summary>
        /// 下载任务实体
        /// </summary>
        public IDownloadTaskDetail DownloadTaskDetail { get; set; }
        /// <summary>
        /// Used only by DoneMatchingProduc to send the matching-product request for an ASIN.
        /// </summary>
        AmazonGetProductData amazonGetProductData = new AmazonGetProductData();


        /// <summary>
        /// 保存当next token 不为空时 InvokeListOrderItems 返回的 List
        /// </summary>
        IList<ListOrderItemsByNextTokenResult> OrderItemsByNextList = new List<ListOrderItemsByNextTokenResult>();


        /// <summary>
        /// 开始
        /// </summary>
        public void Begin()
        {
            // The token built from the task's shop supplies MerchantId and the credentials for
            // both the first items call and every next-token call.
            var builder = AmazonTokenBuilderFactory.BuilderAmazonToken(DownloadTaskDetail.Shop);

            AmazonOrderClient client = new AmazonOrderClient();
            var request = new ListOrderItemsRequest();

            request.SellerId = builder.MerchantId;
            // DataName carries the Amazon order id whose items are requested.
            request.AmazonOrderId = this.DownloadTaskDetail.DataName;

            var result = client.GetOrderItemsResult(request, builder);

            //当返回的具有NextToken时
            string NextToken = string.Empty;
            // Only a non-empty token starts paging; all further pages are fetched here, before any
            // entity is built, so the save steps below see the complete item set.
            if (result.IsSetNextToken() && !string.IsNullOrEmpty(result.NextToken))
            {
                NextToken = result.NextToken;
                GetNextOrderItemList(NextToken, builder);
            }


            IList<Entity> productList = new List<Entity>();
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            // PostFee is passed by ref through the first page and every next-token page, so it
            // ends as the shipping total of all items.
            double PostFee = 0;
            // SaveOrderItem throws when the result is null; this call sits outside the try block,
            // so such a failure ends Begin before any reconciliation.
            productList = this.SaveOrderItem(dbHelper, result, ref PostFee);
            //取NEXTOKEN时InvokeListOrderItems返回的信息
            if (OrderItemsByNextList.Count > 0)
            {
                IList<Entity> listOrderItem;
                foreach (var item in OrderItemsByNextList)
                {
                    listOrderItem = new List<Entity>();
                    // Entities of each extra page are appended after those of the first page, in
                    // page order.
                    listOrderItem = this.SaveOrderItemsByNextTokenResult(dbHelper, item, ref PostFee);
                    foreach (var entity in listOrderItem)
                    {
                        productList.Add(entity);
                    }
                }
            }

            // targetId is the local bill_order id; it selects the order's stored product rows and
            // later the order row itself.
            int orderId = this.DownloadTaskDetail.DownloadTaskDetailEntity.GetInt("targetId");
            IList<Entity> oldProductList = new Entity("bill_orderProduct").FindByWhere("bill_order_id=" + orderId);

            bool isOldProduct;

            Entity entityOrder = null;
            try
            {
                // With stored rows present the items are reconciled one by one; with none, every
                // downloaded entity is simply inserted.
                if (oldProductList != null && oldProductList.Count > 0)//订单对应的商品是否存在
                {
                    foreach (var oldOrder in oldProductList)
                    {
                        isOldProduct = false;
                        foreach (var newProduct in productList)
                        {
                            // A stored row and a downloaded entity match only when both the ASIN
                            // (productOnlineKey) and the seller SKU (productGUID) are equal after
                            // trimming.
                            if (oldOrder.GetString("productOnlineKey").Trim() == newProduct.GetString("productOnlineKey").Trim()
                                && oldOrder.GetString("productGUID").Trim() == newProduct.GetString("productGUID").Trim())
                            {
                                //更新相关数据
                                oldOrder.SetValue("productName", newProduct.GetString("productName"));
                                // Only the fields set here are copied onto the stored row; values
                                // such as publish, Pricing, shortTitle and skuOuterCode from the
                                // downloaded entity are not carried over.
                                oldOrder.SetValue("productSellProperty", newProduct.GetString("productSellProperty"));
                                oldOrder.SetValue("price", Renrafen.CommonUtil.DataConvert.ToDecimal(newProduct.GetString("price")));
                                oldOrder.SetValue("nums", newProduct.GetString("nums"));
                                oldOrder.SetValue("adjustFee", Renrafen.CommonUtil.DataConvert.ToDecimal(newProduct.GetString("adjustFee")));
                                oldOrder.SetValue("totalPrice", Renrafen.CommonUtil.DataConvert.ToDecimal(newProduct.GetString("totalPrice")));
                                //发票
                                oldOrder.SetValue("invoiceRequirement", newProduct.GetString("invoiceRequirement"));
                                oldOrder.SetValue("buyerSelectedInvoiceCategory", newProduct.GetString("buyerSelectedInvoiceCategory"));
                                oldOrder.SetValue("invoiceTitle", newProduct.GetString("invoiceTitle"));
                                oldOrder.SetValue("invoiceInformation", newProduct.GetString("invoiceInformation"));
																oldOrder.SetValue("modifyTime", DateTime.Now);

                                oldOrder.DbHelper = dbHelper;
                                oldOrder.UpdateByKey();

                                // Removing the matched entity keeps it out of the insert step and
                                // out of matching a second stored row; the break right after stops
                                // the loop over the list that was just changed.
                                productList.Remove(newProduct);
                                isOldProduct = true;
                                break;
                            }
                        }

                        // A stored row with no matching downloaded item is deleted, so an order
                        // whose items came back empty loses all its stored rows.
                        if (!isOldProduct)
                        {
                            oldOrder.DbHelper = dbHelper;
                            oldOrder.DeleteByKey();
                        }
                    }

                    // What is left in productList are items that had no stored row, and these are
                    // inserted.
                    if (productList.Count > 0)
                    {
                        foreach (var newproduct in productList)
                        {
                            newproduct.DbHelper = dbHelper;
                            newproduct.Insert();
                        }
                    }
                }
                else//当不存在时 进行新增操作
                {
                    foreach (var item in productList)
                    {
                        item.DbHelper = dbHelper;
                        item.Insert();
                    }
                }

								// The order row is reloaded to read its payment value.
								entityOrder = new Entity("bill_order", dbHelper).FindByKey(orderId);

                entityOrder["postFee"] = PostFee;
                // Example: payment 120 and summed shipping 20 give postFee 20 and totalFee 100.
                entityOrder["totalFee"] = entityOrder.GetDouble("payment") - PostFee;
                entityOrder.UpdateByKey(orderId);
            }
            catch (Exception ex)
            {
                // A failure anywhere in the reconciliation is only logged; work already written
                // before the failure is left as it is.
                Log.WriteLog(ex.Message);
            }


						// The presenters run only when the order row was loaded; if the failure
						// came after loading, for example in UpdateByKey, entityOrder is set and
						// they still run.
						if (entityOrder != null)
						{
                NetShop.Synch.Presenter.AddKcCustomerPresenter.AddKcCustomer(entityOrder);
                CheckStockPresenter.CheckStockAvailabeNums(entityOrder);
						}
            
            //添加操作记录
            OperateRecordOpt.AddOperateRecord(DownloadTaskDetail.ShopId, OperateRecordOpt.UserOperateEnum.获取订单详情, "ListOrderItemsRequest");
        }

        /// <summary>
        /// 获取NEXTTOKEN产品列表
        /// </summary>
        /// <param name="nextToken"></param>
        /// <param name="token"></param>
        public void GetNextOrderItemList(string nextToken, AmazonToken token)
        {
            string NextToken = string.Empty;

            // Each call fetches one page, appends it to OrderItemsByNextList, and calls itself
            // again while a non-empty token comes back, so recursion depth equals the number of
            // extra pages.
            ListOrderItemsByNextTokenRequest request = new ListOrderItemsByNextTokenRequest();
            request.NextToken = nextToken;
            request.SellerId = token.MerchantId;

            ListOrderItemsByNextTokenResult OrderResult = null;

            AmazonOrderClient client = new AmazonOrderClient();
            OrderResult = client.GetListOrderItemsByNextToken(request, token);

            OrderItemsByNextList.Add(OrderResult);
            // Both IsSetNextToken and a non-empty value are required before another page is
            // requested.
            if (OrderResult.IsSetNextToken())
            {
                NextToken = OrderResult.NextToken;
            }

            if (!string.IsNullOrEmpty(NextToken))
            {
                GetNextOrderItemList(NextToken, token);
            }
        }



        /// <summary>
        /// 保存OrderItem的信息
        /// </summary>
        /// <param name="dbhelper"></param>
        /// <param name="orderItemsResult"></param>
        /// <param name="postFee"></param>
        /// <returns></returns>
        public IList<Entity> SaveOrderItem(IDbHelper dbhelper, ListOrderItemsResult orderItemsResult, ref double postFee)
        {
            IList<Entity> listOrderItem = new List<Entity>();
            int orderId = 0;
            // A null result is an error, while a result without OrderItems returns an empty list.
            if (orderItemsResult != null)
            {
                if (orderItemsResult.IsSetOrderItems())
                {
                    try
                    {
                        string orderCode = orderItemsResult.AmazonOrderId;
                        // orderId stays 0 when the task detail or its entity is missing.
                        if (DownloadTaskDetail != null && DownloadTaskDetail.DownloadTaskDetailEntity != null)
                        {
                            orderId = this.DownloadTaskDetail.DownloadTaskDetailEntity.GetInt("targetId");
                        }
                        OrderItemList orderItemList = orderItemsResult.OrderItems;
                        if (orderItemList != null && orderItemList.IsSetOrderItem())
                        {
                            GetOrderProduct(orderItemList == null ? null : orderItemList, dbhelper, orderId, orderCode, ref postFee, ref listOrderItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            else
            {
                throw new Exception("获取商品详情失败");
            }
            return listOrderItem;
        }

        /// <summary>
        /// 根据ORDERITEMLIST获取OrderProduct
        /// </summary>
        /// <param name="orderItemList"></param>
        /// <param name="dbhelper"></param>
        /// <param name="listOrderItem"></param>
        private void GetOrderProduct(OrderItemList orderItemList, IDbHelper dbhelper, int orderId, string orderCode, ref double postFee, ref IList<Entity> listOrderItem)
        {
            // Every Amazon item becomes one new bill_orderProduct entity bound to dbhelper;
            // nothing is inserted here, the entities are appended to the caller's list.
            foreach (var item in orderItemList.OrderItem)
            {
                Entity entity = new Entity("bill_orderProduct", dbhelper);
                // productId is always written as 1.
                entity.SetValue("bill_order_id", orderId); entity.SetValue("orderCode", orderCode); entity.SetValue("productId", 1);

                if (item.IsSetTitle())
                {
                    entity.SetValue("productName", item.Title);
                }

                if (item.IsSetSellerSKU())
                {
                    entity.SetValue("productGUID", item.SellerSKU);
                }

                if (item.IsSetASIN())
                {
                    entity.SetValue("productOnlineKey", item.ASIN);
                    string publish = string.Empty;
                    string Pricing = string.Empty;
                    List<string> list = new List<string>();
                    if (!list.Contains(item.ASIN))
                        list.Add(item.ASIN);
                    // publish and Pricing stay empty unless the lookup finds a book with those
                    // values.
                    GetPublishAndPriceData(list, ref publish, ref Pricing);
                    entity.SetValue("publish", publish);
                    entity.SetValue("Pricing", Renrafen.CommonUtil.DataConvert.ToDecimal(Pricing));
                }

                if (item.IsSetOrderItemId())
                {
                    entity.SetValue("productSellProperty", item.OrderItemId);
                }

                // ItemPrice amount is divided by quantity to give a unit price; for example amount
                // 30 and quantity 3 give price 10. The quantity check also keeps zero out of the
                // divisor.
                if (item.IsSetItemPrice() && item.ItemPrice.IsSetAmount() && item.IsSetQuantityOrdered() && item.QuantityOrdered > 0)
                {
                    //用于计算erp表中price字段的值
                    entity.SetValue("price", Renrafen.CommonUtil.DataConvert.ToDecimal(item.ItemPrice.Amount) / item.QuantityOrdered);
                }

                if (item.IsSetQuantityOrdered())
                {
                    entity.SetValue("nums", item.QuantityOrdered);
                }

                // Shipping is counted only when QuantityShipped is set; the same amount goes to
                // adjustFee and into the running postFee.
                if (item.IsSetQuantityShipped() && item.ShippingPrice != null && item.ShippingPrice.IsSetAmount())
                {
                    entity.SetValue("adjustFee", item.ShippingPrice.Amount);
                    postFee = postFee + Renrafen.CommonUtil.DataConvert.ToDouble(item.ShippingPrice.Amount);
                }

                // Total is item price plus shipping minus shipping discount, the last two only
                // when QuantityShipped is set; for example 30 + 5 - 2 gives 33.
                decimal Total = 0;
                if (item.IsSetItemPrice() && item.IsSetQuantityOrdered())//添加订单表记录时判断 total 小于0时会报错
                {
                    if (item.ItemPrice.IsSetAmount())
                        Total = Convert.ToDecimal(item.ItemPrice.Amount);

                    if (item.IsSetQuantityShipped())
                    {
                        if (item.ShippingPrice != null && item.ShippingPrice.IsSetAmount())
                            Total += Convert.ToDecimal(item.ShippingPrice.Amount);

                        if (item.ShippingDiscount != null && item.ShippingDiscount.IsSetAmount())
                            Total -= Convert.ToDecimal(item.ShippingDiscount.Amount);
                    }
                }

                // A zero total leaves totalPrice unset on the entity.
                if (Total != 0)
                    entity.SetValue("totalPrice", Total);


                /******************新增发票信息 begin**********/
                if (item.IsSetInvoiceData())
                {
                    if (item.InvoiceData.IsSetInvoiceRequirement())
                    {
                        // Amazon's requirement words are replaced by Chinese labels; any other
                        // text passes through unchanged.
                        entity.SetValue("invoiceRequirement", item.InvoiceData.InvoiceRequirement.Replace("Consolidated", "开联合发票").Replace("MustNotSend", "无需开发票").Replace("Individual", "每件商品单独开具发票"));
                    }

                    // These checks compare the raw InvoiceRequirement from Amazon, not the
                    // translated value stored above.
                    if (item.InvoiceData.IsSetBuyerSelectedInvoiceCategory() && item.InvoiceData.InvoiceRequirement != "MustNotSend")
                    {
                        entity.SetValue("buyerSelectedInvoiceCategory", item.InvoiceData.BuyerSelectedInvoiceCategory);
                    }

                    if (item.InvoiceData.IsSetInvoiceTitle() && item.InvoiceData.InvoiceRequirement != "MustNotSend")
                    {
                        entity.SetValue("invoiceTitle", item.InvoiceData.InvoiceTitle);
                    }

                    if (item.InvoiceData.IsSetInvoiceInformation() && item.InvoiceData.InvoiceRequirement != "MustNotSend")
                    {
                        // NotApplicable becomes an empty string, and the two category words become
                        // Chinese explanations.
                        entity.SetValue("invoiceInformation", item.InvoiceData.InvoiceInformation.Replace("NotApplicable", "").Replace("BuyerSelectedInvoiceCategory", "亚马逊建议买家请求的分类作为发票分类").Replace("ProductTitle", "亚马逊建议你使用商品名称作为发票分类"));
                    }
                }
                /******************新增发票信息 end***********/

                if (!string.IsNullOrEmpty(entity.GetString("productOnlineKey")))
                {
                    string shortTitle = string.Empty;
                    string sql = "select shortTitle from bill_orderProduct where productOnlineKey={0}";
                    IList<EntityCustom> shortTitleList = DbUtil.FindBySql(sql, new object[] { entity.GetString("productOnlineKey") });
                    foreach (var shortTitleItem in shortTitleList)
                    {
                        if (!string.IsNullOrEmpty(shortTitleItem.GetString("shorttitle")))
                        {
                            shortTitle = shortTitleItem.GetString("shorttitle");
                            break;
                        }
                    }
                    entity.SetValue("shortTitle", shortTitle);
                }

                entity.SetValue("modifyTime", DateTime.Now);
                // skuOuterCode gets SellerSKU directly, without the IsSetSellerSKU check used for
                // productGUID.
                entity.SetValue("skuOuterCode", item.SellerSKU);
                listOrderItem.Add(entity);
            }
        }

        /// <summary>
        /// 保存OrderItemsByNextTokenResult的信息
        /// </summary>
        /// <param name="dbhelper"></param>
        /// <param name="OrderItemsByNextTokenResult"></param>
        /// <param name="postFee"></param>
        /// <returns></returns>
        public IList<Entity> SaveOrderItemsByNextTokenResult(IDbHelper dbhelper, ListOrderItemsByNextTokenResult OrderItemsByNextTokenResult, ref double postFee)
        {
            // Works like SaveOrderItem for a next-token page, but reads targetId without checking
            // that the task detail exists and does not check IsSetOrderItem before building
            // entities.
            IList<Entity> listOrderItem = new List<Entity>();
            if (OrderItemsByNextTokenResult != null)
            {
                if (OrderItemsByNextTokenResult.IsSetOrderItems())
                {
                    try
                    {
                        string orderCode = OrderItemsByNextTokenResult.AmazonOrderId;
                        int orderId = this.DownloadTaskDetail.DownloadTaskDetailEntity.GetInt("targetId");
                        OrderItemList orderItemList = OrderItemsByNextTokenResult.OrderItems;
                        GetOrderProduct(orderItemList, dbhelper, orderId, orderCode, ref postFee, ref listOrderItem);

                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            else
            {
                throw new Exception("获取商品详情失败");
            }
            return listOrderItem;
        }

        /// <summary>
        /// 根据ASIN获取商品的Pubilsher和Pricing
        /// </summary>
        /// <param name="codeList"></param>
        /// <param name="pulish"></param>
        /// <param name="price"></param>
        private void GetPublishAndPriceData(List<String> codeList, ref string pulish, ref string price)
        {
            // Any failure in the lookup is only logged, leaving publish and price at the values
            // they had.
            try
            {
                DownloadTaskDetailService service = new DownloadTaskDetailService();
                List<GetMatchingProductResult> resultList = DoneMatchingProduc(codeList, service);

                if (resultList != null && resultList.Count > 0)
                {
                    Product product;
                    foreach (var item in resultList)
                    {
                        if (item.IsSetProduct())
                        {
                            product = item.Product;
                            if (product.IsSetAttributeSets() && product.AttributeSets.IsSetItemAttributes())
                            {
                                // The first non-book product ends the loop; with the single ASIN
                                // passed by GetOrderProduct this means no values are taken.
                                if (product.AttributeSets.ItemAttributes.ProductTypeName != "ABIS_BOOK")
                                {
                                    break;
                                }

                                // When several book results come back, the last one with
                                // attributes decides publisher and price.
                                pulish = product.AttributeSets.ItemAttributes.Publisher;

                                if (product.AttributeSets.ItemAttributes.ListPrice != null)
                                {
                                    price = product.AttributeSets.ItemAttributes.ListPrice.Amount.ToString();
                                }
                            }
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
        /// 获取发布商和价格信息
        /// </summary>
        /// <param name="codeList"></param>
        /// <param name="downloadTaskDetailService"></param>
        private List<GetMatchingProductResult> DoneMatchingProduc(List<string> codeList, DownloadTaskDetailService downloadTaskDetailService)
        {
            // Single quotes in the user name are doubled so that the name can sit inside the
            // quoted SQL literal below.
            string userName = (LoginOnLine.CurLoginUser.UserName ?? string.Empty).Replace("'", "''");
            // The shop row must be undeleted, belong to the currently logged-in user and have the
            // task's shop id; its token supplies marketplace and merchant ids for the request.
            Entity shopEntity = new Entity("sys_Shop").GetFirstByWhere(string.Format("isDelete=0 and renrafenUserName = '{0}' and id = {1}", userName, DownloadTaskDetail.ShopId));
            AmazonToken token = AmazonTokenBuilderFactory.BuilderAmazonToken(shopEntity);
            GetMatchingProductRequest GetMatchingProduct = new GetMatchingProductRequest();
            GetMatchingProduct.MarketplaceId = token.MarketplaceId;
            GetMatchingProduct.SellerId = token.MerchantId;

            ASINListType asinlist = new ASINListType();
            // The ASIN list is sent as given; GetOrderProduct always passes exactly one ASIN.
            asinlist.ASIN = codeList;
            GetMatchingProduct.ASINList = asinlist;

            List<GetMatchingProductResult> _resultList = amazonGetProductData.GetMatchingProduct(GetMatchingProduct, token, true);
            return _resultList;
        }
    }
}
