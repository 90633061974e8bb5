/*
 * Gives the display name for a section of the online management area; None maps to the management
 * home page name, and any value not listed returns an empty string.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 联网管理功能类型
    /// </summary>
    public class NodeOnLineManageTypeGetter
    {
        /// <summary>
        /// 根据类型枚举获取类型名称
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string GetNodeOnLineManageTypeName(NodeOnLineManageTypeEnum state)
        {
            // Starts empty, so values handled by default return "" rather than null.
            string optName = string.Empty;
            switch (state)
            {
                // None is the home page entry, so it gets a name instead of the empty default.
                case NodeOnLineManageTypeEnum.None:
                    optName = "管理首页"; break;
                case NodeOnLineManageTypeEnum.ProductMsg:
                    optName = "商品留言"; break;
                case NodeOnLineManageTypeEnum.ShopMsg:
                    optName = "店铺留言"; break;
                case NodeOnLineManageTypeEnum.Denounce:
                    optName = "举报管理"; break;
                case NodeOnLineManageTypeEnum.Right:
                    optName = "维权管理"; break;
                case NodeOnLineManageTypeEnum.RateManage:
                    optName = "评价管理"; break;
                default:
                    break;
            }
            return optName;
        }
    }
}
