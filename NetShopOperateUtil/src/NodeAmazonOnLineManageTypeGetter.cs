/*
 * Gives the menu caption for each Amazon online-management section. A switch maps six enum members
 * to fixed display strings, with None mapping to the management home page caption. Any member
 * without a case falls through to the empty default.
 */
namespace NetShop.OperateUtil
{
    public class NodeAmazonOnLineManageTypeGetter
    {
        /// <summary>
        /// 获取NodeAmazonOnLineManageTypeEnum对应的菜单名称
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string GetNodeAmazonOnLineManageTypeName(NodeAmazonOnLineManageTypeEnum state)
        {
            // Starts empty, so a member with no case returns string.Empty rather than null.
            string sValue = string.Empty;

            switch (state)
            {
                case NodeAmazonOnLineManageTypeEnum.None:
                    sValue = "管理首页";
                    break;
                case NodeAmazonOnLineManageTypeEnum.PromotionHome:
                    sValue = "促销";
                    break;
                case NodeAmazonOnLineManageTypeEnum.FeedbackManager:
                    sValue = "绩效";
                    break;
                case NodeAmazonOnLineManageTypeEnum.FBAShipping:
                    sValue = "FBA货件";
                    break;
                case NodeAmazonOnLineManageTypeEnum.PaymentsAccount:
                    sValue = "报告";
                    break;
                case NodeAmazonOnLineManageTypeEnum.Configuration:
                    sValue = "店铺设置";
                    break;
            }
            return sValue;
        }
    }
}
