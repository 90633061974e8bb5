using NetShop.OperateUtil;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 批量添加商品页面grid数据绑定实体类
    /// </summary>
    public  class NewProduct_GrideDTO
    {
        /// <summary>
        /// 请求方式
        /// </summary>
        public GrideStepTypeEnum GrideStepType { get; set; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// TmpId has no documented meaning here, so keep it as the callers set it.
        /// </summary>
        public int TmpId { get; set; }
    }
}
