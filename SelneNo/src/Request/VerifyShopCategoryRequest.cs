/*
 * Builds a request that checks a shop's category links. It names the endpoint and sends the
 * cooperator id, the shop id and a semicolon-separated list of category ids.
 */
using System.Collections.Generic;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    ///批发=商品分类校验接口请求实体
    /// </summary>
    public class VerifyShopCategoryRequest : ObdeVioRequest<VerifyShopCategoryResponse>
    {

        /// <summary>
        /// Supplies the endpoint in place of the base's empty string.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/shop/verifyShopCategory.xhtml";
        }


        /// <summary>
        /// 合作商ID
        /// 注:必填
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 店铺Id
        /// 注:必填
        /// </summary>
        public long? ShopId { get; set; }

        /// <summary>
        /// 店铺关联分类Id,使用分号分隔
        /// 例子：30093;
        /// 限制：String
        /// 注:必填
        /// </summary>
        public string CategoryIds { get; set; }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // CategoryIds goes out as one string, so the caller joins the ids, for example
            // 30093;30094; and nothing here splits or checks them.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("shopId", this.ShopId);
            parameters.Add("categoryIds", this.CategoryIds);
            return parameters;
        }

    }
}
