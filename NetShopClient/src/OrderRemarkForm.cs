/*
 * Reuses QQOrderRemarkForm unchanged, passing the order id and detail URL straight to its
 * constructor.
 */
namespace NetShop.Client
{
    /// <summary>
    /// 订单备注：淘宝、拍拍订单与QQ订单的备注界面相同(加载、标记、保存都经 OrderRemarkController)
    /// </summary>
    public class OrderRemarkForm : ObdeVio.Trade.Form.QQOrderRemarkForm
    {
        public OrderRemarkForm(int orderId, string detailUrl)
            : base(orderId, detailUrl)
        {
        }
    }
}
