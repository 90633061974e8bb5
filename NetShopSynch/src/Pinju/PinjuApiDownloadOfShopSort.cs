/*
 * Downloads a shop's category tree from the Pinju API and mirrors it into the shop's sys_shopSort
 * rows. Begin sends a CategorysGetRequest with the shop's session key, then hands a successful
 * response to Download. Download matches each category to an existing row, first by apiKey and
 * then by sortName, and updates or inserts that row. Rows left unmatched are passed to
 * DownloadShopSortService and deleted together with their link rows. One task detail per category
 * is saved as successful at the end. DownloadTask must be set before Begin is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil.Pinju;
using Open.Pinju;
using Open.Pinju.Biz;
using Open.Pinju.Request;
using Open.Pinju.Response;
using NetShop.OperateUtil;

namespace NetShop.Synch.Pinju
{
    public class PinjuApiDownloadOfShopSort : IPinjuApiDownload
    {
        /// <summary>
        /// Supplies the shop, ShopId and the task fields that are copied into every task detail
        /// record.
        /// </summary>
        public IDownloadTask DownloadTask { get; set; }

        /// <summary>
        /// Throws, after logging, when the client is null, the response is null, or the response
        /// reports an error; only a non-error response reaches Download.
        /// </summary>
        public void Begin()
        {
            PinjuClient client = PinjuClientFactory.GetPinjuClient();
            // The session key is looked up from the shop's "username" column.
            string sessionkey = PinjuClientFactory.GetShopToken(DownloadTask.Shop.GetString("username"));
            if (client == null)
            {
                ExceptionLog.WriteLog("无法获取API信息");
                throw new Exception("无法获取API信息");
            }
            CategorysGetRequest req = new CategorysGetRequest();
            CategorysGetResponse searchResp = client.Execute<CategorysGetResponse>(req, sessionkey);
            if (searchResp == null)
            {
                ExceptionLog.WriteLog("CategorysGetRequest请求失败");
                throw new Exception("请求失败");
            }
            if (!searchResp.IsError)
            {
                Download(searchResp);
            }
            else
            {
                ExceptionLog.WriteLog(searchResp.Message);
                throw new Exception(searchResp.Message);
            }
        }

        /// <summary>
        /// 处理成功数据
        /// </summary>
        /// <param name="categorysGetResponse"></param>
        private void Download(CategorysGetResponse categorysGetResponse)
        {
            if (!categorysGetResponse.IsError)
            {
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                IList<DownloadTaskDetailDTO> listTaskDetail = new List<DownloadTaskDetailDTO>();
                DownloadTaskDetailDTO taskDetail = null;
                DownloadTaskDetailService downloadTaskDetailService = new DownloadTaskDetailService();

                // A null category list returns early, so nothing is written, no task details are
                // saved and no existing categories are removed.
                if (categorysGetResponse.respDatasList == null)
                {
                    return;
                }

                #region //分析出所有的第三方配置和 门店配置
                // Only id, apiKey and sortName are loaded. The list also tracks leftovers: every
                // row matched below is removed from it, so whatever remains afterwards was not
                // returned by the API.
                IList<Entity> oldItemCats = new Entity("sys_shopSort", dbHelper).FindByWhere("shopId={0}", new object[] { DownloadTask.ShopId },
                    "id", "apiKey", "sortName");
                Dictionary<string, Entity> apiKeyHash = new Dictionary<string, Entity>();
                Dictionary<string, Entity> classNameHash = new Dictionary<string, Entity>();
                string apiKey = string.Empty;
                string className = string.Empty;
                foreach (Entity oldItemCat in oldItemCats)
                {
                    apiKey = oldItemCat.GetString("apiKey");
                    // Rows that have an apiKey are indexed by it, and a later duplicate overwrites
                    // an earlier one. Rows without one are indexed by name, and the first row
                    // wins: two unkeyed rows named "Shoes" leave only the first in classNameHash.
                    if (!string.IsNullOrEmpty(apiKey))
                        apiKeyHash[apiKey] = oldItemCat;
                    else
                    {
                        className = oldItemCat.GetString("sortName");
                        if (!string.IsNullOrEmpty(className)
                            && !classNameHash.ContainsKey(className))
                            classNameHash[className] = oldItemCat;
                    }
                }
                #endregion

                Entity itemCat = null;
                Entity childItemCat = null;
                #region// //********** 下载分类 **********////
                foreach (ShopCategory itemSort in categorysGetResponse.respDatasList)
                {
                    #region //根目录分类
                    // The lookup key is the string form of CateId. The row's apiKey and keyInShop
                    // columns are then written with CateId itself.
                    apiKey = DataConvert.ToString(itemSort.CateId);
                    className = itemSort.CateName;

                    // An apiKey match is preferred. The name fallback can only hit rows that had
                    // no apiKey, and any other category becomes a new entity.
                    if (apiKeyHash.ContainsKey(apiKey))//如果系统中存在旧版的tb的值
                    {
                        itemCat = apiKeyHash[apiKey];
                        oldItemCats.Remove(itemCat);
                    }
                    else if (classNameHash.ContainsKey(className))
                    {
                        itemCat = classNameHash[className];
                        oldItemCats.Remove(itemCat);
                    }
                    else
                    {
                        itemCat = new Entity("sys_shopSort", dbHelper);
                    }

                    // Every field is rewritten on both matched and new rows. parentId 0 marks a
                    // root category, isDelete 0 reactivates a row, and uploadFailMsg is cleared.
                    itemCat["shopId"] = DownloadTask.ShopId;
                    itemCat["sortName"] = itemSort.CateName;
                    itemCat["sortLevels"] = itemSort.SortId;
                    itemCat["parentId"] = 0;
                    itemCat["isUpload"] = 1;
                    itemCat["uploadFailMsg"] = null;
                    itemCat["isDelete"] = 0;
                    itemCat["synchState"] = 1;
                    itemCat["apiKey"] = itemSort.CateId;
                    itemCat["keyInShop"] = itemSort.CateId;

                    // An id of 0 means the entity has never been stored. Insert returns the stored
                    // entity, and its id is read back so this root's children can use it as
                    // parentId.
                    int id = itemCat.GetInt("id");
                    if (id == 0)
                    {
                        itemCat["crtDate"] = DateTime.Now;
                        itemCat["modifyDate"] = DateTime.Now;
                        id = itemCat.Insert().GetInt("id");
                    }
                    else
                    {
                        itemCat["modifyDate"] = DateTime.Now;
                        itemCat.UpdateByKey();
                    }
                    // One detail record is built for every category, root or child, and all of
                    // them carry the same DetailUrl.
                    taskDetail = new DownloadTaskDetailDTO();
                    taskDetail.ShopId = DownloadTask.ShopId;
                    taskDetail.ContentType = DownloadTask.ContentType;
                    taskDetail.TaskId = DownloadTask.TaskId;
                    taskDetail.Priority = DownloadTask.Priority;

                    taskDetail.DataName = itemSort.CateName;
                    taskDetail.DetailUrl = "http://www.pinju.com/shop/shopCategory.htm";
                    listTaskDetail.Add(taskDetail);
                    #endregion

                    // Only one level of children is read; deeper nesting in the response is not
                    // walked.
                    if (itemSort.childCates != null && itemSort.childCates.Count > 0)
                    {
                        #region //子目录分类
                        foreach (ShopCategoryChild childItemSort in itemSort.childCates)
                        {
                            apiKey = DataConvert.ToString(childItemSort.CateId);
                            className = childItemSort.CateName;

                            if (apiKeyHash.ContainsKey(apiKey))//如果系统中存在旧版的tb的值
                            {
                                childItemCat = apiKeyHash[apiKey];
                                oldItemCats.Remove(childItemCat);
                            }
                            else if (classNameHash.ContainsKey(className))
                            {
                                childItemCat = classNameHash[className];
                                oldItemCats.Remove(childItemCat);
                            }
                            else
                            {
                                childItemCat = new Entity("sys_shopSort", dbHelper);
                            }

                            childItemCat["shopId"] = DownloadTask.ShopId;
                            childItemCat["sortName"] = childItemSort.CateName;
                            childItemCat["sortLevels"] = childItemSort.SortId;
                            // Links the child to the root's id from the outer loop, whether that
                            // root was just inserted or updated.
                            childItemCat["parentId"] = id;
                            childItemCat["isUpload"] = 1;
                            childItemCat["uploadFailMsg"] = null;
                            childItemCat["isDelete"] = 0;
                            childItemCat["synchState"] = 1;
                            childItemCat["apiKey"] = childItemSort.CateId;
                            childItemCat["keyInShop"] = childItemSort.CateId;
                            // Follows the same insert-or-update rule as the root, keyed on whether
                            // the matched row already has an id.
                            int currentId = childItemCat.GetInt("id");
                            if (currentId == 0)
                            {
                                childItemCat["crtDate"] = DateTime.Now;
                                childItemCat["modifyDate"] = DateTime.Now;
                                currentId = childItemCat.Insert().GetInt("id");
                            }
                            else
                            {
                                childItemCat["modifyDate"] = DateTime.Now;
                                childItemCat.UpdateByKey();
                            }
                            taskDetail = new DownloadTaskDetailDTO();
                            taskDetail.ShopId = DownloadTask.ShopId;
                            taskDetail.ContentType = DownloadTask.ContentType;
                            taskDetail.TaskId = DownloadTask.TaskId;
                            taskDetail.Priority = DownloadTask.Priority;

                            taskDetail.DataName = childItemSort.CateName;
                            taskDetail.DetailUrl = "http://www.pinju.com/shop/shopCategory.htm";
                            listTaskDetail.Add(taskDetail);
                        }
                        #endregion
                    }
                }//foreach
                #endregion

                #region  //修改关联的商品属性和商品分类
                // Both variables are filled by the service through ref. sysShopSortIds is placed
                // directly into SQL IN clauses, so it holds a comma-separated id list.
                List<Entity> upateSpSortList = new List<Entity>();
                string sysShopSortIds = string.Empty;

                // Stale rows are this shop's categories that no longer appear in the API response.
                if (oldItemCats.Count > 0)
                {
                    DownloadShopSortService downloadShopSortService = new DownloadShopSortService();
                    downloadShopSortService.UpdateSpItemAndMbItemBySysShopSortIds(dbHelper, oldItemCats, DownloadTask.ShopId, ref upateSpSortList, ref sysShopSortIds);
                }
                if (!string.IsNullOrEmpty(sysShopSortIds))
                {
                    // The link rows in sp_shopSort and mb_shopSort are deleted before the
                    // sys_shopsort rows they reference.
                    DbUtil.GetObjectBySql(dbHelper, string.Format("delete from sp_shopSort where shopSortId in ({0})", sysShopSortIds));
                    DbUtil.GetObjectBySql(dbHelper, string.Format("delete from mb_shopSort where shopSortId in ({0})", sysShopSortIds));
                    DbUtil.GetObjectBySql(dbHelper, string.Format("delete from sys_shopsort where id in ({0})", sysShopSortIds));
                }
                // Entities prepared by the service are saved only after the deletions above.
                foreach (var item in upateSpSortList)
                {
                    item.UpdateByKey();
                }
                #endregion
                // Details are saved with Success status only after all category writes; an
                // exception earlier saves none of them.
                downloadTaskDetailService.SaveDownloadTaskDetail(dbHelper, listTaskDetail, OperateUtil.DownloadStateEnum.Success);
            }
            else
            {
                throw new Exception(categorysGetResponse.Message);
            }
        }
    }
}
