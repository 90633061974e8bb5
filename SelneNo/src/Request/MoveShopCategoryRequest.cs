/*
 * Moves one shop category under a new parent. ShopId and CategoryId pick the category and
 * UpCategoryId names the target parent. GetParameters turns these into the key-value map that the
 * ObdeVioRequest base sends, and the reply is typed as MoveShopCategoryResponse.
 */
using SelneNo.Response;
using System.Collections.Generic;

namespace SelneNo.Request
{
    /// <summary>
    /// moveShopCategory Request Api.
    /// </summary>
	public class MoveShopCategoryRequest : ObdeVioRequest<MoveShopCategoryResponse>
	{



        /// <summary>
        /// 合作商Id
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public long? ShopId { get; set; }

        /// <summary>
        /// 要移动的分类ID
        /// </summary>
        public long? CategoryId { get; set; }

        /// <summary>
        /// 目标父类ID（0：移动到顶级目录）
        /// </summary>
        public string UpCategoryId { get; set; }



        #region IApiRequest Members

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/shop/moveShopCategory.xhtml";
        }

        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("shopId", this.ShopId);
            parameters.Add("categoryId", this.CategoryId);
            // UpCategoryId is a string rather than a number. Its property comment says the value 0
            // moves the category to the top level, so the caller writes UpCategoryId = "0".
            parameters.Add("upCategoryId", this.UpCategoryId);
            return parameters;
        }

        #endregion
	}
}
