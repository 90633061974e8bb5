/*
 * Provides key-property and sales-property data for the product editor. The plain lookups forward
 * to the service. The Exc dispatch builds property → value-list dictionaries, and for
 * GetQQSpuSalesAttr it finds a local item with the same category and key properties, then asks
 * QQAPIService for that SPU. Unknown codes fall through to BaseController.Exc.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DataUtil;
using NetShop.Client.Service;
using NetShop.OperateUtil.ObdeVio;
using Renrafen.CommonUtil;
using SelneNo.Request;
using SelneNo.Response;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// QQ网购商品关键属性和销售属性Controller。
    /// ExcCode：GetKeyProperty（类目Id）→ [关键属性→属性值列表]；GetEditKeyProperty（商品Id）→ [商品的关键属性→属性值列表]；
    /// GetQQSpuSalesAttr（类目Id, 关键属性说明, SPU关键属性, 店铺Id）→ [错误信息, SPU]（SPU 取自本地同类目同关键属性的商品）；
    /// GetQQEditSpuSalesAttr（类目Id, 商品Id）→ [已有的销售属性, 销售属性名称串]
    /// </summary>
    public class ObdeVioEditKeyPropertyController : BaseController
    {
        private ObdeVioEditKeyPropertyService service;

        public ObdeVioEditKeyPropertyController()
        {
            this.service = new ObdeVioEditKeyPropertyService();
        }

        public IList<Entity> GetChildProperty(int parentPropertyId, string parentPropertyValue)
        {
            return service.GetChildProperty(parentPropertyId, parentPropertyValue);
        }

        public IList<Entity> GetSysProValueList(int propertyId)
        {
            return service.GetPropertyValuesByPropertyId(propertyId);
        }

        public IList<Entity> GetSellPropertyBySortId(int categoryId)
        {
            return service.GetSellPropertyBySortId(categoryId);
        }

        public Entity GetPropertyByKey(int propertyKey, int categoryId)
        {
            return service.GetPropertyByKey(propertyKey, categoryId);
        }

        public Entity GetPropertyValueByValueAndProID(int proId, int categoryId, int propertyValuekey)
        {
            return service.GetPropertyValueByValueAndProID(proId, categoryId, propertyValuekey);
        }

        protected override IList<object> Exc(string excCode, object[] args)
        {
            switch (excCode)
            {
                case "GetKeyProperty":
                    {
                        // Properties of the category become dictionary keys, each mapped to the
                        // values found by its "id".
                        IDictionary<Entity, IList<Entity>> dic = new Dictionary<Entity, IList<Entity>>();
                        foreach (Entity property in service.GetBasicPropertyBySortId(DataConvert.ToInt(args[0])))
                        {
                            dic[property] = service.GetPropertyValuesByPropertyId(property.GetInt("id"));
                        }
                        return new List<object> { dic };
                    }
                case "GetEditKeyProperty":
                    {
                        IDictionary<EntityCustom, IList<Entity>> dic = new Dictionary<EntityCustom, IList<Entity>>();
                        // A null property list still returns an empty dictionary rather than null.
                        IList<EntityCustom> properties = service.GetEditProByItem(DataConvert.ToInt(args[0]));
                        if (properties != null)
                        {
                            foreach (EntityCustom property in properties)
                            {
                                // Edited-item property records carry the id in "propertyid", not
                                // "id".
                                dic[property] = service.GetPropertyValuesByPropertyId(property.GetInt("propertyid"));
                            }
                        }
                        return new List<object> { dic };
                    }
                case "GetQQSpuSalesAttr":
                    {
                        // 本地已有同类目、同关键属性商品的SPU时，按SPU编号取SPU的销售属性和SKU。
                        // 关键属性"名称:值"对的顺序不论（窗体与下载的顺序不同）
                        int categoryId = DataConvert.ToInt(args[0]);
                        // Pairs are split on '|' and sorted, so "b:2|a:1" and "a:1|b:2" both
                        // become [a:1, b:2].
                        List<string> keyPro = DataConvert.ToString(args[1]).Split('|').OrderBy(pair => pair).ToList();
                        // Only items in the category with spuid > 0 are considered; the first one
                        // whose sorted spuinfo pairs equal keyPro is taken.
                        Entity item = new Entity("qq_item").FindByWhere("syssortid={0} and spuid>0", categoryId)
                            .FirstOrDefault(parent => parent.GetString("spuinfo").Split('|').OrderBy(pair => pair).SequenceEqual(keyPro));
                        if (item == null)
                        {
                            // The first element is an error text (empty on success) and the second
                            // is the SPU or null.
                            return new List<object> { "未找到关键属性对应的SPU", null };
                        }
                        FetchSpuInfoRequest fetch = new FetchSpuInfoRequest();
                        // 平台的类目编号（本地类目的keys）
                        Entity sort = GetSortInfoBySortId(categoryId);
                        // A missing category sends CategoryId 0; otherwise the "keys" text is
                        // converted to long.
                        fetch.CategoryId = sort == null ? 0 : DataConvert.ToLong(sort.GetString("keys"));
                        fetch.SpuId = item.GetLong("spuid");
                        // args[3] is the shop id used for the API call.
                        FetchSpuInfoResponse spuInfo = new QQAPIService().FetchSpuInfo(fetch, DataConvert.ToInt(args[3]));
                        if (spuInfo == null || spuInfo.IsError)
                        {
                            // A null response yields the bare message; an error response has
                            // ErrorMessage appended after it.
                            return new List<object> { "获取销售属性失败" + (spuInfo == null ? string.Empty : "，" + spuInfo.ErrorMessage), null };
                        }
                        return new List<object> { string.Empty, spuInfo.Spu };
                    }
                case "GetQQEditSpuSalesAttr":
                    {
                        string skuSaleInfo;
                        // The out text becomes the second list element.
                        IList<Entity> sellProList = service.GetEditSellProAttr(DataConvert.ToInt(args[0]), DataConvert.ToInt(args[1]), out skuSaleInfo);
                        return new List<object> { sellProList, skuSaleInfo };
                    }
            }
            return base.Exc(excCode, args);
        }
    }
}
