/*
 * Turns an AddItemInfoDTO into the parameters for publishing an item. GetParameters copies the
 * base parameters into a RalsaVelDictionary and adds every DTO field under its API name. The older
 * per-stock strings go out through GetListParameters as repeated stockInfo values. ToStockJson
 * serialises the newer stock list into one JSON string and is shared with the modify request, so
 * both send stock data in the same shape.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Open.Ralsavel.Util;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 发布商品请求（item.addItem）：DTO 中有值的字段作为参数发送
    /// </summary>
    public class UploadAddItemRequest : RalsaVelRequest
    {
        /// <summary>
        /// The constructor always overwrites this initial value with its argument.
        /// </summary>
        private AddItemInfoDTO _dto = new AddItemInfoDTO();

        public UploadAddItemRequest(AddItemInfoDTO dto)
        {
            _dto = dto;
        }

        /// <summary>
        /// Fields are read from the DTO when GetParameters runs, not captured in the constructor,
        /// so setting a new DTO changes what later calls send.
        /// </summary>
        public AddItemInfoDTO DTO
        {
            get { return _dto; }
            set { _dto = value; }
        }

        public override IDictionary<string, string> GetParameters()
        {
            // RalsaVelDictionary 不收空值，所以未设置的字段不会发送
            RalsaVelDictionary p = new RalsaVelDictionary(base.GetParameters());
            p.Add("sellerUin", _dto.SellerUin);
            p.Add("itemName", _dto.ItemName);
            p.Add("sellType", _dto.SellType);
            p.Add("cityId", _dto.CityId);
            p.Add("provinceId", _dto.ProvinceId);
            p.Add("countryId", _dto.CountryId);
            p.Add("attr", _dto.Attr);
            p.Add("categoryId", _dto.CategoryId);
            p.Add("classId", _dto.ClassId);
            p.Add("theme", _dto.Theme);
            p.Add("validDuration", _dto.ValidDuration);
            p.Add("autoReload", _dto.AutoReload);
            p.Add("itemState", _dto.ItemState);
            p.Add("saleTime", _dto.SaleTime);
            p.Add("buyLimit", _dto.BuyLimit);
            p.Add("detailInfo", _dto.DetailInfo);
            p.Add("sellerPayFreight", _dto.SellerPayFreight);
            p.Add("freightId", _dto.FreightId);
            p.Add("mailPrice", _dto.MailPrice);
            p.Add("expressPrice", _dto.ExpressPrice);
            p.Add("emsPrice", _dto.EmsPrice);
            p.Add("productCode", _dto.ProductCode);
            p.Add("itemLocalCode", _dto.ItemLocalCode);
            p.Add("secondHandItem", _dto.SecondHandItem);
            p.Add("warrantyItem", _dto.WarrantyItem);
            p.Add("invoiceItem", _dto.InvoiceItem);
            p.Add("guaranteeCompensation", _dto.GuaranteeCompensation);
            p.Add("guarantee7Days", _dto.Guarantee7Days);
            p.Add("guarantee14Days", _dto.Guarantee14Days);
            p.Add("marketPrice", _dto.MarketPrice);
            p.Add("windowItem", _dto.WindowItem);
            // Converted before it is added: a null or empty list gives null, which the dictionary
            // drops, so stockJsonList is sent only when stocks exist.
            p.Add("stockJsonList", ToStockJson(_dto.StockJsonList));
            p.Add("sizeTableId", _dto.SizeTableId);
            p.Add("relatedItems", _dto.RelatedItems);
            p.Add("womanItem", _dto.WomanItem);
            p.Add("virtualItem", _dto.VirtualItem);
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
                // The DTO's list is added whole, one stockInfo value per entry, and an empty list
                // is still added.
                parameters.Add("stockInfo", _dto.StockInfo);
            }
            return parameters;
        }

        /// <summary>
        /// 新库存格式：库存列表转为 JSON 数组（字段名首字母小写，空字段不写）；无库存时为 null
        /// </summary>
        internal static string ToStockJson(IList<StockInfoDTO> stocks)
        {
            // Null and empty both return null, so callers can pass the result straight to
            // RalsaVelDictionary.Add.
            if (stocks == null || stocks.Count == 0)
            {
                return null;
            }
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.ContractResolver = new CamelCasePropertyNamesContractResolver();
            settings.NullValueHandling = NullValueHandling.Ignore;
            // The result is always a JSON array with one object per list entry, even when there is
            // a single stock.
            return JsonConvert.SerializeObject(stocks, settings);
        }
    }
}
