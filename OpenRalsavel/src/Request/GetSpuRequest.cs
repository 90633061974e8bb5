/*
 * A request built around a GetSpuDTO whose fields become parameters only when they are set. An
 * empty ProductCode and any null nullable field are left out, so a DTO with nothing set sends only
 * the base parameters.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 根据SPU信息获取SKU列表请求
    /// </summary>
    public class GetSpuRequest : RalsaVelRequest
    {
        private GetSpuDTO _getSpuDTO;

        /// <summary>
        /// No null check is made here, but GetParameters reads every field through this DTO, so it
        /// must be non-null by then.
        /// </summary>
        public GetSpuRequest(GetSpuDTO getSpuDTO)
        {
            _getSpuDTO = getSpuDTO;
        }

        /// <summary>
        /// The DTO is read when GetParameters runs, not when the request is built, so replacing it
        /// here changes what is sent.
        /// </summary>
        public GetSpuDTO DTO
        {
            get{return _getSpuDTO;}
            set { _getSpuDTO = value; }
        }

        /// <summary>
        /// 获得请求参数
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();

            if (!string.IsNullOrEmpty(_getSpuDTO.ProductCode))
            {
                parameters.Add("productCode", _getSpuDTO.ProductCode);
            }

            // Nullable fields are sent through .Value.ToString() only when they hold a value; for
            // example, a ProductId of 42 goes out as productId=42.
            if (_getSpuDTO.ProductId != null)
            {
                parameters.Add("productId", _getSpuDTO.ProductId.Value.ToString());
            }

            if (_getSpuDTO.NeedParseAttr != null)
            {
                parameters.Add("needParseAttr", _getSpuDTO.NeedParseAttr.Value.ToString());
            }

            if (_getSpuDTO.NeedDetailInfo != null)
            {
                parameters.Add("needDetailInfo", _getSpuDTO.NeedDetailInfo.Value.ToString());
            }

            return parameters;
        }
    }
}
