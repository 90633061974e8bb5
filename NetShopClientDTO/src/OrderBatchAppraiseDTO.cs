using System.Collections.Generic;
using NetShopEngine;
using System.Data;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// One rating applied to many orders. Orders holds DataRows that belong to their source table,
    /// so that table must stay alive while this DTO is in use.
    /// </summary>
    public class OrderBatchAppraiseDTO
    {
        /// <summary>
        /// 评价级别
        /// </summary>
        public int AppraiseLevel { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
       public DataOpeType dataOpeType { get; set; }
        /// <summary>
        /// 评价内容
        /// </summary>
        public string AppraiseContent { get; set; }
        /// <summary>
        /// 恶意评价理由
        /// </summary>
        public string BadAppraiseReason { get; set; }
        /// <summary>
        /// 订单
        /// </summary>
        public List<DataRow> Orders { get; set; }
    }
}
