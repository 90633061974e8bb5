using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 亚马逊商品列表Controller
    /// </summary>
    public class AmazonProductListController : BaseController
    {
        private AmazonProductListService service;

        public AmazonProductListController()
        {
            this.service = new AmazonProductListService();
        }

        public DataTable GetSelectSortColunms(string controlName, string fileName, ref int gridViewId)
        {
            return service.GetSelectSortColunms(controlName, fileName, ref gridViewId);
        }

        public IList<Entity> GetEntSpItemList(int shopId)
        {
            return service.GetEntSpItemList(shopId);
        }

        public void UpdataASIN(Dictionary<string, string> dicCodeAndASIN, int shopId)
        {
            service.UpdataASIN(dicCodeAndASIN, shopId);
        }

        public Dictionary<int, EntityCustom> GetSelectedPrdInfo(List<int> lstPrdIds, int sysId)
        {
            return service.GetSelectedPrdInfo(lstPrdIds, sysId);
        }

        public void SaveSpPic(int itemId, string url)
        {
            service.SaveSpPic(itemId, url);
        }
    }
}
