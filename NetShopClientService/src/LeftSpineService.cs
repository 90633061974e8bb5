/*
 * Serves shop and item data for the logged-in user: it lists that user's shops, lists a shop's
 * items filtered by product state and seller category, counts items, and deletes a shop together
 * with every row that refers to it. DeleteShop runs all its deletes in one transaction on a helper
 * from DbHelperFactory. Before committing, it also removes the shop's id from the platform's
 * auto-download-order user config. Only after the commit does it remove the shop's picture folder.
 * AmazonProductDetailService recomputes an upload task's overall state from its detail-list rows,
 * taking the first state by fixed priority that has any rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataUtil;
using System.Data;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using NetShopEngine;
using System.IO;

namespace NetShop.Client.Service
{
    public class LeftSpineService : BaseService
    {
        /// <summary>
        /// Returns the logged-in user's shops that are not deleted, with the default shop first
        /// (isDefault desc) and the rest by ascending id; the user name is trimmed before it is
        /// matched against renrafenUserName.
        /// </summary>
        public DataTable GetShopDt()
        {
            // With no logged-in user there is no name to filter on, so null is returned instead of
            // an empty table, and callers must handle null.
            if (LoginOnLine.CurLoginUser == null)
            {
                return null;
            }
            return DbUtil.FindDtBySql("select * from sys_shop where isDelete=0 and renrafenUserName={0} order by isDefault desc,id asc", LoginOnLine.CurLoginUser.UserName.Trim());
        }

        /// <summary>
        /// Uses the same filter as GetShopDt plus isDefault=1, so only rows flagged as default come
        /// back; it reads CurLoginUser without a null check, so a logged-in user is a precondition.
        /// </summary>
        public DataTable GetDefaultShopDt()
        {
            return DbUtil.FindDtBySql("select * from sys_shop where isDelete=0 and isDefault=1 and renrafenUserName={0}", LoginOnLine.CurLoginUser.UserName.Trim());
        }

        /// <summary>
        /// Removes a shop and every row tied to it. It returns false after a rollback if any
        /// database step throws, and true otherwise; a failure deleting the picture folder is only
        /// logged and still returns true.
        /// </summary>
        public bool DeleteShop(int shopId)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            // These strings are subqueries that are not run on their own; they are embedded in IN
            // (...) clauses below, so child rows are found through their parent rows' ids.
            string itemIdsBetweenShop = "select id from sp_item where shopId=" + shopId;
            string mb_itemIdsBetweenShop = "select id from mb_item where shopId=" + shopId;
            string qq_itemIdsBetweenShop = "select id from qq_item where shopId=" + shopId;
            string taskIdsBetweenShop = "select id from sys_downloadTask where shopId=" + shopId;
            string orderIdsBetweenShop = "select id from bill_order where shopId=" + shopId;
            string sendGoodsOption = "select bill_sendGoodsOperation_id from bill_sendGoodsRelOrder r left join bill_order o on r.bill_order_id=o.id where shopId=" + shopId;
            string cpItemIdsBetweenShop = "select id from cp_item where shopId=" + shopId;
            try
            {
                //删除本地操作过的影响
                dbHelper.BeginTransaction();
                // Child rows of sp_item must be deleted before sp_item itself: each IN subquery
                // selects sp_item ids by shopId, so once sp_item is emptied for this shop these
                // deletes would match nothing and the child rows would remain.
                DbUtil.GetObjectBySql(dbHelper, "delete from sp_itemContent where itemId in(" + itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from sp_customProperty where itemId in(" + itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from sp_customPropertyValue where itemId in(" + itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from chk_productValid where productId in(" + itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from chk_sameNameProduct where productId in(" + itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from sp_item where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from sys_shopShip where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from sys_shopDefaultValue where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from sp_listOperation where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from sp_property where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from sp_sellProperty where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from sp_shopSort where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from sp_sysSort where shopId={0}", shopId);

                DbUtil.GetObjectBySql(dbHelper, "delete from chk_redundancyProduct where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from chk_shopProduct where shopId={0}", shopId);

                // The qq_ child tables are keyed by qq_item id, so they go before qq_item.
                DbUtil.GetObjectBySql(dbHelper, "delete from qq_itemDetail where itemId in(" + qq_itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from qq_itemPic where itemId in(" + qq_itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from qq_itemProperty where itemId in(" + qq_itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from qq_itemSellerSort where itemId in(" + qq_itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from qq_itemStock where itemId in(" + qq_itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from qq_sellProperty where itemId in(" + qq_itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from qq_item where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from qq_precedence where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from qq_stockInfo where shopId={0}", shopId);

                // The mb_ tables follow the same order as the sp_ and qq_ tables: child rows go
                // first, then the item rows.
                DbUtil.GetObjectBySql(dbHelper, "delete from mb_itemContent where itemId in(" + mb_itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from mb_customProperty where itemId in(" + mb_itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from mb_customPropertyValue where itemId in(" + mb_itemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from mb_item where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from mb_property where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from mb_sellProperty where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from mb_shopSort where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from mb_sysSort where shopId={0}", shopId);

                // bill_sendGoodsOperation must go first, because its ids are found by joining
                // bill_sendGoodsRelOrder to bill_order; deleting the relation rows or the orders
                // first would leave these operation rows unmatched.
                DbUtil.GetObjectBySql(dbHelper, "delete from bill_sendGoodsOperation where id in(" + sendGoodsOption + ")", null);
                // The order's child tables are cleared through the bill_order ids, and bill_order
                // itself is deleted last in this group.
                DbUtil.GetObjectBySql(dbHelper, "delete from bill_sendGoodsRelOrder where bill_order_id in(" + orderIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from bill_orderProduct where bill_order_id in(" + orderIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from bill_refundment where bill_order_id in(" + orderIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from bill_remarkOperation where bill_order_id in(" + orderIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from bill_order where shopId={0}", shopId);


                // sys_downloadTaskCondition is matched through sys_downloadTask ids, so it has to
                // come before the sys_downloadTask delete.
                DbUtil.GetObjectBySql(dbHelper, "delete from sys_downloadTaskCondition where downloadTaskId in(" + taskIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from sys_downloadTaskDetail where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from sys_downloadTask where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from sys_uploadTaskDetail where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from sys_shopSynch where shopId={0}", shopId);
                // Per-shop user config entries store the shop id as text in configKey, which is
                // why shopId is passed through ToString().
                DbUtil.GetObjectBySql(dbHelper, "delete from sys_userconfig where sectiongroup='NetShopClient' and sectionName='invoiceTmp' and configKey={0}", shopId.ToString());
                DbUtil.GetObjectBySql(dbHelper, "delete from sys_userconfig where sectiongroup='NetShopClient' and sectionName='PostAndCheckInvoice' and configKey={0}", shopId.ToString());

                // sysId must be read before sys_shop is deleted, because it drives the config
                // cleanup below; if the shop row is not found, sysId stays 0 and is compared with
                // SysInfoEnum.无.
                int sysId = 0;
                Entity ent_shop = new Entity("sys_shop").FindByKey(shopId);
                if (ent_shop != null)
                {
                    sysId = ent_shop.GetInt("sysId");
                }
                DbUtil.GetObjectBySql(dbHelper, "delete from sys_shop where id={0}", shopId);

                // cp_pic and cp_sellproPic are matched through cp_item ids, so they are deleted
                // before cp_item.
                DbUtil.GetObjectBySql(dbHelper, "delete from cp_pic where cpitemid in(" + cpItemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from cp_sellproPic where cpitemid in(" + cpItemIdsBetweenShop + ")", null);
                DbUtil.GetObjectBySql(dbHelper, "delete from cp_item where shopId={0}", shopId);
                DbUtil.GetObjectBySql(dbHelper, "delete from cp_Brand where shopId={0}", shopId);

                // The auto-download config cleanup runs only when sysId differs from
                // SysInfoEnum.无.
                if (sysId != (int)SysInfoEnum.无)
                {
                    // Maps sysId to the section name that keys this platform's user config; a
                    // sysId that matches none of the branches keeps this initial value.
                    string sysName = "taobao";
                    //淘宝
                    if (sysId == (int)SysInfoEnum.Taobao)
                    {
                        sysName = "taobao";
                    }
                    //QQ
                    else if (sysId == (int)SysInfoEnum.ObdeVio)
                    {
                        sysName = "obdevio";
                    }
                    //拍拍
                    else if (sysId == (int)SysInfoEnum.Ralsavel)
                    {
                        sysName = "ralsavel";
                    }
                    //亚马逊
                    else if (sysId == (int)SysInfoEnum.Amazon)
                    {
                        sysName = "amazon";
                    }
                    else if (sysId == (int)SysInfoEnum.Pinju)
                    {
                        sysName = "pinju";
                    }
                    // The config value is a comma-separated list of shop ids, and it is rebuilt
                    // from GetShopList, so the new order follows that list rather than the old
                    // config. Example: config "3,5,7", deleting shop 5, with shops 3 and 7 on this
                    // platform listed in that order, gives "3,7".
                    ShopService ss = new ShopService();
                    string userconfig = ss.GetUserConfig(sysName, "AutoDownloadOrder", "Shops");
                    BaseService baseService = new BaseService();
                    IList<Entity> list = baseService.GetShopList();
                    string[] shopIds = userconfig.Split(new char[] { ',' });
                    string newShopIds = string.Empty;

                    if (shopIds.Length > 0)
                    {
                        foreach (Entity ent in list)
                        {
                            foreach (string shopId1 in shopIds)
                            {
                                // A config id is kept only when it equals the shop's id string
                                // exactly, is not the deleted shop, and belongs to a shop with the
                                // same sysId. An id with no matching shop is dropped, and an id
                                // listed twice in the config is appended once per occurrence.
                                if (ent.GetString("id") == shopId1 && shopId1.Trim() != shopId.ToString().Trim() && ent.GetInt("sysId") == sysId)
                                {
                                    if (string.IsNullOrEmpty(newShopIds))
                                    {
                                        newShopIds = shopId1;
                                    }
                                    else
                                    {
                                        newShopIds = newShopIds + "," + shopId1;
                                    }
                                }
                            }
                        }
                    }
                    // When no id survives, the literal "-1" is stored in place of an empty value.
                    if (string.IsNullOrEmpty(newShopIds))
                    {
                        newShopIds = "-1";
                    }
                    ss.SetUserConfig(sysName, "AutoDownloadOrder", "Shops", newShopIds);
                }
                // Commit is reached only after every delete and the config update have run without
                // throwing.
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                // Any exception undoes every delete in the transaction, logs only the message and
                // returns false, so the picture folder is never touched on this path.
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex.Message);
                return false;
            }
            //删除该店铺下的图片
            try
            {
                // Pictures live under pic\<trimmed user name>\<shopId> in the application
                // directory. The delete is recursive and runs after the commit, so a failure here
                // cannot undo the database removal.
                string dir = AppConfig.CurrentDomainDirectory + "pic\\" + LoginOnLine.CurLoginUser.UserName.Trim() + "\\" + shopId;
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            return true;
        }
        
        /// <summary>
        /// 获得树状商品列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetPrdInfo(DTO.NodeInfoDTO nodeInfoDTO)
        {
            // Builds the WHERE text for sp_item. It is always limited to the shop, then narrowed
            // by ProductState either to items that are not deleted (del=0) with one fixed state
            // code, or to del=1 items for AllRec; All, and any value not listed, adds no further
            // filter.
            string where = string.Format("shopId={0} ",nodeInfoDTO.ShopId);
            switch (nodeInfoDTO.ProductState)
            {
                case NodeProductStateEnum.AllPublished:
                    where += " and del=0 and state=1";
                    break;
                case NodeProductStateEnum.AllUnPublished:
                    where += " and del=0 and state=0";
                    break;
                case NodeProductStateEnum.AllDoing:
                    where += " and del=0 and state=9";
                    break;
                case NodeProductStateEnum.AllFail:
                    where += " and del=0 and state=-1";
                    break;
                case NodeProductStateEnum.AllSaleout:
                    where += " and del=0 and state=2";
                    break;
                case NodeProductStateEnum.AllRec:
                    where += " and del=1";
                    break;
                case NodeProductStateEnum.All:
                default:
                    break;
            }
            // shopSortIds is matched as a comma-delimited list with LIKE '%,id,%'. For example,
            // ShopSortId 12 matches ',3,12,' but not ',112,'. An id at either end of the stored
            // list matches only if the stored value has a comma there too, and a ShopSortId of 0
            // skips this filter.
            if (nodeInfoDTO.ShopSortId != 0)
            {
                where += " and shopSortIds like '%," + nodeInfoDTO.ShopSortId + ",%'"; 
            }
            return new DataUtil.Entity("sp_item").FindDtByWhere(where, "id", "name");
        }

        /// <summary>
        /// Counts sp_item rows for the shop that are not deleted, and returns 0 when the query
        /// yields no table.
        /// </summary>
        public int GetItemCount(int shopId)
        {
            int mItemCount = 0;
            string SelectSql = "select count(id) as count from sp_item where shopId={0} and del=0"; 
            DataTable DT = DbUtil.FindDtBySql(SelectSql, shopId);
            if (DT != null)
            {
                // count(id) without GROUP BY always yields exactly one row, so Rows[0] exists
                // whenever a table comes back.
                mItemCount = DataConvert.ToInt(DT.Rows[0]["count"]);
            }
            return mItemCount;
        }

    }

    /// <summary>
    /// Keeps an upload task's summary row in sys_uploadTaskDetail in line with the states of its
    /// rows in sys_uploadTaskDetailList.
    /// </summary>
    public class AmazonProductDetailService
    {
        /// <summary>
        /// Recomputes the task's uploadState from its list rows and writes it back with
        /// UpdateByKey, using the caller's dbHelper for both the read and the update. A task row
        /// that is not found is ignored.
        /// </summary>
        public void UpdateTask(IDbHelper dbHelper, int taskId)
        {
            Entity ent_upload = new Entity("sys_uploadTaskDetail", dbHelper).FindByKey(taskId);
            if (ent_upload == null)
            {
                return;
            }

            Dictionary<int, int> dicUploadState = GetDicUploadStateAndCounts(dbHelper, taskId);

            UploadStateEnum oldState = UploadStateGetter.GetUploadState(ent_upload.GetInt("uploadState"));

            // The -1 cast is only a starting value, and every branch below overwrites it.
            UploadStateEnum curState = (UploadStateEnum)(-1);

            // States are checked in a fixed priority: any 上传中 row wins, then 准备中, 等待中, 已暂停 and 失败,
            // and the task becomes 完成 only when none of these has rows. Example: 上传中=0, 准备中=0,
            // 等待中=2, 失败=1 gives 等待中, and a task with no list rows at all becomes 完成.
            if (dicUploadState[(int)UploadStateEnum.上传中] != 0)
            {
                curState = UploadStateEnum.上传中;
            }
            else if (dicUploadState[(int)UploadStateEnum.准备中] != 0)
            {
                curState = UploadStateEnum.准备中;
            }
            else if (dicUploadState[(int)UploadStateEnum.等待中] != 0)
            {
                curState = UploadStateEnum.等待中;
            }
            else if (dicUploadState[(int)UploadStateEnum.已暂停] != 0)
            {
                curState = UploadStateEnum.已暂停;
            }
            else if (dicUploadState[(int)UploadStateEnum.失败] != 0)
            {
                curState = UploadStateEnum.失败;
            }
            else
            {
                curState = UploadStateEnum.完成;
            }

            ent_upload["uploadState"] = curState;

            // The failure message is cleared as soon as no list row is in the 失败 state, even when
            // the overall state did not change.
            if (dicUploadState[(int)UploadStateEnum.失败] <= 0)
            {
                ent_upload["uploadFailMsg"] = string.Empty;
            }
            // stateChangeTime and completedTime are set only on an actual transition, so calling
            // UpdateTask again on an unchanged task updates just modifyTime.
            if (oldState != curState)
            {
                ent_upload["stateChangeTime"] = DateTime.Now;
                if (curState == UploadStateEnum.完成)
                {
                    ent_upload["completedTime"] = DateTime.Now;
                }
            }


            ent_upload["modifyTime"] = DateTime.Now;

            ent_upload.UpdateByKey();
        }

        /// <summary>
        /// 获得该商品上传任务 的 各种状态 个数
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, int> GetDicUploadStateAndCounts(IDbHelper dbHelper, int taskId)
        {
            // Loads every list row's uploadState in a single query and counts each enum value in
            // memory. The dictionary then holds a key for every UploadStateEnum value, so the
            // indexer lookups in UpdateTask cannot miss.
            Dictionary<int, int> dicUploadState = new Dictionary<int, int>();

            string sql = "select uploadState from sys_uploadTaskDetailList where uploadTaskId={0}";

            DataTable dt = DbUtil.FindDtBySql(dbHelper, sql, taskId);
            int state = 0;
            int count = 0;
            foreach (UploadStateEnum stateEnum in System.Enum.GetValues(typeof(UploadStateEnum)))
            {
                state = (int)stateEnum;
                count = GetUploadTaskDetailStateCount(dt, state);
                dicUploadState[state] = count;
            }
            return dicUploadState;
        }

        /// <summary>
        /// Counts the rows with the given uploadState using DataTable.Select. A null or empty table
        /// gives 0, and any negative state returns the total row count instead of the rows that
        /// match.
        /// </summary>
        private int GetUploadTaskDetailStateCount(DataTable dtStateCount, int state)
        {
            if (dtStateCount == null || dtStateCount.Rows.Count == 0)
            {
                return 0;
            }
            if (state < 0)
            {
                return dtStateCount.Rows.Count;
            }

            return dtStateCount.Select("uploadState=" + state).Length;
        }
    }
}
