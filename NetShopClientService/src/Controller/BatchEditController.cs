/*
 * Drives batch product edits. Exc dispatches on its code: "GetBatchEditInfo" loads edit rows,
 * "wb_DocumentCompleted" reformats description HTML through a browser element, and any other code
 * is read as a numeric edit type and saves. Before any type reaches the service, ServiceType folds
 * the toggle-style types into State. Saving has two modes, chosen by the runtime type of args[0].
 * A category→product-id dictionary edits category properties for each product in its own
 * transaction. Otherwise a list of edit rows is saved row by row. Both modes return the saved
 * entities and the failed ids.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 商品批量修改Controller。
    /// ExcCode：GetBatchEditInfo（商品Id列表, 系统Id, 修改类型）→ [批量修改信息]；
    /// wb_DocumentCompleted（批量修改信息, 用于格式化的HTML元素）→ [批量修改信息]；
    /// 修改类型（BatchEditTypeEnum）的数值：保存 → [保存后的商品列表, 保存失败的商品Id列表]
    /// </summary>
    public class BatchEditController : BaseController
    {
        private BatchEditService service;

        public BatchEditController()
        {
            this.service = new BatchEditService();
        }

        /// <summary>
        /// The type goes to the service as given, while the Exc path maps it through ServiceType
        /// first.
        /// </summary>
        public IList<EntityCustom> GetBatchEditInfo(List<int> lstPrdIds, int sysId, BatchEditTypeEnum batchEditType)
        {
            return service.GetBatchEditInfo(lstPrdIds, sysId, batchEditType);
        }

        /// <summary>
        /// 直接修改的项（其它菜单的是/否）在服务中没有自己的分支：按 State 读出商品行，写回 sp_item
        /// </summary>
        private static BatchEditTypeEnum ServiceType(BatchEditTypeEnum batchEditType)
        {
            switch (batchEditType)
            {
                case BatchEditTypeEnum.发票:
                case BatchEditTypeEnum.售后服务:
                case BatchEditTypeEnum.橱窗推荐:
                case BatchEditTypeEnum.七天退货:
                case BatchEditTypeEnum.会员打折:
                case BatchEditTypeEnum.自动发布:
                case BatchEditTypeEnum.虚拟商品:
                case BatchEditTypeEnum.货到付款:
                    return BatchEditTypeEnum.State;
            }
            return batchEditType;
        }

        public Dictionary<string, string> GetDicFPAndBX()
        {
            return service.GetDicFPAndBX();
        }

        public IList<Entity> GetAfterSale(int shopId)
        {
            return service.GetAfterSales(shopId);
        }

        public Entity GetAfterSaleById(string afterSaleId, int shopId)
        {
            return service.GetAfterSaleById(afterSaleId, shopId);
        }

        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "GetBatchEditInfo")
            {
                return new List<object> { service.GetBatchEditInfo(args[0] as List<int>, DataConvert.ToInt(args[1]), ServiceType((BatchEditTypeEnum)args[2])) };
            }
            if (excCode == "wb_DocumentCompleted")
            {
                IList<EntityCustom> lstInfo = args[0] as IList<EntityCustom>;
                HtmlElement element = args[1] as HtmlElement;
                foreach (EntityCustom info in lstInfo)
                {
                    // The stored content is assigned to the element and InnerHtml is read back,
                    // which yields the markup as the element holds it. One element is reused for
                    // every row, so the rows are processed strictly one after another.
                    element.InnerHtml = info.GetString("content");
                    info.SetValue("contentFormat", element.InnerHtml);
                }
                return new List<object> { lstInfo };
            }

            // Only codes other than the two names above reach this line, so excCode must parse to
            // a BatchEditTypeEnum value.
            BatchEditTypeEnum batchEditType = ServiceType(BatchEditTypeGetter.GetBatchEditType(DataConvert.ToInt(excCode)));
            IList<EntityCustom> lstResult = new List<EntityCustom>();
            List<int> lstFailIds = new List<int>();
            CurProgress = 0;
            Dictionary<int, IList<int>> prdIdListDir = args[0] as Dictionary<int, IList<int>>;
            // The runtime type of args[0] alone decides the mode. If it is not this dictionary,
            // the cast yields null and the row-list save further down runs instead.
            if (prdIdListDir != null)
            {
                // 批量修改类目属性：类目Id→商品Id列表，类目Id→属性值列表，店铺Id
                Dictionary<int, IList<EditSortPropertyDTO>> proValuesDir = args[1] as Dictionary<int, IList<EditSortPropertyDTO>>;
                int shopId = DataConvert.ToInt(args[2]);
                foreach (KeyValuePair<int, IList<int>> kvp in prdIdListDir)
                {
                    // A category with no entry in proValuesDir still has its products edited, with
                    // null passed as the property values.
                    IList<EditSortPropertyDTO> listProValues = proValuesDir.ContainsKey(kvp.Key) ? proValuesDir[kvp.Key] : null;
                    foreach (int productId in kvp.Value)
                    {
                        // Each product gets its own helper and transaction, so a failure rolls
                        // back only that product and the loop continues. A null result is still
                        // committed, but it is counted as a failure.
                        IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                        try
                        {
                            dbHelper.BeginTransaction();
                            EntityCustom saved = service.EditProductProperty(dbHelper, productId, shopId, listProValues);
                            dbHelper.Commit();
                            if (saved == null)
                            {
                                lstFailIds.Add(productId);
                            }
                            else
                            {
                                lstResult.Add(saved);
                            }
                        }
                        catch (Exception ex)
                        {
                            dbHelper.Rollback();
                            WriteLog(ex, "批量修改商品类目属性失败");
                            lstFailIds.Add(productId);
                        }
                        CurProgress++;
                    }
                }
                return new List<object> { lstResult, lstFailIds };
            }

            IList<EntityCustom> lstBatchEditInfo = args[0] as IList<EntityCustom>;
            // args[1] is optional here, and isSaveSell is false when it is absent.
            bool isSaveSell = args.Length > 1 && DataConvert.ToBoolean(args[1]);
            foreach (EntityCustom entCus in lstBatchEditInfo)
            {
                EntityCustom saved = service.Save(entCus, batchEditType, isSaveSell);
                if (saved == null)
                {
                    lstFailIds.Add(entCus.GetInt("id"));
                }
                else
                {
                    lstResult.Add(saved);
                }
                CurProgress++;
            }
            return new List<object> { lstResult, lstFailIds };
        }
    }
}
