/*
 * Handles batch order appraisal. OnLoad gives the form its appraisal-level and
 * bad-appraisal-reason tables for one system. OnCommit applies a single appraisal DTO to every
 * order row in it and advances CurProgress per row. It returns the ids of the orders the service
 * refused.
 */
using System;
using System.Collections.Generic;
using System.Data;

using NetShop.Client.DTO;
using NetShop.Client.Service;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 订单批量评价Controller。ExcCode：OnCommit（批量评价信息, 是否上传）→ [不能评价（正在上传）的订单Id]
    /// </summary>
    public class OrderBatchAppraiseController : BaseController
    {
        private OrderBatchAppraiseService service;

        public OrderBatchAppraiseController()
        {
            this.service = new OrderBatchAppraiseService();
        }

        /// <summary>
        /// 加载评价等级和差评原因
        /// </summary>
        public void OnLoad(int sysId, out DataTable dtAppraiseLevel, out DataTable dtBadAppraiseReason)
        {
            // Both tables are loaded for the same sysId, one service call each.
            dtAppraiseLevel = service.GetAppraiseLevel(sysId);
            dtBadAppraiseReason = service.GetBadAppraiseReason(sysId);
        }

        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "OnCommit")
            {
                OrderBatchAppraiseDTO dto = (OrderBatchAppraiseDTO)args[0];
                bool isUpload = DataConvert.ToBoolean(args[1]);
                List<int> lstFail = new List<int>();
                foreach (DataRow row in dto.Orders)
                {
                    // The DTO supplies both the rows and the shared appraisal settings. A nonzero
                    // return is the id of an order that could not be appraised; zero is success.
                    int failId = service.BatchAppraise(row, isUpload, dto);
                    if (failId != 0)
                    {
                        lstFail.Add(failId);
                    }
                    // Advances for every row, refused or not, so progress reaches the row count.
                    CurProgress++;
                }
                // The list is returned even when empty, so callers always get one element.
                return new List<object> { lstFail };
            }
            return base.Exc(excCode, args);
        }
    }
}
