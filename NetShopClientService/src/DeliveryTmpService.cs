/*
 * Reads, saves and deletes delivery-note template rows in sys_invoiceTmp and maps them to
 * DeliveryTemplateDTO. GetDeliveryTmpList first ensures one fixed-name template exists when
 * LoginService.IsPellevoUser returns true. It then lists non-deleted templates by their show flag,
 * while GetSystemTmpList filters by the system flag. Both list methods build their DTOs through
 * CreateLogisticsTemplateDto. Save and Delete each run inside a transaction from DbHelperFactory.
 * Save matches templates by name and leaves system templates untouched, and Delete also removes
 * the report file named after the template.
 */
using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.DTO;
using NetShopEngine;

namespace NetShop.Client.Service
{
    /// <summary>
    /// 快递单模版 service
    /// </summary>
    public class DeliveryTmpService : BaseService
    {
        /// <summary>
        /// This field is replaced with a new instance on every GetDeliveryTmpList call, and only
        /// that method uses it.
        /// </summary>
        private LoginService loginService;
        /// <summary>
        /// 取得物流信息模版
        /// </summary>
        public List<DeliveryTemplateDTO> GetDeliveryTmpList(bool? show)
        {
            loginService = new LoginService();
            if (loginService.IsPellevoUser())
            {
                // When no row has this exact name, it is inserted as a visible, non-deleted system
                // template, so the query below can return it.
                Entity entityInvoiceTmp = new Entity("sys_invoiceTmp").GetFirstByWhere("tmpName = {0}","佛山图书配货单");
                if (null == entityInvoiceTmp)
                {
                    entityInvoiceTmp = new Entity("sys_invoiceTmp");
                    entityInvoiceTmp["tmpName"] = "佛山图书配货单";
                    entityInvoiceTmp["isSystemTmp"] = 1;
                    entityInvoiceTmp["show"] = 1;
                    entityInvoiceTmp["del"] = 0;
                    entityInvoiceTmp["modifytime"] = DateTime.Now;
                    entityInvoiceTmp.Insert();
                }
            }
            List<DeliveryTemplateDTO> tmpList = new List<DeliveryTemplateDTO>();
            // A null show lists every non-deleted template, true adds show=1, and false adds
            // show=0.
            string filter = "del = 0";
                if (show.HasValue)
                {
                    if (show.Value)
                    {
                        filter += " and show=1";
                    }
                    else
                    {
                        filter += " and show=0";
                    }
                }
            var deliveryTmpEnts = new Entity("sys_invoiceTmp").FindByWhere(filter);

            DeliveryTemplateDTO deliveryTemplate;
            foreach (var ent in deliveryTmpEnts)
            {
                deliveryTemplate = CreateLogisticsTemplateDto(ent);
                tmpList.Add(deliveryTemplate);
            }
            return tmpList;
        }

        /// <summary>
        /// 获系统级授权店铺的模板
        /// </summary>
        public List<DeliveryTemplateDTO> GetSystemTmpList(bool? isSystemTmp)
        {
            List<DeliveryTemplateDTO> tmpList = new List<DeliveryTemplateDTO>();
            string filter = "del = 0";
            // Both null and false give every non-deleted template; only true narrows the list to
            // system templates.
            if (isSystemTmp.HasValue && isSystemTmp.Value)
            {
                filter += " and issystemtmp=1";
            }
            var deliveryTmpEnts = new Entity("sys_invoiceTmp").FindByWhere(filter);
            DeliveryTemplateDTO deliveryTemplate;
            foreach (var ent in deliveryTmpEnts)
            {
                deliveryTemplate = CreateLogisticsTemplateDto(ent);
                tmpList.Add(deliveryTemplate);
            }
            return tmpList;
        }

        /// <summary>
        /// 由发货单模板实体生成模板DTO
        /// </summary>
        /// <param name="invoiceTemplateEnt">发货单模板</param>
        private DeliveryTemplateDTO CreateLogisticsTemplateDto(Entity invoiceTemplateEnt)
        {
            // Del is read as an int, while IsSystemTmp and Show are read as booleans.
            return new DeliveryTemplateDTO
            {
                TmpId = invoiceTemplateEnt.GetInt("id"),
                TmpCode = invoiceTemplateEnt.GetString("tmpcode"),
                TmpName = invoiceTemplateEnt.GetString("tmpName"),
                BaseTmpId = invoiceTemplateEnt.GetInt("BaseTmpId"),
                BaseTmpName = invoiceTemplateEnt.GetString("BaseTmpName"),
                IsSystemTmp = invoiceTemplateEnt.GetBoolean("IsSystemTmp"),
                Show = invoiceTemplateEnt.GetBoolean("show"),
                Del = invoiceTemplateEnt.GetInt("del")
            };
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        public void Delete(int templateId)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                // The row is loaded inside the transaction because its name is needed to build the
                // report path before the row is deleted.
                Entity ent = new Entity("sys_invoiceTmp", dbHelper).FindByKey(templateId);
                // The path is the application directory, then the Report folder, then the template
                // name with a .grf extension.
                string rptPath = AppConfig.CurrentDomainDirectory + @"Report\\" + ent.GetString("tmpName") + ".grf";
                if (System.IO.File.Exists(rptPath))
                {
                    // File removal is outside the database transaction, so a later Rollback does
                    // not bring the file back.
                    System.IO.File.Delete(rptPath);
                }
                ent.DeleteByKey(templateId);
                dbHelper.Commit();
            }
            catch (Exception exception)
            {
                // The exception is logged and not rethrown, so a caller cannot tell whether the
                // delete succeeded.
                dbHelper.Rollback();
                ExceptionLog.WriteLog(exception, "删除发货单模板失败");
            }
        }

        /// <summary>
        /// 是否已存在相同的模板名
        /// </summary>
        public Entity IsExistName(string tmpName)
        {
            // The name is passed through the {0} placeholder, and the method returns the first
            // match or null.
            var list = new Entity("sys_invoiceTmp").FindByWhere("tmpName={0}", tmpName);
            if (null != list && list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 保存发货单模板
        /// </summary>
        public void Save(DeliveryTemplateDTO deliveryTemplateDTO)
        {
            // A null DTO makes Save a no-op with no transaction opened.
            if (null == deliveryTemplateDTO)
            {
                return;
            }
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            #region 保存模板信息
            try
            {
                dbHelper.BeginTransaction();
                // The template name is the match key: an existing name leads to an update, and a
                // new name leads to an insert.
                var list = new Entity("sys_invoiceTmp", dbHelper).FindByWhere("tmpName={0}", deliveryTemplateDTO.TmpName);
                Entity tmpEnt = null;
                if (null != list && list.Count > 0)
                {
                    tmpEnt = list[0];
                    if (tmpEnt.GetBoolean("isSystemTmp"))
                    {
                        // Returning here rolls back the transaction without writing, and TmpId
                        // on the DTO stays unchanged.
                        dbHelper.Rollback();
                        return;//企业模板不能改
                    }
                    // On update only the name and modifytime are written; TmpCode, Show,
                    // IsSystemTmp and the base template fields from the DTO are ignored.
                    tmpEnt["tmpName"] = deliveryTemplateDTO.TmpName;
                    tmpEnt["modifytime"] = DateTime.Now;
                    tmpEnt.UpdateByKey();
                }
                else
                {
                    tmpEnt = new Entity("sys_invoiceTmp", dbHelper);
                    tmpEnt["tmpName"] = deliveryTemplateDTO.TmpName;
                    tmpEnt["TmpCode"] = deliveryTemplateDTO.TmpCode;
                    tmpEnt["isSystemTmp"] = deliveryTemplateDTO.IsSystemTmp;
                    tmpEnt["show"] = deliveryTemplateDTO.Show;
                    tmpEnt["modifytime"] = DateTime.Now;
                    tmpEnt["del"] = 0;
                    tmpEnt["baseTmpId"] = deliveryTemplateDTO.BaseTmpId;
                    tmpEnt["BaseTmpName"] = deliveryTemplateDTO.BaseTmpName;
                    tmpEnt.Insert();
                }
                // The entity's Id is copied back to the DTO, so the caller receives the ID of the
                // updated or inserted row.
                deliveryTemplateDTO.TmpId = tmpEnt.GetInt("Id");
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                // Unlike Delete, a failed save is rolled back, logged and then rethrown to the
                // caller.
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex, "保存快递单模板失败");
                throw;
            } 
            #endregion
        }
    }
}
