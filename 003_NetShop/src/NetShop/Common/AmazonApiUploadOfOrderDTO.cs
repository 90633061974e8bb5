using System;
using System.Collections.Generic;
using DataUtil;

namespace NetShop.Common
{
    /// <summary>
    /// 亚马逊订单状态上传的一条数据：上传任务明细行与它指向的订单（AmazonUploadService.GetUploadOfOrderDTO 填写，
    /// GetRequestFeedContentBiz 按它生成发货/发票确认的 feed）
    /// </summary>
    public class AmazonApiUploadOfOrderDTO
    {
        /// <summary>上传任务明细的目标（订单）ID</summary>
        public int TargetId { get; set; }

        public int ContentType { get; set; }

        public int DataOperateValue { get; set; }

        /// <summary>订单（bill_order）</summary>
        public Entity entOrder { get; set; }

        /// <summary>亚马逊订单号</summary>
        public string OrderCode { get; set; }

        /// <summary>订单商品（bill_orderProduct）</summary>
        public IList<Entity> orderProductList { get; set; }

        public string LogisticsCode { get; set; }

        public int ArriveDays { get; set; }

        public DateTime DeliveryTime { get; set; }

        /// <summary>运单号</summary>
        public string LogisticsNo { get; set; }

        /// <summary>物流公司</summary>
        public string LogisticsName { get; set; }
    }
}
