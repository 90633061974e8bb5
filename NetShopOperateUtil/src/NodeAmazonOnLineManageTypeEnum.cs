namespace NetShop.OperateUtil
{
    /// <summary>
    /// 亚马逊在线管理节点
    /// </summary>
    public enum NodeAmazonOnLineManageTypeEnum
    {
        /// <summary>
        /// 管理首页
        /// </summary>
        None = 0,
        亚马逊首页 = 0,
        /// <summary>
        /// 促销
        /// </summary>
        PromotionHome = 1,
        促销管理 = 1,
        /// <summary>
        /// 绩效
        /// </summary>
        FeedbackManager = 2,
        买家反馈管理 = 2,
        /// <summary>
        /// FBA货件
        /// </summary>
        FBAShipping = 3,
        亚马逊FBA入仓服务 = 3,
        /// <summary>
        /// 报告
        /// </summary>
        PaymentsAccount = 4,
        付款管理 = 4,
        /// <summary>
        /// 店铺设置
        /// </summary>
        Configuration = 5,
        设置 = 5,
    }
}
