/*
 * Runs a batch order edit. The numeric execution code picks the edit type, and each order in the
 * argument list is saved on its own. The result pairs the saved orders with the ids of orders
 * whose save returned null.
 */
using System;
using System.Collections.Generic;

using DataUtil;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 订单批量修改Controller。ExcCode 为批量修改类型（BatchBillEditTypeEnum）的数值时保存参数中的订单列表，
    /// 结果为 [保存后的订单列表, 保存失败的订单Id列表]
    /// </summary>
    public class BatchBillEditController : BaseController
    {
        private BatchBillEditService service;

        public BatchBillEditController()
        {
            this.service = new BatchBillEditService();
        }

        public IList<EntityCustom> GetBatchEditInfo(List<int> lstBillIds, BatchBillEditTypeEnum batchEditType)
        {
            return service.GetBatchBillEditInfo(lstBillIds, batchEditType);
        }

        /// <summary>
        /// args[0] must be the IList&lt;EntityCustom&gt; of orders. Each entry is saved
        /// independently, so a null save does not stop the rest, but an exception from Save ends
        /// the loop and propagates to the caller.
        /// </summary>
        protected override IList<object> Exc(string excCode, object[] args)
        {
            BatchBillEditTypeEnum batchEditType = BatchBillEditTypeGetter.GetBatchBillEditType(DataConvert.ToInt(excCode));
            IList<EntityCustom> lstBatchEditInfo = args[0] as IList<EntityCustom>;
            IList<EntityCustom> lstResult = new List<EntityCustom>();
            List<int> lstFailIds = new List<int>();
            // CurProgress restarts at 0 and rises by one per order whatever the outcome, so after
            // 5 orders it reads 5.
            CurProgress = 0;
            foreach (EntityCustom entCus in lstBatchEditInfo)
            {
                EntityCustom saved = service.Save(entCus, batchEditType);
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
