/*
 * The template list controller. Its Exc dispatcher answers "GetBindingGrid" with a one-element
 * list holding the search result and passes every other code to the base class. DelTmp logs any
 * error and returns it instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;

using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 亚马逊商品模板列表Controller
    /// </summary>
    public class AmazonProductTplController : BaseController
    {
        private AmazonProductTplService service;

        public AmazonProductTplController()
        {
            this.service = new AmazonProductTplService();
        }

        protected override IList<object> Exc(string excCode, object[] args)
        {
            IList<object> resultList = new List<object>();
            if (excCode == "GetBindingGrid")
            {
                // The argument is cast with as, so a wrong type reaches the service as null
                // instead of throwing here.
                resultList.Add(service.GetProductTplBySearch(args[0] as ProductTplListDTO));
                return resultList;
            }
            return base.Exc(excCode, args);
        }

        /// <summary>
        /// 删除模板，返回出现的异常（成功为null）
        /// </summary>
        public Exception DelTmp(string ids)
        {
            try
            {
                service.DelTmp(ids);
                return null;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "删除模板失败");
                // The caller gets the exception object back and must check for non-null to detect
                // a failure.
                return ex;
            }
        }

        public Dictionary<int, DataRow> GetSelectedPrdTmpInfo(List<int> lstPrdTmpIds, int sysId)
        {
            // A plain pass-through to the service.
            return service.GetSelectedPrdTmpInfo(lstPrdTmpIds, sysId);
        }
    }
}
