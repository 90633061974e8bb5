/*
 * Sends an item state change. GetParameters takes sellerUin, itemCode, itemLocalCode and itemState
 * from an EditItemStateDTO and adds each to the base parameters only when it is not null.
 */
using System.Collections.Generic;
using Open.Ralsavel.Util;

namespace Open.Ralsavel.Request
{
    public class UploadEditItemStateRequest:RalsaVelRequest
    {
        /// <summary>
        /// The constructor replaces this with its argument, so a null DTO passed in makes
        /// GetParameters throw when it reads the first field.
        /// </summary>
        private EditItemStateDTO _dto = new EditItemStateDTO();

        public UploadEditItemStateRequest(EditItemStateDTO dto)
        {
            this._dto = dto;
        }
        public EditItemStateDTO DTO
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
            if (_dto.SellerUin != null)
            {
                // Reading .Value after the null check gives the same digits as ToString on the
                // nullable would.
                parameters.Add("sellerUin", _dto.SellerUin.Value.ToString());
            }
            if (_dto.ItemCode != null)
            {
                parameters.Add("itemCode", _dto.ItemCode.ToString());
            }
            if (_dto.ItemLocalCode != null)
            {
                parameters.Add("itemLocalCode", _dto.ItemLocalCode.ToString());
            }
            if (_dto.ItemState != null)
            {
                parameters.Add("itemState", _dto.ItemState.ToString());
            }
            
            return parameters;
        }
    }
}
