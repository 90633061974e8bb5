namespace NetShop.OperateUtil
{
    /// <summary>
    /// 网店在线管理节点
    /// </summary>
    public enum NodeOnLineManageTypeEnum
    {
        /// <summary>
        /// 管理首页
        /// </summary>
        None = 0,
        淘宝首页 = 0,
        /// <summary>
        /// 商品留言
        /// </summary>
        ProductMsg = 1,
        商品信息 = 1,
        /// <summary>
        /// 店铺留言
        /// </summary>
        ShopMsg = 2,
        店铺信息 = 2,
        /// <summary>
        /// 举报管理
        /// </summary>
        Denounce = 3,
        投诉管理 = 3,
        /// <summary>
        /// 维权管理
        /// </summary>
        Right = 4,
        专属权益卡管理 = 4,
        /// <summary>
        /// 评价管理
        /// </summary>
        RateManage = 5,
        评价管理 = 5,
    }
}
