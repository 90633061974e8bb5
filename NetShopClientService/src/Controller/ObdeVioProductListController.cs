/*
 * Handles batch work on the product list through Exc. The GetPrdInfo code runs one product query
 * and returns the result as the only element. Three codes run batches: delete, recover and list or
 * delist. Each loops over the ids and calls the service once per unit. It counts the calls that
 * return false, advances CurProgress once per unit and returns the failure count. Deletion first
 * groups the selected ids by parent product. It then deletes one parent group at a time, so
 * progress and failures are counted per group rather than per selected id.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// QQ网购商品列表Controller。ExcCode：GetPrdInfo（查询条件）→ [商品表]；DelItemInfo（商品Id列表, 删除方式, 节点商品状态）、RecItemList（商品Id列表）、EnlistItem（商品Id列表, 上下架操作）→ [失败数]
    /// </summary>
    public class ObdeVioProductListController : BaseController
    {
        /// <summary>
        /// Created once in the constructor and shared by every method, so all calls from one
        /// controller go through the same service instance.
        /// </summary>
        private ObdeVioProductListService service;

        public ObdeVioProductListController()
        {
            this.service = new ObdeVioProductListService();
        }

        public Dictionary<int, EntityCustom> GetSelectedPrdInfo(List<int> lstPrdIds, int sysId)
        {
            return service.GetSelectedPrdInfo(lstPrdIds, sysId);
        }
    

        protected override IList<object> Exc(string excCode, object[] args)
        {
            // Used only by the three batch cases. GetPrdInfo and the default case return before it
            // is read.
            int failCount = 0;
            switch (excCode)
            {
                case "GetPrdInfo":
                    return new List<object> { service.GetPrdInfo((ProductListQuery)args[0]) };
                case "DelItemInfo":
                    {
                        string deleteType = DataConvert.ToString(args[1]);
                        // If args[2] is Deleted, the permanent path DeleteItemListOver runs and
                        // deleteType is ignored. Any other state uses DeleteItemList with
                        // deleteType.
                        bool forever = (NodeProductStateEnum)args[2] == NodeProductStateEnum.Deleted;
                        // Iterating over groups means one service call per parent. For example,
                        // selecting parent 10 and its children 11 and 12 gives one group and can
                        // add at most one failure.
                        foreach (KeyValuePair<int, List<int>> prdIdAndChildIds in GroupByParent((List<int>)args[0]))
                        {
                            if (!(forever ? service.DeleteItemListOver(prdIdAndChildIds) : service.DeleteItemList(prdIdAndChildIds, deleteType)))
                            {
                                failCount++;
                            }
                            // Progress advances whether or not the call succeeded, so it counts
                            // processed units, not successes.
                            CurProgress++;
                        }
                    }
                    break;
                case "RecItemList":
                    foreach (int prdId in (List<int>)args[0])
                    {
                        // Recovery is per selected id, with no parent grouping, so every id counts
                        // separately toward failures and progress.
                        if (!service.RecItemList(prdId))
                        {
                            failCount++;
                        }
                        CurProgress++;
                    }
                    break;
                case "EnlistItem":
                    foreach (int prdId in (List<int>)args[0])
                    {
                        // args[1] is the same list or delist operation for every id in the batch.
                        if (!service.SaveOnSell(prdId, (ListOperationEnum)args[1]))
                        {
                            failCount++;
                        }
                        CurProgress++;
                    }
                    break;
                default:
                    return base.Exc(excCode, args);
            }
            // All three batch cases reach here and return the failure count as the only element.
            // Zero means every unit succeeded.
            return new List<object> { failCount };
        }

        /// <summary>
        /// 按主商品分组：主商品Id→选中的子商品Id（选中主商品本身时为空列表，即整个商品）
        /// </summary>
        private Dictionary<int, List<int>> GroupByParent(List<int> lstPrdId)
        {
            // Each key is a parent id. Its list holds the selected children to act on; an empty
            // list means the whole product.
            Dictionary<int, List<int>> dic = new Dictionary<int, List<int>>();
            HashSet<int> wholeParents = new HashSet<int>();
            foreach (int prdId in lstPrdId)
            {
                // One service lookup per selected id. A result of zero or less marks the id as a
                // parent in its own right.
                int parentId = service.GetItemParentid(prdId);
                if (parentId <= 0)
                {
                    wholeParents.Add(prdId);
                    // Assigning a new list drops any children collected earlier for this parent.
                    // For [11, 10] where 11's parent is 10, the entry is first dic[10]=[11] and
                    // then becomes [].
                    dic[prdId] = new List<int>();
                    continue;
                }
                if (!dic.ContainsKey(parentId))
                {
                    dic[parentId] = new List<int>();
                }
                // Children that appear after their parent was selected are not added, so the empty
                // list (whole product) stays.
                if (!wholeParents.Contains(parentId))
                {
                    dic[parentId].Add(prdId);
                }
            }
            return dic;
        }
    }
}
