/*
 * Wraps the Orders service so callers get order lists, order items, single orders and next pages
 * back as result objects or null. Each call first runs GetOrderService, which keeps one cached
 * client per instance until a token with other keys arrives, then goes through the inherited
 * Waiting() and sends the request. Each operation has an out-parameter overload that returns the
 * service exception with a null result. It also has one or more overloads that turn the exception
 * into a plain Exception, some of them after sleeping and retrying on RequestThrottled. Item
 * requests also pass through a 3-second pause guarded by a lock shared by all instances.
 */
using System;
using System.Threading;
using Renrafen.CommonUtil;
using MarketplaceWebServiceOrders;
using MarketplaceWebServiceOrders.Model;

namespace NetShop.Amazon
{
    /// <summary>
    /// Orders API client. Every call waits through Waiting() before contacting the service, and
    /// throttled calls are retried only in the overloads that take a retry counter.
    /// </summary>
    public class AmazonOrderClient : AmazonDefaultClient
    {
        /// <summary>
        /// Endpoint written into the shared config, so every client this class builds talks to it.
        /// </summary>
        const string SERVICE_URL = "https://mws.amazonservices.com.cn/Orders/2011-01-01";
        /// <summary>
        /// Client reused across calls. It stays null until the first GetOrderService and is
        /// replaced, not reset, when the keys change.
        /// </summary>
        private MarketplaceWebServiceOrders.MarketplaceWebServiceOrders service = null;
        private MarketplaceWebServiceOrdersConfig config = null;
        /// <summary>
        /// Keys the current service was built with. They are compared with the token's keys by
        /// ordinal string equality, so any difference, including letter case, causes a rebuild.
        /// </summary>
        private string serviceAccessKeyId = null;
        private string serviceSecretAccessKey = null;

        /// <summary>
        /// The config is created once and then shared by later calls.
        /// </summary>
        protected void GetConfig()
        {
            // Lazy creation keeps one config per instance, and every client rebuilt in
            // GetOrderService receives this same object.
            if (config == null)
            {
                config = new MarketplaceWebServiceOrdersConfig();
                config.ServiceURL = SERVICE_URL;
            }
        }

        /// <summary>
        /// Must run before any use of service, because it makes sure the config exists and that the
        /// client matches this token. The token must not be null, since its keys are read whether
        /// the client is built or only compared. Switching one instance back and forth between two
        /// accounts builds a new client at each switch.
        /// </summary>
        private void GetOrderService(AmazonToken token)
        {
            GetConfig();
            if (service == null || serviceAccessKeyId != token.AccessKeyId || serviceSecretAccessKey != token.SecretAccessKey)
            {
                // The service is rebuilt whenever the token's keys differ from those it was built with.
                service = new MarketplaceWebServiceOrdersClient(APP_NAME, "2", token.AccessKeyId, token.SecretAccessKey, config);
                // The keys are stored only after construction succeeds, so if the constructor
                // throws, the old keys and client stay in place together.
                serviceAccessKeyId = token.AccessKeyId;
                serviceSecretAccessKey = token.SecretAccessKey;
            }
        }

        /// <summary>
        /// 返回订单列表
        /// </summary>
        /// <param name="request">ListOrderRequest 对象</param>
        /// <param name="token">访问凭证</param>
        /// <returns>ListOrdersResult对象，参考：https://mws.amazonservices.com/Orders/2011-01-01 </returns>
        public ListOrdersResult GetListOrders(ListOrdersRequest request, AmazonToken token)
        {
            // Starts the counter at zero, so a throttled call gets up to four attempts with
            // 60-second sleeps between them.
            return GetListOrders(request, token,0);
        }

        /// <summary>
        /// 返回订单列表
        /// </summary>
        /// <param name="request">ListOrderRequest 对象</param>
        /// <param name="token">访问凭证</param>
        /// <returns>ListOrdersResult对象，参考：https://mws.amazonservices.com/Orders/2011-01-01 </returns>
        public ListOrdersResult GetListOrders(ListOrdersRequest request, AmazonToken token, int attempts)
        {
            try
            {
                // Counted before the request so that the catch sees the number of attempts made,
                // including this one.
                attempts++;
                ListOrdersResult listOrderResult = null;
                GetOrderService(token);
                // If service were still null, no request is sent and the method returns null
                // without waiting.
                if (service != null)
                {
                    // Runs on every attempt, so a retry passes through the same wait as a first
                    // call.
                    this.Waiting();
                    ListOrdersResponse response = service.ListOrders(request);
                    // When the response carries no result, null is returned rather than an empty
                    // result, so callers must check for null.
                    if (response.IsSetListOrdersResult())
                    {
                        listOrderResult = response.ListOrdersResult;
                        
                    }
                    if (response.IsSetResponseMetadata())
                    {
                        ResponseMetadata responseMetadata = response.ResponseMetadata;
                    }
                }
                return listOrderResult;
            }
            catch (MarketplaceWebServiceOrdersException ex)
            {
                // Trace from a start of 0: attempts 1, 2 and 3 are each followed by a 60-second
                // sleep and a retry, and the fourth throttled reply falls through. The worst case
                // is four requests and about 180 seconds of sleep.
                if (attempts < 4 && ex.ErrorCode == "RequestThrottled")
                {
                    // Blocks the calling thread for the whole minute.
                    Thread.Sleep(60000);
                    // Recursion carries the count forward, so the call depth is at most four.
                    return this.GetListOrders(request, token,attempts);
                }

                // Only the error code is logged. Callers receive a plain Exception carrying a
                // message, without the service exception's code or type.
                Log.WriteLog(ex.ErrorCode);
                if (ex.ErrorCode == "RequestThrottled")
                {
                    // A throttle that outlasts the retries gets a fixed message instead of the
                    // service's own text.
                    throw new Exception("请求超时，请重试！");
                }
                else
                {
                    // Other service errors keep their message text. Exceptions that are not
                    // MarketplaceWebServiceOrdersException are not caught here and reach the
                    // caller as thrown.
                    throw new Exception(ex.Message);
                }
            }

        }

        /// <summary>
        /// 返回订单列表
        /// </summary>
        /// <param name="request">ListOrderRequest 对象</param>
        /// <param name="token">访问凭证</param>
        /// <param name="e">Amazon异常</param>
        /// <returns>ListOrdersResult对象，参考：https://mws.amazonservices.com/Orders/2011-01-01 </returns>
        public ListOrdersResult GetListOrders(ListOrdersRequest request, AmazonToken token, out MarketplaceWebServiceOrdersException e)
        {
            // Declared outside the try so the catch can return it. At that point it is still null,
            // because it is only set after a response arrives.
            ListOrdersResult listOrderResult = null;
            // Cleared first so callers can treat a non-null e as the sign of failure.
            e = null;
            try
            {
                GetOrderService(token);
                if (service != null)
                {
                    this.Waiting();
                    ListOrdersResponse response = service.ListOrders(request);

                    if (response.IsSetListOrdersResult())
                    {
                        listOrderResult = response.ListOrdersResult;
                    }
                    if (response.IsSetResponseMetadata())
                    {
                        ResponseMetadata responseMetadata = response.ResponseMetadata;
                    }
                }
                return listOrderResult;
            }
            catch (MarketplaceWebServiceOrdersException ex)
            {
                // No retry and no log: throttling and every other service error come back through
                // e with a null result.
                e = ex;
                return listOrderResult;
            }

        }

        /// <summary>
        /// 返回执行后的订单商品信息
        /// </summary>
        /// <param name="request">ListOrderItemsRequest对象</param>
        /// <param name="token">token 对象</param>
        /// <returns>ListOrderItemsResult对象，参考：https://mws.amazonservices.com/Orders/2011-01-01 </returns>
        public ListOrderItemsResult GetOrderItemsResult(ListOrderItemsRequest request, AmazonToken token)
        {
            // The count starts at zero, and with the limit of 4 below this allows four attempts
            // with 8-second sleeps between them.
            return GetOrderItemsResult(request, token, 0);
        }

        /// <summary>
        /// 返回执行后的订单商品信息
        /// </summary>
        /// <param name="request">ListOrderItemsRequest对象</param>
        /// <param name="token">token 对象</param>
        /// <param name="e">Amazon异常</param>
        /// <returns>ListOrderItemsResult对象，参考：https://mws.amazonservices.com/Orders/2011-01-01 </returns>
        public ListOrderItemsResult GetOrderItemsResult(ListOrderItemsRequest request, AmazonToken token, out MarketplaceWebServiceOrdersException e)
        {
            e = null;
            // Always starts the private retry path at zero, so callers of this overload get its
            // three-attempt limit.
            return this.GetOrderItemsResult(request, token, 0, out e);
        }

        /// <summary>
        /// Retries a throttled call with no sleep of its own while the count is below 3, giving 3
        /// attempts. Each attempt still waits about 3 seconds inside GetListOrderItemsResult. Any
        /// other error, or a throttle on the last attempt, is returned through e with a null
        /// result.
        /// </summary>
        private ListOrderItemsResult GetOrderItemsResult(ListOrderItemsRequest request, AmazonToken token, int attempts, out MarketplaceWebServiceOrdersException e)
        {
            e = null;
            attempts++;
            try
            {
                GetOrderService(token);
                return this.GetListOrderItemsResult(token, request);
            }
            catch (MarketplaceWebServiceOrdersException ex)
            {
                if (attempts < 3 && ex.ErrorCode == "RequestThrottled")
                {
                    // The recursive call sets e itself, so the caller sees the outcome of the last
                    // attempt.
                    return this.GetOrderItemsResult(request, token, attempts, out e);

                }
                else
                {
                    // Any error code other than a throttle ends the attempts at once, with no
                    // retry.
                    e = ex;
                    return null;
                }
            }
        }

        /// <summary>
        /// 返回执行后的订单商品信息
        /// </summary>
        /// <param name="request">ListOrderItemsRequest对象</param>
        /// <param name="token">token 对象</param>
        /// <returns>ListOrderItemsResult对象，参考：https://mws.amazonservices.com/Orders/2011-01-01 </returns>
        public ListOrderItemsResult GetOrderItemsResult(ListOrderItemsRequest request, AmazonToken token, int attempts)
        {
            try
            {
                // Counted at entry so that the catch sees the attempts made, including this one.
                attempts++;
                GetOrderService(token);
                return this.GetListOrderItemsResult(token, request);
            }
            catch (MarketplaceWebServiceOrdersException e)
            {
                // Worst case from a start of 0: four requests, three 8-second sleeps and four
                // 3-second pauses in GetListOrderItemsResult. That comes to about 36 seconds plus
                // the Waiting() delays.
                if (attempts < 4 && e.ErrorCode == "RequestThrottled")
                {
                    // This sleep comes on top of the 3-second pause each attempt already takes in
                    // GetListOrderItemsResult.
                    Thread.Sleep(8000);
                    return this.GetOrderItemsResult(request, token, attempts);

                }
                // Reached only when the retries are used up or the error is not a throttle.
                Log.WriteLog(e.ErrorCode);
                if (e.ErrorCode == "RequestThrottled")
                {
                    throw new Exception("请求超时，请重试！");
                }
                else
                {
                    throw new Exception(e.Message);
                }
            }
        }

        /// <summary>
        /// Callers must call GetOrderService first; while service is still null this returns null.
        /// </summary>
        private ListOrderItemsResult GetListOrderItemsResult(AmazonToken token, ListOrderItemsRequest request)
        {
            // Stays null when service is null or the response has no result.
            ListOrderItemsResult listOrderItemsResult = null;
            if (service != null)
            {
                // Runs before the lock, so threads go through Waiting() independently and only the
                // sleep below is serialized.
                this.Waiting();
                // The shared static lock means that, across all instances, only one thread at a
                // time sits in this 3-second pause. It spaces out item requests on top of the
                // Waiting() delay.
                lock (orderLockObj)
                {
                    Thread.Sleep(3000);
                }
                // The request itself is sent outside the lock, so calls from different threads can
                // still be in flight together.
                ListOrderItemsResponse response = service.ListOrderItems(request);
                // A response without a result gives null, and the calling overloads pass that null
                // through unchanged.
                if (response.IsSetListOrderItemsResult())
                {
                    listOrderItemsResult = response.ListOrderItemsResult;
                }
                if (response.IsSetResponseMetadata())
                {
                    ResponseMetadata responseMetadata = response.ResponseMetadata;
                }
            }
            return listOrderItemsResult;
        }

        /// <summary>
        /// 返回一组订单执行结果
        /// </summary>
        /// <param name="request">GetOrderRequest对象</param>
        /// <param name="token">token 对象</param>
        /// <param name="e">Amazon异常</param>
        /// <returns>GetOrderResult对象，参考：https://mws.amazonservices.com/Orders/2011-01-01 </returns>
        public GetOrderResult GetOrder(GetOrderRequest request, AmazonToken token, out MarketplaceWebServiceOrdersException e)
        {
            e = null;
            // Null both on a service error and when the response has no order result, so e is what
            // tells the two apart.
            GetOrderResult getOrderResult = null;
            try
            {
                GetOrderService(token);
                if (service != null)
                {
                    this.Waiting();
                    GetOrderResponse response = service.GetOrder(request);
                    if (response.IsSetGetOrderResult())
                    {
                        getOrderResult = response.GetOrderResult;
                    }
                    if (response.IsSetResponseMetadata())
                    {
                        ResponseMetadata responseMetadata = response.ResponseMetadata;
                    }
                }
                return getOrderResult;
            }
            catch (MarketplaceWebServiceOrdersException ex)
            {
                e = ex;
                return getOrderResult;
            }
        }

        /// <summary>
        /// 返回一组订单执行结果
        /// </summary>
        /// <param name="request">GetOrderRequest对象</param>
        /// <param name="token">token 对象</param>
        /// <returns>GetOrderResult对象，参考：https://mws.amazonservices.com/Orders/2011-01-01 </returns>
        public GetOrderResult GetOrder(GetOrderRequest request, AmazonToken token)
        {
            // No retry on throttling here, unlike the list and item overloads. Any service error
            // is logged in full and rethrown as a plain Exception with the same message.
            try
            {
                GetOrderResult getOrderResult = null;
                GetOrderService(token);
                if (service != null)
                {
                    this.Waiting();
                    GetOrderResponse response = service.GetOrder(request);
                    if (response.IsSetGetOrderResult())
                    {
                        getOrderResult = response.GetOrderResult;
                    }
                    if (response.IsSetResponseMetadata())
                    {
                        ResponseMetadata responseMetadata = response.ResponseMetadata;
                    }
                }
                return getOrderResult;
            }
            catch (MarketplaceWebServiceOrdersException e)
            {
                Log.WriteLog(e);
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 根据时间段返回订单列表
        /// 如果成功，响应包含一个ListOrdersResponse对象
        /// </summary>
        /// <param name="listOrdersByNextTokenRequest">ListOrders操作的请求参数</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <returns>ListOrdersResult对象，参考：https://mws.amazonservices.com/Orders/2011-01-01 </returns>
        public ListOrdersByNextTokenResult GetListOrdersByNextToken(ListOrdersByNextTokenRequest listOrdersByNextTokenRequest, AmazonToken token, out MarketplaceWebServiceOrdersException e)
        {
            // Same contract as the out overload of GetListOrders: on any service error the result
            // is null and e is set, with no retry.
            e = null;
            ListOrdersByNextTokenResult listOrderResult = null;
            try
            {
                GetOrderService(token);
                if (service != null)
                {
                    this.Waiting();
                    ListOrdersByNextTokenResponse response = service.ListOrdersByNextToken(listOrdersByNextTokenRequest);
                    if (response.IsSetListOrdersByNextTokenResult())
                    {
                        listOrderResult = response.ListOrdersByNextTokenResult;
                    }
                    if (response.IsSetResponseMetadata())
                    {
                        ResponseMetadata responseMetadata = response.ResponseMetadata;
                    }
                }
                return listOrderResult;
            }
            catch (MarketplaceWebServiceOrdersException ex)
            {
                e = ex;
                return listOrderResult;
            }

        }

        /// <summary>
        /// 根据时间段返回订单列表
        /// 如果成功，响应包含一个ListOrdersResponse对象
        /// </summary>
        /// <param name="listOrdersByNextTokenRequest">ListOrders操作的请求参数</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <returns>ListOrdersResult对象，参考：https://mws.amazonservices.com/Orders/2011-01-01 </returns>
        public ListOrdersByNextTokenResult GetListOrdersByNextToken(ListOrdersByNextTokenRequest listOrdersByNextTokenRequest, AmazonToken token)
        {
            // Starts at zero, which gives up to four attempts with 60-second sleeps.
            return GetListOrdersByNextToken(listOrdersByNextTokenRequest, token,0);
        }

        /// <summary>
        /// 根据时间段返回订单列表
        /// 如果成功，响应包含一个ListOrdersResponse对象
        /// </summary>
        /// <param name="listOrdersByNextTokenRequest">ListOrders操作的请求参数</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <returns>ListOrdersResult对象，参考：https://mws.amazonservices.com/Orders/2011-01-01 </returns>
        public ListOrdersByNextTokenResult GetListOrdersByNextToken(ListOrdersByNextTokenRequest listOrdersByNextTokenRequest, AmazonToken token, int attempts)
        {
            try
            {
                attempts++;
                ListOrdersByNextTokenResult listOrderResult = null;
                GetOrderService(token);
                if (service != null)
                {
                    this.Waiting();
                    ListOrdersByNextTokenResponse response = service.ListOrdersByNextToken(listOrdersByNextTokenRequest);
                    if (response.IsSetListOrdersByNextTokenResult())
                    {
                        listOrderResult = response.ListOrdersByNextTokenResult;
                    }
                    if (response.IsSetResponseMetadata())
                    {
                        ResponseMetadata responseMetadata = response.ResponseMetadata;
                    }
                }
                return listOrderResult;
            }
            catch (MarketplaceWebServiceOrdersException ex)
            {
                // Same limit as GetListOrders: three retries after throttled calls, for at most
                // four requests and about 180 seconds of sleep.
                if (attempts < 4 && ex.ErrorCode == "RequestThrottled")
                {
                    Thread.Sleep(60000);
                    return this.GetListOrdersByNextToken(listOrdersByNextTokenRequest, token,attempts);
                }
                // Only the code is logged, and the caller receives a plain Exception.
                Log.WriteLog(ex.ErrorCode);
                if (ex.ErrorCode == "RequestThrottled")
                {
                    throw new Exception("请求超时，请重试！");
                }
                else
                {
                    throw new Exception(ex.Message);
                }
            }

        }

        /// <summary>
        /// 传入订单ID返回订单中的商品列表
        /// </summary>
        /// <param name="listOrderItemsByNextTokenRequest">ListOrderItems操作的请求参数</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <returns>ListOrderItemsResult对象，参考：https://mws.amazonservices.com/Orders/2011-01-01 </returns>
        public ListOrderItemsByNextTokenResult GetListOrderItemsByNextToken(ListOrderItemsByNextTokenRequest listOrderItemsByNextTokenRequest, AmazonToken token, out MarketplaceWebServiceOrdersException e)
        {
            // Service errors come back through e with a null result; nothing is retried or logged.
            e = null;
            ListOrderItemsByNextTokenResult listOrderItemResult = null;
            try
            {
                GetOrderService(token);
                if (service != null)
                {
                    this.Waiting();
                    ListOrderItemsByNextTokenResponse response = service.ListOrderItemsByNextToken(listOrderItemsByNextTokenRequest);
                    if (response.IsSetListOrderItemsByNextTokenResult())
                    {
                        listOrderItemResult = response.ListOrderItemsByNextTokenResult;
                    }
                    if (response.IsSetResponseMetadata())
                    {
                        ResponseMetadata responseMetadata = response.ResponseMetadata;
                    }
                }
                return listOrderItemResult;
            }
            catch (MarketplaceWebServiceOrdersException ex)
            {
                e = ex;
                return listOrderItemResult;
            }

        }

        /// <summary>
        /// 传入订单ID返回订单中的商品列表
        /// </summary>
        /// <param name="listOrderItemsByNextTokenRequest">ListOrderItems操作的请求参数</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <returns>ListOrderItemsResult对象，参考：https://mws.amazonservices.com/Orders/2011-01-01 </returns>
        public ListOrderItemsByNextTokenResult GetListOrderItemsByNextToken(ListOrderItemsByNextTokenRequest listOrderItemsByNextTokenRequest, AmazonToken token)
        {
            // No retry and no log: every service error becomes a plain Exception with the same
            // message, and its error code is not passed on.
            try
            {
                ListOrderItemsByNextTokenResult listOrderItemResult = null;
                GetOrderService(token);
                if (service != null)
                {
                    this.Waiting();
                    ListOrderItemsByNextTokenResponse response = service.ListOrderItemsByNextToken(listOrderItemsByNextTokenRequest);
                    if (response.IsSetListOrderItemsByNextTokenResult())
                    {
                        listOrderItemResult = response.ListOrderItemsByNextTokenResult;
                    }
                    if (response.IsSetResponseMetadata())
                    {
                        ResponseMetadata responseMetadata = response.ResponseMetadata;
                    }
                }
                return listOrderItemResult;
            }
            catch (MarketplaceWebServiceOrdersException e)
            {
                throw new Exception(e.Message);
            }

        }

        /// <summary>
        /// Used only to guard the 3-second pause in GetListOrderItemsResult.
        /// </summary>
        private static object orderLockObj = new object();
    }
}
