/*
 * Collects the local database rows needed to upload one task's details to Amazon. Detail rows come
 * from sys_uploadTaskDetailList, filtered by uploadTaskId. The map builders then take such a
 * detail list and, for each detail, query one product table by its targetId, dropping zero ids,
 * missing rows and repeated targetIds. GetOrderList and GetUploadOfOrderDTO instead query the
 * details themselves and return one entry per detail, repeats included. No state is shared between
 * calls: every query builds a fresh Entity for the named table.
 */
using System.Collections.Generic;
using System.Text;
using DataUtil;
using NetShop.Common;

namespace NetShop.Synch
{
   /// <summary>
   /// Gathers local product and order rows for the upload task details of an Amazon upload. Most
   /// lookups are keyed by the detail's targetId.
   /// </summary>
   public class AmazonUploadService
    {
        /// <summary>
        /// 获取未上传成功的上传任务明细
        /// </summary>
        /// <param name="taskId"></param>
        public IList<DataUtil.Entity> GetUploadTaskDetailList(int taskId)
        {
            // Returns every detail that has not reached Success, so failed and pending ones are
            // retried.
            IList<Entity> lstUploadTaskDetailDTO = new Entity("sys_uploadTaskDetailList").FindByWhere("uploadTaskId = {0} and uploadState <> {1}", taskId,(int)OperateUtil.UploadStateEnum.Success);
            // This method applies no deduplication, so repeated targetIds reach the map builders,
            // which keep the first.
            return lstUploadTaskDetailDTO;
        }
        /// <summary>
        /// 获取库存商品数据
        /// </summary>
        /// <param name="entUploadTaskDetailList"></param>
        /// <returns></returns>
        public Dictionary<int, Entity> GetSpItem(IList<Entity> entUploadTaskDetailList)
        {
            // Keyed by targetId; each value is the sp_item row whose key equals that targetId.
            Dictionary<int, Entity> entSpItem= new Dictionary<int, Entity>();
            Entity tmpEntity;
            foreach (Entity ent in entUploadTaskDetailList)
            {
                // The query runs before the checks below, so every detail costs one lookup even
                // when it is then skipped as zero or a repeat.
                tmpEntity = new Entity("sp_item").FindByKey(ent.GetInt("targetId"));
                // A targetId of 0 and duplicate targetIds are skipped. The first detail's row
                // wins.
                if (tmpEntity != null && ent.GetInt("targetId") != 0 && !entSpItem.ContainsKey(ent.GetInt("targetId")))
                {
                    entSpItem.Add(ent.GetInt("targetId"), tmpEntity);
                }
            }
            // An empty detail list gives an empty map; entries exist only for targetIds whose
            // sp_item row was found.
            return entSpItem;
        }
        
        /// <summary>
        /// 获取商品图片数据
        /// </summary>
        /// <param name="entUploadTaskDetailList"></param>
        /// <returns></returns>
        public Dictionary<int, IList<Entity>> GetSpImage(IList<Entity> entUploadTaskDetailList)
        {
            // Each value is the full list of sp_pictures rows whose ItemId equals the targetId.
            Dictionary<int, IList<Entity>> entSpImage = new Dictionary<int, IList<Entity>>();
            IList<Entity> entSpImageLose;
            foreach (Entity ent in entUploadTaskDetailList)
            {
                // FindByWhere returns a list for each item, and an empty list is still added here,
                // unlike GetSpSellProperty.
                entSpImageLose = new Entity("sp_pictures").FindByWhere("ItemId = {0}", ent.GetInt("targetId"));
                // Since an empty list still passes, a key exists for every non-zero targetId that
                // FindByWhere answered, and consumers must check Count to find items without
                // pictures.
                if (entSpImageLose != null && ent.GetInt("targetId") != 0 && !entSpImage.ContainsKey(ent.GetInt("targetId")))
                {
                    entSpImage.Add(ent.GetInt("targetId"), entSpImageLose);
                }
            }
            return entSpImage;
        }
 
        /// <summary>
        /// 获取订单数据
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public IList<DataUtil.Entity> GetOrderList(int taskId)
        {
            //调用上传任务匹配表，包含订单ID
            IList<Entity> lstOrder = new List<Entity>();
            // Includes details of every state, including successful ones. A missing order adds a
            // null entry, so callers must check for it.
            IList<Entity> lstUploadTaskDetailListDTO = new Entity("sys_uploadTaskDetailList").FindByWhere("uploadTaskId = {0}", taskId);
            // lstOrder follows the detail order one for one, so index i of the result belongs to
            // detail i; a targetId listed twice yields the same order twice.
            Entity tmpEntity;
            foreach (Entity ent in lstUploadTaskDetailListDTO)
            {
                 tmpEntity =new Entity("bill_order").FindByKey(ent.GetInt("targetId"));
                lstOrder.Add(tmpEntity);
            }
            return lstOrder;
        }

        public List<AmazonApiUploadOfOrderDTO> GetUploadOfOrderDTO(int taskId)
        {
            // Builds one DTO per detail not in Success, without deduplication, so the result lines
            // up with the detail list.
            List<AmazonApiUploadOfOrderDTO> amazonApiUploadOfOrderDTOList = new List<AmazonApiUploadOfOrderDTO>();
            IList<Entity> lstUploadTaskDetailListDTO = new Entity("sys_uploadTaskDetailList").FindByWhere("uploadTaskId = {0} and uploadState <> {1}", taskId,(int)OperateUtil.UploadStateEnum.Success);
            AmazonApiUploadOfOrderDTO amazonApiUploadOfOrderDTO;
            Entity tmpEntityOrder;
            foreach (Entity ent in lstUploadTaskDetailListDTO)
            {
                amazonApiUploadOfOrderDTO = new AmazonApiUploadOfOrderDTO();
                // TargetId is also the bill_order key used for the lookup just below.
                amazonApiUploadOfOrderDTO.TargetId = ent.GetInt("targetId");
                amazonApiUploadOfOrderDTO.ContentType = ent.GetInt("contentType");
                amazonApiUploadOfOrderDTO.DataOperateValue = ent.GetInt("dataOperateValue");
                tmpEntityOrder = new Entity("bill_order").FindByKey(ent.GetInt("targetId"));
                // When the order is gone, the DTO is still added, carrying only the detail fields
                // and no order data.
                if (tmpEntityOrder != null)
                {
                    amazonApiUploadOfOrderDTO.entOrder = tmpEntityOrder;
                    amazonApiUploadOfOrderDTO.OrderCode = tmpEntityOrder.GetString("orderCode");
                    // Order lines are matched through the order row's own id column, read back
                    // from the loaded row rather than taken from targetId.
                    amazonApiUploadOfOrderDTO.orderProductList = new Entity("bill_orderProduct").FindByWhere("bill_order_id ={0}", tmpEntityOrder.GetInt("id"));
                    // LogisticsCode and LogisticsNo both read logisticsNo, so they always hold the
                    // same value.
                    amazonApiUploadOfOrderDTO.LogisticsCode = tmpEntityOrder.GetString("logisticsNo");
                    amazonApiUploadOfOrderDTO.ArriveDays = tmpEntityOrder.GetInt("deliveryDays");
                    amazonApiUploadOfOrderDTO.DeliveryTime = tmpEntityOrder.GetDate("deliveryTime");
                    amazonApiUploadOfOrderDTO.LogisticsNo = tmpEntityOrder.GetString("logisticsNo");
                    amazonApiUploadOfOrderDTO.LogisticsName = tmpEntityOrder.GetString("logisticsCompany");
                }
                amazonApiUploadOfOrderDTOList.Add(amazonApiUploadOfOrderDTO);
            }
            return amazonApiUploadOfOrderDTOList;
        }
        /// <summary>
        /// 获取亚马逊商品数据
        /// </summary>
        /// <param name="entUploadTaskDetailList"></param>
        /// <returns></returns>
        public Dictionary<int, Entity> GetAmazonSpItem(IList<Entity> entUploadTaskDetailList)
        {
            // Keyed by targetId; the value is the single amazon_sp_item row that GetFirstByWhere
            // returns for ItemId = targetId, so further matching rows are not seen.
            Dictionary<int, Entity> entSpItem= new Dictionary<int, Entity>();
            Entity tmpEntity;
            foreach (Entity ent in entUploadTaskDetailList)
            {
                tmpEntity =	new Entity("amazon_sp_item").GetFirstByWhere("ItemId = {0}",  ent.GetInt("targetId"));
                if (tmpEntity != null && ent.GetInt("targetId") != 0 && !entSpItem.ContainsKey(ent.GetInt("targetId")))
                {
                    entSpItem.Add(ent.GetInt("targetId"), tmpEntity);
                }
            }
            return entSpItem;
        }

        /// <summary>
        /// 获取亚马逊商品关键字
        /// </summary>
        /// <param name="entUploadTaskDetailList"></param>
        /// <returns></returns>
        public Dictionary<int, Entity> GetAmazonSpItemkeyWords(IList<Entity> entUploadTaskDetailList)
        {
            // Same shape as GetAmazonSpItem, reading amazon_sp_itemKeyWords: one row per item, and
            // items without a row are absent from the map.
            Dictionary<int, Entity> entItemKeyWords= new Dictionary<int, Entity>();

             Entity  tmpEntity;
            foreach (Entity ent in entUploadTaskDetailList)
            {
                tmpEntity = new Entity("amazon_sp_itemKeyWords").GetFirstByWhere("ItemId = {0}" , ent.GetInt("targetId"));
                if (tmpEntity != null && ent.GetInt("targetId") != 0 && !entItemKeyWords.ContainsKey(ent.GetInt("targetId")))
                {
                    entItemKeyWords.Add(ent.GetInt("targetId"), tmpEntity);
                }
            }
            return entItemKeyWords;
        }

        /// <summary>
        /// 获取亚马逊商品警告信息
        /// </summary>
        /// <param name="entUploadTaskDetailList"></param>
        /// <returns></returns>
        public Dictionary<int, Entity> GetAmazonSpItemWarnings(IList<Entity> entUploadTaskDetailList)
        {
            // Reads amazon_sp_itemWarnings with the same rules: zero ids, repeats and items
            // without a row are left out, and only the first matching row is kept.
            Dictionary<int, Entity> entItemWarnings = new Dictionary<int, Entity>();
             Entity  tmpEntity;
            foreach (Entity ent in entUploadTaskDetailList)
            {
                tmpEntity = new Entity("amazon_sp_itemWarnings").GetFirstByWhere("ItemId = {0}" , ent.GetInt("targetId"));
                if (tmpEntity != null && ent.GetInt("targetId") != 0 && !entItemWarnings.ContainsKey(ent.GetInt("targetId")))
                {
                    entItemWarnings.Add(ent.GetInt("targetId"), tmpEntity);
                }
            }
            return entItemWarnings;
        }

        /// <summary>
        /// 获取亚马逊商品保修信息
        /// </summary>
        /// <param name="entUploadTaskDetailList"></param>
        /// <returns></returns>
        public Dictionary<int, Entity> GetAmazonSpItemWarranty(IList<Entity> entUploadTaskDetailList)
        {
            // Reads amazon_sp_ItemWarranty with the same rules, keeping one row per non-zero
            // targetId.
            Dictionary<int, Entity> entItemWarranty= new Dictionary<int, Entity>();

             Entity tmpEntity;
            foreach (Entity ent in entUploadTaskDetailList)
            {
                tmpEntity = new Entity("amazon_sp_ItemWarranty").GetFirstByWhere("ItemId = {0}" , ent.GetInt("targetId"));
                if (tmpEntity != null && ent.GetInt("targetId") != 0 && !entItemWarranty.ContainsKey(ent.GetInt("targetId")))
                {
                    entItemWarranty.Add(ent.GetInt("targetId"), tmpEntity);
                }
            }
            return entItemWarranty;
        }

        /// <summary>
        /// 获取商品内容
        /// </summary>
        /// <param name="entUploadTaskDetailList"></param>
        /// <returns></returns>
        public Dictionary<int, Entity> GetSpItemContent(IList<Entity> entUploadTaskDetailList)
        {
            // Reads the sp_itemContent row for each item, one per non-zero targetId; items without
            // content are absent, so lookups must use TryGetValue or ContainsKey.
            Dictionary<int, Entity> entSpItemContent = new Dictionary<int, Entity>();
            Entity tmpEntity;
            foreach (Entity ent in entUploadTaskDetailList)
            {
                tmpEntity = new Entity("sp_itemContent").GetFirstByWhere("ItemId = {0}", ent.GetInt("targetId"));
                if (tmpEntity != null && ent.GetInt("targetId") != 0 && !entSpItemContent.ContainsKey(ent.GetInt("targetId")))
                {
                    entSpItemContent.Add(ent.GetInt("targetId"), tmpEntity);
                }
            }
            return entSpItemContent;
        }

        /// <summary>
        /// 获取商品系统分类数据
        /// </summary>
        /// <param name="entUploadTaskDetailList"></param>
        /// <returns></returns>
        public Dictionary<int, EntityCustom> GetSpSysSort(IList<Entity> entUploadTaskDetailList)
        {
            // Keyed by targetId; each value is one joined row of the item's category in sp_sysSort
            // and its system category in sys_sysSort.
            Dictionary<int, EntityCustom> entSpSysSort = new Dictionary<int, EntityCustom>();
             string sql;
             IList<EntityCustom> eSpSysSort;
            foreach (Entity ent in entUploadTaskDetailList)
            {
                // The left join keeps category rows without a matching sys_sysSort. Only the first
                // row per item is kept.
                sql = string.Format("select  sp_sysSort.id, sp_sysSort.itemId, sp_sysSort.shopId, sp_sysSort.sysId, sp_sysSort.sysSortId, sp_sysSort.sysSortName, sp_sysSort.sysSortPath, sp_sysSort.modifyTime, sys_sysSort.id AS Expr1, sys_sysSort.sysId AS Expr2, sys_sysSort.keys, sys_sysSort.name, sys_sysSort.remark, sys_sysSort.parentKey, sys_sysSort.parentId, sys_sysSort.levels, sys_sysSort.modifyTime AS Expr3, sys_sysSort.isConfirm, sys_sysSort.del,sys_sysSort.path, sys_sysSort.hasSellInfo FROM sp_sysSort LEFT OUTER JOIN sys_sysSort ON sp_sysSort.sysSortId = sys_sysSort.id where sp_sysSort.itemId = {0}" , ent.GetInt("targetId"));
                // Columns whose names clash between the two tables are aliased: sys_sysSort's id,
                // sysId and modifyTime come back as Expr1, Expr2 and Expr3, while the unaliased
                // id, sysId and modifyTime are sp_sysSort's.
                eSpSysSort = new EntityCustom().FindBySql(sql);
                 
                // The Count check leaves items with no category row out of the map, so unlike
                // GetSpProperty an entry here always holds a row.
                if (eSpSysSort != null && ent.GetInt("targetId") != 0 && !entSpSysSort.ContainsKey(ent.GetInt("targetId")) && eSpSysSort.Count>0)
                {
                    entSpSysSort.Add(ent.GetInt("targetId"), eSpSysSort[0]);
                }
            }
            return entSpSysSort;
        }

        /// <summary>
        /// 获取商品扩展属性
        /// </summary>
        /// <param name="entUploadTaskDetailList"></param>
        /// <returns></returns>
        public Dictionary<int, IList<Entity>> GetSpProperty(IList<Entity> entUploadTaskDetailList)
        {
            // Each value is every sp_property row for the item; as in GetSpImage, an empty list is
            // still added, so an entry may hold no rows.
            Dictionary<int, IList<Entity>> entSpProperty = new Dictionary<int, IList<Entity>>();
             IList<Entity>  tmpEntity;
            foreach (Entity ent in entUploadTaskDetailList)
            {
                tmpEntity = new Entity("sp_property").FindByWhere("ItemId = {0}" , ent.GetInt("targetId"));
                if (tmpEntity != null && ent.GetInt("targetId") != 0 && !entSpProperty.ContainsKey(ent.GetInt("targetId")))
                {
                    entSpProperty.Add(ent.GetInt("targetId"), tmpEntity);
                }
            }
            return entSpProperty;
        }
        
        /// <summary>
        /// 获取商品卖点信息
        /// </summary>
        /// <param name="entUploadTaskDetailList"></param>
        /// <returns></returns>
        public Dictionary<int, IList<Entity>> GetSpSellProperty(IList<Entity> entUploadTaskDetailList)
        {
            // Values are the complete sp_sellProperty row lists, one per non-zero targetId.
            Dictionary<int, IList<Entity>> entSpSellProperty = new Dictionary<int, IList<Entity>>();
             IList<Entity>  tmpEntity;
            foreach (Entity ent in entUploadTaskDetailList)
            {
                tmpEntity = new Entity("sp_sellProperty").FindByWhere("ItemId = {0}" , ent.GetInt("targetId"));
                // Items with no selling points are left out of the map rather than mapped to an
                // empty list.
                if (tmpEntity != null && ent.GetInt("targetId") != 0 && tmpEntity.Count >0 && !entSpSellProperty.ContainsKey(ent.GetInt("targetId")))
                {
                    entSpSellProperty.Add(ent.GetInt("targetId"), tmpEntity);
                }
            }
            return entSpSellProperty;
        }

        /// <summary>
        /// Returns the same kind of list as GetUploadTaskDetailList: the task's details whose
        /// uploadState differs from the given value, as FindByWhere returns them.
        /// </summary>
        public IList<DataUtil.Entity> GetentUploadTaskDetailListList(int taskId)
        {
            // The literal 3 is used here instead of UploadStateEnum.Success.
            IList<Entity> lstUploadTaskDetailDTO = new Entity("sys_uploadTaskDetailList").FindByWhere("uploadTaskId = {0} and uploadState <> {1}", taskId, 3);
            return lstUploadTaskDetailDTO;
        }
    }
}
