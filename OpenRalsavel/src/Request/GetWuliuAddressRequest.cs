/*
 * Builds the parameters for a logistics address lookup. userUin is always added; an optional
 * GetWuliuAddressDTO then adds addressId when it is positive, and postcode, telephone, mobile and
 * detailAddress when each is non-empty. Only the string constructor rejects a null or empty uin;
 * the parameterless constructor and the UserUin setter accept anything.
 */
using System;
using System.Collections.Generic;
using Open.Ralsavel.Request.DTO;

namespace Open.Ralsavel.Request
{
    public class GetWuliuAddressRequest : RalsaVelRequest
    {
        private GetWuliuAddressDTO _dto;

        private string userUin;//作为必填项需要给页面提示拼物流传递过来userUin,两个构造,提供有和没有两种选择

        public GetWuliuAddressRequest(string userUin)
        {
            if (string.IsNullOrEmpty(userUin))
            {
                // This is a plain Exception, so callers cannot catch it as an argument-specific
                // exception type.
                throw new Exception("参数不能为空");
            }
            this.userUin = userUin;
        }

        public GetWuliuAddressRequest()
        {

        }

        public string UserUin
        {
            get
            {
                return userUin;
            }
            set
            {
                userUin = value;
            }
        }

        public GetWuliuAddressDTO DTO
        {
            get
            {
                return _dto;
            }
            set
            {
                _dto = value;
            }
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            // This runs before the DTO check, so userUin is sent even when it was never validated.
            // With no DTO, only the base parameters and userUin are returned.
            parameters.Add("userUin", userUin);
            if (_dto == null)
            {
                return parameters;
            }
            // Only an AddressId above zero counts as present: 0 is left out, while 12 is sent as
            // "12".
            if (_dto.AddressId>0)
            {
                parameters.Add("addressId", _dto.AddressId.ToString());
            }
            if (!string.IsNullOrEmpty(_dto.Postcode))
            {
                parameters.Add("postcode", _dto.Postcode);
            }
            if (!string.IsNullOrEmpty(_dto.Telephone))
            {
                parameters.Add("telephone", _dto.Telephone);
            }
            if (!string.IsNullOrEmpty(_dto.Mobile))
            {
                parameters.Add("mobile", _dto.Mobile);
            }
            if (!string.IsNullOrEmpty(_dto.DetailAddress))
            {
                parameters.Add("detailAddress", _dto.DetailAddress);
            }
            
            return parameters;
        }

        
    }
}
