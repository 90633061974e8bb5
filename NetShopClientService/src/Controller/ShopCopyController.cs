/*
 * Drives the shop copy wizard: reading source products, mapping their categories to the target
 * system, copying them on a background thread, checking completeness and image counts, then
 * creating and re-running upload tasks. The UI calls the Exc codes step by step and watches the
 * base progress fields (MaxProgress, CurProgress, CurOpereateInfo). After BeginMoveProduct it
 * polls IsStopMove and then reads LstGetProductIds and DicTargetPrdIdAndShopCopyDTO. One
 * ShopCopyService serves every step. The copy commits product by product, while SaveTasks writes
 * all upload tasks in a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using NetShop.OperateUtil.CommonService;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 店铺复制向导Controller。
    /// BeginMoveProduct 在后台线程中把源店铺的商品复制到目标店铺（界面读取 CurProgress 等，IsStopMove 后读取
    /// DicTargetPrdIdAndShopCopyDTO、LstGetProductIds）。
    /// ExcCode：GetPrdInfoForCopy（源店铺Id, 目标店铺Id）→ [源商品Id→ShopCopyDTO]；
    /// TranseferPrdSort（源店铺Id, 目标店铺Id, 源商品Id→ShopCopyDTO）→ [同左，含源类目和可选的目标类目]；
    /// CheckSelectedProducts（商品Id列表）重新检测完整性；CheckPrdExist（商品Id列表）→ [存在的商品Id]；
    /// GetPhotoNums（目标商品Id→ShopCopyDTO）→ [同左，Result 为需要搬家的图片数]；
    /// save（目标店铺Id, 待上传数据）→ [目标商品Id→上传任务Id]；reUpload（目标商品Id→ShopCopyDTO）重新上传
    /// </summary>
    public class ShopCopyController : BaseController
    {
        /// <summary>
        /// Created in the constructor and used by every step of the wizard.
        /// </summary>
        private ShopCopyService service;
        /// <summary>
        /// Volatile because the copy thread reads it before each product; when it is true, the loop
        /// ends before the next product.
        /// </summary>
        private volatile bool stopMove;

        public ShopCopyController()
        {
            this.service = new ShopCopyService();
        }

        /// <summary>
        /// Set to true in the copy thread's finally block whether the loop finished, stopped or
        /// threw, so the UI can poll it and then read the results.
        /// </summary>
        public bool IsStopMove { get; private set; }

        /// <summary>
        /// 复制后的商品Id
        /// </summary>
        public IList<int> LstGetProductIds { get; private set; }

        /// <summary>
        /// 目标商品Id→店铺复制信息
        /// </summary>
        public Dictionary<int, ShopCopyDTO> DicTargetPrdIdAndShopCopyDTO { get; private set; }

        public bool IsExistShops(List<int> lstShopId)
        {
            return service.IsExistShops(lstShopId);
        }

        /// <summary>
        /// new hides a base GetShopList, so which method runs depends on the static type the caller
        /// holds.
        /// </summary>
        public new IList<Entity> GetShopList()
        {
            return service.GetShopList();
        }

        public bool IsShopHavePrd(int shopid)
        {
            return service.IsShopHavePrd(shopid);
        }

        public IList<EntityCustom> GetPrdDownTask(int shopid)
        {
            return service.GetPrdDownTask(shopid);
        }

        public int AddDownTask(DownloadTaskDTO downloadTaskDTO, int priority)
        {
            return service.AddDownTask(downloadTaskDTO, priority);
        }

        public void UpdateDownTaskState(int taskId, int state)
        {
            service.UpdateDownTaskState(taskId, state);
        }

        public Entity GetDownTaskByID(int taskId)
        {
            return service.GetDownTaskMsgByID(taskId);
        }

        public Dictionary<int, int> GetDownloadStateAndCountsByTaskId(int taskid)
        {
            return service.GetDownloadStateAndCountsByTaskId(taskid);
        }

        /// <summary>
        /// 店铺分类（含父分类）
        /// </summary>
        public DataTable OnInitialShopCategory(int shopId)
        {
            return service.GetShopCatagoryByShop(GetShopInfoByShopId(shopId));
        }

        public IList<EntityCustom> GetCheckCompleteInfo(int shopId)
        {
            return service.GetCheckCompleteInfo(shopId);
        }

        public void DeletePrd(int itemId)
        {
            service.DeletePrd(itemId);
        }

        /// <summary>
        /// 为还没有上传任务的目标商品生成新增上传操作；已有上传任务的设置其任务Id
        /// </summary>
        public Dictionary<int, ShopCopyDTO> SetUploadTask(Dictionary<int, ShopCopyDTO> dicTargetPrdIdAndShopCopyDTO, int targetShopId)
        {
            // One ProductBase is reused to record an add-list operation for each product that
            // needs one.
            ProductBase productBase = new ProductBase();
            foreach (KeyValuePair<int, ShopCopyDTO> kvp in dicTargetPrdIdAndShopCopyDTO)
            {
                // Products that already carry a task id are left as they are.
                if (kvp.Value.UploadTaskId != 0)
                {
                    continue;
                }
                // An existing, not deleted task detail for this shop and product supplies the id
                // instead of a new operation being created.
                Entity task = new Entity("sys_uploadTaskDetail").GetFirstByWhere("shopId={0} and uploadEntityId={1} and contentType=1 and del=0", targetShopId, kvp.Key);
                if (task != null)
                {
                    kvp.Value.UploadTaskId = task.GetInt("id");
                    continue;
                }
                // Each product gets its own transaction; a failure is rolled back and logged, and
                // the loop goes on with the next product.
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                try
                {
                    dbHelper.BeginTransaction();
                    productBase.SaveItemOperation(dbHelper, kvp.Key, ListOperationEnum.AddList);
                    dbHelper.Commit();
                }
                catch (Exception ex)
                {
                    dbHelper.Rollback();
                    WriteLog(ex, "生成商品上传操作失败");
                }
            }
            // The same dictionary is returned, with its DTOs changed in place.
            return dicTargetPrdIdAndShopCopyDTO;
        }

        /// <summary>
        /// 店铺待上传的新增商品
        /// </summary>
        public IList<WaitUploadDataDTO> GetWaitUploadData(List<Entity> lstShop)
        {
            // Only additions of SpItem content are selected, for the shops given.
            UplaodTypeDTO uplaodTypeDTO = new UplaodTypeDTO();
            uplaodTypeDTO.ContentType = ContentTypeEnum.SpItem;
            uplaodTypeDTO.ListDataOpeType = DataOpeTypeGetter.GetList(ContentTypeEnum.SpItem, OpeTypeEnum.Add);
            return new UploadTaskService().SelectUploadData(new List<UplaodTypeDTO> { uplaodTypeDTO }, lstShop, string.Empty);
        }

        /// <summary>
        /// 上传任务的各状态数量：状态→数量
        /// </summary>
        public Dictionary<int, int> OnRefreshGrid(List<int> lstTaskId, int sysId)
        {
            Dictionary<int, int> result = new Dictionary<int, int>();
            // Duplicate task ids are removed first, so a task shared by many products is counted
            // once. Example: ids [4,4,6], with task 4 giving state 2 → 3 and task 6 giving state 2
            // → 1, yield {2: 4}.
            foreach (int taskId in new HashSet<int>(lstTaskId))
            {
                foreach (KeyValuePair<int, int> kvp in service.GetCountByUploadDetailDTO(null, taskId))
                {
                    // Counts for the same state are summed across tasks.
                    result[kvp.Key] = (result.ContainsKey(kvp.Key) ? result[kvp.Key] : 0) + kvp.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// 上传失败信息：目标商品Id→失败原因
        /// </summary>
        public Dictionary<int, string> SetUpLoadFailMsg(List<int> lstTaskId, int sysId)
        {
            Dictionary<int, string> result = new Dictionary<int, string>();
            foreach (int taskId in new HashSet<int>(lstTaskId))
            {
                foreach (KeyValuePair<int, string> kvp in service.GetFailMsgByUploadDetailDTO(taskId, sysId))
                {
                    // A later task overwrites an earlier message for the same product id.
                    result[kvp.Key] = kvp.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// 开始复制商品；autoCreateShopSorts 时按分类名称对应到目标店铺的同名分类
        /// </summary>
        public void BeginMoveProduct(int sourceShopId, int targetShopId, bool autoCreateShopSorts, Dictionary<int, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO)
        {
            // All result state is reset before the thread starts, so the UI never reads leftovers
            // from an earlier run; MaxProgress is the number of products to copy.
            IsStopMove = false;
            stopMove = false;
            LstGetProductIds = new List<int>();
            DicTargetPrdIdAndShopCopyDTO = new Dictionary<int, ShopCopyDTO>();
            MaxProgress = dicSourcePrdIdAndShopCopyDTO.Count;
            CurProgress = 0;
            Dictionary<string, int> dicTargetSortNameAndId = new Dictionary<string, int>();
            // Name to id map of the target shop's undeleted categories, where the last one read
            // wins on a repeated name. It stays empty when autoCreateShopSorts is false, so no
            // shop categories are assigned.
            if (autoCreateShopSorts)
            {
                foreach (Entity sort in new Entity("sys_shopSort").FindByWhere("shopId={0} and isDelete=0", targetShopId))
                {
                    dicTargetSortNameAndId[sort.GetString("sortName")] = sort.GetInt("id");
                }
            }
            // The copy runs on a background thread, so this method returns at once and the thread
            // does not keep the process alive.
            Thread thread = new Thread(delegate()
            {
                MoveProductService moveService = new MoveProductService();
                try
                {
                    foreach (ShopCopyDTO dto in dicSourcePrdIdAndShopCopyDTO.Values)
                    {
                        if (stopMove)
                        {
                            break;
                        }
                        CurOpereateInfo = "正在复制商品【" + dto.SourcePrdName + "】";
                        List<string> sortIds = new List<string>();
                        // Source category names are comma separated; null counts as empty, names
                        // are trimmed, and only names found in the target map are kept. Example:
                        // "Shoes, Bags,Hats" with the map {Shoes:11, Bags:12} gives "11,12".
                        foreach (string sortName in (dto.SourceShopSortNames ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (dicTargetSortNameAndId.ContainsKey(sortName.Trim()))
                            {
                                sortIds.Add(dicTargetSortNameAndId[sortName.Trim()].ToString());
                            }
                        }
                        // Each product copies in its own transaction; a failure rolls back only
                        // that product, puts the reason in its Result and the loop continues.
                        IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                        try
                        {
                            dbHelper.BeginTransaction();
                            // Passes the source product, the target shop, its move description,
                            // the joined category ids and the chosen target product category.
                            int newId = moveService.MoveProduct(dbHelper, dto.SourcePrdId, targetShopId, moveService.GetMoveProductDesc(dto.SourcePrdId), string.Join(",", sortIds.ToArray()), dto.TargetPrdSortId, null);
                            dbHelper.Commit();
                            // Results are recorded only after Commit, so a product appears in the
                            // outputs only when its copy was saved.
                            dto.TargetPrdId = newId;
                            DicTargetPrdIdAndShopCopyDTO[newId] = dto;
                            LstGetProductIds.Add(newId);
                        }
                        catch (Exception ex)
                        {
                            dbHelper.Rollback();
                            WriteLog(ex, "复制商品失败");
                            dto.Result = "复制失败，" + ex.Message;
                        }
                        // Progress also advances for failed products, so CurProgress reaches
                        // MaxProgress when the loop runs to the end.
                        CurProgress++;
                    }
                }
                finally
                {
                    IsStopMove = true;
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Each code reads its arguments by position from args and returns its results inside a
        /// list; unknown codes go to the base controller.
        /// </summary>
        protected override IList<object> Exc(string excCode, object[] args)
        {
            switch (excCode)
            {
                case "GetPrdInfoForCopy":
                    {
                        Dictionary<int, ShopCopyDTO> dic = new Dictionary<int, ShopCopyDTO>();
                        // args[0] and args[1] are the source and target shop ids; rows with the
                        // same id collapse to one entry keyed by source product id.
                        foreach (DataRow row in service.GetSourceProduct(DataConvert.ToInt(args[0]), DataConvert.ToInt(args[1])).Rows)
                        {
                            ShopCopyDTO dto = new ShopCopyDTO();
                            dto.SourcePrdId = DataConvert.ToInt(row["id"]);
                            dto.SourcePrdName = DataConvert.ToString(row["name"]);
                            dto.SourceShopSortIds = DataConvert.ToString(row["shopsortids"]);
                            dto.SourceShopSortNames = DataConvert.ToString(row["shopsortnames"]);
                            dic[dto.SourcePrdId] = dto;
                        }
                        return new List<object> { dic };
                    }
                case "TranseferPrdSort":
                    {
                        // Categories are mapped between the two shops' systems, taken from each
                        // shop's sysId.
                        Entity sourceShop = GetShopInfoByShopId(DataConvert.ToInt(args[0]));
                        Entity targetShop = GetShopInfoByShopId(DataConvert.ToInt(args[1]));
                        Dictionary<int, ShopCopyDTO> dic = (Dictionary<int, ShopCopyDTO>)args[2];
                        Dictionary<int, string> dicSortIdAndName = new Dictionary<int, string>();
                        // These two dictionaries are passed by ref on every call, so they are
                        // shared across all products of this request.
                        Dictionary<int, IList<Entity>> dicSortIdAndTargetSorts = new Dictionary<int, IList<Entity>>();
                        foreach (ShopCopyDTO dto in dic.Values)
                        {
                            int sortId = 0;
                            string sortName = null;
                            IList<Entity> targetSorts = null;
                            service.TranseferPrdSort(sourceShop.GetInt("sysId"), targetShop.GetInt("sysId"), dto.SourcePrdId, ref dicSortIdAndName, ref dicSortIdAndTargetSorts, ref sortId, ref sortName, ref targetSorts);
                            dto.SourcePrdSortId = sortId;
                            dto.SourcePrdSortName = sortName;
                            dto.LstEntTargetPrdSort = targetSorts;
                            // Progress advances by one per product.
                            CurProgress++;
                        }
                        return new List<object> { dic };
                    }
                case "CheckSelectedProducts":
                    {
                        ProductCheckService checkService = new ProductCheckService();
                        CheckOneCompleteWayController checker = new CheckOneCompleteWayController();
                        List<int> lstPrdId = (List<int>)args[0];
                        IList<Entity> products = null, contents = null, shops = null, amazonItems = null, warranties = null, warnings = null, keyWords = null;
                        Dictionary<int, Dictionary<int, string>> dicPics = null;
                        checker.GetEntitysForPrd(lstPrdId, ref products, ref contents, ref dicPics, ref shops, ref amazonItems, ref warranties, ref warnings, ref keyWords);
                        // Every product's check is saved, with Valid 1 when no reason is returned
                        // and otherwise 0 with the reason kept.
                        foreach (Entity product in products)
                        {
                            int id = product.GetInt("id");
                            // A product without pictures gets an empty picture map.
                            string reason = checker.CheckPrdComplete(product, contents, dicPics.ContainsKey(id) ? dicPics[id] : new Dictionary<int, string>(), shops, null, null, null, null);
                            checkService.SaveAnyProductComplete(new ProductCheckCompleteDTO { ProductId = id, ProductName = product.GetString("name"), ShopId = product.GetInt("shopId"), Valid = string.IsNullOrEmpty(reason) ? 1 : 0, InvalidReason = reason });
                        }
                        return new List<object>();
                    }
                case "CheckPrdExist":
                    {
                        // Only ids that still exist are returned, in input order.
                        IList<int> lstExist = new List<int>();
                        foreach (int itemId in (IList<int>)args[0])
                        {
                            if (service.CheckPrdExist(itemId))
                            {
                                lstExist.Add(itemId);
                            }
                        }
                        return new List<object> { lstExist };
                    }
                case "GetPhotoNums":
                    {
                        Dictionary<int, ShopCopyDTO> dic = (Dictionary<int, ShopCopyDTO>)args[0];
                        foreach (KeyValuePair<int, ShopCopyDTO> kvp in dic)
                        {
                            EntityCustom content = service.GetMoveProductInfo(kvp.Key);
                            Entity product = new Entity("sp_item").FindByKey(kvp.Key);
                            // A missing product, shop or content gives a count of 0 and an empty
                            // Result.
                            Entity shop = product == null ? null : GetShopInfoByShopId(product.GetInt("shopId"));
                            int movablePhotoCount = content == null || shop == null ? 0 : CheckItemContentPic.GetPhotoNumWhichCanMove(content.GetString("content"), PhotoSpaceTypeEnum.RenrafenSpace, shop, false);
                            kvp.Value.Result = movablePhotoCount > 0 ? "有" + movablePhotoCount + "张图片需要搬家" : string.Empty;
                        }
                        return new List<object> { dic };
                    }
                case "save":
                    return new List<object> { SaveTasks(DataConvert.ToInt(args[0]), (IList<WaitUploadDataDTO>)args[1]) };
                case "reUpload":
                    {
                        HashSet<int> taskIds = new HashSet<int>();
                        foreach (ShopCopyDTO dto in ((Dictionary<int, ShopCopyDTO>)args[0]).Values)
                        {
                            // HashSet.Add is false on a repeat, so a task shared by several
                            // products is restarted once; products without a task id are skipped
                            // but still counted in progress.
                            if (dto.UploadTaskId > 0 && taskIds.Add(dto.UploadTaskId))
                            {
                                service.reUploadTask(dto.UploadTaskId);
                            }
                            CurProgress++;
                        }
                        return new List<object>();
                    }
            }
            return base.Exc(excCode, args);
        }

        /// <summary>
        /// 创建上传任务，返回 目标商品Id→上传任务Id（亚马逊店铺的商品合为一个任务）
        /// </summary>
        private Dictionary<int, int> SaveTasks(int targetShopId, IList<WaitUploadDataDTO> lstUploadData)
        {
            Dictionary<int, int> dicPrdIdAndTaskId = new Dictionary<int, int>();
            // An empty list returns an empty map without opening a transaction.
            if (lstUploadData.Count == 0)
            {
                return dicPrdIdAndTaskId;
            }
            Entity targetShop = GetShopInfoByShopId(targetShopId);
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                // For an Amazon shop, all products go into one task whose content type and
                // operation name come from the first item; other systems get one task per product.
                if (targetShop != null && targetShop.GetInt("sysId") == (int)SysInfoEnum.Amazon)
                {
                    AmazonUploadTaskDTO amazonTask = new AmazonUploadTaskDTO();
                    amazonTask.ShopId = targetShopId;
                    amazonTask.ShopName = targetShop.GetString("name");
                    amazonTask.ContentType = lstUploadData[0].ContentType;
                    amazonTask.DataName = "店铺复制上传商品（" + lstUploadData.Count + "个）";
                    amazonTask.OperateName = lstUploadData[0].OperateName;
                    int taskId = service.SaveAmazonTask(dbHelper, amazonTask);
                    foreach (WaitUploadDataDTO dto in lstUploadData)
                    {
                        service.SaveAmazonAllTask(dbHelper, dto, taskId);
                        // Every product maps to the same task id.
                        dicPrdIdAndTaskId[dto.UploadEntityId] = taskId;
                        CurProgress++;
                    }
                }
                else
                {
                    foreach (WaitUploadDataDTO dto in lstUploadData)
                    {
                        dicPrdIdAndTaskId[dto.UploadEntityId] = service.SaveTask(dbHelper, dto);
                        CurProgress++;
                    }
                }
                // All tasks share one transaction, so any failure rolls back every task and the
                // exception is rethrown to the Exc caller.
                dbHelper.Commit();
            }
            catch
            {
                dbHelper.Rollback();
                throw;
            }
            return dicPrdIdAndTaskId;
        }
    }
}
