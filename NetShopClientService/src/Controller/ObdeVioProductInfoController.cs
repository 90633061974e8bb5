/*
 * Converts between the editor's ObdeVioItemEntityDTO and the per-table records in QQItemTablesDTO.
 * GetQQItemTables builds picture, property and stock entities from the editor object, and
 * GetEditItemViewEntity reads the stored records back into one. The field names written in one
 * direction are the ones read in the other, so the two must change together. Saving, child items
 * and stock lists go to ObdeVioProductInfoService, and GetChildProperty returns JSON for page
 * scripts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.DTO.ObdeVio;
using NetShop.Client.Service;
using NetShop.OperateUtil.Top;
using Newtonsoft.Json;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// QQ网购商品信息Controller：界面对象（ObdeVioItemEntityDTO）与商品各表记录（QQItemTablesDTO）之间的转换和保存
    /// </summary>
    public class ObdeVioProductInfoController : BaseController
    {
        private ObdeVioProductInfoService service;

        public ObdeVioProductInfoController()
        {
            this.service = new ObdeVioProductInfoService();
        }

        /// <summary>
        /// 选定的店铺分类（只保留店铺中存在的分类），以商品店铺分类记录返回
        /// </summary>
        public IList<Entity> OnSetSellerSort(List<int> lstShopSortId, int shopId)
        {
            IList<Entity> list = new List<Entity>();
            // Only ids returned by SelectShopSorts are used, and ids with no shop sort record are
            // skipped. Each remaining id becomes a qq_itemSellerSort entity holding the id and the
            // sort's name.
            foreach (int shopSortId in service.SelectShopSorts(shopId, lstShopSortId))
            {
                Entity shopSort = service.GetShopSortById(shopSortId);
                if (shopSort == null)
                {
                    continue;
                }
                Entity sellerSort = new Entity("qq_itemSellerSort");
                sellerSort["shopSortId"] = shopSortId;
                sellerSort["shopSort"] = shopSort.GetString("sortName");
                list.Add(sellerSort);
            }
            return list;
        }

        /// <summary>
        /// 新增商品的各表记录
        /// </summary>
        public QQItemTablesDTO GetAddQQItemTables(ObdeVioItemEntityDTO itemInfo)
        {
            // Adding uses exactly the same conversion as editing.
            return GetQQItemTables(itemInfo);
        }

        /// <summary>
        /// 商品的各表记录
        /// </summary>
        public QQItemTablesDTO GetQQItemTables(ObdeVioItemEntityDTO itemInfo)
        {
            QQItemTablesDTO tables = new QQItemTablesDTO();
            // The item and detail entities are the editor's own objects, so later changes to the
            // tables affect the editor too; a null shop sort list becomes empty.
            tables.Item = itemInfo.QQItem;
            tables.ItemDetail = itemInfo.ItemDetail;
            tables.ItemSellerSortList = itemInfo.ShopSortList ?? new List<Entity>();

            tables.ItemPicList = new List<Entity>();
            if (itemInfo.ItemPictures != null)
            {
                // picIndex keeps the array slot even when earlier slots are empty, so ["a", "",
                // "c"] gives picIndex 0 and 2.
                for (int i = 0; i < itemInfo.ItemPictures.Length; i++)
                {
                    if (string.IsNullOrEmpty(itemInfo.ItemPictures[i]))
                    {
                        continue;
                    }
                    Entity pic = new Entity("qq_itemPic");
                    pic["picIndex"] = i;
                    string picture = itemInfo.ItemPictures[i];
                    // Anything starting with "http" in any case, including https, counts as a URL;
                    // relative non-URL paths are stored unchanged.
                    bool isUrl = picture.ToLower().StartsWith("http");
                    if (!isUrl && Path.IsPathRooted(picture))
                    {
                        // 本地图片复制到程序的图片文件夹下，保存其相对路径
                        picture = new ImageOperator().TransPicture(picture, itemInfo.QQItem.GetInt("shopId"), itemInfo.QQItem.GetInt("id"), ImageType.OriginalImage);
                    }
                    // URLs go to "url" with picType 1, local paths to "localUrl" with picType 0.
                    pic[isUrl ? "url" : "localUrl"] = picture;
                    pic["picType"] = isUrl ? 1 : 0;
                    tables.ItemPicList.Add(pic);
                }
            }

            tables.ItemPropertyList = new List<Entity>();
            if (itemInfo.PropertyList != null)
            {
                foreach (PropertyItemDTO property in itemInfo.PropertyList)
                {
                    Entity entity = new Entity("qq_itemProperty");
                    // A null PropertyId is stored as 0, and both flags are 0 because these are
                    // plain properties, neither key nor sales.
                    entity["Propertyid"] = property.PropertyId ?? 0;
                    entity["Name"] = property.Name;
                    entity["Value"] = property.Value;
                    entity["Iskeyproperty"] = 0;
                    entity["Issellproperty"] = 0;
                    tables.ItemPropertyList.Add(entity);
                }
            }

            // A null stock list yields an empty list.
            tables.ItemStockList = ToStockEntities(itemInfo.StockInfoList);
            // DicItemStockList is assigned only when the editor supplied per-sales-property stock.
            if (itemInfo.DicStockInfoList != null)
            {
                tables.DicItemStockList = new Dictionary<ObdeVioItemSellPropertyDTO, IList<Entity>>();
                foreach (KeyValuePair<ObdeVioItemSellPropertyDTO, IList<StockInfoDTO>> kvp in itemInfo.DicStockInfoList)
                {
                    tables.DicItemStockList[kvp.Key] = ToStockEntities(kvp.Value);
                }
            }
            // skuid is copied into the detail only when both the detail and the sales property
            // exist.
            if (tables.ItemDetail != null && itemInfo.QQSellProperty != null)
            {
                tables.ItemDetail["skuid"] = itemInfo.QQSellProperty["skuid"];
            }
            return tables;
        }

        private static IList<Entity> ToStockEntities(IList<StockInfoDTO> stockInfoList)
        {
            IList<Entity> list = new List<Entity>();
            if (stockInfoList == null)
            {
                return list;
            }
            foreach (StockInfoDTO stock in stockInfoList)
            {
                Entity entity = new Entity("qq_itemStock");
                // "id" is set only for rows that already exist (ItemStockId > 0), so new stock
                // rows carry no id field.
                if (stock.ItemStockId > 0)
                {
                    entity["id"] = stock.ItemStockId;
                }
                entity["stockInfoId"] = stock.StockInfoId;
                entity["stockhouseId"] = stock.StockHouseId;
                entity["stockSaleState"] = stock.SaleState;
                entity["stockCount"] = stock.Count;
                entity["price"] = stock.Price;
                entity["stockLocalcode"] = stock.LocalCode;
                entity["stockestimatedispatch"] = stock.EstimateDispatch;
                list.Add(entity);
            }
            return list;
        }

        /// <summary>
        /// 编辑商品时的界面对象
        /// </summary>
        public ObdeVioItemEntityDTO GetEditItemViewEntity(int qqItemId)
        {
            Entity item = service.GetQQItem(qqItemId);
            if (item == null)
            {
                // Unknown item ids return null and nothing else is read.
                return null;
            }
            ObdeVioItemEntityDTO dto = new ObdeVioItemEntityDTO();
            dto.QQItem = item;
            dto.SysSortId = item.GetInt("sysSortId");
            dto.ItemDetail = service.GetItemDetail(qqItemId);
            dto.ShopSortList = service.GetSellSortList(qqItemId);
            // The sales property is looked up with the item's "parentid".
            dto.QQSellProperty = service.GetItemSellProperty(qqItemId, item.GetInt("parentid"));

            IList<Entity> pics = service.GetItemPicList(qqItemId);
            dto.ItemPictures = new string[pics.Count];
            for (int i = 0; i < pics.Count; i++)
            {
                // Pictures are placed by list position, not by picIndex, so stored indexes 0 and 2
                // fill array slots 0 and 1; localUrl is preferred over url.
                dto.ItemPictures[i] = string.IsNullOrEmpty(pics[i].GetString("localUrl")) ? pics[i].GetString("url") : pics[i].GetString("localUrl");
            }

            dto.PropertyList = new List<PropertyItemDTO>();
            foreach (Entity property in service.GetPropertyList(qqItemId))
            {
                dto.PropertyList.Add(new PropertyItemDTO { PropertyId = property.GetInt("Propertyid"), Name = property.GetString("Name"), Value = property.GetString("Value") });
            }

            dto.StockInfoList = new List<StockInfoDTO>();
            foreach (Entity stock in service.GetItemStockList(qqItemId))
            {
                StockInfoDTO stockInfo = new StockInfoDTO();
                // The row id goes into both ItemStockId and Id, and ToStockEntities writes
                // ItemStockId back as "id".
                stockInfo.ItemStockId = stock.GetInt("id");
                stockInfo.Id = stock.GetInt("id");
                stockInfo.StockInfoId = stock.GetInt("stockInfoId");
                stockInfo.StockHouseId = stock.GetInt("stockhouseId");
                stockInfo.SaleState = stock.GetString("stockSaleState");
                stockInfo.Count = stock.GetInt("stockCount");
                stockInfo.Price = stock.GetInt("price");
                stockInfo.LocalCode = stock.GetString("stockLocalcode");
                stockInfo.EstimateDispatch = stock.GetString("stockestimatedispatch");
                // The warehouse name comes from qq_stockInfo by key; a missing record gives an
                // empty name.
                Entity storeHouse = new Entity("qq_stockInfo").FindByKey(stockInfo.StockInfoId);
                stockInfo.Name = storeHouse == null ? string.Empty : storeHouse.GetString("storeHouseName");
                dto.StockInfoList.Add(stockInfo);
            }
            return dto;
        }

        public List<int> InsertItem(QQItemTablesDTO qqItemTables, int shopId, int sortid)
        {
            return service.InsertItem(qqItemTables, shopId, sortid);
        }

        public bool SaveChildItem(QQItemTablesDTO qqItemTables)
        {
            return service.SaveChildItem(qqItemTables);
        }

        public IList<Entity> GetOtherChildItemsList(int childItemId)
        {
            return service.GetOtherChildItemsList(childItemId);
        }

        public void SaveOtherChildItems(QQItemTablesDTO qqItemTables, SaveOtherChildItemsEntityDTO viewEntity)
        {
            service.SaveOtherChildItems(qqItemTables, viewEntity);
        }

        public DataTable GetQQStockInfoList(int shopid)
        {
            return service.GetQQStockInfoList(shopid);
        }

        /// <summary>
        /// 父属性取某值时的子属性及其属性值（JSON，供编辑页面脚本使用）
        /// </summary>
        public string GetChildProperty(int sysSortId, int parentPropertyId, string parentPropertyValue)
        {
            ObdeVioEditKeyPropertyService keyPropertyService = new ObdeVioEditKeyPropertyService();
            List<object> result = new List<object>();
            foreach (Entity property in keyPropertyService.GetChildProperty(parentPropertyId, parentPropertyValue))
            {
                // Child properties that belong to other categories are skipped.
                if (property.GetInt("sortId") != sysSortId)
                {
                    continue;
                }
                List<object> values = new List<object>();
                foreach (Entity value in keyPropertyService.GetPropertyValuesByPropertyId(property.GetInt("id")))
                {
                    values.Add(new { value = value.GetString("value"), name = value.GetString("name") });
                }
                result.Add(new { propertyId = property.GetInt("id"), propertyName = property.GetString("name"), values = values });
            }
            // Produces an array such as
            // [{"propertyId":5,"propertyName":…,"values":[{"value":…,"name":…}]}]; the member
            // names come from the anonymous objects.
            return JsonConvert.SerializeObject(result);
        }
    }
}
