using System;
using System.Collections.Generic;
using DataUtil;

namespace NetShop.Common
{
    /// <summary>
    /// Carries one sales order and its shipment data for an Amazon upload; the int fields here have
    /// no range checks.
    /// </summary>
    public class AmazonApiUploadOfOrderDTO
    {
        /// <summary>
        /// 项目编号
        /// </summary>
        public int TargetId { get; set; }
        /// <summary>
        /// 销售单编号
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// 发货单-销售单ID
        /// </summary>
        public int BillSendGoodsRelOrderId { get; set; }
        /// <summary>
        /// 发货单-商品操作ID
        /// </summary>
        public int BillSendGoodsOperationId { get; set; }
        /// <summary>
        /// 物流编码
        /// </summary>
        public string LogisticsCode { get; set; }
        /// <summary>
        /// 物流名称
        /// </summary>
        public string LogisticsName { get; set; }
        /// <summary>
        /// 送达日期
        /// </summary>
        public int ArriveDays { get; set; }
        /// <summary>
        /// 销售单Entity
        /// </summary>
        public Entity entOrder { get; set; }
        /// <summary>
        /// 销售单商品列表
        /// </summary>
        public IList<Entity> orderProductList { get; set; }
        /// <summary>
        /// 交货时间
        /// </summary>
        public DateTime DeliveryTime { get; set; }
        /// <summary>
        /// 物流单号
        /// </summary>
        public string LogisticsNo { get; set; }
        /// <summary>
        /// 上传数据内容的类型
        /// </summary>
        public int ContentType { get; set; }
        /// <summary>
        /// 数据操作的内容
        /// </summary>
        public int DataOperateValue { get; set; }
    }
}
