/*
 * Submits feeds, checks their status and results, and requests, lists and downloads reports,
 * turning a downloaded product report into AmazonProduct rows. Every public call runs the
 * inherited Waiting() first, then GetService, which reuses one cached client per instance unless
 * the token's keys differ. Feed calls retry on RequestThrottled with long sleeps before rethrowing
 * a plain Exception, while report calls do not retry. GetProductDownLoadReport chains
 * GetReportList, GetReport and AmazonProduct.GetProductList, so it yields rows only once a report
 * exists for the given request id.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using Renrafen.CommonUtil;
using NetShop.Amazon.Response;
using MarketplaceWebService;
using MarketplaceWebService.Model;

namespace NetShop.Amazon
{
    /// <summary>
    /// Feeds and Reports API client. Each call waits through Waiting() first, and the service
    /// object is built again only when a token with other keys is passed.
    /// </summary>
    public class AmazonProductClient : AmazonDefaultClient
    {
        /// <summary>
        /// Base address placed in the config, and each client built by GetService uses it.
        /// </summary>
        const string SERVICE_URL = "https://mws.amazonservices.com.cn";
        /// <summary>
        /// Each call reassigns this from GetService's return value, which is this same field, so
        /// the cached client survives across calls.
        /// </summary>
        private MarketplaceWebService.MarketplaceWebService marketplaceService = null;
        private MarketplaceWebServiceConfig config = null;
        /// <summary>
        /// Keys the cached client was built with, compared ordinally against each incoming token.
        /// </summary>
        private string serviceAccessKeyId = null;
        private string serviceSecretAccessKey = null;

        

        protected void GetConfig()
        {
            // Created once per instance and passed to every client rebuild.
            if (config == null)
            {
                config = new MarketplaceWebServiceConfig();
                
                config.ServiceURL = SERVICE_URL;
            }
        }

        /// <summary>
        /// This returns the cached service while the token's keys are those it was built with.
        /// </summary>
        private MarketplaceWebService.MarketplaceWebService GetService(AmazonToken token)
        {
            // A null token throws here, since its keys are read whether the client is built or
            // only compared.
            GetConfig();
            if (marketplaceService == null || serviceAccessKeyId != token.AccessKeyId || serviceSecretAccessKey != token.SecretAccessKey)
            {
                // The argument order differs from the Orders client: keys come first, then the
                // application name and version.
                marketplaceService = new MarketplaceWebServiceClient(token.AccessKeyId, token.SecretAccessKey, APP_NAME, "2", config);
                // Stored only after the constructor returns, so the keys always match the client
                // held in the field.
                serviceAccessKeyId = token.AccessKeyId;
                serviceSecretAccessKey = token.SecretAccessKey;
            }
            return marketplaceService;
        }

        /// <summary>
        /// FeedSubmissions 操作以提交 XML 格式或平面文件格式的信息，以更新产品目录、产品价格、图片、产品库存及订单履行
        /// </summary>
        /// <param name="request">提交 XML 格式/平面文件格式信息请求</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <returns>FeedSubmissionInfo 对象列表</returns>
        public MarketplaceWebService.Model.FeedSubmissionInfo FeedSubmissRequest(SubmitFeedRequest request, AmazonToken token)
        {
            // Starts at zero, which allows up to four submissions with 123-second sleeps between
            // throttled ones.
            return FeedSubmissRequest(request, token, 0);
        }

        /// <summary>
        /// FeedSubmissions 操作以提交 XML 格式或平面文件格式的信息，以更新产品目录、产品价格、图片、产品库存及订单履行
        /// </summary>
        /// <param name="request">提交 XML 格式/平面文件格式信息请求</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <returns>FeedSubmissionInfo 对象列表</returns>
        public MarketplaceWebService.Model.FeedSubmissionInfo FeedSubmissRequest(SubmitFeedRequest request, AmazonToken token, int attempts)
        {
            try
            {
                attempts++;
                // Waiting() runs before the client is looked up, the reverse of the Orders
                // client's order, and it runs again on every retry.
                this.Waiting();
                marketplaceService = GetService(token);
                FeedSubmissionInfo feedSubmissionInfo = null;
                if (marketplaceService != null)
                {
                    SubmitFeedResponse response = marketplaceService.SubmitFeed(request);
                    // A null response leaves the result null instead of throwing.
                    if (response != null)
                    {
                        if (response.IsSetSubmitFeedResult())
                        {
                            SubmitFeedResult submitFeedResult = response.SubmitFeedResult;
                            // Both the result and its submission info must be present. Otherwise
                            // null is returned, and the caller cannot tell a missing result from
                            // missing info.
                            if (submitFeedResult.IsSetFeedSubmissionInfo())
                            {
                                feedSubmissionInfo = submitFeedResult.FeedSubmissionInfo;
                            }
                        }
                        if (response.IsSetResponseMetadata())
                        {
                            ResponseMetadata responseMetadata = response.ResponseMetadata;
                        }
                    }
                    
                }
                return feedSubmissionInfo;
            }
            catch (MarketplaceWebServiceException ex)
            {
                // Trace from 0: attempts 1 to 3 each sleep 123 seconds and retry. The worst case
                // is four submissions and about 369 seconds of sleep before the throw.
                if (attempts < 4 && ex.ErrorCode == "RequestThrottled")
                {
                    // Blocks the calling thread, after which the same request object is sent
                    // again.
                    Thread.Sleep(123000);
                    return FeedSubmissRequest(request, token, attempts);
                   
                }
                // Reached once the retries end or the code is not a throttle. Callers get a plain
                // Exception without the code.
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
        /// 返回列表包含有关提交到亚马逊 MWS 的供稿状态
        /// </summary>
        /// <param name="request">返回列表包含有关提交的供稿状态请求</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <returns>GetFeedSubmissionListResult </returns>
        public GetFeedSubmissionListResult GetFeedSubmissionList(GetFeedSubmissionListRequest request, AmazonToken token)
        {
            // Starts at zero, which allows three requests with 60-second sleeps between them.
            return GetFeedSubmissionList(request, token, 0);
        }

        /// <summary>
        /// 返回列表包含有关提交到亚马逊 MWS 的供稿状态
        /// </summary>
        /// <param name="request">返回列表包含有关提交的供稿状态请求</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <returns>GetFeedSubmissionListResult </returns>
        public GetFeedSubmissionListResult GetFeedSubmissionList(GetFeedSubmissionListRequest request, AmazonToken token, int attempts)
        {
            try
            {
                attempts++;
                // Null is returned when the response is null or carries no list result.
                GetFeedSubmissionListResult getFeedSubmissionListResult = null;
                this.Waiting();
                marketplaceService = GetService(token);
                if (marketplaceService != null)
                {
                    GetFeedSubmissionListResponse response = marketplaceService.GetFeedSubmissionList(request);
                    if (response != null)
                    {
                        if (response.IsSetGetFeedSubmissionListResult())
                        {
                            getFeedSubmissionListResult = response.GetFeedSubmissionListResult;
                        }
                        if (response.IsSetResponseMetadata())
                        {
                            ResponseMetadata responseMetadata = response.ResponseMetadata;
                        }
                    }

                }
                return getFeedSubmissionListResult;
            }
            catch (MarketplaceWebServiceException e)
            {
                // The limit is 3 here, not 4. From a start of 0 the first two throttled replies
                // are retried after 60 seconds each and the third is thrown, for about 120 seconds
                // of sleep at most.
                if (attempts < 3 && e.ErrorCode == "RequestThrottled")
                {
                    Thread.Sleep(60000);
                    return this.GetFeedSubmissionList(request, token,attempts);
                }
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
        /// 返回包含提交作业结果或评论亚马逊 MWS 的源数据
        /// </summary>
        /// <param name="request">返回包含提交作业结果或评论请求</param>
        /// <param name="token">AmazonToken  对象</param>
        /// <returns>操作是否成功</returns>
        public bool GetFeedSubmissionResult(GetFeedSubmissionResultRequest request, AmazonToken token)
        {
            // Starts at zero, with the same three-attempt limit as GetFeedSubmissionList.
            return GetFeedSubmissionResult(request, token, 0);
        }

        /// <summary>
        /// 返回包含提交作业结果或评论亚马逊 MWS 的源数据
        /// </summary>
        /// <param name="request">返回包含提交作业结果或评论请求</param>
        /// <param name="token">AmazonToken  对象</param>
        /// <returns>操作是否成功</returns>
        public bool GetFeedSubmissionResult(GetFeedSubmissionResultRequest request, AmazonToken token, int attempts)
        {
            // True means the service answered with a result or with metadata; the result object
            // itself is not returned.
            bool succeeded = false;
            try
            {
                attempts++;
                this.Waiting();
                marketplaceService = GetService(token);
                if (marketplaceService != null)
                {
                    GetFeedSubmissionResultResponse response = marketplaceService.GetFeedSubmissionResult(request);
                    if (response.IsSetGetFeedSubmissionResultResult())
                    {
                        GetFeedSubmissionResultResult getFeedSubmissionResultResult = response.GetFeedSubmissionResultResult;
                        succeeded = true;
                    }
                    if (response.IsSetResponseMetadata())
                    {
                        ResponseMetadata responseMetadata = response.ResponseMetadata;
                        // Metadata alone also counts as success, so true does not prove a result
                        // section was present.
                        succeeded = true;
                    }
                }
                return succeeded;
            }
            catch (MarketplaceWebServiceException ex)
            {
                // At most three attempts with 60-second sleeps, as in GetFeedSubmissionList.
                if (attempts < 3 && ex.ErrorCode == "RequestThrottled")
                {
                    Thread.Sleep(60000);
                    return this.GetFeedSubmissionResult(request, token,attempts);
                }
                succeeded = false;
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
        /// 此操作是用于请求的卖家信用报告
        /// </summary>
        /// <param name="request">请求卖家信用报告请求</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <returns>ReportRequestInfo对象</returns>
        public ReportRequestInfo RequestReport(RequestReportRequest request, AmazonToken token)
        {
            // No retry: a throttle surfaces at once as a plain Exception with the service's
            // message.
            try
            {
                ReportRequestInfo reportRequestInfo = null;
                 this.Waiting();
                marketplaceService = GetService(token);
                if (marketplaceService != null)
                {
                    RequestReportResponse response = marketplaceService.RequestReport(request);

                    if (response.IsSetRequestReportResult())
                    {
                        RequestReportResult requestReportResult = response.RequestReportResult;
                        reportRequestInfo = requestReportResult.ReportRequestInfo;
                    }
                    if (response.IsSetResponseMetadata())
                    {
                        ResponseMetadata responseMetadata = response.ResponseMetadata;
                    }
                }
                return reportRequestInfo;
            }
            catch (MarketplaceWebServiceException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 返回列表包含有关请求提交评论状态
        /// </summary>
        /// <param name="request">请求报告请求列表请求</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <returns>ReportInfo 对象列表</returns>
        public GetReportRequestListResult GetReportRequestList(GetReportRequestListRequest request, AmazonToken token)
        {
            try
            {
                List<ReportRequestInfo> reportRequestInfoList = new List<ReportRequestInfo>();
                // Starts as an empty result object, so when the response has no list result that
                // object is returned rather than null.
                GetReportRequestListResult reportRequestListResult = new GetReportRequestListResult();
                 this.Waiting();
                marketplaceService = GetService(token);
                if (marketplaceService != null)
                {
                    GetReportRequestListResponse response = marketplaceService.GetReportRequestList(request);
                    if (response.IsSetGetReportRequestListResult())
                    {
                        reportRequestListResult = response.GetReportRequestListResult;
                    }
                    if (response.IsSetResponseMetadata())
                    {
                        ResponseMetadata responseMetadata = response.ResponseMetadata;
                    }
                }
                return reportRequestListResult;
            }
            catch (MarketplaceWebServiceException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 返回列表包含有关生成的评论状态
        /// </summary>
        /// <param name="request">返回报告清单请求</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <returns>ReportInfo 对象列表</returns>
        public List<ReportInfo> GetReportList(GetReportListRequest request, AmazonToken token)
        {
            try
            {
                // Starts as an empty list, which is returned when the response has no list result.
                // When a result is present, its ReportInfo list is returned as it stands.
                List<ReportInfo> reportInfoList = new List<ReportInfo>();
                 this.Waiting();
                marketplaceService = GetService(token);
                if (marketplaceService != null)
                {
                    GetReportListResponse response = marketplaceService.GetReportList(request);
                    if (response.IsSetGetReportListResult())
                    {
                        GetReportListResult getReportListResult = response.GetReportListResult;
                        reportInfoList = getReportListResult.ReportInfo;
                    }
                    if (response.IsSetResponseMetadata())
                    {
                        ResponseMetadata responseMetadata = response.ResponseMetadata;
                    }
                }
                return reportInfoList;
            }
            catch (MarketplaceWebServiceException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 返回评论的内容
        /// </summary>
        /// <param name="request">返回报告请求</param>
        /// <param name="token">AmazonToken 对象</param>
        /// <returns>操作是否成功</returns>
        public bool GetReport(GetReportRequest request, AmazonToken token)
        {
            // Uses the same success rule as GetFeedSubmissionResult: a result section or a
            // metadata section makes it true.
            bool succeeded = false;

            try
            {
                 this.Waiting();
                marketplaceService = GetService(token);
                if (marketplaceService != null)
                {
                    GetReportResponse response = marketplaceService.GetReport(request);

                    if (response.IsSetGetReportResult())
                    {
                        GetReportResult getReportResult = response.GetReportResult;
                        succeeded = true;
                    }
                    if (response.IsSetResponseMetadata())
                    {
                        ResponseMetadata responseMetadata = response.ResponseMetadata;
                        succeeded = true;
                    }
                }
                return succeeded;
            }
            catch (MarketplaceWebServiceException ex)
            {
                succeeded = false;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Looks up the reports made for one request, downloads only the first one into a memory
        /// stream, and parses it as a tab-separated product list. It returns an empty list when no
        /// report exists yet or the download is not confirmed.
        /// </summary>
        public List<AmazonProduct> GetProductDownLoadReport(ReportRequestInfo reportRequest, AmazonToken token)
        {
            //get report list
            List<ReportInfo> reportInfoList =new List<ReportInfo>();
            // Filters the report listing to the single request id given, scoped to the token's
            // merchant and marketplace.
            GetReportListRequest reportListRequest = new GetReportListRequest();
            reportListRequest.Merchant = token.MerchantId;
            reportListRequest.Marketplace = token.MarketplaceId;
            IdList uid = new IdList();
            List<string> idList = new List<string>();
            idList.Add(reportRequest.ReportRequestId);
            uid.Id = idList;
            reportListRequest.ReportRequestIdList = uid;
            // Errors from the listing reach the caller as plain Exceptions, and nothing is retried
            // on this path.
            reportInfoList = GetReportList(reportListRequest, token);
            List<AmazonProduct> downloadProductList = new List<AmazonProduct>();
            //get report result
            if (reportInfoList != null && reportInfoList.Count > 0)
            {
                // The memory stream lives only for this block, and products are parsed before it
                // is disposed.
                using (Stream stream = new MemoryStream())
                {
                    GetReportRequest reportRequests = new GetReportRequest();
                    reportRequests.Merchant = token.MerchantId;
                    reportRequests.Marketplace = token.MarketplaceId;
                    // GetReport receives this stream and the parse below reads the same object
                    // afterwards, so the report body must be written into it by that call.
                    reportRequests.Report = stream;
                    // Only the first listed report is used, even when several match the request
                    // id.
                    reportRequests.ReportId = reportInfoList[0].ReportId;
                    // A false result leaves the returned list empty even though a report was
                    // listed.
                    if (GetReport(reportRequests, token))
                    {
                        downloadProductList = AmazonProduct.GetProductList(stream);
                    }
                }
            }
            // Never null: the list is empty when no report is listed, when GetReport returns
            // false, or when the report has no rows.
            return downloadProductList;
        }
    }
}
