/*
 * Turns upload task rows, or order DTOs, into Amazon feed submissions.
 * AmazonRequestFactory.FeedSubmissRequest builds each chosen feed and
 * AmazonProductClient.FeedSubmissRequest sends it. When a submission is accepted, its
 * FeedSubmissionId is stored with its message type in dicFeedSubmissionInfo, which both Submit
 * overloads return. Before sending, the product overload scans the task rows and picks one of
 * three plans: a single Product feed, the full set of feeds for every row, or separate feeds for
 * rows grouped by the digits in dataPart. The dictionary, the last request and the last response
 * are instance fields, so the results of every call on one instance collect in the same
 * dictionary.
 */
namespace NetShop.Amazon {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Collections;
    using DataUtil;
    using NetShop.OperateUtil;
    using Request;
    using Response;
    using NetShop.Common;
    using MarketplaceWebService.Model;
    using Renrafen.CommonUtil;


    /// <summary>
    /// 产品处理业务逻辑
    /// </summary>
    public  class ProductBiz {
        /// <summary>
        /// One client serves every submission made by this instance, and each call to it passes the
        /// token alongside the request.
        /// </summary>
        private AmazonProductClient client = new AmazonProductClient();

        /// <summary>
        /// Overwritten by each feed built in Submit. It only carries a request from the factory to
        /// the client within one step, so after a call it holds the last feed built.
        /// </summary>
        private SubmitFeedRequest submitFeedRequest;

        /// <summary>
        /// Holds the client's answer to the latest request and is read only to decide whether that
        /// submission is recorded.
        /// </summary>
        private FeedSubmissionInfo feedSubmissionInfo;

        /// <summary>
        /// Maps each FeedSubmissionId to the message type that produced it. It is created once per
        /// instance and never cleared, so a second Submit call also returns the earlier entries,
        /// and both overloads return this same object. Adding an id that is already present would
        /// make Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<string, ProductMessageType> dicFeedSubmissionInfo = new Dictionary<string, ProductMessageType>();

        /// <summary>
        /// 创建并提交请求
        /// </summary>
        /// <param name="entUploadTaskDetailList">产品上传任务详细</param>
        /// <param name="dicSpItem">SP_ITEM类</param>
        /// <param name="dicSpImage">产品的图片</param>
        /// <param name="dicAmazonBrowseNode">类目对应表</param>
        /// <param name="dicAmazonSpItem">SPITEM额外属性表</param>
        /// <param name="dicAmazonSpItemkeyWords">SPITEMKEYWORDS表</param>
        /// <param name="dicAmazonSpItemWarnings">SPITEMWARNINGS表</param>
        /// <param name="dicAmazonSpItemWarranty">SPITEMWARRANTY表</param>
        /// <param name="dicSpItemContent">SPITEMCONTENT表</param>
        /// <param name="dicSpSysSort">类目属性</param>
        /// <param name="dicSpProperty">产品属性</param>
        /// <param name="dicSpSellProperty">销售属性</param>
        /// <param name="token">Amazon接口资源</param>
        /// <returns>提交数据的集合</returns>
        public Dictionary<string, ProductMessageType> Submit(IList<Entity> entUploadTaskDetailList, Dictionary<int, Entity> dicSpItem, Dictionary<int, IList<Entity>> dicSpImage, Dictionary<int, IList<Entity>> dicAmazonBrowseNode, Dictionary<int, Entity> dicAmazonSpItem, Dictionary<int, Entity> dicAmazonSpItemkeyWords, Dictionary<int, Entity> dicAmazonSpItemWarnings, Dictionary<int, Entity> dicAmazonSpItemWarranty, Dictionary<int, Entity> dicSpItemContent, Dictionary<int, EntityCustom> dicSpSysSort, Dictionary<int, IList<Entity>> dicSpProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, AmazonToken token) {
            // Set when at least one row has a non-empty dataOperateCode other than
            // "product_delete", that is, a row that uploads rather than deletes.
            bool isExistUploadAction = false;
            // Set only by uploading rows whose dataPart is empty or contains "5". A delete row
            // with dataPart "5" leaves it false.
            bool isContainsProduct = false;
            // These collect the rows whose dataPart contains "1", "2", "3" and "4" respectively.
            IList<Entity> productFeedEntityList = new List<Entity>();
            IList<Entity> pricingFeedEntityList = new List<Entity>();
            IList<Entity> inventoryFeedEntityList = new List<Entity>();
            IList<Entity> imageFeedEntityList = new List<Entity>();
            // A null or empty list leaves both flags false. The code then falls into the single
            // Product feed below and hands that same null or empty list to the factory.
            if (entUploadTaskDetailList != null && entUploadTaskDetailList.Count > 0) {
                foreach (Entity entUploadTaskDetail in entUploadTaskDetailList) {
                    // The comparison is an exact, case-sensitive string match, so only the literal
                    // code "product_delete" is treated as a delete and any other non-empty code
                    // counts as an upload.
                    if (!string.IsNullOrEmpty(entUploadTaskDetail.GetString("dataOperateCode")) && entUploadTaskDetail.GetString("dataOperateCode") != "product_delete") {
                        isExistUploadAction = true;
                        // Example: code "product_add" with dataPart "" or "25" sets the flag. The
                        // same code with dataPart "12" does not, and such rows take the grouped
                        // plan below unless another row sets the flag.
                        if (string.IsNullOrEmpty(entUploadTaskDetail.GetString("dataPart")) || entUploadTaskDetail.GetString("dataPart").Contains("5")) {
                            isContainsProduct = true;
                        }
                    }
                }
            }
            // The factory has no fields, so a new instance per call carries nothing between
            // requests.
            AmazonRequestFactory requestFactory = new AmazonRequestFactory();
            // This branch covers lists holding only delete rows, rows without a code, or no rows
            // at all: one Product feed is built carrying the whole list.
            if (isExistUploadAction == false) {
                submitFeedRequest = requestFactory.FeedSubmissRequest(entUploadTaskDetailList, dicSpItem, dicSpImage, dicAmazonBrowseNode, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty, ProductMessageType.Product, token);
                feedSubmissionInfo = client.FeedSubmissRequest(submitFeedRequest, token);
                // An answer is recorded only when it exists, its FeedSubmissionId is non-empty,
                // and DataConvert.ToLong turns that id into a value above zero. Otherwise the feed
                // is left out of the result without any error. The same test guards every product
                // feed below.
                if (feedSubmissionInfo != null &&  !string.IsNullOrEmpty(feedSubmissionInfo.FeedSubmissionId) && Renrafen.CommonUtil.DataConvert.ToLong(feedSubmissionInfo.FeedSubmissionId) > 0) {
                    dicFeedSubmissionInfo.Add(feedSubmissionInfo.FeedSubmissionId, ProductMessageType.Product);
                }
            } else {
                // If any single uploading row asked for the whole product (empty dataPart or "5"),
                // every feed below is sent with the entire list. That includes rows that asked for
                // only one part and delete rows.
                if (isContainsProduct) {
                    //产品
                    submitFeedRequest = requestFactory.FeedSubmissRequest(entUploadTaskDetailList, dicSpItem, dicSpImage, dicAmazonBrowseNode, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty, ProductMessageType.Product, token);
                    feedSubmissionInfo = client.FeedSubmissRequest(submitFeedRequest, token);
                    if (feedSubmissionInfo != null &&  !string.IsNullOrEmpty(feedSubmissionInfo.FeedSubmissionId) && Renrafen.CommonUtil.DataConvert.ToLong(feedSubmissionInfo.FeedSubmissionId) > 0) {
                        dicFeedSubmissionInfo.Add(feedSubmissionInfo.FeedSubmissionId, ProductMessageType.Product);
                    }
                    //金额
                    submitFeedRequest = requestFactory.FeedSubmissRequest(entUploadTaskDetailList, dicSpItem, dicSpImage, dicAmazonBrowseNode, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty, ProductMessageType.ProductPricing, token);
                    // Pricing is sent right after Product whether or not the Product submission
                    // was recorded. A missing or failed answer only leaves its id out of the
                    // result, and the following feeds are still sent.
                    feedSubmissionInfo = client.FeedSubmissRequest(submitFeedRequest, token);
                    if (feedSubmissionInfo != null && !string.IsNullOrEmpty(feedSubmissionInfo.FeedSubmissionId) && Renrafen.CommonUtil.DataConvert.ToLong(feedSubmissionInfo.FeedSubmissionId) > 0) {
                        dicFeedSubmissionInfo.Add(feedSubmissionInfo.FeedSubmissionId, ProductMessageType.ProductPricing);
                    }
                    //图片
                    submitFeedRequest = requestFactory.FeedSubmissRequest(entUploadTaskDetailList, dicSpItem, dicSpImage, dicAmazonBrowseNode, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty, ProductMessageType.ProductImage, token);
                    // In this plan the image feed goes before inventory, whereas the grouped plan
                    // below sends inventory before images.
                    feedSubmissionInfo = client.FeedSubmissRequest(submitFeedRequest, token);
                    if (feedSubmissionInfo != null && !string.IsNullOrEmpty(feedSubmissionInfo.FeedSubmissionId) && Renrafen.CommonUtil.DataConvert.ToLong(feedSubmissionInfo.FeedSubmissionId) > 0) {
                        dicFeedSubmissionInfo.Add(feedSubmissionInfo.FeedSubmissionId, ProductMessageType.ProductImage);
                    }
                    //库存
                    submitFeedRequest = requestFactory.FeedSubmissRequest(entUploadTaskDetailList, dicSpItem, dicSpImage, dicAmazonBrowseNode, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty, ProductMessageType.ProductInventory, token);
                    feedSubmissionInfo = client.FeedSubmissRequest(submitFeedRequest, token);
                    if (feedSubmissionInfo != null && !string.IsNullOrEmpty(feedSubmissionInfo.FeedSubmissionId) && Renrafen.CommonUtil.DataConvert.ToLong(feedSubmissionInfo.FeedSubmissionId) > 0) {
                        dicFeedSubmissionInfo.Add(feedSubmissionInfo.FeedSubmissionId, ProductMessageType.ProductInventory);
                    }
                    // A relationship feed is added only when sell-property data was supplied and
                    // is non-empty. The grouped plan never sends one.
                    if (dicSpSellProperty != null && dicSpSellProperty.Count > 0) {
                        submitFeedRequest = requestFactory.FeedSubmissRequest(entUploadTaskDetailList, dicSpItem, dicSpImage, dicAmazonBrowseNode, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty, ProductMessageType.ProductRelationship, token);
                        feedSubmissionInfo = client.FeedSubmissRequest(submitFeedRequest, token);
                        if (feedSubmissionInfo != null && !string.IsNullOrEmpty(feedSubmissionInfo.FeedSubmissionId) && Renrafen.CommonUtil.DataConvert.ToLong(feedSubmissionInfo.FeedSubmissionId) > 0) {
                            dicFeedSubmissionInfo.Add(feedSubmissionInfo.FeedSubmissionId, ProductMessageType.ProductRelationship);
                        }
                    }
                } else {
                    // Here dataPart is read without a null check, unlike the earlier loop. A row
                    // can land in several lists, e.g. "13" goes into the product and inventory lists.
                    if (entUploadTaskDetailList != null && entUploadTaskDetailList.Count > 0) {
                        // This loop sorts every row, including delete rows and rows without a
                        // code, because it does not look at dataOperateCode. Digits outside 1 to 4
                        // put a row in no list, so a row whose dataPart is "6" sends nothing.
                        foreach (Entity entUploadTaskDetail in entUploadTaskDetailList) {
                            if (entUploadTaskDetail.GetString("dataPart").Contains("1")) {
                                productFeedEntityList.Add(entUploadTaskDetail);
                            }
                            if (entUploadTaskDetail.GetString("dataPart").Contains("2")) {
                                pricingFeedEntityList.Add(entUploadTaskDetail);
                            }
                            if (entUploadTaskDetail.GetString("dataPart").Contains("3")) {
                                inventoryFeedEntityList.Add(entUploadTaskDetail);
                            }
                            if (entUploadTaskDetail.GetString("dataPart").Contains("4")) {
                                imageFeedEntityList.Add(entUploadTaskDetail);
                            }
                        }
                    }
                    // Each group is submitted only if it received at least one row, and only that
                    // group's rows are sent. Example: rows with dataPart "1" and "24" give a
                    // Product feed holding the first row, and a pricing feed and an image feed
                    // holding the second.
                    if (productFeedEntityList != null && productFeedEntityList.Count > 0) {
                        submitFeedRequest = requestFactory.FeedSubmissRequest(productFeedEntityList, dicSpItem, dicSpImage, dicAmazonBrowseNode, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty, ProductMessageType.Product, token);
                        feedSubmissionInfo = client.FeedSubmissRequest(submitFeedRequest, token);
                        if (feedSubmissionInfo != null && !string.IsNullOrEmpty(feedSubmissionInfo.FeedSubmissionId) && Renrafen.CommonUtil.DataConvert.ToLong(feedSubmissionInfo.FeedSubmissionId) > 0) {
                            dicFeedSubmissionInfo.Add(feedSubmissionInfo.FeedSubmissionId, ProductMessageType.Product);
                        }
                    }
                    if (pricingFeedEntityList != null && pricingFeedEntityList.Count > 0) {
                        submitFeedRequest = requestFactory.FeedSubmissRequest(pricingFeedEntityList, dicSpItem, dicSpImage, dicAmazonBrowseNode, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty, ProductMessageType.ProductPricing, token);
                        feedSubmissionInfo = client.FeedSubmissRequest(submitFeedRequest, token);
                        if (feedSubmissionInfo != null && !string.IsNullOrEmpty(feedSubmissionInfo.FeedSubmissionId) && Renrafen.CommonUtil.DataConvert.ToLong(feedSubmissionInfo.FeedSubmissionId) > 0) {
                            dicFeedSubmissionInfo.Add(feedSubmissionInfo.FeedSubmissionId, ProductMessageType.ProductPricing);
                        }
                    }
                    if (inventoryFeedEntityList != null && inventoryFeedEntityList.Count > 0) {
                        submitFeedRequest = requestFactory.FeedSubmissRequest(inventoryFeedEntityList, dicSpItem, dicSpImage, dicAmazonBrowseNode, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty, ProductMessageType.ProductInventory, token);
                        feedSubmissionInfo = client.FeedSubmissRequest(submitFeedRequest, token);
                        if (feedSubmissionInfo != null && !string.IsNullOrEmpty(feedSubmissionInfo.FeedSubmissionId) && Renrafen.CommonUtil.DataConvert.ToLong(feedSubmissionInfo.FeedSubmissionId) > 0) {
                            dicFeedSubmissionInfo.Add(feedSubmissionInfo.FeedSubmissionId, ProductMessageType.ProductInventory);
                        }
                    }
                    if (imageFeedEntityList != null && imageFeedEntityList.Count > 0) {
                        submitFeedRequest = requestFactory.FeedSubmissRequest(imageFeedEntityList, dicSpItem, dicSpImage, dicAmazonBrowseNode, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty, ProductMessageType.ProductImage, token);
                        feedSubmissionInfo = client.FeedSubmissRequest(submitFeedRequest, token);
                        if (feedSubmissionInfo != null && !string.IsNullOrEmpty(feedSubmissionInfo.FeedSubmissionId) && Renrafen.CommonUtil.DataConvert.ToLong(feedSubmissionInfo.FeedSubmissionId) > 0) {
                            dicFeedSubmissionInfo.Add(feedSubmissionInfo.FeedSubmissionId, ProductMessageType.ProductImage);
                        }
                    }
                    
                }
            }
            // Returns the shared field itself, holding this call's ids plus any from earlier calls
            // on the same instance.
            return dicFeedSubmissionInfo;
        }

        /// <summary>
        /// 订单状态确认
        /// </summary>
        /// <param name="uploadOfOrderDTOList">订单状态确认上传数据集合</param>
        /// <param name="token">请求实体的token</param>
        /// <returns>提交数据的集合</returns>
        public Dictionary<string, ProductMessageType> Submit(List<AmazonApiUploadOfOrderDTO> uploadOfOrderDTOList, AmazonToken token,bool isInvoice) {
            // Sends exactly one order feed carrying the whole DTO list: Invoice when isInvoice is
            // true, otherwise OrderFulfillment.
            AmazonRequestFactory requestFactory = new AmazonRequestFactory();
            if (isInvoice) {
                submitFeedRequest = requestFactory.FeedSubmissRequest(uploadOfOrderDTOList, ProductMessageType.Invoice, token);
                feedSubmissionInfo = client.FeedSubmissRequest(submitFeedRequest, token);
                // Unlike the product overload, this does not check whether the id is empty or
                // positive, so any non-null answer is added. A null FeedSubmissionId would make
                // Dictionary.Add throw ArgumentNullException.
                if (feedSubmissionInfo != null) {
                    dicFeedSubmissionInfo.Add(feedSubmissionInfo.FeedSubmissionId, ProductMessageType.Invoice);
                }
            } else {
                submitFeedRequest = requestFactory.FeedSubmissRequest(uploadOfOrderDTOList, ProductMessageType.OrderFulfillment, token);
                feedSubmissionInfo = client.FeedSubmissRequest(submitFeedRequest, token);
                if (feedSubmissionInfo != null) {
                    dicFeedSubmissionInfo.Add(feedSubmissionInfo.FeedSubmissionId, ProductMessageType.OrderFulfillment);
                } 
            }
            return dicFeedSubmissionInfo;
        }
    }
}
