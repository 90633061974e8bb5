/*
 * Holds platform codes as a nested enum. The values are explicit and have gaps, so any int cast to
 * or from stockType must match these numbers exactly.
 */
namespace NetShop.Client
{
    /// <summary>
    /// 系统设置中按平台分的自动下载订单设置的平台编号（与网店的 sysId 相同，AutoDownloadOrderUCL 按它取平台）
    /// </summary>
    public class PublicFun
    {
        public enum stockType
        {
            STOCK_TAOBAO = 1,
            STOCK_RALSAVEL = 2,
            STOCK_AMAZON = 5,
            STOCK_PINJU = 6,
            STOCK_QQBUYER = 8,
        }
    }
}
