/*
 * Downloads, through one shared instance, every category a shop may sell in, page by page through
 * QQAPIService. It then rewrites that shop's qq_precedence rows inside one transaction, filling
 * each row's name, path and id from the matching sys_sysSort row when one exists.
 */
using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using DataUtil;
using SelneNo.Domain;
using SelneNo.Request;
using SelneNo.Response;

namespace NetShop.OperateUtil.ObdeVio
{
    /// <summary>
    /// 下载QQ网购店铺的基础数据：商家可经营的类目（qq_precedence），类目名称与路径取自系统类目
    /// </summary>
    public class QQBaseDataService
    {
        private static QQBaseDataService _qqBaseDataService = new QQBaseDataService();//单例

        private QQBaseDataService()
        {
        }

        public static QQBaseDataService Singleton()
        {
            return _qqBaseDataService;
        }

        /// <summary>
        /// 下载店铺的经营类目，替换该店铺原有的记录
        /// </summary>
        public void DownloadBaseData(Entity shop)
        {
            int shopId = shop.GetInt("id");
            GetAllPrecedenceRequest request = new GetAllPrecedenceRequest();
            // The cooperator id is the shop's Username converted to a long.
            request.CooperatorId = DataConvert.ToLong(shop.GetString("Username"));
            request.PageSize = 100;

            List<Precedence> precedenceList = new List<Precedence>();
            // Pages are fetched from 1 upward, 100 at a time, until a page comes back empty or the
            // collected count reaches TotalCount; for example, a TotalCount of 250 stops after the
            // third page, which holds 50.
            for (int pageIndex = 1; ; pageIndex++)
            {
                request.PageIndex = pageIndex;
                GetAllPrecedenceResponse response = new QQAPIService().GetAllPrecedence(request, shopId);
                // An error or a null response throws before the database is touched, so the shop
                // keeps its old rows.
                if (response == null || response.IsError)
                {
                    throw new Exception("下载QQ网购经营类目出错" + (response == null ? "" : "：" + response.ErrorMessage));
                }
                if (response.PrecedenceList == null || response.PrecedenceList.Count == 0)
                {
                    break;
                }
                precedenceList.AddRange(response.PrecedenceList);
                if (precedenceList.Count >= response.TotalCount)
                {
                    break;
                }
            }

            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            dbHelper.BeginTransaction();
            try
            {
                new Entity("qq_precedence", dbHelper).DeleteByWhere("shopId={0}", shopId);
                foreach (Precedence precedence in precedenceList)
                {
                    // The lookup uses the fixed sysId 8 and the category id as keys; when there is
                    // no match, Sortname, Sortpath and Syssortid are left unset.
                    Entity sysSort = new Entity("sys_sysSort", dbHelper).GetFirstByWhere("sysId={0} and keys={1}", 8, precedence.CategoryId.ToString());
                    Entity entity = new Entity("qq_precedence", dbHelper);
                    entity["keys"] = precedence.CategoryId.ToString();
                    entity["shopId"] = shopId;
                    if (sysSort != null)
                    {
                        entity["Sortname"] = sysSort.GetString("name");
                        entity["Sortpath"] = sysSort.GetString("path");
                        entity["Syssortid"] = sysSort.GetInt("id");
                    }
                    entity.Insert();
                }
                dbHelper.Commit();
            }
            catch
            {
                // Any failure while deleting or inserting rolls everything back, so the delete and
                // the inserts apply together or not at all, and the exception still reaches the
                // caller.
                dbHelper.Rollback();
                throw;
            }
        }
    }
}
