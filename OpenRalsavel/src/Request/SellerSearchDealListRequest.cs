/*
 * A request for a seller's deal list, filled mostly through an eleven-argument constructor;
 * HistoryDeal, ItemCode, OrderField and OrderDesc can be set only through their properties.
 * GetParameters follows three rules. sellerUin, dealCode, dealState, itemNameKey and timeType are
 * always added. The nullable numbers are added only when they have a value. The time bounds, item
 * code and order field are added only when they are non-empty.
 */
using System;
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 查询卖家交易列表请求
    /// </summary>
    public class SellerSearchDealListRequest : RalsaVelRequest
    {
        /// <summary>
        /// 卖家uin
        /// </summary>
        public long SellerUin { get; set; }
        /// <summary>
        /// 查询历史订单参数
        /// </summary>
        public Int64? HistoryDeal { get; set; }
        /// <summary>
        /// 时间类型
        /// </summary>
        public string TimeType { get; set; }
        /// <summary>
        /// 起始时间
        /// </summary>
        public string TimeBegin { get; set; }
        /// <summary>
        /// 终止时间
        /// </summary>
        public string TimeEnd { get; set; }
        /// <summary>
        /// 交易状态
        /// </summary>
        public string DealState { get; set; }
        /// <summary>
        /// 商品拍拍编码
        /// </summary>
        public string ItemCode { get; set; }
        /// <summary>
        /// 交易关键词
        /// </summary>
        public string ItemNameKey { get; set; }
        /// <summary>
        /// 列表项
        /// </summary>
        public Int64? ListItem { get; set; }
        /// <summary>
        /// 交易单号
        /// </summary>
        public string DealCode { get; set; }
        /// <summary>
        /// 排序字段
        /// </summary>
        public string OrderField { get; set; }
        /// <summary>
        /// 是否降序排列。对于OrderField指定字段以降序排列，值为1；默认为升序排列。
        /// </summary>
        public Int64? OrderDesc { get; set; }
        /// <summary>
        /// 页索引
        /// </summary>
        public Int64? PageIndex { get; set; }
        /// <summary>
        /// 页大小
        /// </summary>
        public Int64? PageSize { get; set; }
        /// <summary>
        /// 交易评价状态
        /// </summary>
        public Int64? DealRateState { get; set; }

        /// <summary>
        /// 初始化查询卖家交易列表请求
        /// </summary>
        /// <param name="pageIndex">页索引</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="DealCode">交易单号</param>
        /// <param name="ItemNameKey">交易关键词</param>
        /// <param name="DealState">交易状态</param>
        /// <param name="DealRateState">交易评价状态</param>
        /// <param name="SellerUin">卖家uin</param>
        /// <param name="TimeType">时间类型</param>
        /// <param name="TimeBegin">起始时间</param>
        /// <param name="TimeEnd">终止时间</param>
        /// <param name="ListItem">列表项</param>
        public SellerSearchDealListRequest(Int64? pageIndex, Int64? pageSize, string DealCode, string ItemNameKey, string DealState,
            Int64? DealRateState, long SellerUin, string TimeType, string TimeBegin, string TimeEnd, Int64? ListItem)
        {
            // Several constructor parameters share their property's exact name, so the this.
            // prefix is what makes each assignment reach the property rather than the parameter
            // itself.
            this.PageIndex = pageIndex;
            this.PageSize = pageSize;
            this.DealCode = DealCode;
            this.ItemNameKey = ItemNameKey;
            this.DealState = DealState;
            this.DealRateState = DealRateState;
            this.SellerUin = SellerUin;
            this.TimeType = TimeType;
            this.TimeBegin = TimeBegin;
            this.TimeEnd = TimeEnd;
            this.ListItem = ListItem;           
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            // Each nullable Int64 is sent only when it has a value; a null page index leaves
            // pageIndex out instead of sending a default.
            if (PageIndex != null)
                parameters.Add("pageIndex", this.PageIndex.Value.ToString());
            // SellerUin is a non-nullable long, so it is always present, as "0" if the caller
            // passed zero.
            parameters.Add("sellerUin", SellerUin.ToString());
            // DealCode, DealState, ItemNameKey and TimeType are passed to Add with no empty check,
            // unlike TimeBegin, TimeEnd, ItemCode and OrderField below, so their keys are added
            // even when the value is null or empty.
            parameters.Add("dealCode", DealCode);
            parameters.Add("dealState", DealState);
            if (DealRateState != null)
                parameters.Add("dealRateState", DealRateState.Value.ToString());
            parameters.Add("itemNameKey", ItemNameKey);
            parameters.Add("timeType", TimeType);
            // The two time bounds are checked separately, so either one can be sent without the
            // other.
            if (!string.IsNullOrEmpty(this.TimeBegin))
                parameters.Add("timeBegin", TimeBegin);
            if (!string.IsNullOrEmpty(this.TimeEnd))
                parameters.Add("timeEnd", TimeEnd);
            if (ListItem != null)
                parameters.Add("listItem", this.ListItem.Value.ToString());
            if (PageSize != null)
                parameters.Add("pageSize", this.PageSize.Value.ToString());
            // HistoryDeal, ItemCode, OrderField and OrderDesc are never set by the constructor, so
            // they are sent only if they were assigned through their properties before this call.
            if (HistoryDeal != null)
                parameters.Add("historyDeal", this.HistoryDeal.Value.ToString());
            if (!string.IsNullOrEmpty(this.ItemCode))
                parameters.Add("itemCode", ItemCode);
            if (!string.IsNullOrEmpty(this.OrderField))
                parameters.Add("orderField", OrderField);
            // OrderDesc is sent as its number, so a value of 1 gives orderDesc=1; leaving it null
            // leaves the key out.
            if (OrderDesc != null)
                parameters.Add("orderDesc", this.OrderDesc.Value.ToString());

            return parameters;
        }
    }
}
