/*
 * A request for one item's details, identified by its item code. GetParameters adds that code to
 * the base parameters.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 读取商品详细信息请求
    /// </summary>
    public class GetItemDetailInfoRequest : RalsaVelRequest
    {
        /// <summary>
        /// 商品拍拍编码
        /// </summary>
        public string ItemCode { get; set; }
  
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="itemCode">商品拍拍编码</param>
        public GetItemDetailInfoRequest(string itemCode)
        {
            ItemCode = itemCode;
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();

            // A null or empty code is left out rather than sent as an empty itemCode, so the
            // request then carries only the base parameters.
            if (!string.IsNullOrEmpty(ItemCode))
            {
                parameters.Add("itemCode", ItemCode);
            }
            return parameters;
        }
    }
}
