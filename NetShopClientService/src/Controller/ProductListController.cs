/*
 * Backs the product list screen. The plain public methods pass reads and a content save to one
 * ProductListService. The Exc override runs named batch codes: it loops over product ids, counts
 * failed calls and adds one to CurProgress per item so progress can be shown. Most codes return a
 * one-element list holding the failure count, GetPrdInfo returns the query result, and
 * UpdateProperty returns true. Pasting uses its own MoveProductService and resets the progress
 * counters before it starts.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using NetShopEngine;
using NetShop.Common;
using NetShop.OperateUtil.CommonService;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 商品列表Controller。ExcCode：GetPrdInfo（查询条件）→ [商品表]；EnlistItem（商品Id列表, 上下架操作）、DelItemInfo（商品Id列表, 删除方式, 节点商品状态, 是否同时删除图片空间图片）、RecItemList（商品Id列表）、SaveItemSort（add/move, 商品Id列表, 店铺Id, 分类Id→名称）、PastProduct（复制信息, 店铺Id, 是否模板, 是否粘贴为模板）→ [失败数]；UpdateProperty（系统类目Id）重新下载类目属性
    /// </summary>
    public class ProductListController : BaseController
    {
        /// <summary>
        /// Every forwarding method and every Exc branch uses this instance, except PastProduct and
        /// UpdateProperty.
        /// </summary>
        private ProductListService service;

        public ProductListController()
        {
            this.service = new ProductListService();
        }

        public Entity GetFoodSecurity(bool isTmp, int itemid)
        {
            return service.GetFoodSecurity(isTmp, itemid);
        }

        public Entity GetItem(int itemId)
        {
            return service.GetItem(itemId);
        }

        public IList<Entity> GetAssociatedPrds(int itemid, string code)
        {
            return service.GetAssociatedPrds(itemid, code);
        }

        public IList<Entity> GetQQItemIdsList(int parentId, ListOperationEnum listOperationEnum)
        {
            return service.GetQQItemIdsList(parentId, listOperationEnum);
        }

        public IList<Entity> GetQQItemIdsList(int parentId)
        {
            return service.GetQQItemIdsList(parentId);
        }

        public bool SaveItemContent(int itemId, string itemContent)
        {
            return service.SaveItemContent(itemId, itemContent);
        }

        /// <summary>
        /// Turns the service's integer child ids into strings in the order the service returns
        /// them, so an empty source gives an empty list rather than null.
        /// </summary>
        public IList<string> GetChildItemID(int parentid)
        {
            List<string> ids = new List<string>();
            foreach (int id in service.GetChildItemID(parentid))
            {
                ids.Add(id.ToString());
            }
            return ids;
        }

        /// <summary>
        /// gridViewId is passed by reference, so the service can write an id back to the caller
        /// along with the table.
        /// </summary>
        public DataTable GetSelectSortColunms(string controlName, string fileName, ref int gridViewId)
        {
            return service.GetSelectSortColunms(controlName, fileName, ref gridViewId);
        }

        public string GetUrl(int sysId, string itemId)
        {
            return service.GetUrl(sysId, itemId);
        }

        public Dictionary<int, Entity> GetSelectedPrdInfo(List<int> lstPrdIds, int sysId)
        {
            return service.GetSelectedPrdInfo(lstPrdIds, sysId);
        }

        public IList<EntityCustom> SearchAssociatedPrds(int currentItemId, int currentSortId, int currentSysId, int currentShopId, int selectedShopId, string searchName, string searchCode)
        {
            return service.SearchAssociatedPrds(currentItemId, currentSortId, currentSysId, currentShopId, selectedShopId, searchName, searchCode);
        }
    

        /// <summary>
        /// 操作结果：ExcCode 的执行见类说明
        /// </summary>
        protected override IList<object> Exc(string excCode, object[] args)
        {
            // Codes that return early leave this at zero, and the common exit after the switch
            // returns it as the only element.
            int failCount = 0;
            switch (excCode)
            {
                case "GetPrdInfo":
                    // Returns the query result directly instead of a failure count.
                    return new List<object> { service.GetPrdInfo((ProductListQuery)args[0]) };
                case "EnlistItem":
                    // args[0] holds the product ids and args[1] the ListOperationEnum applied to
                    // each one. A failed SaveOnSell does not stop the loop, and CurProgress rises
                    // for every id either way. For example, 3 ids with 1 failure add 3 to
                    // CurProgress and return [1].
                    foreach (int prdId in (List<int>)args[0])
                    {
                        if (!service.SaveOnSell(prdId, (ListOperationEnum)args[1]))
                        {
                            failCount++;
                        }
                        CurProgress++;
                    }
                    break;
                case "DelItemInfo":
                    {
                        string deleteType = DataConvert.ToString(args[1]);
                        // Only NodeProductStateEnum.FromIngnore sends every id to
                        // DeleteItemListOverTree, which ignores deleteType. Any other state calls
                        // DeleteItemList with the args[1] string.
                        bool forever = (NodeProductStateEnum)args[2] == NodeProductStateEnum.FromIngnore;
                        foreach (int prdId in (List<int>)args[0])
                        {
                            if (!(forever ? service.DeleteItemListOverTree(prdId) : service.DeleteItemList(prdId, deleteType)))
                            {
                                failCount++;
                            }
                            CurProgress++;
                        }
                    }
                    break;
                case "RecItemList":
                    foreach (int prdId in (List<int>)args[0])
                    {
                        if (!service.RecItemList(prdId))
                        {
                            failCount++;
                        }
                        CurProgress++;
                    }
                    break;
                case "SaveItemSort":
                    {
                        string type = DataConvert.ToString(args[0]);
                        int shopId = DataConvert.ToInt(args[2]);
                        Dictionary<int, string> dicShopSort = (Dictionary<int, string>)args[3];
                        List<string> ids = new List<string>();
                        List<string> names = new List<string>();
                        // Keys of zero or below are left out of the joined strings, but the whole
                        // map still goes to the service. For example, {0:"x", 5:"A", 7:"B"} gives
                        // "5,7" and "A,B".
                        foreach (KeyValuePair<int, string> kvp in dicShopSort)
                        {
                            if (kvp.Key > 0)
                            {
                                ids.Add(kvp.Key.ToString());
                                names.Add(kvp.Value);
                            }
                        }
                        foreach (int prdId in (List<int>)args[1])
                        {
                            // Each product gets its own copy of the map, so anything the service
                            // changes in it is not carried to the next product or back to the
                            // caller.
                            if (!service.SaveShopSort(type, prdId, shopId, string.Join(",", ids.ToArray()), string.Join(",", names.ToArray()), new Dictionary<int, string>(dicShopSort)))
                            {
                                failCount++;
                            }
                            CurProgress++;
                        }
                    }
                    break;
                case "PastProduct":
                    // args[2] is not read here. args[3] decides whether the copies are pasted as
                    // templates.
                    failCount = PastProducts((IList<ProductCopyInfoDTO>)args[0], DataConvert.ToInt(args[1]), DataConvert.ToBoolean(args[3]));
                    break;
                case "UpdateProperty":
                    // Runs synchronously and always returns true when it finishes; an exception
                    // from the updater goes to the caller.
                    new PropertyAndValueUpdater().ReDownProperty(DataConvert.ToInt(args[0]));
                    return new List<object> { true };
                default:
                    // Codes not handled here go to the base controller.
                    return base.Exc(excCode, args);
            }
            return new List<object> { failCount };
        }

        /// <summary>
        /// 粘贴（复制）商品或模板到店铺，返回失败数
        /// </summary>
        private int PastProducts(IList<ProductCopyInfoDTO> lstCopyInfo, int toShopId, bool isPasttoTmp)
        {
            // A new MoveProductService is created for each paste batch instead of using the shared
            // service field.
            MoveProductService moveService = new MoveProductService();
            int failCount = 0;
            // Resets progress so that CurProgress counts from zero up to MaxProgress, which is the
            // number of copy entries.
            CurProgress = 0;
            MaxProgress = lstCopyInfo.Count;
            foreach (ProductCopyInfoDTO copyInfo in lstCopyInfo)
            {
                // The source id and the template flag come from each entry, while the target shop
                // and the paste-as-template flag are the same for the whole batch.
                if (!moveService.PastProduct(copyInfo.SpItemId, toShopId, copyInfo.isTmp, isPasttoTmp))
                {
                    failCount++;
                }
                CurProgress++;
            }
            return failCount;
        }
    }
}
