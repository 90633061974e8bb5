using System;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// Defaults for new products in one shop. Fees are doubles and shipWay is an int here, while
    /// ProductItemDTO uses decimal? and string, so convert when copying between them.
    /// </summary>
    public class ShopDefaultValueDTO
    {
        /// <summary>
        /// 系统类型ID
        /// </summary>
        public int sysId{ get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int shopId{ get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string shopName{ get; set; }
        /// <summary>
        /// 商品所在地 省ID
        /// </summary>
        public string province { get; set; }
        /// <summary>
        /// 商品所在地 省名称
        /// </summary>
        public string provinceName { get; set; }
        /// <summary>
        /// 商品所在地 地市ID
        /// </summary>
        public string city { get; set; }
        /// <summary>
        /// 商品所在地 地市名称
        /// </summary> 
        public string cityName { get; set; }
        /// <summary>
        /// 物流包邮方式ID
        /// </summary>
        public int shipWay { get; set; }
        /// <summary>
        /// 物流包邮方式Name
        /// </summary>
        public string shipWayName { get; set; }
        /// <summary>
        /// 物流包邮-平邮运费
        /// </summary>
        public double shipSlow { get; set; }
        /// <summary>
        /// 物流包邮-快递运费
        /// </summary>
        public double shipFast { get; set; }
        /// <summary>
        /// 物流包邮-EMS运费
        /// </summary>
        public double shipEMS { get; set; }
        /// <summary>
        /// 是否使用运费模版
        /// </summary>
        public string useShipTpl { get; set; }
        /// <summary>
        /// 物流包邮-物流模板Id
        /// </summary>
        public int shipTplId { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime modifyDate{ get; set; }
    }
}
