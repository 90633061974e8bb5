/*
 * Turns a GetItemDTO into request parameters on top of base.GetParameters. The two codes are added
 * only when they are non-empty, and the three Need flags only when they have a value, each written
 * through ToString.
 */
using System.Collections.Generic;
using Open.Ralsavel.Request.DTO;

namespace Open.Ralsavel.Request
{
    public class GetItemRequest : RalsaVelRequest
    {
        private GetItemDTO _getItemDTO;

        public GetItemRequest(GetItemDTO getItemDTO)
        {
            _getItemDTO = getItemDTO;
        }
        
        public GetItemDTO DTO
        {
            get { return _getItemDTO; }
            set { _getItemDTO = value; }
        }

        /// <summary>
        /// The DTO must not be null here: a null passed to the constructor or the DTO setter makes
        /// the first check throw a NullReferenceException.
        /// </summary>
        public override IDictionary<string, string> GetParameters() 
        {
            IDictionary<string, string> p = base.GetParameters();
            if (!string.IsNullOrEmpty(_getItemDTO.ItemCode))
            {
                p.Add("itemCode", _getItemDTO.ItemCode);
            }
            if (!string.IsNullOrEmpty(_getItemDTO.ItemLocalCode))
            {
                p.Add("itemLocalCode", _getItemDTO.ItemLocalCode);
            }
            if(_getItemDTO.NeedDetailInfo != null)
            {
                p.Add("needDetailInfo", _getItemDTO.NeedDetailInfo.Value.ToString());
            }
            if(_getItemDTO.NeedExtendInfo != null)
            {
                p.Add("needExtendInfo", _getItemDTO.NeedExtendInfo.Value.ToString());
            }
            if(_getItemDTO.NeedParseAttr != null)
            {
                p.Add("needParseAttr", _getItemDTO.NeedParseAttr.Value.ToString());
            }
            return p;
        }
    }
}
