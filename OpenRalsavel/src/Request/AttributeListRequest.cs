/*
 * Builds the parameters for an attribute-list query on top of base.GetParameters. ClassId is
 * always added, while AttrId, OptionId and Option are added only when they are set.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    public class AttributeListRequest : RalsaVelRequest
    {
        public long ClassId { get; set; }
        public long? AttrId { get; set; }
        public long? OptionId { get; set; }
        public long? Option { get; set; }

        /// <summary>
        /// With this constructor ClassId stays 0, and GetParameters still sends classId as "0".
        /// </summary>
        public AttributeListRequest() : base() { }
        public AttributeListRequest(long classId)
        {
            this.ClassId = classId;
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> p = base.GetParameters();

            p.Add("classId", ClassId.ToString());
            if (AttrId != null)
            {
                p.Add("attrId", AttrId.Value.ToString());
            }
            if (OptionId != null) 
            {
                p.Add("optionId", OptionId.Value.ToString());
            }
            if (Option != null)
            {
                p.Add("option", Option.Value.ToString());
            }

            return p;
        }
    }
}
