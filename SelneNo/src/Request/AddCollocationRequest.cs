/*
 * Describes one add-collocation call: the caller sets the four nullable ids and then hands the
 * object to IQQBuyClient.Execute. Because the class derives from
 * ObdeVioRequest<AddCollocationResponse>, that call returns an AddCollocationResponse.
 * GetParameters turns the properties into wire keys, and GetApiName names the endpoint.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: add.collocation request
    /// </summary>
    public class AddCollocationRequest : ObdeVioRequest<AddCollocationResponse>
    {
        
        /// <summary>
        /// QQ电商的api网关服务分配给合作商的唯一id，可以为qq账号
        /// </summary>
        public Nullable<long> CooperatorId { get; set; }
        /// <summary>
        /// 搭配类型，1普通，2背柜，3高价，4本店，5配件
        /// </summary>
        public Nullable<long> Type { get; set; }
        /// <summary>
        /// 主SKU
        /// </summary>
        public Nullable<long> MainSkuId { get; set; }
        /// <summary>
        /// 副SKU和配件
        /// </summary>
        public Nullable<long> ViceSkuId { get; set; }
        #region IQQBuyRequest Members

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/promotion/addCollocation.xhtml";
        }

        /// <summary>
        /// Keys are the camel-case names the service expects. Each property goes to
        /// ObdeVioDictionary as it is, so how a null id is treated depends on that class.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("type", this.Type);
            parameters.Add("mainSkuId", this.MainSkuId);
            parameters.Add("viceSkuId", this.ViceSkuId);
            return parameters;
        }

        #endregion

        #region IQQBuyRequest<ApiResponse> Members
        #endregion
    }

}
