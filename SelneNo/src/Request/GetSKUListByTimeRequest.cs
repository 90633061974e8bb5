/*
 * Builds a time-window query for a paged SKU list. The properties hold the window, the sort order
 * and the page, GetParameters flattens them into an ObdeVioDictionary keyed by the service's field
 * names, and the ObdeVioRequest base pairs the request with GetSKUListByTimeResponse.
 */
using SelneNo.Response;
using System.Collections.Generic;

namespace SelneNo.Request
{
    /// <summary>
    /// getSKUListByTime Request Api.
    /// </summary>
	public class GetSKUListByTimeRequest : ObdeVioRequest<GetSKUListByTimeResponse>
	{



        /// <summary>
        /// 合作商Id（当使用子帐户时必填）
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 子账户id(当使用子账号时必填)
        /// </summary>
        public string SubAccountId { get; set; }

        /// <summary>
        /// 开始时间  UTF-8编码 #注意#1、(时间)startTime和(时间)endTime时间跨度不能大于30天#2、查询具体的时间时，请选择 2008-08-01 13:45:56格式#3、查询天的时候，请选择 2008-08-01 格式#4、推荐查询时间跨度与页大小最大值一致
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// 结束时间 UTF-8编码 #注意#1、(时间)startTime和(时间)endTime时间跨度不能大于30天#2、查询具体的时间时，请选择 2008-08-01 13:45:56格式#3、查询天的时候，请选择 2008-08-01 格式#4、推荐查询时间跨度与页大小最大值一致
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// 订单类型 ASC:上架时间正序 DESC:上架时间倒序
        /// </summary>
        public string OrderType { get; set; }

        /// <summary>
        /// 页码(默认为1)
        /// </summary>
        public long? PageIndex { get; set; }

        /// <summary>
        /// 每页条数(默认值为20)
        /// </summary>
        public long? PageSize { get; set; }



        #region IApiRequest Members

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/item/getSKUListByTime.xhtml";
        }

        /// <summary>
        /// StartTime and EndTime are passed on as raw strings with no parsing or range check. The
        /// caller must keep the span within 30 days and use either the date-time or the date-only
        /// form given in the property comments.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("subAccountId", this.SubAccountId);
            parameters.Add("startTime", this.StartTime);
            parameters.Add("endTime", this.EndTime);
            // OrderType here is a string, "ASC" or "DESC", while GetSkuListRequest uses the
            // numbers 1 and -1, so the two values cannot be swapped between the requests.
            parameters.Add("orderType", this.OrderType);
            parameters.Add("pageIndex", this.PageIndex);
            parameters.Add("pageSize", this.PageSize);
            return parameters;
        }

        #endregion
	}
}
