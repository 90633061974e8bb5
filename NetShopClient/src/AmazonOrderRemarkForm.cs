/*
 * Reuses the shared order remark form for Amazon orders, passing the order id and detail URL
 * through unchanged.
 */
namespace NetShop.Client
{
    /// <summary>
    /// 亚马逊订单备注：只保存在本地(isUpload 为 false)，界面与其它平台的订单备注相同
    /// </summary>
    public class AmazonOrderRemarkForm : ObdeVio.Trade.Form.QQOrderRemarkForm
    {
        public AmazonOrderRemarkForm(int orderId, string detailUrl)
            : base(orderId, detailUrl)
        {
        }
    }
}
