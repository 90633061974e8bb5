// Stand-in for the MarketplaceWebService.Model namespace of Amazon's MWS Feeds/Reports client library:
// the request, response and result classes the project uses, with only the members it calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace MarketplaceWebService.Model
{
    public class IdList
    {
        private List<string> id = new List<string>();
        public List<string> Id { get { return id; } set { id = value ?? new List<string>(); } }
    }

    public class ResponseMetadata
    {
        public string RequestId { get; set; }
    }

    public class SubmitFeedRequest
    {
        public string Merchant { get; set; }
        public string Marketplace { get; set; }
        public IdList MarketplaceIdList { get; set; }
        public Stream FeedContent { get; set; }
        public string ContentMD5 { get; set; }
        public string FeedType { get; set; }
    }

    public class FeedSubmissionInfo
    {
        public string FeedSubmissionId { get; set; }
        public string FeedType { get; set; }
        public DateTime SubmittedDate { get; set; }
        public string FeedProcessingStatus { get; set; }
    }

    public class SubmitFeedResult
    {
        public FeedSubmissionInfo FeedSubmissionInfo { get; set; }
        public bool IsSetFeedSubmissionInfo() { return FeedSubmissionInfo != null; }
    }

    public class SubmitFeedResponse
    {
        public SubmitFeedResult SubmitFeedResult { get; set; }
        public ResponseMetadata ResponseMetadata { get; set; }
        public bool IsSetSubmitFeedResult() { return SubmitFeedResult != null; }
        public bool IsSetResponseMetadata() { return ResponseMetadata != null; }
    }

    public class GetFeedSubmissionListRequest
    {
        public string Merchant { get; set; }
        public string Marketplace { get; set; }
        public IdList FeedSubmissionIdList { get; set; }
    }

    public class GetFeedSubmissionListResult
    {
        private List<FeedSubmissionInfo> feedSubmissionInfo = new List<FeedSubmissionInfo>();
        /// <summary>
        /// If null is set, this getter returns null. In the MWS library, the getter creates an
        /// empty list when the field is null, so readers there never see null.
        /// </summary>
        public List<FeedSubmissionInfo> FeedSubmissionInfo { get { return feedSubmissionInfo; } set { feedSubmissionInfo = value; } }
    }

    public class GetFeedSubmissionListResponse
    {
        public GetFeedSubmissionListResult GetFeedSubmissionListResult { get; set; }
        public ResponseMetadata ResponseMetadata { get; set; }
        public bool IsSetGetFeedSubmissionListResult() { return GetFeedSubmissionListResult != null; }
        public bool IsSetResponseMetadata() { return ResponseMetadata != null; }
    }

    public class GetFeedSubmissionResultRequest
    {
        public string Merchant { get; set; }
        public string Marketplace { get; set; }
        public string FeedSubmissionId { get; set; }
        /// <summary>The processing report is written here (and the stream rewound).</summary>
        public Stream FeedSubmissionResult { get; set; }
    }

    public class GetFeedSubmissionResultResult
    {
        public string ContentMD5 { get; set; }
    }

    public class GetFeedSubmissionResultResponse
    {
        public GetFeedSubmissionResultResult GetFeedSubmissionResultResult { get; set; }
        public ResponseMetadata ResponseMetadata { get; set; }
        public bool IsSetGetFeedSubmissionResultResult() { return GetFeedSubmissionResultResult != null; }
        public bool IsSetResponseMetadata() { return ResponseMetadata != null; }
    }

    public class RequestReportRequest
    {
        public string Merchant { get; set; }
        public string Marketplace { get; set; }
        public IdList MarketplaceIdList { get; set; }
        public string ReportType { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string ReportOptions { get; set; }
    }

    public class ReportRequestInfo
    {
        public string ReportRequestId { get; set; }
        public string ReportType { get; set; }
        public DateTime SubmittedDate { get; set; }
        public string ReportProcessingStatus { get; set; }
        public string GeneratedReportId { get; set; }
    }

    public class RequestReportResult
    {
        public ReportRequestInfo ReportRequestInfo { get; set; }
    }

    public class RequestReportResponse
    {
        public RequestReportResult RequestReportResult { get; set; }
        public ResponseMetadata ResponseMetadata { get; set; }
        public bool IsSetRequestReportResult() { return RequestReportResult != null; }
        public bool IsSetResponseMetadata() { return ResponseMetadata != null; }
    }

    public class GetReportRequestListRequest
    {
        public string Merchant { get; set; }
        public string Marketplace { get; set; }
        public IdList ReportRequestIdList { get; set; }
    }

    public class GetReportRequestListResult
    {
        private List<ReportRequestInfo> reportRequestInfo = new List<ReportRequestInfo>();
        /// <summary>
        /// Setting null makes this getter return null, unlike the MWS library, whose getter creates
        /// an empty list in place of a null field.
        /// </summary>
        public List<ReportRequestInfo> ReportRequestInfo { get { return reportRequestInfo; } set { reportRequestInfo = value; } }
    }

    public class GetReportRequestListResponse
    {
        public GetReportRequestListResult GetReportRequestListResult { get; set; }
        public ResponseMetadata ResponseMetadata { get; set; }
        public bool IsSetGetReportRequestListResult() { return GetReportRequestListResult != null; }
        public bool IsSetResponseMetadata() { return ResponseMetadata != null; }
    }

    public class GetReportListRequest
    {
        public string Merchant { get; set; }
        public string Marketplace { get; set; }
        public IdList ReportRequestIdList { get; set; }
    }

    public class ReportInfo
    {
        public string ReportId { get; set; }
        public string ReportType { get; set; }
        public string ReportRequestId { get; set; }
    }

    public class GetReportListResult
    {
        private List<ReportInfo> reportInfo = new List<ReportInfo>();
        /// <summary>
        /// Setting null makes this getter return null, unlike the MWS library, whose getter creates
        /// an empty list in place of a null field.
        /// </summary>
        public List<ReportInfo> ReportInfo { get { return reportInfo; } set { reportInfo = value; } }
    }

    public class GetReportListResponse
    {
        public GetReportListResult GetReportListResult { get; set; }
        public ResponseMetadata ResponseMetadata { get; set; }
        public bool IsSetGetReportListResult() { return GetReportListResult != null; }
        public bool IsSetResponseMetadata() { return ResponseMetadata != null; }
    }

    public class GetReportRequest
    {
        public string Merchant { get; set; }
        public string Marketplace { get; set; }
        public string ReportId { get; set; }
        /// <summary>The report is written here (and the stream rewound).</summary>
        public Stream Report { get; set; }
    }

    public class GetReportResult
    {
        public string ContentMD5 { get; set; }
    }

    public class GetReportResponse
    {
        public GetReportResult GetReportResult { get; set; }
        public ResponseMetadata ResponseMetadata { get; set; }
        public bool IsSetGetReportResult() { return GetReportResult != null; }
        public bool IsSetResponseMetadata() { return ResponseMetadata != null; }
    }
}
