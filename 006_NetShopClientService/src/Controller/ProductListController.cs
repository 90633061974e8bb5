using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 商品列表Controller
    /// </summary>
    public class ProductListController : BaseController
    {
        private ProductListService service;

        public ProductListController()
        {
            this.service = new ProductListService();
        }

        public Entity GetFoodSecurity(bool isTmp, int itemid)
        {
            return service.GetFoodSecurity(isTmp, itemid);
        }

        public Entity GetItem(int itemId)
        {
            return service.GetItem(itemId);
        }

        public IList<Entity> GetAssociatedPrds(int itemid, string code)
        {
            return service.GetAssociatedPrds(itemid, code);
        }

        public IList<Entity> GetQQItemIdsList(int parentId, ListOperationEnum listOperationEnum)
        {
            return service.GetQQItemIdsList(parentId, listOperationEnum);
        }

        public IList<Entity> GetQQItemIdsList(int parentId)
        {
            return service.GetQQItemIdsList(parentId);
        }

        public bool SaveItemContent(int itemId, string itemContent)
        {
            return service.SaveItemContent(itemId, itemContent);
        }

        public IList<int> GetChildItemID(int parentid)
        {
            return service.GetChildItemID(parentid);
        }

        public DataTable GetSelectSortColunms(string controlName, string fileName, ref int gridViewId)
        {
            return service.GetSelectSortColunms(controlName, fileName, ref gridViewId);
        }

        public string GetUrl(int sysId, string itemId)
        {
            return service.GetUrl(sysId, itemId);
        }

        public Dictionary<int, Entity> GetSelectedPrdInfo(List<int> lstPrdIds, int sysId)
        {
            return service.GetSelectedPrdInfo(lstPrdIds, sysId);
        }

        public IList<EntityCustom> SearchAssociatedPrds(int currentItemId, int currentSortId, int currentSysId, int currentShopId, int selectedShopId, string searchName, string searchCode)
        {
            return service.SearchAssociatedPrds(currentItemId, currentSortId, currentSysId, currentShopId, selectedShopId, searchName, searchCode);
        }
    }
}
