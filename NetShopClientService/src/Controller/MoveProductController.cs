/*
 * Copies products into a target shop on a background thread while the UI polls for progress.
 * BeginMoveProduct resets the state, starts the thread and returns at once. The thread copies one
 * product at a time, each in its own transaction, appending new ids or recording failures, and
 * sets IsStopMove in finally. StopMoveProduct sets a volatile flag that is checked before each
 * product. Exc also handles category mapping and sales-property lookups for copying, and advances
 * CurProgress per product.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShop.OperateUtil.CommonService;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 商品复制（转移）Controller。
    /// BeginMoveProduct 在后台线程中逐个复制商品，界面定时读取 CurProgress、MaxProgress、CurOpereateInfo，
    /// IsStopMove 为 true 时读取复制后的商品Id（LstGetProductIds）和复制失败的商品（DicPrdIdAndName）。
    /// ExcCode：TranseferSort（源系统Id, 目标店铺Id, 商品Id列表）→ [商品Id→目标类目Id, 商品Id→目标类目名]；
    /// GetSellPro（商品Id→ShopCopyDTO, 源系统Id, 目标系统Id）→ [商品Id→ShopCopyDTO（含销售属性）, 商品Id→目标类目可设置的子商品数]
    /// </summary>
    public class MoveProductController : BaseController
    {
        private MoveProductService service;
        /// <summary>
        /// volatile so the worker loop sees the stop request written from another thread.
        /// </summary>
        private volatile bool stopMove;

        public MoveProductController()
        {
            this.service = new MoveProductService();
        }

        /// <summary>
        /// 复制是否已结束
        /// </summary>
        public bool IsStopMove { get; private set; }

        /// <summary>
        /// 复制后的商品Id
        /// </summary>
        public IList<int> LstGetProductIds { get; private set; }

        /// <summary>
        /// 复制失败的商品：源商品Id→商品名称
        /// </summary>
        public Dictionary<int, string> DicPrdIdAndName { get; private set; }

        public DataTable GetShopCatagoryByShop(Entity shop)
        {
            return service.GetShopCatagoryByShop(shop);
        }

        public DataTable GetSourceProduct(Entity shop)
        {
            return service.GetSourceProduct(shop);
        }

        public DataTable FindItemIdIfTargetShopHave(int fromShopId, int toShopId)
        {
            return service.FindItemIdIfTargetShopHave(fromShopId, toShopId);
        }

        public DataTable GetProductsByIds(int shopId, List<int> lstSelectedPrdIds)
        {
            return service.GetProductsByIds(shopId, lstSelectedPrdIds);
        }

        public DataTable GetThemeValues(int sortId)
        {
            return service.GetThemeValues(sortId);
        }

        public DataTable GetThemeProperties(int proValueId)
        {
            return service.GetThemeProperties(proValueId);
        }

        /// <summary>
        /// 开始复制：商品Id→目标店铺分类Id串，商品Id→目标类目Id，商品Id→亚马逊销售属性转换信息（可为null）
        /// </summary>
        public void BeginMoveProduct(Dictionary<int, string> productIdAndCategoryIds, Dictionary<int, int> prdIdAndTargetSortId,
            Dictionary<int, TransSellProToAmazonInfo> prdIdAndAmazonInfo, int targetShopId, int sourceSysId, int targetSysId, bool moveDesc)
        {
            // State is reset before the thread starts, so a poll made right after this call
            // already reflects the new run. New list objects replace the old ones, so references
            // kept from an earlier run still hold the earlier results. MaxProgress counts only
            // productIdAndCategoryIds; the other dictionaries are consulted per key.
            IsStopMove = false;
            stopMove = false;
            LstGetProductIds = new List<int>();
            DicPrdIdAndName = new Dictionary<int, string>();
            MaxProgress = productIdAndCategoryIds.Count;
            CurProgress = 0;
            Thread thread = new Thread(delegate()
            {
                try
                {
                    foreach (KeyValuePair<int, string> kvp in productIdAndCategoryIds)
                    {
                        // The flag is checked only between products, so a product already under
                        // way finishes its transaction first.
                        if (stopMove)
                        {
                            break;
                        }
                        string name = service.GetMoveProductName(kvp.Key);
                        CurOpereateInfo = "正在复制商品【" + name + "】";
                        // Products without a target category pass 0, and those without conversion
                        // info pass null.
                        int toSortId = prdIdAndTargetSortId != null && prdIdAndTargetSortId.ContainsKey(kvp.Key) ? prdIdAndTargetSortId[kvp.Key] : 0;
                        TransSellProToAmazonInfo amazonInfo = prdIdAndAmazonInfo != null && prdIdAndAmazonInfo.ContainsKey(kvp.Key) ? prdIdAndAmazonInfo[kvp.Key] : null;
                        // Each product gets its own helper and transaction, so a failure rolls
                        // back only that product.
                        IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                        try
                        {
                            dbHelper.BeginTransaction();
                            // The description is read only when moveDesc is set; otherwise an
                            // empty string is copied.
                            string desc = moveDesc ? service.GetMoveProductDesc(kvp.Key) : string.Empty;
                            int newId = service.MoveProduct(dbHelper, kvp.Key, targetShopId, desc, kvp.Value, toSortId, amazonInfo);
                            dbHelper.Commit();
                            // The new id is recorded only after the commit.
                            LstGetProductIds.Add(newId);
                        }
                        catch (Exception ex)
                        {
                            // A failure rolls back, logs, records source id → name, and the loop
                            // moves on to the next product.
                            dbHelper.Rollback();
                            WriteLog(ex, "复制商品失败");
                            DicPrdIdAndName[kvp.Key] = name;
                        }
                        // Both successes and failures advance progress. For example, 10 products
                        // with 2 failures give CurProgress 10, 8 ids and 2 failure entries.
                        CurProgress++;
                    }
                }
                finally
                {
                    // In finally, so IsStopMove becomes true even if a call outside the
                    // per-product try throws, which ends the UI's polling.
                    IsStopMove = true;
                }
            });
            // A background thread does not keep the process alive on exit.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 停止复制（当前商品复制完成后停止）
        /// </summary>
        public void StopMoveProduct()
        {
            stopMove = true;
        }

        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "TranseferSort")
            {
                int fromSysId = DataConvert.ToInt(args[0]);
                // The target system comes from the target shop's "sysId"; an unknown shop gives 0.
                Entity toShop = GetShopInfoByShopId(DataConvert.ToInt(args[1]));
                int toSysId = toShop == null ? 0 : toShop.GetInt("sysId");
                // All four dictionaries are passed by ref to every TranseferSort call, so results
                // build up across products; only the two keyed by product are returned.
                Dictionary<int, int> dicFromSysSortIdAndToSysSortId = new Dictionary<int, int>();
                Dictionary<int, string> dicToSysSortIdAndSortName = new Dictionary<int, string>();
                Dictionary<int, int> dicPrdIdAndToSysSortId = new Dictionary<int, int>();
                Dictionary<int, string> dicPrdIdAndSortName = new Dictionary<int, string>();
                // args[2] must be a List<int>, or the cast throws.
                foreach (int prdId in (List<int>)args[2])
                {
                    service.TranseferSort(fromSysId, toSysId, prdId, ref dicFromSysSortIdAndToSysSortId, ref dicToSysSortIdAndSortName, ref dicPrdIdAndToSysSortId, ref dicPrdIdAndSortName);
                    // Advanced once per product and never reset here.
                    CurProgress++;
                }
                return new List<object> { dicPrdIdAndToSysSortId, dicPrdIdAndSortName };
            }
            if (excCode == "GetSellPro")
            {
                Dictionary<int, ShopCopyDTO> dicPrdIdAndShopCopyDTO = (Dictionary<int, ShopCopyDTO>)args[0];
                int fromSysId = DataConvert.ToInt(args[1]);
                Dictionary<int, int> dicPrdIdAndChildPrdCount = new Dictionary<int, int>();
                foreach (KeyValuePair<int, ShopCopyDTO> kvp in dicPrdIdAndShopCopyDTO)
                {
                    // A source system of SysInfoEnum.Ralsavel is looked up by source product id,
                    // any other by source category id. The DTOs from args[0] are filled in place,
                    // and the same dictionary is returned.
                    kvp.Value.DicSellProNameAndProId = fromSysId == (int)SysInfoEnum.Ralsavel
                        ? service.GetDicSellProNameAndProIdOfRalsavel(kvp.Value.SourcePrdId)
                        : service.GetDicSellProNameAndProId(kvp.Value.SourcePrdSortId);
                    // The child-product count comes from the target category.
                    dicPrdIdAndChildPrdCount[kvp.Key] = service.GetThemeCount(kvp.Value.TargetPrdSortId);
                }
                return new List<object> { dicPrdIdAndShopCopyDTO, dicPrdIdAndChildPrdCount };
            }
            return base.Exc(excCode, args);
        }
    }
}
