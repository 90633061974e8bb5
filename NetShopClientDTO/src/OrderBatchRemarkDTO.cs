/*
 * Bundles one batch remark operation: a colour flag number, the remark text, the selected order
 * DataRows, and the data operation type to apply.
 */
using System.Collections.Generic;
using NetShopEngine;
using System.Data;

namespace NetShop.Client.DTO
{
    public class OrderBatchRemarkDTO
    {
        /// <summary>
        /// 选择的颜色标记
        /// </summary>
        public int flag { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// 订单列表
        /// </summary>
        public List<DataRow> Orders { get; set; }
        public DataOpeType dataOpeType { get; set; }
    }
}
