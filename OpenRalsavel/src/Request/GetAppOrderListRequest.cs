using System;
using System.Collections.Generic;
using Open.Ralsavel.Request;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// Query for an app's orders. Property docs list the allowed orderType and orderStatus codes;
    /// orderStatus -1 means all states.
    /// </summary>
    public class GetAppOrderListRequest : RalsaVelRequest
    {
        /// <summary>
        /// 接入平台系统的应用在拍拍开放平台登记的AppID（32位整数）
        /// </summary>
        public int AppId
        {
            get;
            set;
        }

        /// <summary>
        /// 交易涉及的商品编码
        /// </summary>
        public int ItemId
        {
            get;
            set;
        }

        /// <summary>
        /// 交易双方中任一一方的QQ号码
        /// </summary>
        public long UserUin
        {
            get;
            set;
        }

        /// <summary>
        /// 订单id
        /// 
        /// （1666111300+【商品编码后6位】+6位以内的【订单编号】）
        /// </summary>
        public long OrderId
        {
            get;
            set;
        }

        /// <summary>
        /// 订单类型
        /// 
        /// 1，有效订单
        /// 2，非预授权有效订单
        /// 3，预授权订单
        /// 4，特卖订单
        /// 5，活动订单
        /// </summary>
        public long OrderType
        {
            get;
            set;
        }

        /// <summary>
        /// 交易状态
        /// 
        /// -1，全部状态
        /// 11，未处理待付款
        /// 12，买家已拍下待付款
        /// 13，申请退款中
        /// 14，卖家拒绝退款
        /// 15，退款申请超时
        /// 16，退款完成
        /// 17，缺货退款
        /// 20，已付款待发货
        /// 21，卖家代填运单号过
        /// 22，当日发货超时
        /// 23，隔日发货超时
        /// 24，长期未发货
        /// 30，已发货
        /// 31，买家提货
        /// 32，已签收
        /// 33，运单号为空
        /// 34，运单号无效
        /// 35，物流公司不支持
        /// 40，已成交
        /// 41，已被评价
        /// 42，已评价
        /// 50，段时间内未处理
        /// 51，交易关闭
        /// 52，第三方交易中
        /// </summary>
        public long OrderStatus
        {
            get;
            set;
        }

        /// <summary>
        /// 下单时间	yyyy-MM-dd HH:mm:ss	TIME	2006-06-06 00:06:00
        /// </summary>
        public DateTime FromDate
        {
            get;
            set;
        }

        /// <summary>
        /// 下单时间	yyyy-MM-dd HH:mm:ss
        /// </summary>
        public DateTime ToDate
        {
            get;
            set;
        }

        /// <summary>
        /// 页索引  默认1
        /// </summary>
        public long PageIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 页大小 默认20
        /// </summary>
        public long PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public GetAppOrderListRequest()
        {
        }

        /// <summary>
        /// appId, orderType, orderStatus and both dates are always sent. itemId, userUin and
        /// orderId are sent only when greater than 0.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            parameters.Add("appId", this.AppId.ToString());
            if (this.ItemId > 0)
                parameters.Add("itemId", this.ItemId.ToString());
            if (this.UserUin > 0)
                parameters.Add("userUin", this.UserUin.ToString());
            if (this.OrderId > 0)
                parameters.Add("orderId", this.OrderId.ToString());
            parameters.Add("orderType", this.OrderType.ToString());
            parameters.Add("orderStatus", this.OrderStatus.ToString());
            // Unset dates are still sent, as "0001-01-01 00:00:00". Example: 6 June 2006 00:06
            // gives "2006-06-06 00:06:00".
            parameters.Add("fromDate", this.FromDate.ToString("yyyy-MM-dd HH:mm:ss"));
            parameters.Add("toDate", this.ToDate.ToString("yyyy-MM-dd HH:mm:ss"));
            // Zero or negative values fall back to page 1 and a page size of 20.
            if(this.PageIndex > 0)
                parameters.Add("pageIndex", this.PageIndex.ToString());
            else
                parameters.Add("pageIndex", 1.ToString());
            if (this.PageSize > 0)
                parameters.Add("pageSize", this.PageSize.ToString());
            else
                parameters.Add("pageSize", 20.ToString());

            return parameters;
        }
    }
}
