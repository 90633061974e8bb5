/*
 * Changes a product's name or seller code in sp_item and detaches the product from its
 * duplicate-check group. Each Save method updates sp_item through SaveItemOperation, deletes the
 * product's chk_sameNameProduct link, lowers productCount on its chk_redundancyProduct group, and
 * dissolves the group once only one product remains, all in one transaction. CheckName and
 * CheckSellerCode count other sp_item rows that already use a value, and both overwrite the shared
 * dt and sqlStr fields on every call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;

namespace NetShop.Client.Service
{
    public class ChangeNameService : ProductBase
    {
        /// <summary>
        /// dt and sqlStr hold only the most recent Check query and its result; each Check call
        /// assigns both before reading them.
        /// </summary>
        private DataTable dt = new DataTable();
        private string sqlStr;

        /// <summary>
        /// id is the chk_sameNameProduct key and itemId the sp_item key; ent receives the updated
        /// group only when the group survives, and on failure the exception is rethrown after
        /// rollback, so a returned value is true.
        /// </summary>
        public bool SaveProductName(string id, string itemId,string prd_name, ref Entity ent)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            bool res = true;
            dbHelper.BeginTransaction();
            try
            {
                //保存sp_item
                Entity entItem = new Entity("sp_item", dbHelper).FindByKey(itemId);
                // A missing sp_item row skips the rename, but the group detachment below still
                // runs.
                if (entItem != null)
                {
                    entItem["name"] = prd_name;
                    SaveItemOperation(dbHelper, entItem, ListOperationEnum.IOUpdate);
                }

                //删除redundancyproduct关系，受影响的冗余组更名不在影响范围
                string redundancyProductId = null;
                Entity entSameNameProduct = new Entity("chk_sameNameProduct", dbHelper).FindByKey(id);
                if (entSameNameProduct != null)
                {
                    redundancyProductId = entSameNameProduct.GetString("redundancyProductId");
                    entSameNameProduct.DeleteByKey();
                }
              
                //如果单个redundancy上已经没有商品了，将这个冗余组删除。
                Entity entRedundancyProduct = new Entity("chk_redundancyProduct", dbHelper).FindByKey(redundancyProductId);             
                if (entRedundancyProduct != null)
                {                   
                    // Example: a group of 3 drops to 2 and is kept with productCount 2; a group of
                    // 2 drops to 1 and is dissolved.
                    int productCount = entRedundancyProduct.GetInt("productCount")-1;
                    entRedundancyProduct["productCount"] = productCount.ToString();
                    // A group with one product left is no longer a set of duplicates, so its
                    // remaining links and the group row are deleted.
                    if (productCount == 1) //当冗余组只剩一个商品时，清除该冗余组
                    {
                        // The detached product's own link was deleted above, so this finds only
                        // the remaining members.
                        IList<Entity> sameNameProducts = new Entity("chk_sameNameProduct", dbHelper).FindByWhere("redundancyProductId=" + redundancyProductId);
                        foreach (Entity sameNameProduct in sameNameProducts)
                        {
                            sameNameProduct.DeleteByKey();
                        }
                        entRedundancyProduct.DeleteByKey();
                    }
                    else
                    {
                        entRedundancyProduct["productCount"] = productCount;
                        ent = entRedundancyProduct.UpdateByKey();
                    }    
                }
                // Commit makes the sp_item change and the group changes visible together.
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                res = false;
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex,"商品更名失败");
                throw ex;
            }
            return res;
        }

       /// <summary>
        /// 检查商品名称是否可用
       /// </summary>
       /// <param name="itemId"></param>
       /// <param name="prd_name"></param>
       /// <returns></returns>
        public int CheckName(string itemId, string prd_name)
        {
            // Products are excluded by their own id, so a product keeping its current name does
            // not count against itself; a result of 0 means the name is free.
            sqlStr = "select id from sp_item where name={0} and id<>{1}";
            dt = DbUtil.FindDtBySql(sqlStr, prd_name, itemId);
            return dt.Rows.Count;
        }

         /// <summary>
         /// Returns how many other sp_item rows already use this seller code; 0 means it is free,
         /// matching CheckName.
         /// </summary>
         public int CheckSellerCode(string itemId, string prd_sellerCode)
        {
            sqlStr = "select id from sp_item where code={0} and id<>{1}";
            dt = DbUtil.FindDtBySql(sqlStr, prd_sellerCode, itemId);
            return dt.Rows.Count;
        }

        /// <summary>
        /// Follows the same steps as SaveProductName but writes the Code column, detaching the
        /// product from its group in the same way.
        /// </summary>
        public bool SaveProductSellerCode(string id, string itemId, string prd_sellerCode, ref Entity ent)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            bool res = true;
            dbHelper.BeginTransaction();
            try
            {
                //保存sp_item
                Entity entItem = new Entity("sp_item", dbHelper).FindByKey(itemId);
                if (entItem != null)
                {
                    // The seller code is stored in the sp_item Code column, which CheckSellerCode
                    // queries as code.
                    entItem["Code"] = prd_sellerCode;
                    SaveItemOperation(dbHelper, entItem, ListOperationEnum.IOUpdate);
                }

                //删除redundancyproduct关系，受影响的冗余组更名不在影响范围
                string redundancyProductId = null;
                Entity entSameNameProduct = new Entity("chk_sameNameProduct", dbHelper).FindByKey(id);
                if (entSameNameProduct != null)
                {
                    redundancyProductId = entSameNameProduct.GetString("redundancyProductId");
                    entSameNameProduct.DeleteByKey();
                }

                //如果单个redundancy上已经没有商品了，将这个冗余组删除。
                Entity entRedundancyProduct = new Entity("chk_redundancyProduct", dbHelper).FindByKey(redundancyProductId);
                if (entRedundancyProduct != null)
                {
                    int productCount = entRedundancyProduct.GetInt("productCount") - 1;
                    entRedundancyProduct["productCount"] = productCount.ToString();
                    if (productCount == 1) //当冗余组只剩一个商品时，清除该冗余组
                    {
                        IList<Entity> sameNameProducts = new Entity("chk_sameNameProduct", dbHelper).FindByWhere("redundancyProductId=" + redundancyProductId);
                        foreach (Entity sameNameProduct in sameNameProducts)
                        {
                            sameNameProduct.DeleteByKey();
                        }
                        entRedundancyProduct.DeleteByKey();
                    }
                    else
                    {
                        entRedundancyProduct["productCount"] = productCount;
                        ent = entRedundancyProduct.UpdateByKey();
                    }
                }
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                res = false;
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex, "商品更名失败");
                throw ex;
            }
            return res;
        }
    }
}
