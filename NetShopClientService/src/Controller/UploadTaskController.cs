/*
 * Builds upload tasks from data waiting to be uploaded. SelectUploadData and CheckPicMove are
 * called directly. Exc dispatches the excCode strings: getdata_search queries pending data,
 * checkData runs the completeness check on each product and advances CurProgress, and save writes
 * all tasks in one transaction. On Amazon shops, product and shipping data are merged into one
 * task per shop and content type; all other data becomes one task per row.
 */
using System;
using System.Collections.Generic;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 上传任务Controller。
    /// ExcCode：getdata_search（上传类型, 店铺, 数据名称）→ [待上传数据]；
    /// checkData（商品Id列表, 亚马逊商品Id列表, 亚马逊商品Id→上传部分）→ [可上传的商品Id→商品Id]；
    /// save（待上传数据）→ [] 创建上传任务（亚马逊店铺的数据按店铺合为一个任务）
    /// </summary>
    public class UploadTaskController : BaseController
    {
        private UploadTaskService service;

        public UploadTaskController()
        {
            this.service = new UploadTaskService();
        }

        /// <summary>
        /// 查询待上传数据，lstEntityIds 不为空时只保留这些数据Id的待上传数据
        /// </summary>
        public IList<WaitUploadDataDTO> SelectUploadData(IList<UplaodTypeDTO> uplaodTypeDTO, IList<Entity> lstShop, List<int> lstEntityIds)
        {
            // The service is always queried with an empty data name. A null lstEntityIds keeps
            // every row, and an empty list keeps none.
            IList<WaitUploadDataDTO> list = service.SelectUploadData(uplaodTypeDTO, lstShop, string.Empty);
            if (lstEntityIds == null)
            {
                return list;
            }
            IList<WaitUploadDataDTO> result = new List<WaitUploadDataDTO>();
            foreach (WaitUploadDataDTO dto in list)
            {
                // List.Contains scans the id list, so the cost grows with rows times ids.
                if (lstEntityIds.Contains(dto.UploadEntityId))
                {
                    result.Add(dto);
                }
            }
            return result;
        }

        /// <summary>
        /// 找出描述图片需要搬家到图片空间的商品：店铺Id→商品Id列表，dicMsg 为各店铺的提示
        /// </summary>
        public Dictionary<int, List<int>> CheckPicMove(IList<WaitUploadDataDTO> lstWaitUploadData, out Dictionary<int, string> dicMsg)
        {
            Dictionary<int, List<int>> dicShopIdAndPrdIds = new Dictionary<int, List<int>>();
            dicMsg = new Dictionary<int, string>();
            Dictionary<int, Entity> dicShop = new Dictionary<int, Entity>();
            foreach (WaitUploadDataDTO dto in lstWaitUploadData)
            {
                // Only ContentType 1, which SaveTasks labels as product upload, is checked, and
                // deletions are skipped because they carry no description to upload.
                if (dto.ContentType != 1 || dto.DataOperateCode == "product_delete")
                {
                    continue;
                }
                // Each shop is looked up once per call. A null result is cached as well, and every
                // row of that shop is then skipped.
                if (!dicShop.ContainsKey(dto.ShopId))
                {
                    dicShop[dto.ShopId] = GetShopInfoByShopId(dto.ShopId);
                }
                Entity shop = dicShop[dto.ShopId];
                // The description is the first sp_itemContent row whose itemId equals the row's
                // UploadEntityId.
                Entity content = new Entity("sp_itemContent").GetFirstByWhere("itemId={0}", dto.UploadEntityId);
                if (shop == null || content == null || !CheckItemContentPic.NeedMovePhoto(content.GetString("content"), shop))
                {
                    continue;
                }
                if (!dicShopIdAndPrdIds.ContainsKey(dto.ShopId))
                {
                    dicShopIdAndPrdIds[dto.ShopId] = new List<int>();
                }
                dicShopIdAndPrdIds[dto.ShopId].Add(dto.UploadEntityId);
            }
            foreach (KeyValuePair<int, List<int>> kvp in dicShopIdAndPrdIds)
            {
                // dicShop always holds the key here, because a shop is cached before any of its
                // products is listed. For example, 3 products of one shop give a message with the
                // count 3.
                dicMsg[kvp.Key] = "店铺【" + dicShop[kvp.Key].GetString("name") + "】有" + kvp.Value.Count + "个商品的描述图片需要先搬家到图片空间";
            }
            return dicShopIdAndPrdIds;
        }

        public void OnDeleteData(List<WaitUploadDataDTO> lstWaitDeleteWaitUploadData)
        {
            service.DeleteData(lstWaitDeleteWaitUploadData);
        }

        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "getdata_search")
            {
                return new List<object> { service.SelectUploadData((IList<UplaodTypeDTO>)args[0], (IList<Entity>)args[1], DataConvert.ToString(args[2])) };
            }
            if (excCode == "checkData")
            {
                // 通过完整性检测的商品才可上传
                Dictionary<int, int> dicFindProd = new Dictionary<int, int>();
                // The two id lists are concatenated without removing duplicates.
                List<int> lstPrdId = new List<int>((IList<int>)args[0]);
                lstPrdId.AddRange((IList<int>)args[1]);
                if (lstPrdId.Count == 0)
                {
                    return new List<object> { dicFindProd };
                }
                CheckOneCompleteWayController checker = new CheckOneCompleteWayController();
                IList<Entity> products = null, contents = null, shops = null, amazonItems = null, warranties = null, warnings = null, keyWords = null;
                Dictionary<int, Dictionary<int, string>> dicPics = null;
                // GetEntitysForPrd fills all the ref lists and the picture dictionary in one call;
                // the loop below reads them without null checks.
                checker.GetEntitysForPrd(lstPrdId, ref products, ref contents, ref dicPics, ref shops, ref amazonItems, ref warranties, ref warnings, ref keyWords);
                foreach (Entity product in products)
                {
                    int id = product.GetInt("id");
                    // A product with no picture entry gets an empty dictionary. Each related list
                    // contributes its first entity with a matching itemId, or null.
                    string reason = checker.CheckPrdComplete(product, contents, dicPics.ContainsKey(id) ? dicPics[id] : new Dictionary<int, string>(), shops,
                        Find(amazonItems, id), Find(warranties, id), Find(warnings, id), Find(keyWords, id));
                    if (string.IsNullOrEmpty(reason))
                    {
                        // An empty reason means the product passed. Passed ids map to themselves,
                        // so callers can test membership by key.
                        dicFindProd[id] = id;
                    }
                    // Counts every checked product, whether it passed or not.
                    CurProgress++;
                }
                return new List<object> { dicFindProd };
            }
            if (excCode == "save")
            {
                SaveTasks((IList<WaitUploadDataDTO>)args[0]);
                return new List<object>();
            }
            return base.Exc(excCode, args);
        }

        /// <summary>
        /// Linear search returning the first entity whose itemId matches, or null; the list itself
        /// must not be null.
        /// </summary>
        private static Entity Find(IList<Entity> list, int itemId)
        {
            foreach (Entity entity in list)
            {
                if (entity.GetInt("itemId") == itemId)
                {
                    return entity;
                }
            }
            return null;
        }

        /// <summary>
        /// 创建上传任务：亚马逊店铺的商品数据、订单数据各合为每店铺一个任务，其它数据一条一个任务
        /// </summary>
        private void SaveTasks(IList<WaitUploadDataDTO> lstWaitUploadData)
        {
            // The key combines shop and content type as ShopId*10+ContentType. Shop 7 gives 71 for
            // products and 72 for shipping. Each value list holds exactly one grouped task.
            Dictionary<int, IList<AmazonUploadTaskDTO>> dicAmazonTask = new Dictionary<int, IList<AmazonUploadTaskDTO>>();
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                // Progress counts every input row, grouped or saved singly.
                CurProgress = 0;
                foreach (WaitUploadDataDTO dto in lstWaitUploadData)
                {
                    Entity shop = GetShopInfoByShopId(dto.ShopId);
                    // Shops are fetched per row without caching. Non-Amazon shops, unknown shops
                    // and other content types are saved one task per row through the same
                    // transaction.
                    if (shop != null && shop.GetInt("sysId") == (int)SysInfoEnum.Amazon && (dto.ContentType == 1 || dto.ContentType == 2))
                    {
                        int key = dto.ShopId * 10 + dto.ContentType;
                        if (!dicAmazonTask.ContainsKey(key))
                        {
                            // The group task copies shop, content type and operation fields from
                            // the first row of its group.
                            AmazonUploadTaskDTO amazonTask = new AmazonUploadTaskDTO();
                            amazonTask.ShopId = dto.ShopId;
                            amazonTask.ShopName = dto.ShopName;
                            amazonTask.ContentType = dto.ContentType;
                            amazonTask.OperateName = dto.OperateName;
                            amazonTask.DataOperateCode = dto.DataOperateCode;
                            amazonTask.amazonUploadTaskList = new List<WaitUploadDataDTO>();
                            dicAmazonTask[key] = new List<AmazonUploadTaskDTO> { amazonTask };
                        }
                        dicAmazonTask[key][0].amazonUploadTaskList.Add(dto);
                    }
                    else
                    {
                        service.SaveTask(dbHelper, dto);
                    }
                    CurProgress++;
                }
                foreach (IList<AmazonUploadTaskDTO> tasks in dicAmazonTask.Values)
                {
                    // The name counts the rows in the group. For example, 5 product rows give
                    // "上传商品（5个）", and ContentType 2 gives the "发货" form.
                    tasks[0].DataName = (tasks[0].ContentType == 1 ? "上传商品（" : "发货（") + tasks[0].amazonUploadTaskList.Count + "个）";
                }
                // Grouped tasks are written only after all single tasks, inside the same
                // transaction.
                service.SaveTask(dbHelper, dicAmazonTask);
                dbHelper.Commit();
            }
            catch
            {
                // Any failure discards every task of this save, including the single ones already
                // written, and the exception is rethrown to the caller.
                dbHelper.Rollback();
                throw;
            }
        }
    }
}
