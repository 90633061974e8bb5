using SelneNo.Response;
using System.Collections.Generic;

namespace SelneNo.Request
{
    /// <summary>
    /// getSkuList Request Api.
    /// </summary>
	public class GetSkuListRequest : ObdeVioRequest<GetSkuListResponse>
	{



        /// <summary>
        /// 合作商Id
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 类目Id
        /// </summary>
        public long? CategoryId { get; set; }

        /// <summary>
        /// 开始时间  UTF-8编码 1、和endTime时间跨度不能大于30天 2、查询具体的时间时，请选择 2008-08-01 13:45:56格式,不填则默认为前30天 3、查询天的时候，请选择 2008-08-01 格式这样提交结束时间视为 2008-08-01 23:59:59 4、推荐查询时间跨度与页大小最大值一致
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// 结束时间 UTF-8编码 1、和startTime时间跨度不能大于30天 2、查询具体的时间时，请选择 2008-08-01 13:45:56格式 3、查询天的时候，请选择 2008-08-01 格式这样提交结束时间视为 2008-08-01 23:59:59 4、推荐查询时间跨度与页大小最大值一致
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// 订单类型 1 :(默认)正序,上架时间从远到近 -1:倒序,上架时间从近到远
        /// </summary>
        public long? OrderType { get; set; }

        /// <summary>
        /// 页码(范围1到最大页)
        /// </summary>
        public long? PageIndex { get; set; }

        /// <summary>
        /// 每页条数(范围10到50)
        /// </summary>
        public long? PageSize { get; set; }



        #region IApiRequest Members

        /// <summary>
        /// This call posts to getSkuList, a different endpoint from getSKUListByTime, even though
        /// the two names differ only in case.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/item/getSkuList.xhtml";
        }

        public override IDictionary<string, string> GetParameters()
        {
            // OrderType is numeric here, 1 for ascending and -1 for descending, whereas
            // GetSKUListByTimeRequest sends the strings ASC and DESC. The page size range of 10 to
            // 50 is enforced only by the server.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("categoryId", this.CategoryId);
            // If startTime is left out, the server defaults to the previous 30 days. A date-only
            // end time is treated as 23:59:59 of that day.
            parameters.Add("startTime", this.StartTime);
            parameters.Add("endTime", this.EndTime);
            parameters.Add("orderType", this.OrderType);
            parameters.Add("pageIndex", this.PageIndex);
            parameters.Add("pageSize", this.PageSize);
            return parameters;
        }

        #endregion
	}
}
