/*
 * Batch-edits QQ shop products. Exc handles two named codes: loading edit information, and
 * formatting each description through a browser HtmlElement. Any other code is read as the numeric
 * batch edit type and saves. The save path depends on args[0]: a category-to-product-id map edits
 * category properties for each product in its own transaction, while an entity list is saved one
 * entity at a time. Both paths return the saved entities and the failed ids, and CurProgress
 * counts every product handled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// QQ网购商品批量修改Controller。
    /// ExcCode：GetBatchEditInfo（商品Id列表, 修改类型）→ [批量修改信息]；
    /// wb_DocumentCompleted（批量修改信息, 用于格式化的HTML元素）→ [批量修改信息]；
    /// 修改类型（QQBatchEditTypeEnum）的数值：保存 → [保存后的商品列表, 保存失败的商品Id列表]
    /// </summary>
    public class QQBatchEditController : BaseController
    {
        private QQBatchEditService service;

        public QQBatchEditController()
        {
            this.service = new QQBatchEditService();
        }

        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "GetBatchEditInfo")
            {
                return new List<object> { service.GetBatchEditInfo((List<int>)args[0], (QQBatchEditTypeEnum)args[1]) };
            }
            if (excCode == "wb_DocumentCompleted")
            {
                IList<EntityCustom> lstInfo = (IList<EntityCustom>)args[0];
                // The same element is reused for each entry. Its InnerHtml is overwritten, and the
                // markup the browser gives back is stored as contentFormat.
                HtmlElement element = (HtmlElement)args[1];
                foreach (EntityCustom info in lstInfo)
                {
                    element.InnerHtml = info.GetString("content");
                    info.SetValue("contentFormat", element.InnerHtml);
                }
                return new List<object> { lstInfo };
            }

            // The code must convert to an integer edit type. Only the entity-list path below uses
            // the result.
            QQBatchEditTypeEnum batchEditType = QQBatchEditTypeGetter.GetBatchEditType(DataConvert.ToInt(excCode));
            IList<EntityCustom> lstResult = new List<EntityCustom>();
            List<int> lstFailIds = new List<int>();
            // Progress starts again from zero on every save call.
            CurProgress = 0;
            // A dictionary in args[0] chooses the property path; anything else is cast to an
            // entity list further down.
            Dictionary<int, IList<int>> prdIdListDir = args[0] as Dictionary<int, IList<int>>;
            if (prdIdListDir != null)
            {
                // 批量修改类目属性：类目Id→商品Id列表，类目Id→属性值列表，店铺Id
                Dictionary<int, IList<EditSortPropertyDTO>> proValuesDir = (Dictionary<int, IList<EditSortPropertyDTO>>)args[1];
                int shopId = DataConvert.ToInt(args[2]);
                foreach (KeyValuePair<int, IList<int>> kvp in prdIdListDir)
                {
                    // A category with no entry in the value map gets null values passed to the
                    // service.
                    IList<EditSortPropertyDTO> listProValues = proValuesDir.ContainsKey(kvp.Key) ? proValuesDir[kvp.Key] : null;
                    foreach (int productId in kvp.Value)
                    {
                        // Each product has its own helper and transaction, so a failure rolls back
                        // only that product and leaves earlier commits in place.
                        IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                        try
                        {
                            dbHelper.BeginTransaction();
                            EntityCustom saved = service.EditProductProperty(dbHelper, productId, shopId, listProValues);
                            dbHelper.Commit();
                            // A null result from the service puts the product on the failed list.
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

            foreach (EntityCustom entCus in (IList<EntityCustom>)args[0])
            {
                EntityCustom saved = service.Save(entCus, batchEditType);
                if (saved == null)
                {
                    // The failed id is read from the entity's "id" field.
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
