using System.Collections.Generic;
using NetShopEngine;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 订单评价数据传输类
    /// </summary>
    public class AppraiseDTO
    {
        /// <summary>
        /// The constructor fixes the operation to "order_ratebuyer" with a private setter, so this
        /// DTO always describes a rating of the buyer.
        /// </summary>
        public AppraiseDTO()
        {
            // list stays null until a caller fills it.
            this.DataOpeType = DataOpeTypeGetter.GetDataOpeTypeByCode("order_ratebuyer");
        }

        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderID { get; set; }

        /// <summary>
        /// 订单编码
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// 买家昵称
        /// </summary>
        public string BuyerNick { get; set; }
        /// <summary>
        /// WEC订单Url
        /// </summary>
        public string DetailUrl { get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopID { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        public DataOpeType DataOpeType { get; private set; }

        
        /// <summary>
        /// 集合
        /// </summary>
        public List<AppraiseDetailDTO> list { get; set; }
    }
}
