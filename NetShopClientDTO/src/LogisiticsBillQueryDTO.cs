using System;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Client.DTO {
    /// <summary>
    /// 发货单模型，用于查询
    /// </summary>
    public  class LogisiticsBillQueryDTO {
        /// <summary>
        /// 平台名称
        /// </summary>
        public string SysName { get; set; }

        /// <summary>
        /// 商铺名称
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderNo { get; set; }

        /// <summary>
        /// 商品名称 或 商品Guid
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 物流公司
        /// </summary>
        public string LogisticsCompany { get; set; }

        /// <summary>
        /// 物流单号
        /// </summary>
        public string LogisticsNo { get; set; }

        /// <summary>
        /// 物流公司网址
        /// </summary>
        public string LogisticsUrl { get; set; }

        /// <summary>
        /// 揽件地址
        /// </summary>
        public string ShippingAddress { get; set; }

        /// <summary>
        /// 寄件人姓名
        /// </summary>
        public string SenderName { get; set; }

        /// <summary>
        /// 收货地址
        /// </summary>
        public string DeliveryAddress { get; set; }

        /// <summary>
        /// 收货人姓名
        /// </summary>
        public string ReceiverName { get; set; }

        /// <summary>
        /// 收货人联系方式（电话或手机号）
        /// </summary>
        public string ReceiverPhone { get; set; }

        /// <summary>
        ///  开始创建时间-- 查询条件
        /// </summary>
        public DateTime CreatedTimeStart { get; set; }

        /// <summary>
        ///  截止创建时间-- 查询条件
        /// </summary>
        public DateTime CreatedTimeEnd { get; set; }

        /// <summary>
        /// 自定义排序
        /// </summary>
        public string ColunmSortSQl { get; set; }
    }
}
