namespace NetShop.Client.DTO
{
    /// <summary>
    /// 物流单列表请求DTO
    /// </summary>
    public class LogisiticsBillListDTO
    {
        /// <summary>
        /// 物流单号
        /// </summary>
        public string BillCode { get; set; }

        /// <summary>
        /// 收件人
        /// </summary>
        public int ReceiverName { get; set; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 排序SQL语句
        /// </summary>
        public string ColunmSortSQl { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int Pageindex { get; set; }

        /// <summary>
        /// 每页显示数
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// Ids集合,按逗号分割
        /// </summary>
        public string Ids { get; set; }

        /// <summary>
        /// 查询DTO
        /// </summary>
        public LogisiticsBillQueryDTO BillQueryDTO { get; set; }
    }
}
