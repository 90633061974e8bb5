using System;
using NetShopEngine;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 订单备注数据传输实体类
    /// </summary>
    public class OrderRemarkDTO
    {
        /// <summary>
        /// The constructor fixes the operation type to the "order_memosetting" code. The setter is
        /// private, so no caller can send this DTO as any other operation.
        /// </summary>
        public OrderRemarkDTO()
        {
            // This runs for every instance, so a failure to resolve the code surfaces when the
            // object is created.
            this.DataOpeType=DataOpeTypeGetter.GetDataOpeTypeByCode("order_memosetting");
        }
        
        /// <summary>
        /// 备注信息
        /// </summary>
        public string OrderRemark { get; set; }
        /// <summary>
        /// 备注类型 0-无备注，1-红色备注，2-黄色备注，3-绿色备注，4-蓝色备注，5-紫色备注。参见OrderRemarkFlag枚举
        /// </summary>
        public int OrderRemarkFlag { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderID { get; set; }
        /// <summary>
        /// 订单编码
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// 买家昵称
        /// </summary>
        public string BuyerNick { get; set; }
        /// <summary>
        ///付款时间
        /// </summary>
        public DateTime tradeTime { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        public DataOpeType DataOpeType { get; private set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopID { get; set; }
        /// <summary>
        /// 订单ECUrl
        /// </summary>
        public string DetailUrl { get; set; }
    }
}
