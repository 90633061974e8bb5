/*
 * Gives the display name for a NodeInRefundmentTypeEnum value: 全部 is shown as 退款中, and the other
 * two values keep their own names.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 退款中订单节点的显示名（主窗体以它作退款订单选项卡的标题）
    /// </summary>
    public class NodeInRefundmentTypeGetter
    {
        public static string GetNodeInRefundmentTypeName(NodeInRefundmentTypeEnum type)
        {
            string name = string.Empty;
            switch (type)
            {
                case NodeInRefundmentTypeEnum.全部:
                    name = "退款中";
                    break;
                case NodeInRefundmentTypeEnum.买家要求退款:
                    name = "买家要求退款";
                    break;
                case NodeInRefundmentTypeEnum.卖家要求返款:
                    name = "卖家要求返款";
                    break;
            }
            // Any value not listed returns the empty string.
            return name;
        }
    }
}
