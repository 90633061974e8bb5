/*
 * Handles batch order remarks. OnCommit applies one remark DTO to every order row in it and
 * advances CurProgress per row. It returns the ids of the orders the service would not update,
 * which the class summary describes as orders still uploading.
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
    /// 订单批量备注Controller。ExcCode：OnCommit（批量备注信息, 是否上传）→ [不能修改（正在上传）的订单Id]
    /// </summary>
    public class OrderBatchRemarkController : BaseController
    {
        private OrderBatchRemarkService service;

        public OrderBatchRemarkController()
        {
            this.service = new OrderBatchRemarkService();
        }

        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "OnCommit")
            {
                OrderBatchRemarkDTO dto = (OrderBatchRemarkDTO)args[0];
                bool isUpload = DataConvert.ToBoolean(args[1]);
                List<int> lstFail = new List<int>();
                foreach (DataRow row in dto.Orders)
                {
                    // A nonzero return is the id of an order that was not remarked; zero means the
                    // row succeeded.
                    int failId = service.BatchRemark(row, isUpload, dto);
                    if (failId != 0)
                    {
                        lstFail.Add(failId);
                    }
                    // Advances for refused rows too, so progress always ends at the row count.
                    CurProgress++;
                }
                // An empty list means every order was remarked.
                return new List<object> { lstFail };
            }
            return base.Exc(excCode, args);
        }
    }
}
