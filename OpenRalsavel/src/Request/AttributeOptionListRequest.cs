/*
 * A request that carries a category ID and an attribute ID. The constructor requires both, and
 * they are sent under classId and attrId on top of the base parameters.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 获取属性值选项列表请求类
    /// </summary>
    public class AttributeOptionListRequest : RalsaVelRequest
    {
        /// <summary>
        /// 商品类目ID
        /// </summary>
        public long ClassId { get; set; }

        /// <summary>
        /// 属性ID
        /// </summary>
        public long AttrId { get; set; }

        public AttributeOptionListRequest(long classId, long attrId)
        {
            this.ClassId = classId;
            this.AttrId = attrId;
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            // Both keys are added without any check, so a zero ID is still sent as "0".
            parameters.Add("classId", this.ClassId.ToString());
            parameters.Add("attrId", this.AttrId.ToString());

            return parameters;
        }
    }
}
