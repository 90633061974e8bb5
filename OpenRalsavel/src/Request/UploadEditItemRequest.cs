/*
 * Turns an EditItemInfoDTO into the parameters for modifying an item, in the same way as the add
 * request: each DTO field is added under its API name, and unset fields drop out. Stock data can
 * go either as JSON from UploadAddItemRequest.ToStockJson or as repeated stockInfo values. Unlike
 * the add request, it also sends itemCode, attr2, qqvipDiscount and redPacketSupport, and it never
 * sends sellType, itemState, saleTime, detailInfo, womanItem or virtualItem.
 */
using System.Collections.Generic;
using Open.Ralsavel.Util;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 修改商品请求（item.modifyItem）：DTO 中有值的字段作为参数发送，商品由 itemCode 或 itemLocalCode 指定
    /// </summary>
    public class UploadEditItemRequest : RalsaVelRequest
    {
        private EditItemInfoDTO _dto = new EditItemInfoDTO();

        public UploadEditItemRequest(EditItemInfoDTO dto)
        {
            _dto = dto;
        }

        public EditItemInfoDTO DTO
        {
            get { return _dto; }
            set { _dto = value; }
        }

        public override IDictionary<string, string> GetParameters()
        {
            // RalsaVelDictionary 不收空值，所以未设置的字段不会发送
            RalsaVelDictionary p = new RalsaVelDictionary(base.GetParameters());
            p.Add("sellerUin", _dto.SellerUin);
            // Both identifiers are added here; whichever one is unset drops out.
            p.Add("itemCode", _dto.ItemCode);
            p.Add("itemLocalCode", _dto.ItemLocalCode);
            p.Add("itemName", _dto.ItemName);
            p.Add("cityId", _dto.CityId);
            p.Add("provinceId", _dto.ProvinceId);
            p.Add("countryId", _dto.CountryId);
            p.Add("attr", _dto.Attr);
            p.Add("attr2", _dto.Attr2);
            p.Add("categoryId", _dto.CategoryId);
            p.Add("classId", _dto.ClassId);
            p.Add("theme", _dto.Theme);
            p.Add("validDuration", _dto.ValidDuration);
            p.Add("autoReload", _dto.AutoReload);
            p.Add("buyLimit", _dto.BuyLimit);
            p.Add("sellerPayFreight", _dto.SellerPayFreight);
            p.Add("freightId", _dto.FreightId);
            p.Add("mailPrice", _dto.MailPrice);
            p.Add("expressPrice", _dto.ExpressPrice);
            p.Add("emsPrice", _dto.EmsPrice);
            p.Add("productCode", _dto.ProductCode);
            p.Add("secondHandItem", _dto.SecondHandItem);
            p.Add("warrantyItem", _dto.WarrantyItem);
            p.Add("invoiceItem", _dto.InvoiceItem);
            p.Add("guaranteeCompensation", _dto.GuaranteeCompensation);
            p.Add("guarantee7Days", _dto.Guarantee7Days);
            p.Add("guarantee14Days", _dto.Guarantee14Days);
            p.Add("marketPrice", _dto.MarketPrice);
            // The API key is qqvipDiscount in lower case, not the property's casing.
            p.Add("qqvipDiscount", _dto.QQVipDiscount);
            p.Add("windowItem", _dto.WindowItem);
            p.Add("sizeTableId", _dto.SizeTableId);
            p.Add("relatedItems", _dto.RelatedItems);
            p.Add("redPacketSupport", _dto.RedPacketSupport);
            // Reuses the add request's serializer, so a null or empty stock list sends no
            // stockJsonList.
            p.Add("stockJsonList", UploadAddItemRequest.ToStockJson(_dto.StockJsonList));
            return p;
        }

        /// <summary>
        /// 旧库存格式：每条库存串作为一个 stockInfo 参数
        /// </summary>
        public override IDictionary<string, IList<string>> GetListParameters()
        {
            IDictionary<string, IList<string>> parameters = base.GetListParameters();
            if (_dto.StockInfo != null)
            {
                // As in the add request, the DTO's list is passed whole, one stockInfo value per
                // entry.
                parameters.Add("stockInfo", _dto.StockInfo);
            }
            return parameters;
        }
    }
}
