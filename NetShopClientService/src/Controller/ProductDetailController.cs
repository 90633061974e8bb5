/*
 * Handles product detail work for a shop: after-sale templates, default values, a string-to-string
 * lookup, and inserting or updating a product or template. Each call goes unchanged to one
 * ProductDetailService created with the controller. The writes take an IDbHelper from the caller,
 * so the caller owns the transaction and decides when it is committed.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 淘宝、拍拍商品详情Controller
    /// </summary>
    public class ProductDetailController : ProductBaseController
    {
        /// <summary>
        /// The constructor creates this one instance, so it is never null, and every method below
        /// passes its call through it.
        /// </summary>
        private ProductDetailService service;

        public ProductDetailController()
        {
            this.service = new ProductDetailService();
        }

        public DataTable GetAfterSaleTemplate(int shopId)
        {
            return service.GetAfterSaleTemplate(shopId);
        }

        public Dictionary<string, string> GetDicFPAndBX()
        {
            return service.GetDicFPAndBX();
        }

        public Entity GetDefaultValue(int shopId)
        {
            return service.GetDefaultValue(shopId);
        }

        /// <summary>
        /// Passes isTmp, the shop sort id-to-name map and the picture list to the service
        /// unchanged, and returns the service's int as is.
        /// </summary>
        public int Insert(IDbHelper dbHelper, bool isTmp, Entity entity, Dictionary<int, string> dicShopSortIdAndName, List<PictureInfo> lstPictureInfo)
        {
            return service.Insert(dbHelper, isTmp, entity, dicShopSortIdAndName, lstPictureInfo);
        }

        /// <summary>
        /// Works like Insert but also passes itemIdForKc, so the service can create its extra item
        /// in the same caller-owned transaction.
        /// </summary>
        public int InsertAndCreateKcItem(IDbHelper dbHelper, bool isTmp, string itemIdForKc, Entity entity, Dictionary<int, string> dicShopSortIdAndName, List<PictureInfo> lstPictureInfo)
        {
            return service.InsertAndCreateKcItem(dbHelper, isTmp, itemIdForKc, entity, dicShopSortIdAndName, lstPictureInfo);
        }

        public void Update(IDbHelper dbHelper, bool isTmp, Entity entity, Dictionary<int, string> dicShopSortIdAndName, List<PictureInfo> lstPictureInfo)
        {
            service.Update(dbHelper, isTmp, entity, dicShopSortIdAndName, lstPictureInfo);
        }
    }
}
