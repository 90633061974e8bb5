/*
 * Checks whether a seller is a Tmall (商城) seller and pulls Taobao data into local tables.
 * IsTianmao asks the seller API directly with an authorization code. The two download methods
 * first get the shop's client from DefaultTopClientExtendFactory. Brands are replaced as a whole
 * set inside a transaction. Products are fetched page by page and upserted into cp_item one by
 * one. Every failed call is logged and ends the method quietly, without throwing.
 */
using System;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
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
            // An empty code returns false without any request, so false stands both for a non-B
            // seller and for any failure below.
            if (string.IsNullOrEmpty(authCode))
            {
                return false;
            }
            // The client is built straight from the given code rather than from a shop's stored
            // authorization, so the seller checked is whoever owns that code.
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
            // Only type B counts; any other type, or a null type, gives false.
            return response.User.Type == "B";
        }

        /// <summary>
        /// 下载网店被授权的品牌，替换cp_Brand中该网店的品牌
        /// </summary>
        /// <param name="shopId">网店Id</param>
        public void DoanloadOfBrandAndSave(int shopId)
        {
            // Only shops whose sysId is Taobao get brands; for any other shop cp_Brand is left
            // untouched.
            if (new Entity("sys_shop").FindByKey(shopId).GetInt("sysId") != (int)SysInfoEnum.Taobao)
            {
                return;
            }
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            ItemcatsAuthorizeGetRequest req = new ItemcatsAuthorizeGetRequest();
            req.Fields = "brand.vid,brand.name,brand.pid,brand.prop_name";
            ItemcatsAuthorizeGetResponse response = client.ExecuteWithRetry<ItemcatsAuthorizeGetResponse>(req);
            if (response == null || response.IsError)
            {
                Log.WriteLog("获取授权品牌失败，" + (response == null ? "请求失败" : response.SubErrMsg ?? response.ErrMsg));
                return;
            }
            // A missing brand list returns before the delete, so the shop's existing rows stay. An
            // empty but non-null list deletes them all and inserts nothing.
            if (response.SellerAuthorize == null || response.SellerAuthorize.Brands == null)
            {
                return;
            }
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                // The delete and every insert run on this dbHelper, since the entities are built
                // with it. A failure at any row therefore rolls back to the previous brand set
                // instead of leaving it half replaced.
                dbHelper.BeginTransaction();
                DbUtil.GetObjectBySql(dbHelper, "delete from cp_Brand where shopId={0}", shopId);
                foreach (Brand brand in response.SellerAuthorize.Brands)
                {
                    Entity entBrand = new Entity("cp_Brand", dbHelper);
                    entBrand["shopId"] = shopId;
                    // pId and pName hold the brand property, vId and vName the brand value.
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

        /// <summary>
        /// 下载网店卖家发布的产品（taobao.products.get），按产品Id更新或加入cp_item（已在淘宝上的产品，state为1）
        /// </summary>
        /// <param name="shopId">网店Id</param>
        public void DoanloadOfProductAndSave(int shopId)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            ProductsGetRequest req = new ProductsGetRequest();
            req.Fields = "product_id,cid,outer_id,name,price,desc,props,binds,sale_props,customer_props,pic_url";
            // Products are queried with the shop's username as the seller nick.
            req.Nick = new Entity("sys_shop").FindByKey(shopId).GetString("username");
            req.PageSize = 100;
            // The loop has no end condition of its own and stops only on an error or an empty
            // page. With 250 products, pages 1 to 3 return 100, 100 and 50, and page 4 comes back
            // empty. Pages already saved stay saved if a later page fails.
            for (req.PageNo = 1; ; req.PageNo++)
            {
                ProductsGetResponse response = client.ExecuteWithRetry<ProductsGetResponse>(req);
                if (response == null || response.IsError)
                {
                    Log.WriteLog("获取卖家产品失败，" + (response == null ? "请求失败" : response.SubErrMsg ?? response.ErrMsg));
                    return;
                }
                if (response.Products == null || response.Products.Count == 0)
                {
                    return;
                }
                foreach (Product product in response.Products)
                {
                    // The upsert key is shopId plus productId, so a second run updates existing
                    // rows instead of duplicating them.
                    Entity cpItem = new Entity("cp_item").GetFirstByWhere("shopId={0} and productId={1}", shopId, product.ProductId);
                    if (cpItem == null)
                    {
                        // createdDate and del are set only for new rows; existing rows keep
                        // theirs.
                        cpItem = new Entity("cp_item");
                        cpItem["createdDate"] = DateTime.Now;
                        cpItem["del"] = 0;
                    }
                    cpItem["shopId"] = shopId;
                    cpItem["sysId"] = (int)SysInfoEnum.Taobao;
                    cpItem["productId"] = product.ProductId;
                    cpItem["sysSortId"] = product.Cid;
                    cpItem["code"] = product.OuterId;
                    cpItem["name"] = product.Name;
                    cpItem["price"] = product.Price;
                    cpItem["desc"] = product.Desc;
                    cpItem["props"] = product.Props;
                    cpItem["binds"] = product.Binds;
                    cpItem["saleProps"] = product.SaleProps;
                    cpItem["customerProps"] = product.CustomerProps;
                    cpItem["picUrl"] = product.PicUrl;
                    // state 1 marks the row as already on Taobao and overwrites whatever it held.
                    cpItem["state"] = 1;
                    // A row just created has no id yet (read as 0), which picks Insert; a row
                    // found above carries its key and is updated.
                    if (cpItem.GetInt("id") == 0)
                    {
                        cpItem.Insert();
                    }
                    else
                    {
                        cpItem.UpdateByKey();
                    }
                }
            }
        }
    }
}
