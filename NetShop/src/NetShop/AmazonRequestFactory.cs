/*
 * Builds the SubmitFeedRequest objects that ProductBiz sends. Both overloads follow the same
 * order: copy merchant and marketplace from the token, have GetRequestFeedContentBiz produce the
 * feed stream, compute its Content-MD5, rewind the stream, then choose the FeedType string from
 * the message type. The product overload takes the task rows and lookup tables. The order overload
 * takes order DTOs and also fills MarketplaceIdList.
 */
namespace NetShop {
    using System.Collections.Generic;
    using DataUtil;
    using NetShop.Amazon;
    using NetShop.OperateUtil;
    using MarketplaceWebService.Model;
    using MarketplaceWebService;
    using NetShop.Common;
   
    /// <summary>
    /// Amazon请求生成工厂
    /// </summary>
    public class AmazonRequestFactory {
        #region  商品

        /// <summary>
        /// 生成请求Feed对象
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
        /// <param name="messageType">消息格式</param>
        /// <returns>FeedSubmissionRequest对象</returns>
        public SubmitFeedRequest FeedSubmissRequest(IList<Entity> entUploadTaskDetailList, Dictionary<int, Entity> dicSpItem, Dictionary<int, IList<Entity>> dicSpImage, Dictionary<int, IList<Entity>> dicAmazonBrowseNode, Dictionary<int, Entity> dicAmazonSpItem, Dictionary<int, Entity> dicAmazonSpItemkeyWords, Dictionary<int, Entity> dicAmazonSpItemWarnings, Dictionary<int, Entity> dicAmazonSpItemWarranty, Dictionary<int, Entity> dicSpItemContent, Dictionary<int, EntityCustom> dicSpSysSort, Dictionary<int, IList<Entity>> dicSpProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, ProductMessageType messageType, AmazonToken token) {
            GetRequestFeedContentBiz feedContentbiz = new GetRequestFeedContentBiz();
            SubmitFeedRequest request = new SubmitFeedRequest();
            // The token is dereferenced without a check, so a null token throws
            // NullReferenceException before any content is built.
            request.Merchant = token.MerchantId;
            request.Marketplace = token.MarketplaceId;
            request.FeedContent = feedContentbiz.GetUploadStream(entUploadTaskDetailList, dicSpItem, dicSpImage, dicAmazonBrowseNode, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty, messageType);
            // The hash is taken over the finished stream, so nothing may be written to FeedContent
            // after this line or the Content-MD5 would no longer match the uploaded bytes.
            request.ContentMD5 = MarketplaceWebServiceClient.CalculateContentMD5(request.FeedContent);
            // Computing the hash reads the stream, so its position is set back to 0. That way the
            // client uploads it from the first byte rather than from its end.
            request.FeedContent.Position = 0;
            // Only the five product message types are mapped here. Any other value, for example
            // Invoice, leaves FeedType unset on the returned request.
            switch (messageType) {
                case ProductMessageType.Product:
                    request.FeedType = "_POST_PRODUCT_DATA_";
                    break;
                case ProductMessageType.ProductImage:
                    request.FeedType = "_POST_PRODUCT_IMAGE_DATA_";
                    break;
                case ProductMessageType.ProductPricing:
                    request.FeedType = "_POST_PRODUCT_PRICING_DATA_";
                    break;
                case ProductMessageType.ProductInventory:
                    request.FeedType = "_POST_INVENTORY_AVAILABILITY_DATA_";
                    break;
                case ProductMessageType.ProductRelationship:
                    request.FeedType = "_POST_PRODUCT_RELATIONSHIP_DATA_";
                    break;
            }
            return request;
        }

        #endregion

        #region 订单确认
        /// <summary>
        /// 生成请求Feed对象
        /// </summary>
        /// <param name="uploadOfOrderDTOList">订单状态确认上传数据集合</param>
        /// <param name="messageType">消息格式</param>
        /// <param name="token">请求实体的token</param>
        /// <returns>FeedSubmissionRequest对象</returns>
        public SubmitFeedRequest FeedSubmissRequest(List<AmazonApiUploadOfOrderDTO> uploadOfOrderDTOList, ProductMessageType messageType, AmazonToken token) {
            GetRequestFeedContentBiz feedContentbiz = new GetRequestFeedContentBiz();
            SubmitFeedRequest request = new SubmitFeedRequest();
            request.Merchant = token.MerchantId;
            request.Marketplace = token.MarketplaceId;
            // Unlike the product overload, this request also sets MarketplaceIdList, as a list
            // holding exactly the token's one marketplace id.
            request.MarketplaceIdList = new IdList();
            request.MarketplaceIdList.Id = new List<string> { token.MarketplaceId };
            request.FeedContent = feedContentbiz.GetUploadStream(uploadOfOrderDTOList, messageType);
            request.ContentMD5 = MarketplaceWebServiceClient.CalculateContentMD5(request.FeedContent);
            // The stream is rewound after hashing for the same reason as in the product overload.
            request.FeedContent.Position = 0;
            // Three order types are mapped here, of which ProductBiz sends only OrderFulfillment
            // or Invoice. Passing a product type would leave FeedType unset.
            switch (messageType) {
                case ProductMessageType.OrderAcknowledgement:
                    request.FeedType = "_POST_ORDER_ACKNOWLEDGEMENT_DATA_";
                    break;
                case ProductMessageType.OrderFulfillment:
                    request.FeedType = "_POST_ORDER_FULFILLMENT_DATA_";
                    break;
                case ProductMessageType.Invoice:
                    request.FeedType = "_POST_INVOICE_CONFIRMATION_DATA_";
                    break;
            }
            return request;
        }
        #endregion
    }
}
