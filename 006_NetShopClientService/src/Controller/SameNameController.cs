using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 重复商品Controller
    /// </summary>
    public class SameNameController : BaseController
    {
        private SameNameService service;

        public SameNameController()
        {
            this.service = new SameNameService();
        }

        public bool SetSameNameProduct(string prd_id, ref Entity redundancyProduct)
        {
            return service.SetSameNameProduct(prd_id, ref redundancyProduct);
        }

        public void GetProductInfo(string itemId, ref Entity sp_item)
        {
            service.GetProductInfo(itemId, ref sp_item);
        }

        public bool DelSameNameProductList(IList<CheckPicRsltDTO> list, int isDel, ref Entity redundancyProduct)
        {
            return service.DelSameNameProductList(list, isDel, ref redundancyProduct);
        }

        public void GetCheckSameNameInfo(string productName, int CheckType, ref DataTable dt_data, int selecttype)
        {
            service.GetCheckSameNameInfo(productName, CheckType, ref dt_data, selecttype);
        }

        public void DeleteProduct(int productId, int isDel)
        {
            service.DeleteProduct(productId, isDel);
        }
    }
}
