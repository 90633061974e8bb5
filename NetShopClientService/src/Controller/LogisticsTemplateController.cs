/*
 * Manages logistics templates through one LogisticsTemplateService. Loading, company-name lookup
 * and restore catch failures and return the exception to the caller, and only loading also writes
 * a log. Refresh, save and delete let exceptions propagate.
 */
using System;
using System.Collections.Generic;

using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 快递单模板Controller
    /// </summary>
    public class LogisticsTemplateController : BaseController
    {
        private LogisticsTemplateService service;

        public LogisticsTemplateController()
        {
            this.service = new LogisticsTemplateService();
        }

        /// <summary>
        /// 加载快递单模板：all 为 true 时含隐藏的模板，否则只有显示的模板；返回出现的异常（成功为null）
        /// </summary>
        public Exception OnLoadTmp(bool all, out List<LogisticsTemplateDTO> lstTmpDTO)
        {
            // The out list must be assigned before try; on failure the caller receives null.
            lstTmpDTO = null;
            try
            {
                // all = true passes a null filter, which includes hidden templates; all = false
                // passes true, which returns displayed templates only.
                lstTmpDTO = service.GetLgstTmpDTO(all ? (bool?)null : true);
                return null;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "加载快递单模板失败");
                return ex;
            }
        }

        public void ReflashSelfTemplateBySys()
        {
            service.ReflashSelfTemplateBySys();
        }

        public string GetShipCompanyName(int shipCompanyId, out Exception ex)
        {
            ex = null;
            try
            {
                return service.ShipCompanyName(shipCompanyId);
            }
            catch (Exception e)
            {
                ex = e;
                // On failure ex is set and an empty name is returned, so check ex to tell it apart
                // from a real empty name.
                return string.Empty;
            }
        }

        public void OnSave(LogisticsTemplateDTO logisticsTemplateDTO)
        {
            service.Save(logisticsTemplateDTO);
        }

        /// <summary>
        /// 恢复模板的原始数据
        /// </summary>
        public LogisticsTemplateDTO OnReduction(LogisticsTemplateDTO logisticsTemplateDTO, out Exception ex)
        {
            ex = null;
            try
            {
                return service.GetReductionData(logisticsTemplateDTO);
            }
            catch (Exception e)
            {
                ex = e;
                // On failure the result is null and ex holds the cause.
                return null;
            }
        }

        public void OnDelete(int logisticsTemplateId)
        {
            service.Delete(logisticsTemplateId);
        }
    }
}
