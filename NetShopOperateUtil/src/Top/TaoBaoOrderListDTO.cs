using System;

namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// 淘宝订单搜索条件
    /// </summary>
    public class TaoBaoOrderListDTO
    {
        /// <summary>
        /// 当前页面
        /// </summary>
        public int? PageIndex { get; set; }
        /// <summary>
        /// 每页个数
        /// </summary>
        public int? PageSize { get; set; }
        /// <summary>
        ///  订单编号
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        ///  买家昵称
        /// </summary>
        public string BuyerNick { get; set; }
        /// <summary>
        /// 宝贝名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 交易状态
        /// </summary>
        public string OrderState { get; set; }
        /// <summary>
        /// 评价状态
        /// </summary>
        public string RateState { get; set; }
        /// <summary>
        /// 退款信息
        ///     False:否
        ///     True :是
        /// </summary>
        public bool Isrefund { get; set; }
        /// <summary>
        /// 发货时间Begin
        /// </summary>
        public DateTime? ToSaleTimeBegin { get; set; }
        /// <summary>
        /// 发货时间End
        /// </summary>
        public DateTime? ToSaleTimeEnd { get; set; }
    }
}
