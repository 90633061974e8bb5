using System;

namespace NetShop.Watch
{
    /// <summary>
    /// 待下载属性的类目（sys_downloadPropertyInfo 的一行）
    /// </summary>
    public class AutoDownloadSortPropertyControllerDTO
    {
        /// <summary>
        /// 类目Id
        /// </summary>
        public Int32 SortId { get; set; }
        /// <summary>
        /// 类目类型：0 系统类目，1 商品类目，2 类目属性默认值
        /// </summary>
        public Int32 SortType { get; set; }
    }
}
