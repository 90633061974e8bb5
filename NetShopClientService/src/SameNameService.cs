/*
 * Works with duplicate-product check results. chk_redundancyProduct holds one group per shared
 * name or seller code together with its productCount, and chk_sameNameProduct holds member rows
 * that link a group to sp_item records. Query methods list the current user's groups and the
 * members of one group. Delete methods mark sp_item records as deleted and, inside one
 * transaction, remove member rows and shrink or drop the group. When a group would be left with a
 * single member, the group and all its remaining members are removed, because one product no
 * longer forms a duplicate set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
using System.Data;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client.Service
{
    public class SameNameService : ProductBase
    {
        /// <summary>
        /// 根据名称或商家编码获取同名产品
        /// </summary>
        /// <param name="productName"></param>
        public void GetCheckSameNameInfo(string productName, int CheckType, ref DataTable dt_data, int selecttype)
        {
            // Results are always limited to groups of the current login user, and CheckType
            // filters on p.del.
            string where = " where p.del=" + CheckType + " and p.renrafenUserName='" + OperateUtil.LoginOnLine.CurLoginUser.UserName + "' ";
            if (!string.IsNullOrEmpty(productName))
            {
                // selecttype 0 matches on productName, and any other value matches on sellercode.
                // The same value also selects groups by IsSameNameOrSameCode, so a name search
                // only sees name groups.
                if (selecttype == 0)
                {
                    where += " and p.productName like '%" + DbUtil.OerateSpecialChar(productName) + "%'";
                }
                else { where += " and p.sellercode like '%" + DataUtil.DbUtil.OerateSpecialChar(productName) + "%'"; }
            }

            where += " and p.IsSameNameOrSameCode = " + selecttype + " order by p.shopId asc";
            string sql = @"SELECT  p.shopId,p.id,p.productName,p.productCount,p.del,s.name as shopName,p.sellerCode
                     FROM chk_redundancyProduct as p left join sys_shop as s on s.id=p.shopId";
            // The where text begins with " where" and already ends with the order by, so it is
            // simply appended after the join.
            dt_data = new EntityCustom().FindDtBySql(sql + where);
        }

        /// <summary>
        /// 根据重复产品ID获取同名产品
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dt_sameName"></param>
        public void GetCheckSameNameInfoById(string id, ref DataTable dt_sameName)
        {
            // An empty id returns at once and leaves dt_sameName as the caller passed it.
            if (string.IsNullOrEmpty(id))
            {
                return;
            }
            // The subquery finds, for each item, the lowest picIndex among pictures that have a
            // local path. Joining back on ItemId and picIndex then fetches that picture's
            // localPath as the member's image.
            string sql = "select distinct chk_sameNameProduct.*,sp_item.showUrl,sp_item.shopid,sp_pictures.localPath,sp_pictures.picIndex from chk_sameNameProduct left join sp_item on sp_item.id=chk_sameNameProduct.productId left join (select sp_pictures.ItemId,min(sp_pictures.picIndex) as picIndex  from  sp_pictures where localPath!='' group by sp_pictures.ItemId) picture on (sp_item.id = picture.ItemId) left join sp_pictures on (picture.picIndex = sp_pictures.picIndex and picture.ItemId = sp_pictures.ItemId) where chk_sameNameProduct.redundancyProductId={0}";
            dt_sameName = DbUtil.FindDtBySql(sql, id);
        }

        /// <summary>
        /// 获得第一个产品的ID
        /// </summary>
        /// <param name="rows"></param>
        /// <returns></returns>
        public int GetFirstProduct(DataRow[] rows)
        {
            string ids = string.Empty;
            foreach (DataRow row in rows)
            {
                // Collects each row's productid into a comma list; for example, ids 5, 9 and 12
                // become "5,9,12".
                ids += row["productid"].ToString() + ",";
            }
            ids = ids.TrimEnd(',');
            // No rows gives an empty list and a result of 0, the same value returned when no item
            // matches.
            if (ids.Length < 1)
            {
                return 0;
            }
            // Selects the item or items with the earliest crtDate among the given ids. When
            // several share that date, the first row returned is used.
            string sql = "select id from sp_item where id in (" + ids + ") and crtDate in (select Min(crtDate) from sp_item where id in (" + ids + "))";

            DataTable dt = new EntityCustom().FindDtBySql(sql);
            if (dt.Rows.Count > 0)
            {
                return DataConvert.ToInt(dt.Rows[0]["id"].ToString());
            }
            return 0;
        }


        /// <summary>
        /// 删除重复产品
        /// </summary>
        /// <param name="productId">产品ID</param>
        /// <param name="isDel">1：删除，2:作废删除，0:标为作废</param>
        public void DeleteProduct(int productId, int isDel)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            try
            {
                // All writes share dbHelper's transaction, so the delete mark and the upload
                // clean-up commit or roll back together.
                dbHelper.BeginTransaction();
                Entity product = new Entity("sp_item").FindByKey(productId);
                int state = product.GetInt("state");
                if (product != null)
                {
                    product["del"] = 1;
                    // isDel 0 and 2 take the same path, handing the record to SaveItemOperation
                    // with the 作废商品 operation. Only other values, such as 1, write del and
                    // modifyDate directly here.
                    if (isDel == 2 || isDel == 0)
                    {
                        SaveItemOperation(dbHelper, product, OperateUtil.ListOperationEnum.作废商品);
                    }
                    else
                    {
                        product["modifyDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        product.UpdateByKey();
                    }
                    // For state 2 the item is also pulled out of pending upload work. Its upload
                    // code is removed from operateTypes, and the matching sp_listOperation rows
                    // and product_add rows in sys_uploadTaskDetail are deleted.
                    if (state == 2)
                    {
                        if (!string.IsNullOrEmpty(product.GetString("operateTypes").Trim()))
                        {
                            // operateTypes is a "|"-separated list of codes; for example, "A|B|A"
                            // with code A removed becomes "B".
                            string[] type = product["operateTypes"].ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                            type = Array.FindAll<string>(type, delegate(string type1) { return type1 != ((int)(OperateUtil.ModifyLocalEnum.传淘宝)).ToString(); });
                            product["operateTypes"] = string.Join("|", type);
                            product.UpdateByKey();
                        }
                        new Entity("sp_listOperation", dbHelper).DeleteByWhere("itemId={0} and operationType={1}", productId, (int)OperateUtil.ModifyLocalEnum.传淘宝);
                        new Entity("sys_uploadTaskDetail", dbHelper).DeleteByWhere("dataOperateCode={0} and uploadEntityId={1}", OperateUtil.DataOperateCodeEnum.product_add.ToString(), productId);

                    }
                }
                dbHelper.Commit();
            }
            catch
            {
                // A failure is rolled back and not rethrown, so the caller gets no signal that the
                // delete did not happen.
                dbHelper.Rollback();

            }
        }

        /// <summary>
        /// 设置保留的产品
        /// </summary>
        /// <param name="prd_id"></param>
        /// <returns></returns>
        public bool SetSameNameProduct(string prd_id, ref Entity redundancyProduct)
        {
            bool saved = false;
            if (string.IsNullOrEmpty(prd_id))
            {
                return saved;
            }
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();

                Entity ent_item = new Entity("sp_item", dbHelper).FindByKey(prd_id);
                // The item's current name is compared below with the name recorded when the check
                // ran.
                string prd_name = ent_item.GetString("name").Trim();

                string where = " renrafenUserName={0} and productId={1}";
                string redundancyProductId = null;
                string sameName = null;
                // list holds this item's memberships for the current user. Only the first one
                // supplies the recorded name and the group id.
                IList<Entity> list = new Entity("chk_sameNameProduct", dbHelper).FindByWhere(where, OperateUtil.LoginOnLine.CurLoginUser.UserName, prd_id); ;
                if (list.Count > 0)
                {
                    sameName = list[0].GetString("productName").Trim();
                    redundancyProductId = list[0].GetString("redundancyProductId").Trim();
                }

                Entity ent_dnproduct = new Entity("chk_redundancyProduct", dbHelper).FindByKey(redundancyProductId);
                // If the item was renamed since the check, it no longer belongs in the group, so
                // its member rows are deleted and productCount drops by their number. For example,
                // a count of 3 with one membership becomes 2 and is saved. A count of 2 becomes 1,
                // and the whole group and its remaining members are deleted.
                if (prd_name != sameName)
                {
                    int pro_count = 0;
                    foreach (Entity ent in list)
                    {
                        pro_count++;
                        ent.DeleteByKey();
                    }
                    pro_count = ent_dnproduct.GetInt("productCount") - pro_count;
                    if (pro_count == 1)
                    {

                        ent_dnproduct.DeleteByKey();
                        IList<Entity> list_del = new Entity("chk_sameNameProduct", dbHelper).FindByWhere("redundancyProductId=" + redundancyProductId);
                        foreach (Entity ent in list_del)
                        {
                            ent.DeleteByKey();
                        }
                    }
                    else
                    {
                        ent_dnproduct["productCount"] = pro_count;
                        // redundancyProduct receives the value returned by UpdateByKey, so the
                        // caller gets the group with its new count.
                        redundancyProduct = ent_dnproduct.UpdateByKey();
                    }

                }
                else
                {
                    // If the name is unchanged, nothing is deleted and the caller gets the group
                    // as it stands.
                    redundancyProduct = ent_dnproduct;
                }
                dbHelper.Commit();
                saved = true;
            }
            catch (Exception ex)
            {
                // The transaction is rolled back and the error logged, then the exception is
                // rethrown to the caller.
                dbHelper.Rollback();
                NetShopEngine.ExceptionLog.WriteLog(ex, "删除同名商品测数据失败");
                saved = true;
                throw ex;
            }
            return saved;
        }

        /// <summary>
        /// 删除选择的同名产品
        /// </summary>
        /// <returns></returns>
        public bool DelSameNameProductList(IList<CheckPicRsltDTO> list, int isDel, ref Entity redundancyProduct)
        {
            #region 删除第一步骤
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            bool deleted;
            try
            {
                dbHelper.BeginTransaction();

                string redundancyProductId = null;
                // Each DTO names a member row (SameNameId) and its item (ProductId). The item goes
                // through the same delete marking and upload clean-up as DeleteProduct.
                foreach (CheckPicRsltDTO entDTO in list)
                {
                    Entity product = new Entity("chk_sameNameProduct", dbHelper).FindByKey(entDTO.SameNameId);
                    if (product != null)
                    {
                        // Only the group id of the last member found is kept, so all entries are
                        // expected to come from one group.
                        redundancyProductId = product.GetString("redundancyProductId");
                        product.DeleteByKey();
                    }
                    Entity dbproduct = new Entity("sp_item", dbHelper).FindByKey(entDTO.ProductId);
                    int state = dbproduct.GetInt("state");
                    if (dbproduct != null)
                    {
                        dbproduct["del"] = 1;
                        if (isDel == 2 || isDel == 0)
                        {
                            SaveItemOperation(dbHelper, dbproduct, OperateUtil.ListOperationEnum.作废商品);
                        }
                        else
                        {
                            dbproduct["modifyDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            dbproduct.UpdateByKey();
                        }
                        if (state == 2)
                        {
                            if (!string.IsNullOrEmpty(dbproduct.GetString("operateTypes").Trim()))
                            {
                                string[] type = dbproduct["operateTypes"].ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                type = Array.FindAll<string>(type, delegate(string type1) { return type1 != ((int)(OperateUtil.ModifyLocalEnum.传淘宝)).ToString(); });
                                dbproduct["operateTypes"] = string.Join("|", type);
                                dbproduct.UpdateByKey();
                            }
                            new Entity("sp_listOperation", dbHelper).DeleteByWhere("itemId={0} and operationType={1}", entDTO.ProductId, (int)OperateUtil.ModifyLocalEnum.传淘宝);
                            new Entity("sys_uploadTaskDetail", dbHelper).DeleteByWhere("dataOperateCode={0} and uploadEntityId={1}", OperateUtil.DataOperateCodeEnum.product_add.ToString(), entDTO.ProductId);
                        }

                    }
                }
                Entity dnproduct = new Entity("chk_redundancyProduct", dbHelper).FindByKey(redundancyProductId);
                if (dnproduct != null)
                {
                    // The new count is productCount minus the number of entries, whether or not
                    // each member row was found. For example, 5 - 2 = 3 saves the new count. 3 - 2
                    // = 1 deletes the group and its last member rows. 2 - 2 = 0 deletes only the
                    // group.
                    int pro_count = dnproduct.GetInt("productCount") - list.Count;
                    if (pro_count == 1)
                    {
                        IList<Entity> list_del = new Entity("chk_sameNameProduct", dbHelper).FindByWhere("redundancyProductId=" + redundancyProductId);
                        foreach (Entity ent in list_del)
                        {
                            ent.DeleteByKey();
                        }
                        dnproduct.DeleteByKey();
                    }
                    else
                    {
                        dnproduct["productCount"] = pro_count;
                        if (pro_count == 0)
                        {
                            dnproduct.DeleteByKey();
                        }
                        else
                        {
                            redundancyProduct = dnproduct.UpdateByKey();
                        }
                    }
                }
                dbHelper.Commit();
                deleted = true;
            }
            catch (Exception ex)
            {
                // Failures are logged and rolled back, and the method returns false instead of
                // throwing.
                NetShopEngine.ExceptionLog.WriteLog(ex, "删除同名商品测数据失败");
                dbHelper.Rollback();
                deleted = false;
            }
            #endregion
            return deleted;
        }

        /// <summary>
        /// 查询产品信息
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="sp_item"></param>
        public void GetProductInfo(string itemId, ref Entity sp_item)
        {
            // sp_item is set to whatever FindByKey returns for itemId.
            sp_item = new Entity("sp_item").FindByKey(itemId);
        }
    }
}
