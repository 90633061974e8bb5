/*
 * Builds the seller item-search parameters from a DTO: each optional field becomes a parameter
 * only when it holds a value, so unset filters are simply absent. For example, PageIndex = 2 with
 * everything else unset yields only format=xml and pageIndex=2.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 卖家商品查询接口请求
    /// </summary>
    public class SellerSearchItemListRequest : RalsaVelRequest
    {
        /// <summary>
        /// Read directly by GetParameters, so it must be non-null by the time the parameters are
        /// built.
        /// </summary>
        private SellerSearchItemListDTO _dto;

        public SellerSearchItemListRequest(SellerSearchItemListDTO sellerSearchItemListDTO)
        {
            this._dto = sellerSearchItemListDTO;
        }

        /// <summary>
        /// Replacing the DTO after construction changes what the next GetParameters call sends,
        /// since the request keeps only this reference.
        /// </summary>
        public SellerSearchItemListDTO DTO
        {
            get { return _dto; }
            set { _dto = value; }
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            if (_dto.PageIndex.HasValue)
            {
                parameters.Add("pageIndex", _dto.PageIndex.Value.ToString());
            }
            if (_dto.PageSize.HasValue)
            {
                parameters.Add("pageSize", _dto.PageSize.Value.ToString());
            }
            if (_dto.SellerUin.HasValue)
            {
                parameters.Add("sellerUin", _dto.SellerUin.Value.ToString());
            }
            // Strings are skipped when empty as well as when null.
            if (!string.IsNullOrEmpty(_dto.ItemName))
            {
                parameters.Add("itemName", _dto.ItemName);
            }
            if (!string.IsNullOrEmpty(_dto.CategoryId))
            {
                parameters.Add("categoryId", _dto.CategoryId);
            }
            if (_dto.ItemState.HasValue)
            {
                parameters.Add("itemState", _dto.ItemState.Value.ToString());
            }

            // Both time bounds use the fixed 24-hour pattern yyyy-MM-dd HH:mm:ss, and either may
            // be sent without the other.
            if (_dto.ToSaleTimeBegin.HasValue)
            {
                parameters.Add("toSaleTimeBegin", _dto.ToSaleTimeBegin.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (_dto.ToSaleTimeEnd.HasValue)
            {
                parameters.Add("toSaleTimeEnd", _dto.ToSaleTimeEnd.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (_dto.ExtendInfo.HasValue)
            {
                parameters.Add("extendInfo", _dto.ExtendInfo.Value.ToString());
            }
            if (_dto.OrderType.HasValue)
            {
                parameters.Add("orderType", _dto.OrderType.Value.ToString());
            }
            return parameters;
        }
    }
}
