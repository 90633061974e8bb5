/*
 * A pass-through controller that loads, inserts and updates an Amazon product or template. The
 * data is spread over several entities (item, content, Amazon item, warranty, warnings, keywords).
 * The isTmp flag picks product or template storage in the service. Insert and Update take the
 * caller's IDbHelper and hand it to the service unchanged. Picture rows are turned into
 * PictureInfo objects only on the load path.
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
    /// 亚马逊商品详情Controller
    /// </summary>
    public class AmazonProductDetailController : BaseController
    {
        private AmazonProductBaseService service;

        public AmazonProductDetailController()
        {
            this.service = new AmazonProductBaseService();
        }

        /// <summary>
        /// 获取商品或者模板信息，图片以 PictureInfo 返回（完整路径为程序目录加图片的本地路径）
        /// </summary>
        public void GetPrdOrTmpInfo(bool isTmp, int itemId, ref Entity sp_item, ref Entity sp_itemContent, ref Entity amazon_sp_item, ref Entity amazon_sp_ItemWarranty, ref Entity amazon_sp_itemWarnings, ref Entity amazon_sp_itemKeyWords, ref List<PictureInfo> lstPictureInfo)
        {
            // The service fills this through its ref parameter; it starts as null so that nothing
            // left over from the caller is passed in.
            IList<Entity> listSp_pictures = null;
            service.GetPrdOrTmpInfo(isTmp, itemId, ref sp_item, ref sp_itemContent, ref amazon_sp_item, ref amazon_sp_ItemWarranty, ref amazon_sp_itemWarnings, ref amazon_sp_itemKeyWords, ref listSp_pictures);
            // Converts the raw picture entities into the PictureInfo list that is returned to the
            // caller.
            lstPictureInfo = ProductBaseController.ToPictureInfo(listSp_pictures);
        }

        /// <summary>
        /// Same load without picture conversion, for callers that only need the entities.
        /// </summary>
        public void GetPrdOrTmpInfoEntity(bool isTmp, int itemId, ref Entity sp_item, ref Entity sp_itemContent, ref Entity amazon_sp_item, ref Entity amazon_sp_ItemWarranty, ref Entity amazon_sp_itemWarnings, ref Entity amazon_sp_itemKeyWords)
        {
            service.GetPrdOrTmpInfoEntity(isTmp, itemId, ref sp_item, ref sp_itemContent, ref amazon_sp_item, ref amazon_sp_ItemWarranty, ref amazon_sp_itemWarnings, ref amazon_sp_itemKeyWords);
        }

        public int Insert(IDbHelper dbHelper, bool isTmp, string itemIdForKc, int shopId,
            Entity sp_item, Entity sp_itemContent, Entity amazon_sp_item, Entity amazon_sp_ItemWarranty, Entity amazon_sp_itemWarnings, Entity amazon_sp_itemKeyWords, IList<Entity> listSysSort, List<PictureInfo> lstPictureInfo)
        {
            // Returns the service's int result unchanged.
            return service.Insert(dbHelper, isTmp, itemIdForKc, shopId, sp_item, sp_itemContent, amazon_sp_item, amazon_sp_ItemWarranty, amazon_sp_itemWarnings, amazon_sp_itemKeyWords, listSysSort, lstPictureInfo);
        }

        public void Update(IDbHelper dbHelper, bool isTmp, int itemId,
            Entity sp_item, Entity sp_itemContent, Entity amazon_sp_item, Entity amazon_sp_ItemWarranty, Entity amazon_sp_itemWarnings, Entity amazon_sp_itemKeyWords, IList<Entity> listSysSort, List<PictureInfo> lstPictureInfo)
        {
            service.Update(dbHelper, isTmp, itemId, sp_item, sp_itemContent, amazon_sp_item, amazon_sp_ItemWarranty, amazon_sp_itemWarnings, amazon_sp_itemKeyWords, listSysSort, lstPictureInfo);
        }
    }
}
