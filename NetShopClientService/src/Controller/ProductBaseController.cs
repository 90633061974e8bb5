/*
 * Serves the product and template edit screens. Almost every public method forwards once to a
 * ProductBase instance. Those calls cover categories, properties, sell properties, templates,
 * pictures, descriptions, brand and shipping templates, and saving item operations for several
 * platforms. Methods that take an IDbHelper run the work on the caller's helper, so it joins
 * whatever connection the caller is using. The class also builds picture lists from picture rows
 * and translates a product for another shop. It builds property-page URLs from the configured
 * property service address, for both a public method and the GetSortUrl code in Exc.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using NetShop.OperateUtil.CommonService;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 商品（模板）基本信息Controller。ExcCode：GetSortUrl（系统类目Id）→ [类目属性编辑页面地址]
    /// </summary>
    public class ProductBaseController : BaseController
    {
        /// <summary>
        /// The one ProductBase instance, made in the constructor, that the pass-through methods
        /// use.
        /// </summary>
        private ProductBase service;

        public ProductBaseController()
        {
            this.service = new ProductBase();
        }

        /// <summary>
        /// Returns the service's upload failure message for the given product id.
        /// </summary>
        public string GetUploadFailMsg(int prdId)
        {
            return service.GetUploadFailMsg(prdId);
        }

        public DataTable GetShipTpl(int shopId)
        {
            return service.GetShipTpl(shopId);
        }

        public bool GetTaobaoShopType(int shopId)
        {
            return service.GetTaobaoShopType(shopId);
        }

        public string GetPropertyName(int? propertyId)
        {
            return service.GetPropertyName(propertyId);
        }

        public string GetPropertyName(string value, int sortId)
        {
            return service.GetPropertyName(value, sortId);
        }

        public DataTable GetbrandByShopId(int shopId)
        {
            return service.GetbrandByShopId(shopId);
        }

        public DataTable GetAllProductNum(int sortId, int shopId)
        {
            return service.GetAllProductNum(sortId, shopId);
        }

        /// <summary>
        /// Maps a category from one system to another. The mapped id is returned through
        /// targetSysSortId and the category entity is returned.
        /// </summary>
        public Entity GetEntSysSort(int sourceSysSortId, int targetSysId, out int targetSysSortId)
        {
            return service.GetEntSysSort(sourceSysSortId, targetSysId, out targetSysSortId);
        }

        public DataTable GetCommonSorts(int sysId)
        {
            return service.GetCommonSorts(sysId);
        }

        public List<string> GetCpItemProperty(string productNum)
        {
            return service.GetCpItemProperty(productNum);
        }

        /// <summary>
        /// isTmp chooses template or product data; isSellProperty chooses sell properties or
        /// ordinary ones.
        /// </summary>
        public DataTable GetProperty(bool isTmp, int itemId, bool isSellProperty)
        {
            return service.GetProperty(isTmp, itemId, isSellProperty);
        }

        /// <summary>
        /// The same isTmp switch as above selects which record's category id is read, for the given
        /// system.
        /// </summary>
        public int GetSortId(bool isTmp, int itemId, int sysId)
        {
            return service.GetSortId(isTmp, itemId, sysId);
        }

        public string GetPropertyId(string keys, int sortId)
        {
            return service.GetPropertyId(keys, sortId);
        }

        public string GetpropertyByParentId(int parentId, int sortId)
        {
            return service.GetpropertyByParentId(parentId, sortId);
        }

        public int GetSortIdByKeys(int keys, int sysId)
        {
            return service.GetSortIdByKeys(keys, sysId);
        }

        public DataTable GetTmpByShopId(int shopId)
        {
            return service.GetTmpByShopId(shopId);
        }

        /// <summary>
        /// topConut and tmpId are forwarded unchanged to the service.
        /// </summary>
        public DataTable GetTmpByShopId(int shopId, string topConut, int tmpId)
        {
            return service.GetTmpByShopId(shopId, topConut, tmpId);
        }

        /// <summary>
        /// The new-size and old-size reads below both take the same spItemId and return entity
        /// lists.
        /// </summary>
        public IList<Entity> GetNewProductSize(int spItemId)
        {
            return service.GetNewProductSize(spItemId);
        }

        public IList<Entity> GetOldProductSize(int spItemId)
        {
            return service.GetOldProductSize(spItemId);
        }

        public int GetColorValueId(int itemId, string colorName)
        {
            return service.GetColorValueId(itemId, colorName);
        }

        public IList<Entity> GetOldProductColor(int spItemId)
        {
            return service.GetOldProductColor(spItemId);
        }

        public DataTable GetTmpByShopIdAndTmpName(int shopId, string tmpName)
        {
            return service.GetTmpByShopIdAndTmpName(shopId, tmpName);
        }

        public string GetContent(bool isTmp, int itemId)
        {
            return service.GetContent(isTmp, itemId);
        }

        public Entity GetPrdOrTmpInfo(bool isTmp, int itemId)
        {
            return service.GetPrdOrTmpInfo(isTmp, itemId);
        }

        public DataTable GetSellProperty(bool isTmp, int itemId)
        {
            return service.GetSellProperty(isTmp, itemId);
        }

        public DataTable GetCustomPropertyValue(bool isTmp, int itemId)
        {
            return service.GetCustomPropertyValue(isTmp, itemId);
        }

        /// <summary>
        /// Inserts the description for a product or template; isTmp chooses which.
        /// </summary>
        public void InsertContent(bool isTmp, int itemId, Entity entity, string content)
        {
            service.InsertContent(isTmp, itemId, entity, content);
        }

        /// <summary>
        /// Runs on the caller's dbHelper, so the operation record is written on the same helper as
        /// the rest of the caller's work.
        /// </summary>
        public void SaveItemOperation(IDbHelper dbHelper, int itemId, ListOperationEnum listOperationEnum)
        {
            service.SaveItemOperation(dbHelper, itemId, listOperationEnum);
        }

        /// <summary>
        /// Uses the caller's dbHelper, like the other methods taking one.
        /// </summary>
        public void UpdateFood(IDbHelper dbHelper, bool isTmp, Entity entity, int itemid)
        {
            service.UpdateFood(dbHelper, isTmp, entity, itemid);
        }

        public void UpdateContent(IDbHelper dbHelper, bool isTmp, Entity entity, string content)
        {
            service.UpdateContent(dbHelper, isTmp, entity, content);
        }

        /// <summary>
        /// Same as SaveItemOperation with an extra dataPart argument passed through for the
        /// platform.
        /// </summary>
        public void SaveAmazonItemOperation(IDbHelper dbHelper, int itemId, ListOperationEnum listOperationEnum, string dataPart)
        {
            service.SaveAmazonItemOperation(dbHelper, itemId, listOperationEnum, dataPart);
        }

        public DataTable GetProductByShopId(int shopId)
        {
            return service.GetProductByShopId(shopId);
        }

        /// <summary>
        /// Saves color and size entity lists together for one item and returns the service's
        /// success flag.
        /// </summary>
        public bool SaveChangeProductSellProperty(IList<Entity> colorEntityList, IList<Entity> sizeEntityList, int spItemId)
        {
            return service.SaveChangeProductSellProperty(colorEntityList, sizeEntityList, spItemId);
        }

        public string GetSysSortKey(int sysSortId)
        {
            return service.GetSysSortKey(sysSortId);
        }

        public Entity GetCpItemById(int cpItemId)
        {
            return service.GetCpItemById(cpItemId);
        }

        public List<PictureInfo> GetPicInfoList(int cpItemId)
        {
            return service.GetPicInfoList(cpItemId);
        }

        public IList<Entity> GetCpItemSellProByCpItemId(int cpItemId)
        {
            return service.GetCpItemSellProByCpItemId(cpItemId);
        }

        /// <summary>
        /// Returns the int the service returns after saving the entity.
        /// </summary>
        public int SaveTmallItem(Entity entity)
        {
            return service.SaveTmallItem(entity);
        }

        public void SaveCpItemPicList(List<PictureInfo> picList, int cpItemId, int shopId)
        {
            service.SaveCpItemPicList(picList, cpItemId, shopId);
        }

        public DataTable GetTmallProductsByKeyWords(int sortId, string keyWords, int shopId)
        {
            return service.GetTmallProductsByKeyWords(sortId, keyWords, shopId);
        }

        public void SaveObdeVioItemOperation(IDbHelper dbHelper, int itemId, ListOperationEnum listOperationEnum)
        {
            // The item row is loaded from qq_item by key through the same dbHelper before the
            // operation is saved, so both steps use one helper. The service receives the loaded
            // entity, not the id.
            service.SaveObdeVioItemOperation(dbHelper, new Entity("qq_item", dbHelper).FindByKey(itemId), listOperationEnum);
        }

        /// <summary>
        /// 商品或模板的图片
        /// </summary>
        public List<PictureInfo> GetPictureInfo(bool isTmp, int itemId)
        {
            // isTmp chooses the template table (mb_pictures) or the product table (sp_pictures).
            // Rows are ordered by picIndex before conversion.
            return ToPictureInfo(new Entity(isTmp ? "mb_pictures" : "sp_pictures").FindByWhere("itemId={0} order by picIndex", itemId));
        }

        /// <summary>
        /// 图片记录转为 PictureInfo，完整路径为程序目录加图片的本地路径
        /// </summary>
        internal static List<PictureInfo> ToPictureInfo(IList<Entity> pictures)
        {
            // A null input gives an empty list, never null, so callers can loop over the result
            // directly.
            List<PictureInfo> list = new List<PictureInfo>();
            if (pictures == null)
            {
                return list;
            }
            foreach (Entity picture in pictures)
            {
                PictureInfo info = new PictureInfo();
                info.Id = picture.GetInt("id");
                info.PicIndex = picture.GetInt("picIndex");
                // The path is the application directory, a backslash and the stored localPath. For
                // example, directory C:\App and localPath img\1.jpg give C:\App\img\1.jpg.
                info.FullPath = AppConfig.CurrentDomainDirectory + @"\" + picture.GetString("localPath");
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// 把商品转换为目标店铺（平台）的商品
        /// </summary>
        public Entity TranslateProductEntity(IDbHelper dbHelper, Entity product, int toShopId)
        {
            // A new MoveProductService is made on each call. The work runs on the caller's
            // dbHelper.
            return new MoveProductService().TranslateProductEntity(dbHelper, product, toShopId);
        }

        /// <summary>
        /// 类目销售属性编辑页面地址（属性服务提供）
        /// </summary>
        public string GetSellProUrl(int sysSortId)
        {
            // Shares GetPropertyPageUrl with the GetSortUrl code in Exc. Only the page type
            // differs: sellProperty here, property there.
            return GetPropertyPageUrl(sysSortId, "sellProperty");
        }

        private static string GetPropertyPageUrl(int sysSortId, string pageType)
        {
            // Returns an empty string, not a URL, when the category id is zero or negative or no
            // property service address is configured. Callers should treat empty as no page.
            if (sysSortId <= 0 || string.IsNullOrEmpty(WebServiceFactory.PropertyServiceUrl))
            {
                return string.Empty;
            }
            // Adds two query parameters in turn. For sortId 5 and page type property, the base
            // address gets sortId=5 and then page=property, as added by UrlUtil.AddParmToUrl.
            string url = UrlUtil.AddParmToUrl(WebServiceFactory.PropertyServiceUrl, "sortId", sysSortId.ToString());
            return UrlUtil.AddParmToUrl(url, "page", pageType);
        }

        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "GetSortUrl")
            {
                // args[0] is converted to an int category id, and the URL, empty or not, is the
                // only element returned.
                return new List<object> { GetPropertyPageUrl(DataConvert.ToInt(args[0]), "property") };
            }
            return base.Exc(excCode, args);
        }
    }
}
