/*
 * Wraps the courier-template services for the add-template screen: it loads carriers, all existing
 * templates for a duplicate-name check, and one template record. Only GetTmpName catches and logs
 * its errors; the other calls let service exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 添加快递单模板Controller
    /// </summary>
    public class AddLgstTmpController : BaseController
    {
        private AddLgstTmpService service;
        private LogisticsTemplateService templateService;

        public AddLgstTmpController()
        {
            this.service = new AddLgstTmpService();
            this.templateService = new LogisticsTemplateService();
        }

        /// <summary>
        /// 获取物流公司
        /// </summary>
        public DataTable GetLogisticsCompany()
        {
            return service.GetlogisticsCompany();
        }

        /// <summary>
        /// 获取全部快递单模板（用于检查模板重名）
        /// </summary>
        public List<LogisticsTemplateDTO> GetTmpName(out Exception ex)
        {
            // Reset first so callers can test ex for null after a successful call.
            ex = null;
            try
            {
                // The cast gives null a type, so the call binds to the overload whose parameter is
                // a nullable bool.
                return templateService.GetLgstTmpDTO((bool?)null);
            }
            catch (Exception e)
            {
                ex = e;
                WriteLog(e, "获取快递单模板失败");
                // Returns an empty list instead of throwing. Callers must check ex to tell a
                // failure apart from "no templates".
                return new List<LogisticsTemplateDTO>();
            }
        }

        /// <summary>
        /// 获取快递单模板记录
        /// </summary>
        public Entity GetShipCompanyEnt(int shipShipId)
        {
            return templateService.GetShipCompanyEnt(shipShipId);
        }
    }
}
