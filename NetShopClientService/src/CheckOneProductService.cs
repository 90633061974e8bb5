/*
 * Looks up an item's content and item records, and stores picture-check results for a product in
 * chk_shopProduct. ToIdLiteral turns the item id text into a plain integer literal that the other
 * two methods splice into where clauses. SaveProductPicInfo counts the PictureState values of each
 * inner list. Then, inside one transaction on a single IDbHelper, it either writes those counts
 * onto every chk_shopProduct row for the product or deletes those rows when there is nothing to
 * count.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client.Service
{
    public class CheckOneProductService
    {
        /// <summary>
        /// Both ref arguments are replaced: sp_itemContent with the first sp_itemContent row whose
        /// itemId matches, and sp_item with the sp_item row found by key. A non-numeric itemId
        /// throws from ToIdLiteral before either lookup runs.
        /// </summary>
        public void GetItemContentByID(string itemId, ref Entity sp_itemContent, ref Entity sp_item)
        {
            sp_itemContent = new Entity("sp_itemContent").GetFirstByWhere("itemId=" + ToIdLiteral(itemId));
            sp_item = new Entity("sp_item").FindByKey(itemId);
        }

        /// <summary>
        /// Parses with NumberStyles.Integer, so surrounding spaces are dropped and a leading sign
        /// is kept. For example, " 42 " becomes "42" and "-7" stays "-7", while "12a" or a value
        /// outside the long range throws ArgumentException. The returned text holds only digits and
        /// an optional minus sign.
        /// </summary>
        private static string ToIdLiteral(string itemId)
        {
            long value;
            if (!long.TryParse(itemId, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw new ArgumentException("itemId must be a number", "itemId");
            }
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns true after the commit; any failure is rolled back, logged and rethrown, so false
        /// is never returned. Every inner list targets the same productId rows. With several
        /// non-empty lists, the counts of the last one remain, and an empty inner list deletes the
        /// rows even if an earlier list updated them.
        /// </summary>
        public bool SaveProductPicInfo(string itemId, IList<IList<ProductCheckPicUrlDTO>> listCount, ref Entity shopProduct)
        {
            bool isSuccess = false;
            IList<ProductCheckPicUrlDTO> lstalldtolog = new List<ProductCheckPicUrlDTO>();
            IDbHelper idb = DbHelperFactory.GetDbHelper();
            idb.BeginTransaction();
            try
            {
                // Called inside the try so that a non-numeric id also goes through the rollback
                // and logging path.
                string itemIdLiteral = ToIdLiteral(itemId);
                if (listCount.Count > 0)
                {
                    foreach (var lstitem in listCount)
                    {
                        if (lstitem.Count > 0)
                        {
                            int validCount = 0;//有效
                            int notExistCount = 0;//图片不存在
                            int empityCount = 0;//未设置
                            int noPictureCount = 0;//不存在
                            foreach (var item in lstitem)
                            {
                                lstalldtolog.Add(item);
                                // Worked example: states 1, 1, 2, 4, 9 give valid 2, notExist 1,
                                // empty 0, noPicture 1; a state outside 1 to 4 is not counted.
                                switch (item.PictureState)
                                {
                                    case 1:
                                        validCount++;
                                        break;
                                    case 2:
                                        notExistCount++;
                                        break;
                                    case 3:
                                        empityCount++;
                                        break;
                                    case 4:
                                        noPictureCount++;
                                        break;
                                }
                            }
                            // Built with idb so the lookup and the updates below run inside the
                            // transaction begun above.
                            IList<Entity> lstShopProduct = new Entity("chk_shopProduct", idb).FindByWhere("productId=" + itemIdLiteral);
                            foreach (Entity etShopProduct in lstShopProduct)
                            {
                                etShopProduct["validCount"] = validCount;
                                etShopProduct["notExistCount"] = notExistCount;
                                etShopProduct["empityCount"] = empityCount;
                                etShopProduct["noPictureCount"] = noPictureCount;
                                etShopProduct["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                // shopProduct ends up holding the result of the last UpdateByKey
                                // call; if no row matches, it keeps the value the caller passed
                                // in.
                                shopProduct = etShopProduct.UpdateByKey();
                            }
                        }
                        else
                        {
                            // An empty inner list removes the product's check rows instead of
                            // writing zero counts.
                            IList<Entity> lstShopProduct = new Entity("chk_shopProduct", idb).FindByWhere("productId=" + itemIdLiteral);
                            foreach (Entity etShopProduct in lstShopProduct)
                            {
                                etShopProduct.DeleteByKey();
                            }
                        }
                    }
                }
                else
                {
                    // With no lists at all, the product's check rows are deleted as well.
                    IList<Entity> lstShopProduct = new Entity("chk_shopProduct", idb).FindByWhere("productId=" + itemIdLiteral);
                    foreach (Entity etShopProduct in lstShopProduct)
                    {
                        etShopProduct.DeleteByKey();
                    }
                }
                idb.Commit();
                isSuccess = true;
            }
            catch (Exception ex)
            {
                idb.Rollback();
                ExceptionLog.WriteLog(ex, "保存商品检测图片失败");
                throw ex;
            }
            return isSuccess;
        }
    }
}
