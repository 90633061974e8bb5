using System.Collections.Generic;
using NetShopEngine;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// Filter values from the product list screen. Most values are strings so that an empty box can
    /// mean no filter, and prices and counts must be parsed before use.
    /// </summary>
    public class ProductListQuery
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string ItemId { get; set; }

        /// <summary>
        /// 当前店铺
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 系统
        /// </summary>
        public int SysId { get; set; }
        /// <summary>
        /// 查询标题
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 查询编码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 查询类目
        /// </summary>
        public string ItemSort { get; set; }
        /// <summary>
        /// 商品状态传进来的 int
        /// </summary>
        public int ItemState { get; set; }
        /// <summary>
        /// 商品状态查询条件
        /// </summary>
        public string ItemStateSerch { get; set; }
        /// <summary>
        /// 销售方式
        /// </summary>
        public string SellType { get; set; }
        /// <summary>
        /// 新旧程度
        /// </summary>
        public string NewOrOld { get; set; }
        /// <summary>
        /// 是否橱窗推荐
        /// </summary>
        public string IsRmd { get; set; }
        /// <summary>
        /// 是否全国联保
        /// </summary>
        public string IsRepair { get; set; }
        /// <summary>
        /// 是否有发票 
        /// </summary>
        public string IsTicket { get; set; }
        /// <summary>
        /// 是否会员折扣 
        /// </summary>
        public string Discount { get; set; }
        /// <summary>
        /// 商品分类查询条件 
        /// </summary>
        public IList<int> ShopSort { get; set; }
        /// <summary>
        /// 最低价格
        /// </summary>
        public  string MinPrice { get; set; }
        /// <summary>
        /// 最高价格
        /// </summary>
        public string MaxPrice { get; set; }
        /// <summary>
        /// 最低数量
        /// </summary>
        public string MinNum { get; set; }
        /// <summary>
        /// 最高数量 
        /// </summary>
        public string MaxNum { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// 列排序 sql语句
        /// </summary>
        public string ColunmSortSQL { get; set; }
        /// <summary>
        /// 标准码
        /// </summary>
        public string AmazonStandardCode { get; set; }
        /// <summary>
        /// 配送方式 
        /// </summary>
        public string AmazonFulfillment { get; set; }
        /// <summary>
        /// 原产地/制造地
        /// </summary>
        public string AmazonCountryOfOrigin { get; set; }
        /// <summary>
        /// 生产商
        /// </summary>
        public string AmazonManufacturer { get; set; }
        /// <summary>
        /// 浏览节点
        /// </summary>
        public string AmazonBrowseNode { get; set; }
    }
}
