using System;
using Renrafen.CommonUtil;
using DataUtil;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;

namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// 天猫店铺信息：是否天猫店铺、授权品牌下载
    /// </summary>
    public class DownloadOfTianmaoInfos
    {
        /// <summary>
        /// 授权码所属的卖家是否天猫（商城）卖家：卖家类型为B
        /// </summary>
        /// <param name="authCode">授权码</param>
        public bool IsTianmao(string authCode)
        {
            if (string.IsNullOrEmpty(authCode))
            {
                return false;
            }
            DefaultTopClientExtend client = new DefaultTopClientExtend(TopConfig.TOP_REST_TRANS_URL, TopConfig.AppKey,
                TopConfig.AppSecret, TopConfig.SSZGPASSWORD, authCode);
            UserSellerGetRequest req = new UserSellerGetRequest();
            req.Fields = "user_id,nick,type";
            UserSellerGetResponse response = client.ExecuteWithRetry<UserSellerGetResponse>(req);
            if (response == null || response.IsError || response.User == null)
            {
                Log.WriteLog("获取卖家类型失败，" + (response == null ? "请求失败" : response.SubErrMsg ?? response.ErrMsg));
                return false;
            }
            return response.User.Type == "B";
        }

        /// <summary>
        /// 下载网店被授权的品牌，替换cp_Brand中该网店的品牌
        /// </summary>
        /// <param name="shopId">网店Id</param>
        public void DoanloadOfBrandAndSave(int shopId)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            ItemcatsAuthorizeGetRequest req = new ItemcatsAuthorizeGetRequest();
            req.Fields = "brand.vid,brand.name,brand.pid,brand.prop_name";
            ItemcatsAuthorizeGetResponse response = client.ExecuteWithRetry<ItemcatsAuthorizeGetResponse>(req);
            if (response == null || response.IsError)
            {
                Log.WriteLog("获取授权品牌失败，" + (response == null ? "请求失败" : response.SubErrMsg ?? response.ErrMsg));
                return;
            }
            if (response.SellerAuthorize == null || response.SellerAuthorize.Brands == null)
            {
                return;
            }
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                DbUtil.GetObjectBySql(dbHelper, "delete from cp_Brand where shopId={0}", shopId);
                foreach (Brand brand in response.SellerAuthorize.Brands)
                {
                    Entity entBrand = new Entity("cp_Brand", dbHelper);
                    entBrand["shopId"] = shopId;
                    entBrand["pId"] = brand.Pid;
                    entBrand["pName"] = brand.PropName;
                    entBrand["vId"] = brand.Vid;
                    entBrand["vName"] = brand.Name;
                    entBrand.Insert();
                }
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                Log.WriteLog("保存授权品牌失败" + ex);
            }
        }
    }
}
