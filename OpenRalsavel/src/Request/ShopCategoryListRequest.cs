/*
 * A request for a seller's shop categories. It holds only the seller uin, which can be given to
 * the constructor or set afterwards.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 查询卖家店铺类目请求
    /// </summary>
    public class ShopCategoryListRequest : RalsaVelRequest
    {
        /// <summary>
        /// 卖家的Uin
        /// </summary>
        public long SellerUin { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShopCategoryListRequest()
        {
        }

        /// <summary>
        /// 用sellerUin初始化查询卖家店铺类目接口的请求
        /// </summary>
        /// <param name="sellerUin">sellerUin</param>
        public ShopCategoryListRequest(long sellerUin)
        {
            SellerUin = sellerUin;
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();

            // The uin is always sent. With the parameterless constructor and no later assignment,
            // it goes out as sellerUin=0.
            parameters.Add("sellerUin", SellerUin.ToString());

            return parameters;
        }
    }
}
