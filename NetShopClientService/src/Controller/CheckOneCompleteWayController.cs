/*
 * Checks whether one product is complete for its platform. The batch data is first loaded through
 * ProductCheckService. CheckPrdComplete then finds the product's description and passes it,
 * together with its pictures and any Amazon extras, to the checker for the product's sysId.
 * Products that come back with a reason are counted.
 */
using System;
using System.Collections.Generic;

using DataUtil;
using NetShop.Client.Service;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 单个商品完整性检测Controller：读取商品及其内容、图片、店铺、亚马逊扩展信息，按商品所属平台检测
    /// </summary>
    public class CheckOneCompleteWayController : BaseController
    {
        private ProductCheckService service;

        /// <summary>
        /// 检测出不完整的商品数
        /// </summary>
        public int isUnablePrdComplete;

        public CheckOneCompleteWayController()
        {
            this.service = new ProductCheckService();
        }

        /// <summary>
        /// 读取检测所需的数据：商品、商品内容、商品图片（商品Id→图片序号→完整路径）、店铺、亚马逊商品及其保修、警告、关键词
        /// </summary>
        public void GetEntitysForPrd(List<int> lstPrdId, ref IList<Entity> productList, ref IList<Entity> contentList, ref Dictionary<int, Dictionary<int, string>> dicPicture, ref IList<Entity> shopList,
            ref IList<Entity> amazon_sp_itemList, ref IList<Entity> amazon_sp_ItemWarrantyList, ref IList<Entity> amazon_sp_itemWarningsList, ref IList<Entity> amazon_sp_itemKeyWordsList)
        {
            service.GetProductData(lstPrdId, ref productList, ref contentList, ref dicPicture, ref shopList, ref amazon_sp_itemList, ref amazon_sp_ItemWarrantyList, ref amazon_sp_itemWarningsList, ref amazon_sp_itemKeyWordsList);
        }

        /// <summary>
        /// 检测一个商品，返回不完整的原因（完整时为空）
        /// </summary>
        public string CheckPrdComplete(Entity product, IList<Entity> contentList, Dictionary<int, string> dicPicIndexAndFullPath, IList<Entity> shopList,
            Entity amazonItem, Entity amazonItemWarranty, Entity amazonItemWarnings, Entity amazonItemKeyWords)
        {
            int productId = product.GetInt("id");
            string content = null;
            // The first content row whose itemId equals the product id supplies the description.
            // If there is no such row, content stays null.
            foreach (Entity itemContent in contentList)
            {
                if (itemContent.GetInt("itemId") == productId)
                {
                    content = itemContent.GetString("content");
                    break;
                }
            }
            int sysId = product.GetInt("sysId");
            string result;
            // Amazon products use their own checker, which also takes the warranty, warnings and
            // keyword entities. Other platforms get their checker from CheckProductFactory.
            if (sysId == (int)SysInfoEnum.Amazon)
            {
                result = new CheckProductOfAmazon().CheckAll(product, amazonItem, amazonItemWarranty, amazonItemWarnings, amazonItemKeyWords, dicPicIndexAndFullPath, content, string.Empty, ",");
            }
            else
            {
                ICheckProduct checkProduct = CheckProductFactory.GetCheckProduct(sysId);
                // A sysId with no checker yields null, which counts as complete and comes back as
                // an empty string.
                result = checkProduct == null ? null : checkProduct.CheckAll(product, dicPicIndexAndFullPath, content, ",");
            }
            if (!string.IsNullOrEmpty(result))
            {
                isUnablePrdComplete++;
            }
            return result ?? string.Empty;
        }
    }
}
