/*
 * Builds one call to the attribute-change query. The caller sets the four nullable properties,
 * GetApiName supplies the endpoint, and GetParameters turns the properties into a name-to-string
 * map that the ObdeVioRequest base sends, typed to GetAttrChangedResponse.
 */
using SelneNo.Response;
using System.Collections.Generic;


namespace SelneNo.Request
{
    /// <summary>
    /// getAttrChanged Request Api. 属性变更接口，此接口只获得已注册类目的变更
    /// </summary>
	public class GetAttrChangedRequest : ObdeVioRequest<GetAttrChangedResponse>
	{

    
    
        /// <summary>
        /// 合作商ID
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 操作人QQ号
        /// </summary>
        public int? OpUin { get; set; }

        /// <summary>
        /// 操作人用户名
        /// </summary>
        public string OpUserName { get; set; }

        /// <summary>
        /// 要获取的类目属性的天数(31以内),如查30天，应该写成30。
        /// </summary>
        public int? Days { get; set; }



        #region IApiRequest Members

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/attr/getAttrChanged.xhtml";
        }

        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            // The key strings are the service's field names, so a property can be renamed but a
            // key cannot. Days should stay within 31, and nothing here checks that.
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("opUin", this.OpUin);
            parameters.Add("opUserName", this.OpUserName);
            parameters.Add("days", this.Days);
            return parameters;
        }

        #endregion
	}
}
