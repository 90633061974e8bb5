namespace NetShop.Synch.Presenter.Download.Engine  
{
    using System.Collections.Generic;
    
	/// <summary>
	/// 自动下载订单数量数据传输对象。
	/// </summary>
	public class AutoDownloadOrderDto
    {
        /// <summary>
        /// 构造
        /// </summary>
        public AutoDownloadOrderDto()
        {
            // The map is created here and has only a private setter, so callers add counts to it
            // and never need a null check.
            ShopNameAndCount = new Dictionary<string, int>();
        }

        /// <summary>
        /// 下载订单类型
        /// </summary>
        public string OrderType { get; set; }

        /// <summary>
        /// 总数量
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// 每个店铺中的数量
        /// </summary>
        public Dictionary<string, int> ShopNameAndCount { get; private set; }
    }
}
