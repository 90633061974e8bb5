/*
 * Wraps Products API calls. Each public method first waits on the shared request interval, then
 * gets a cached service client built from the token's keys, makes one call and returns the result
 * part of the response. Service errors are rethrown as a plain Exception that carries only the
 * message, so callers no longer see the error code. Only GetMatchingProduct can retry, and only
 * when the request was throttled.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MarketplaceWebServiceProducts;
using MarketplaceWebServiceProducts.Model;

namespace NetShop.Amazon
{
    /// <summary>
    /// Products API 客户端：按 ASIN 取商品信息、商品类目，按 ASIN/SKU 取竞争价格。服务对象在 token 的密钥变了时重新创建。
    /// </summary>
    public class AmazonGetProductData : AmazonDefaultClient
    {
        const string SERVICE_URL = "https://mws.amazonservices.com.cn/Products/2011-10-01";
        /// <summary>
        /// The cached client and the keys it was built with; GetService compares these with each
        /// token to decide whether to rebuild.
        /// </summary>
        private MarketplaceWebServiceProducts.MarketplaceWebServiceProducts service = null;
        private MarketplaceWebServiceProductsConfig config = null;
        private string serviceAccessKeyId = null;
        private string serviceSecretAccessKey = null;

        private MarketplaceWebServiceProducts.MarketplaceWebServiceProducts GetService(AmazonToken token)
        {
            // The config is created once and reused by every rebuilt client.
            if (config == null)
            {
                config = new MarketplaceWebServiceProductsConfig();
                config.ServiceURL = SERVICE_URL;
            }
            // The client is rebuilt whenever the token has a different key or secret, so one
            // instance can serve several accounts; the same keys reuse the existing client.
            if (service == null || serviceAccessKeyId != token.AccessKeyId || serviceSecretAccessKey != token.SecretAccessKey)
            {
                // The second argument is the application version string passed to the SDK client.
                service = new MarketplaceWebServiceProductsClient(APP_NAME, "2", token.AccessKeyId, token.SecretAccessKey, config);
                serviceAccessKeyId = token.AccessKeyId;
                serviceSecretAccessKey = token.SecretAccessKey;
            }
            return service;
        }

        /// <summary>
        /// 按 ASIN 列表返回商品信息
        /// </summary>
        /// <param name="request">GetMatchingProduct 请求</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <param name="isRetry">请求被限流时是否等待后重试（最多 3 次）</param>
        public List<GetMatchingProductResult> GetMatchingProduct(GetMatchingProductRequest request, AmazonToken token, bool isRetry)
        {
            // Attempts start at 1. When throttled, attempts 1 and 2 sleep and loop and attempt 3
            // rethrows, so at most three calls are made.
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    // Waiting runs before every attempt, retries included, so the one-second
                    // spacing applies on top of the one-minute back-off.
                    this.Waiting();
                    GetMatchingProductResponse response = GetService(token).GetMatchingProduct(request);
                    return response.GetMatchingProductResult;
                }
                catch (MarketplaceWebServiceProductsException ex)
                {
                    if (isRetry && attempt < 3 && ex.ErrorCode == "RequestThrottled")
                    {
                        // Back off for one minute before the next attempt.
                        Thread.Sleep(60000);
                        continue;
                    }
                    // Any other error surfaces here with the service message, as does throttling
                    // when isRetry is false or on the third attempt.
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// 返回 ASIN 所属的类目
        /// </summary>
        public GetProductCategoriesForASINResult GetProductCategoriesForASIN(GetProductCategoriesForASINRequest request, AmazonToken token)
        {
            // This is a single-shot call: a throttled request is rethrown at once and never
            // retried.
            try
            {
                this.Waiting();
                return GetService(token).GetProductCategoriesForASIN(request).GetProductCategoriesForASINResult;
            }
            catch (MarketplaceWebServiceProductsException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 按 ASIN 返回竞争价格
        /// </summary>
        public List<GetCompetitivePricingForASINResult> GetCompetitivePricingForASIN(GetCompetitivePricingForASINRequest request, AmazonToken token)
        {
            try
            {
                this.Waiting();
                // Same wait, call and rethrow shape as GetProductCategoriesForASIN, with no retry.
                return GetService(token).GetCompetitivePricingForASIN(request).GetCompetitivePricingForASINResult;
            }
            catch (MarketplaceWebServiceProductsException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 按卖家 SKU 返回竞争价格
        /// </summary>
        public List<GetCompetitivePricingForSKUResult> GetCompetitivePricingForSKU(GetCompetitivePricingForSKURequest request, AmazonToken token)
        {
            try
            {
                this.Waiting();
                // Same shape as the ASIN variant; throttling is not retried here either.
                return GetService(token).GetCompetitivePricingForSKU(request).GetCompetitivePricingForSKUResult;
            }
            catch (MarketplaceWebServiceProductsException ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
