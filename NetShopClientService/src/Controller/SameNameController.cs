/*
 * Handles duplicate products by handing lookups and deletes to SameNameService. It turns the
 * service's ref parameters into out parameters that start as null.
 * DeleteAllSameNameOrSameCodeProduct combines these calls to keep one product from a duplicate
 * group and delete the rest.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using Renrafen.CommonUtil;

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

        public void GetProductInfo(string itemId, out Entity sp_item)
        {
            // Set to null first so the out parameter has a value even if the service leaves it
            // alone.
            sp_item = null;
            service.GetProductInfo(itemId, ref sp_item);
        }

        public bool DelSameNameProductList(IList<CheckPicRsltDTO> list, int isDel, out Entity redundancyProduct)
        {
            redundancyProduct = null;
            return service.DelSameNameProductList(list, isDel, ref redundancyProduct);
        }

        public void GetCheckSameNameInfo(string productName, int CheckType, out DataTable dt_data, int selecttype)
        {
            dt_data = null;
            service.GetCheckSameNameInfo(productName, CheckType, ref dt_data, selecttype);
        }

        public void DeleteProduct(int productId, int isDel)
        {
            service.DeleteProduct(productId, isDel);
        }
    

        /// <summary>
        /// 一组重复商品的明细
        /// </summary>
        public void GetCheckSameNameInfoByID(string redundancyProductId, ref DataTable dt_sameName)
        {
            service.GetCheckSameNameInfoById(redundancyProductId, ref dt_sameName);
        }

        /// <summary>
        /// 一组重复商品只保留最早创建的一个，其余删除
        /// </summary>
        public void DeleteAllSameNameOrSameCodeProduct(string redundancyProductId, int isDel)
        {
            // Starts as null, so if the service does not fill a table the method returns without
            // deleting anything.
            DataTable dtSameName = null;
            service.GetCheckSameNameInfoById(redundancyProductId, ref dtSameName);
            if (dtSameName == null)
            {
                return;
            }
            // GetFirstProduct picks the id to keep from all the rows, and every row with a
            // different productId is deleted using the same isDel. For example, rows 3, 8 and 9
            // with keepId 3 delete 8 and 9. If keepId matches no row, every row is deleted.
            int keepId = service.GetFirstProduct(dtSameName.Select());
            foreach (DataRow row in dtSameName.Rows)
            {
                int productId = DataConvert.ToInt(row["productId"]);
                if (productId != keepId)
                {
                    service.DeleteProduct(productId, isDel);
                }
            }
        }
    }
}
