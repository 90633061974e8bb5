/*
 * Builds a request for a category's attribute option list. The generic base ties it to
 * GetAttrOptionListResponse, GetApiName supplies the fixed endpoint, and GetParameters turns the
 * five optional properties into named values.
 */
using System.Collections.Generic;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    ///获取商品类目属性值列表接口请求实体
    /// </summary>
    public class GetAttrOptionListRequest : ObdeVioRequest<GetAttrOptionListResponse>
    {

        /// <summary>
        /// Overrides the base version, which returns an empty string, so callers get this request's
        /// endpoint.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/attr/getAttrOptionList.xhtml";
        }


        /// <summary>
        /// 商品类目id
        /// </summary>
        public long? ClassId { get; set; }

        /// <summary>
        /// 属性项id
        /// 多个用’,’分开
        /// </summary>
        public string ParentAttrId { get; set; }

        /// <summary>
        /// 属性值id 
        /// 多个通过’,’分割
        /// </summary>
        public string OptionId { get; set; }

        /// <summary>
        /// 最子级属性项ID
        /// </summary>
        public long? AttrId { get; set; }

        /// <summary>
        /// 合作商ID
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // ParentAttrId and OptionId are comma-separated lists that pass through as single
            // strings. None of the five values is checked here, so a null reaches
            // ObdeVioDictionary unchanged.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("classId", this.ClassId);
            parameters.Add("parentAttrId", this.ParentAttrId);
            parameters.Add("optionId", this.OptionId);
            parameters.Add("attrId", this.AttrId);
            return parameters;
        }

    }
}
