/*
 * Request carrying an EditItemContentDTO. GetParameters adds its seller number, item code, local
 * item code and detail content to the base parameters, each only when it is present.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    public class UploadEditItemContentRequest : RalsaVelRequest
    {
        public EditItemContentDTO DTO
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

        private EditItemContentDTO _dto = new EditItemContentDTO();

        /// <summary>
        /// The caller's DTO replaces the one created by the field initializer.
        /// </summary>
        public UploadEditItemContentRequest(EditItemContentDTO dto)
        {
            _dto = dto;
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> dictionary = base.GetParameters();
            // SellerUin is checked with HasValue.
            if (_dto.SellerUin.HasValue)
            {
                dictionary.Add("sellerUin", _dto.SellerUin.Value.ToString());
            }
            // The other three fields are compared with null only, so any non-null value, even an
            // empty one, is sent as its ToString text.
            if (_dto.ItemCode !=null)
            {
                dictionary.Add("itemCode", _dto.ItemCode.ToString());
            }
            if (_dto.ItemLocalCode != null)
            {
                dictionary.Add("itemLocalCode", _dto.ItemLocalCode.ToString());
            }
            if (_dto.DetailInfo != null)
            {
                // The detail content goes in as one parameter value, however long it is.
                dictionary.Add("detailInfo", _dto.DetailInfo.ToString());
            }
            return dictionary;
        }
    }
}
