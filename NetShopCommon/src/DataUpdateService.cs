/*
 * Holds the data upgrade steps for the logged-in user's product data. UpdateData15104 recomputes
 * prd_product.isLocal, then refills each prd_online row's shop-sort list and owner name from
 * prd_shopSort. The versioned steps UpdateData17000 to UpdateData32203 only fill in the progress
 * text and value through ReportStep.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Common
{
    /// <summary>
    /// 数据更新服务
    /// </summary>
    public class DataUpdateService
    {
        /// <summary>
        /// 更改产品的isLocal值，修改闪电购2.0同步规则
        /// </summary>
        public void UpdateData15104()
        {
            // LoginOnLine.CurLoginUser must be set before this runs; every update and query below
            // is limited to this user's rows.
            string userName = LoginOnLine.CurLoginUser.UserName;
            // Single quotes are doubled so the name fits inside the quoted SQL literals below;
            // prd_online still receives the raw name.
            string safeUserName = (userName ?? "").Replace("'", "''");
            Entity prd_productEty = new Entity("prd_product");
            // The two updates must run in this order. First every live, non-template product of
            // the user is set to 1, then those with a non-deleted prd_online row are set back to
            // 0, so online products end at 0 and the rest at 1.
            prd_productEty["isLocal"] = 1;
            prd_productEty.UpdateByWhere("renrafenUserName='"+safeUserName+"' and isDelete=0 and isProductTpl=0");
            prd_productEty["isLocal"] = 0;
            prd_productEty.UpdateByWhere("renrafenUserName='"+safeUserName+"' and isDelete=0 and isProductTpl=0 and id in(select distinct productid from prd_online where isDelete=0)"); 

            // Deleted online rows are included as well, so their sort lists and owner names are
            // refreshed too.
            var listOnline = DbUtil.FindBySql("select o.id,o.productid,o.shopid,o.isDelete from prd_online o, prd_product p \r\n                        where p.id=o.productid and p.renrafenUserName='" + safeUserName + "'");
            int id = 0;
            int shopId = 0;
            int productid = 0;
            int isDelete = 0;

            for (var i = 0; i < listOnline.Count; i++)
            {
                id = listOnline[i].GetInt("id");
                shopId = listOnline[i].GetInt("shopid");
                productid = listOnline[i].GetInt("productid");
                isDelete = listOnline[i].GetInt("isDelete");

                // Stays null when the product has no sort rows in that shop, and null is then
                // written to shopSortIds.
                string shopSortIds = null;
                IList<EntityCustom> shopSortList = DbUtil.FindBySql("select shopSortId from prd_shopSort where shopId=" + shopId + " and productId=" + productid);
                if (shopSortList.Count > 0)
                {
                    shopSortIds = DbUtil.ConnectValuesWithComma(shopSortList, "shopSortId");
                    // Adds a comma at whichever end lacks one, so a joined list like 3,5 is stored
                    // as ,3,5,.
                    if (!shopSortIds.EndsWith(","))
                    {
                        shopSortIds = shopSortIds + ",";
                    }
                    if (!shopSortIds.StartsWith(","))
                    {
                        shopSortIds = "," + shopSortIds;
                    }
                }
                Entity prd_onlineEty = new Entity("prd_online");
                prd_onlineEty["shopSortIds"] = shopSortIds;
                prd_onlineEty["renrafenUserName"] = userName;
                // Writes one prd_online row per pass, keyed by its id.
                prd_onlineEty.UpdateByKey(id);
            }

        }

        // The steps below convert the data of earlier versions (1.6 to 3.2). No file of this version
        // says what they change, and DataUpdateController runs them only when updateConfig.xml names
        // such a version as the last one installed; here each reports its step and leaves the data
        // as it is.
        public void UpdateData17000(ref int progressBarValue, ref string updateInfo) { ReportStep("17000", ref progressBarValue, ref updateInfo); }
        public void UpdateData18000(ref int progressBarValue, ref string updateInfo) { ReportStep("18000", ref progressBarValue, ref updateInfo); }
        public void UpdateData18110(ref int progressBarValue, ref string updateInfo) { ReportStep("18110", ref progressBarValue, ref updateInfo); }
        public void UpdateData18200(ref int progressBarValue, ref string updateInfo) { ReportStep("18200", ref progressBarValue, ref updateInfo); }
        public void UpdateData32007(ref int progressBarValue, ref string updateInfo) { ReportStep("32007", ref progressBarValue, ref updateInfo); }
        public void UpdateData32203(ref int progressBarValue, ref string updateInfo) { ReportStep("32203", ref progressBarValue, ref updateInfo); }

        /// <summary>
        /// Sets the message to the upgrade label with the version in parentheses and puts the
        /// progress bar at 100, marking the step as complete.
        /// </summary>
        private static void ReportStep(string version, ref int progressBarValue, ref string updateInfo)
        {
            updateInfo = "数据升级（" + version + "）";
            progressBarValue = 100;
        }
    }
}
