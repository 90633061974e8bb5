/*
 * Applies the result of one product download task detail to the local item tables. The detail's
 * remark field holds a pipe-separated record: sell state, online key, show URL, a text stored as
 * the item's fault reason and, when there are exactly six fields, list and delist times.
 * UpdateProductStatusShowUrlByTaskDetailId writes these into sp_item and sp_itemContent,
 * reconciles onSell against the stored state, and links the detail to the local item id.
 * SaveDataName only renames a detail row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Synch
{
    public class DownloadProductService : BaseService
    {
        /// <summary>
        /// 通过下载任务设置结果显示URL及商品状态
        /// </summary>
        /// <param name="taskDetailId"></param>
        public void UpdateProductStatusShowUrlByTaskDetailId(int taskDetailId)
        {
            Entity entDownloadTaskDetail = new Entity("sys_DownloadTaskDetail").FindByKey(taskDetailId);
            if (entDownloadTaskDetail == null)
            {
                return;
            }

            string remark = entDownloadTaskDetail.GetString("remark");
            string listTime = null;
            string delistTime = null;
            if (string.IsNullOrEmpty(remark))
            {
                return;
            }
            string[] remarkArr = remark.Split('|');
            // A record with fewer than six fields is not applied, so no table is changed.
            if (remarkArr.Length < 6)
            {
                return;
            }
            // Times are read only when there are exactly six fields; with seven or more, listTime
            // and delistTime stay null and both columns are set to null below.
            if (remarkArr.Length == 6)//老版本发布的时间和下架时间参数。
            {
                if (!string.IsNullOrEmpty(remarkArr[4].ToString()))
                {
                    // Line breaks become spaces and single quotes are doubled because the value is
                    // concatenated into the SQL text.
                    listTime = remarkArr[4].ToString().Replace("\r\n", " ").Replace("'", "''");
                }
                if (!string.IsNullOrEmpty(remarkArr[5].ToString()))
                {
                    delistTime = remarkArr[5].ToString().Replace("\r\n", " ").Replace("'", "''");
                }
            }
            

            int shopId = entDownloadTaskDetail.GetInt("shopId");
            //商品状态
            int sellState = DataConvert.ToInt(remarkArr[0]);

            // onSell is 0 only when the sell state is exactly 1; any other state gives 2, e.g.
            // state 8 gives onSell 2.
            int onSell = 0;

            //上架,还没有审核
            if (sellState != 1)
            {
                onSell = 2;
            }           

            string onlinekey= remarkArr[1].Replace("'", "''");//商品Key
            string showurl = remarkArr[2].Replace("'", "''"); //商品Url
            string vendibility = remarkArr[3].Replace("'", "''"); //是否出售

            string sql = null;
            // The time clauses are appended first, and only then are placeholders {0} to {3}
            // filled by string.Format. The shopId is concatenated directly, and the online key
            // fills {3}.
            sql = "update sp_item set state = {0},showUrl = '{1}',onSell = {2}";

            //远程发布时间
            if (string.IsNullOrEmpty(listTime))
            {
                sql += ",listTime =null";
            }
            else
            {
                sql += ",listTime ='" + listTime + "'";
            }


            //远程下架时间
            if (string.IsNullOrEmpty(delistTime))
            {
                sql += ",delistTime =null";
            }
            else
            {
                sql += ",delistTime ='" + delistTime + "'";
            }
            sql += "  where shopId=" + shopId + " and onlinekey = '{3}'";
            //更新商品状态和URL,商品发布应关闭
            DbUtil.GetObjectBySql(string.Format(sql, sellState,showurl, onSell, onlinekey));

            //查询商品的本地ID
            string itemIdSql =string.Format("select id from sp_item where onlineKey = '{0}'",onlinekey);
            // This id is also written to the detail's targetId at the end of the method.
            int itemId = DbUtil.GetIntBySql(itemIdSql);

            //更新在线下载失败原因
            DbUtil.GetObjectBySql(string.Format("update sp_itemContent set faultReason = '{0}' where itemId = '{1}'", vendibility, itemId));

            //查询本地商品上架状态与状态
            string query = string.Format("select onSell,id,state from sp_item where shopId="+shopId +" and onlineKey = '{0}'",onlinekey);
            IList<EntityCustom> entitieItem = DbUtil.FindBySql(query);
            //更新商品状态
            if (entitieItem.Count > 0)
            {
                string item_onSell = entitieItem[0].GetString("onSell");
                int item_id = entitieItem[0].GetInt("id");
                string item_state = entitieItem[0].GetString("state");
                //上架状态不为空
                if (!string.IsNullOrEmpty(item_onSell))
                {
                    // When the stored state is 0 or 9, an onSell of 1 is written back as 2; in
                    // every other case the stored onSell is written back unchanged. For example,
                    // state 9 with onSell 1 gives 2, while state 1 with onSell 1 stays 1.
                    if (item_state == "0" || item_state == "9")
                    {
                        //在本地为发布待审核：在下载远程时，有可能会更改商品的状态为出售中的情况。此条语句设置商品的状态跟远程一致。
                        if (item_onSell == "1")
                        {                           
                            item_onSell = "2";
                        }
                        
                        
                    }
                    sql = string.Format("update sp_item set onSell = {0} where id = {1} ", item_onSell, item_id);

                    DbUtil.GetObjectBySql(sql);
                }
            }




            //更新下载任务明细
            if (entDownloadTaskDetail != null)
            {
                // Links the detail to the local item found above and stamps the modification time.
                entDownloadTaskDetail["targetId"] = itemId;
                entDownloadTaskDetail["modifyTime"] = DateTime.Now;
                entDownloadTaskDetail.UpdateByKey();
            }
        }




        /// <summary>
        /// 根据任务Id更新数据明细名称
        /// </summary>
        /// <param name="taskDetailId"></param>
        /// <param name="dataName"></param>
        public void SaveDataName(int taskDetailId, string dataName)
        {
            // Unlike the method above, the found row is used without a null check, so taskDetailId
            // must refer to an existing detail.
            Entity entDownloadTaskDetail = new Entity("sys_downloadTaskDetail").FindByKey(taskDetailId);
            entDownloadTaskDetail["dataName"] = dataName;
            entDownloadTaskDetail.UpdateByKey();            
        }
    }
}
