/*
 * Converts an EditItemStockDTO into request parameters after the ones from base.GetParameters.
 * Each field is added only when it is not null and is written through ToString.
 */
using System.Collections.Generic;
using Open.Ralsavel.Request.DTO;

namespace Open.Ralsavel.Request
{
    public class UploadEditItemStockRequest : RalsaVelRequest
    {
        /// <summary>
        /// The constructor always replaces this default instance with its argument, so passing null
        /// leaves _dto null and GetParameters then throws.
        /// </summary>
        private EditItemStockDTO _dto = new EditItemStockDTO();

        public UploadEditItemStockRequest(EditItemStockDTO dto)
        {
            _dto = dto;
        }

        public EditItemStockDTO DTO
        {
            get { return _dto; }
            set { _dto = value; }
        }


        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> p = base.GetParameters();
            // SellerUin is read through .Value, so it is a nullable value type, while the other
            // fields call ToString directly on the field.
            if (_dto.SellerUin != null)
            {
                p.Add("sellerUin", _dto.SellerUin.Value.ToString());
            }
            // Fields are tested only for null, not for emptiness, unlike GetItemRequest, so an
            // empty string field is still sent with an empty value.
            if (_dto.ItemCode != null)
            {
                p.Add("itemCode", _dto.ItemCode.ToString());
            }
            if (_dto.ItemLocalCode != null)
            {
                p.Add("itemLocalCode", _dto.ItemLocalCode.ToString());
            }
            if (_dto.StockId != null)
            {
                p.Add("stockId", _dto.StockId.ToString());
            }
            if(_dto.SkuId != null)
            {
                p.Add("skuId",_dto.SkuId.ToString());
            }
            if (_dto.StockLocalCode != null)
            {
                p.Add("stockLocalCode", _dto.StockLocalCode.ToString());
            }
            if (_dto.StockAttr != null)
            {
                p.Add("stockAttr", _dto.StockAttr.ToString());
            }
            if (_dto.StockPrice != null)
            {
                p.Add("stockPrice", _dto.StockPrice.ToString());
            }
            if (_dto.StockCount != null)
            {
                p.Add("stockCount", _dto.StockCount.ToString());
            }
            if (_dto.StockRemark != null)
            {
                p.Add("stockRemark", _dto.StockRemark.ToString());
            }
            
                return p;
        }
    }
}
