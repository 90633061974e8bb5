using System;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// Progress report for a product check run. ProductIndex counts toward ProductCount, and
    /// CkeckProductIsOver marks the end. Type and IsUnableType are plain ints whose values are
    /// listed on each property; IsUnableType 0 means no problem.
    /// </summary>
    public class ProductCheckDTO
    {
        /// <summary>
        /// 商品检查测返回消息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 商品检查是否有问题信息
        /// </summary>
        public string ProductMessage { get; set; }
        /// <summary>
        /// 需要检查商品总数
        /// </summary>
        public int ProductCount { get; set; }
        /// <summary>
        /// 已经检查了正确的个数
        /// </summary>
        public int ProductIndex { get; set; }
        /// <summary>
        /// 检查的类型，0，规格，1价格，2库存，3编码
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 商品检查是否结束
        /// </summary>
        public bool CkeckProductIsOver { get; set; }
        /// <summary>
        /// 发生了不可知的问题的数量
        /// </summary>
        public int IsUnableNum { get; set; }
        /// <summary>
        /// 编码相重的个数
        /// </summary>
        public int sameCodeNum { get; set; }
        /// <summary>
        /// 发生问题的类型，0，未发生问题，1，图片URL的问题，2，子商品解析失败
        /// </summary>
        public int IsUnableType { get; set; }
        /// <summary>
        /// 商品图片的个数
        /// </summary>
        public int ProductPicCount { get; set; }
        /// <summary>
        /// 销售属性的查询类型
        /// </summary>
        public int CheckType { get; set; }
    }
}
