using System;
namespace NetShop.Client.DTO
{
    /// <summary>
    /// The comments on sysId and sysSortId both say platform category Id; they are separate fields
    /// and must not be swapped. modifyTime is not nullable, so it defaults to DateTime.MinValue
    /// when unset.
    /// </summary>
    public class ProductSysSortDTO
    {
        /// <summary>
        /// Id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 平台商品Id
        /// </summary>
        public int itemId { get; set; }
        /// <summary>
        /// 店铺Id
        /// </summary>
        public int shopId { get; set; }
        /// <summary>
        ///平台分类Id
        /// </summary>
        public int sysId { get; set; }
        /// <summary>
        ///平台分类Id
        /// </summary>
        public int sysSortId { get; set; }
        /// <summary>
        /// 平台分类
        /// </summary>
        public string sysSortName { get; set; }
        /// <summary>
        ///平台分类路径
        /// </summary>
        public string sysSortPath { get; set; }
        /// <summary>
        ///最近修改时间
        /// </summary>
        public DateTime modifyTime { get; set; }
    }
}
