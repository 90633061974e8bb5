/*
 * Manages item short names. The grid query comes through Exc, while save and delete are direct
 * calls. Deletion catches every exception, logs it and returns false. Saving lets exceptions reach
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller.UtilController
{
    /// <summary>
    /// 商品简称Controller。ExcCode：GetBindingGrid（简称, 商品名称, 店铺Id）→ [商品简称表]
    /// </summary>
    public class OrderItemShortNameController : BaseController
    {
        private OrderItemShortNameService service;

        public OrderItemShortNameController()
        {
            this.service = new OrderItemShortNameService();
        }

        public void SaveOrUpdateItemShortName(OrderItemShortNameDTO dto)
        {
            service.SaveOrUpdateItemShortName(dto);
        }

        public bool DelItemShortName(int id)
        {
            // Any exception from the delete is logged with a fixed message and turned into false,
            // so callers only see a success flag.
            try
            {
                service.DelItemShortName(id);
                return true;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "删除商品简称失败");
                return false;
            }
        }
    

        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "GetBindingGrid")
            {
                // Arguments are converted by position: short name, product name and then shop id.
                // The grid table is the only element returned.
                return new List<object> { service.GetItemShortNameList(DataConvert.ToString(args[0]), DataConvert.ToString(args[1]), DataConvert.ToInt(args[2])) };
            }
            return base.Exc(excCode, args);
        }
    }
}
