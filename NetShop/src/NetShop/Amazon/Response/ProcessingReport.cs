/*
 * Types that XmlSerializer fills from a feed processing result. Elements not modelled here are
 * skipped when reading. ProcessingReport holds the status code, a summary and one
 * ProcessingReportResult per Result element, and each result can carry a SKU and an order ID.
 */
using System;
using System.Xml.Serialization;

namespace NetShop.Amazon.Response
{
    // 亚马逊 feed 处理结果（GetFeedSubmissionResult 返回的 AmazonEnvelope）中读取的部分

    /// <summary>
    /// 结果文档的头
    /// </summary>
    [Serializable]
    public class Header
    {
        public string DocumentVersion { get; set; }

        public string MerchantIdentifier { get; set; }
    }

    /// <summary>
    /// 处理报告：状态、汇总和每条出错/警告消息的结果
    /// </summary>
    [Serializable]
    public class ProcessingReport
    {
        public ProcessingReportStatusCode StatusCode { get; set; }

        public ProcessingReportProcessingSummary ProcessingSummary { get; set; }

        /// <summary>
        /// XmlElement maps each repeated Result element directly to one array item, with no wrapper
        /// element around them.
        /// </summary>
        [XmlElement("Result")]
        public ProcessingReportResult[] Result { get; set; }
    }

    /// <summary>
    /// 处理汇总，数量按读到的文本保存
    /// </summary>
    [Serializable]
    public class ProcessingReportProcessingSummary
    {
        /// <summary>
        /// The count is kept as raw text, so a caller must parse it before doing arithmetic.
        /// </summary>
        public string MessagesWithError { get; set; }
    }

    [Serializable]
    public class ProcessingReportResult
    {
        public string ResultMessageCode { get; set; }

        public string ResultDescription { get; set; }

        public ProcessingReportResultAdditionalInfo AdditionalInfo { get; set; }
    }

    [Serializable]
    public class ProcessingReportResultAdditionalInfo
    {
        public string SKU { get; set; }

        public string AmazonOrderID { get; set; }
    }
}
