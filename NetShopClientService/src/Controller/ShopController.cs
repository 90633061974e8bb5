/*
 * Shop management controller. Most methods pass shop, delivery-address, default-value and template
 * calls straight to one ShopService, and a few add logic of their own. After a new shop is saved,
 * CreateDownloadTaskAfterNewShop queues download tasks and can add the shop to its system's auto
 * order download setting. AutoGetApi reads the signed-in user's shop list from the server to fill
 * in interface keys. Exc dispatches the brand and product download codes, and the product download
 * goes through the partial DoanloadProduct implemented in ShopController.Tmall.cs.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Top;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 店铺Controller。ExcCode：DoanloadBrand / DoanloadProduct（店铺Id）→ [是否成功] 下载天猫品牌、授权产品
    /// </summary>
    public partial class ShopController : BaseController
    {
        private ShopService service;

        public ShopController()
        {
            this.service = new ShopService();
        }

        public DataTable GetDeliveryAddress(int shopid, int sysId, out DataTable disDt)
        {
            return service.GetDeliveryAddress(shopid, sysId, out disDt);
        }

        public void UpdateDeliveryAddress(string deliveryAddressIds, bool isDefault)
        {
            service.UpdateDeliveryAddress(deliveryAddressIds, isDefault);
        }

        public void DeleteDeliverAddress(string deliveryAddressIds)
        {
            service.DeleteDeliverAddress(deliveryAddressIds);
        }

        /// <summary>
        /// 新建店铺后创建下载任务；autoDownOrder 时把店铺加入自动下载订单的店铺
        /// </summary>
        public void CreateDownloadTaskAfterNewShop(int shopId, int sysId, bool dlProduct, bool dlOrder, bool autoDownOrder)
        {
            // Download tasks are created first and regardless of autoDownOrder; the settings below
            // change only when it is true.
            service.CreateDownloadTaskAfterNewShop(shopId, dlProduct, dlOrder);
            if (!autoDownOrder)
            {
                return;
            }
            // The config section is keyed by the system's name, so each system keeps its own
            // AutoDownloadOrder shop list.
            string sysName = service.GetSysNameByID(sysId);
            string shops = GetUserConfig(sysName, "AutoDownloadOrder", "Shops", "");
            // The stored list is comma separated and empty entries are dropped. Example: "3,,7"
            // with shopId 9 becomes "3,7,9"; with shopId 7 it stays "3,7".
            List<string> shopIds = new List<string>(shops.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            if (!shopIds.Contains(shopId.ToString()))
            {
                shopIds.Add(shopId.ToString());
            }
            // AutoDownload is switched on every time, even when the shop was already listed.
            SetUserConfig(sysName, "AutoDownloadOrder", "AutoDownload", "true");
            SetUserConfig(sysName, "AutoDownloadOrder", "Shops", string.Join(",", shopIds.ToArray()));
        }

        public void DelShop(int shopId)
        {
            service.DelShop(shopId);
        }
    

        /// <summary>
        /// 加载系统和店铺
        /// </summary>
        public void Load(out DataTable dtSys, out DataTable dtShops)
        {
            dtSys = service.GetAllSysInfo();
            dtShops = service.GetAllShopInfo();
        }

        public ShopDTO OnGetShopInfo(int shopId)
        {
            return service.GetShopInfo(shopId);
        }

        public ShopDTO OnGetShopInfo(int sysId, string shopCode)
        {
            return service.GetShopInfo(sysId, shopCode);
        }

        public void OnUpdateShop(ShopDTO shopDTO, out string message)
        {
            message = service.UpdateShopInfo(shopDTO);
        }

        public void SaveShop(ShopDTO shopDTO, out string message, out int shopId)
        {
            message = service.SaveShopInfo(shopDTO, out shopId);
        }

        public ShopDefaultValueDTO OnLoadShopDefaultValue(int shopId)
        {
            return service.GetShopDefaultValue(shopId);
        }

        public void OnSaveShopDefaultValue(ShopDefaultValueDTO shopDefaultValueDTO)
        {
            service.SaveShopDefaultValue(shopDefaultValueDTO);
        }

        public DataTable OnGetShipTpl(int shopId)
        {
            return service.GetShipTpl(shopId);
        }

        public DataTable OnGetAfterSaleTemplate(int shopId)
        {
            return service.GetAfterSaleTemplate(shopId);
        }

        public DataTable OnGetPrecedence(int shopId)
        {
            return service.GetPrecedence(shopId);
        }

        public DataTable OnGetWareHouse(int shopId)
        {
            return service.GetWareHouse(shopId);
        }

        /// <summary>
        /// 从用户在服务器上登记的网店取淘宝网店的接口（AppKey、AppSecret），取不到时 Remark 为原因
        /// </summary>
        public ShopDTO AutoGetTaobaoApi(string account)
        {
            return AutoGetApi(1, account);
        }

        /// <summary>
        /// 从用户在服务器上登记的网店取亚马逊网店的接口（卖家编号、AWS密钥），取不到时 Remark 为原因
        /// </summary>
        public ShopDTO AutoGetAmazonApi(string account)
        {
            return AutoGetApi(5, account);
        }

        /// <summary>
        /// Always returns a DTO carrying the requested SysId and the account as UserName; success
        /// shows as a filled AppKey, failure as a Remark with the reason.
        /// </summary>
        private ShopDTO AutoGetApi(int sysId, string account)
        {
            ShopDTO shopDTO = new ShopDTO();
            shopDTO.SysId = sysId;
            shopDTO.UserName = account;
            // The lookup uses the current login's Sequence, so a user must be logged in first.
            Renrafen.ApiClient.Service.GetUserShopListResponse response = Renrafen.ApiClient.Service.UserService.GetUserShopList(LoginOnLine.CurLoginUser.Sequence);
            if (response == null || response.IsError)
            {
                // A null response is treated as no connection; otherwise the server's error
                // message becomes the Remark.
                shopDTO.Remark = response == null ? "无法连接服务器" : response.ErrorMessage;
                return shopDTO;
            }
            if (response.UserShopList != null)
            {
                foreach (Renrafen.ApiClient.Service.UserShop userShop in response.UserShopList)
                {
                    // The first match wins: same system, shop code equal to the account ignoring
                    // case, and a non-empty AppKey. A matching shop without an AppKey is skipped
                    // and can end in the not-found Remark.
                    if (userShop.SysId == sysId && string.Equals(userShop.ShopCode, account, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(userShop.AppKey))
                    {
                        shopDTO.AppKey = userShop.AppKey;
                        shopDTO.AppSecret = userShop.AppSecret;
                        shopDTO.AwsSecret = userShop.AwsSecret;
                        return shopDTO;
                    }
                }
            }
            shopDTO.Remark = "没有找到网店" + account + "的接口信息";
            return shopDTO;
        }

        /// <summary>
        /// Arguments arrive as objects and are converted with DataConvert.ToInt; codes not handled
        /// here fall through to the base controller.
        /// </summary>
        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "DoanloadBrand")
            {
                new DownloadOfTianmaoInfos().DoanloadOfBrandAndSave(DataConvert.ToInt(args[0]));
                // Reports true once the download returns; an exception from it propagates to the
                // caller.
                return new List<object> { true };
            }
            if (excCode == "DoanloadProduct")
            {
                // done starts false, so the result stays false unless the partial implementation
                // sets it.
                bool done = false;
                DoanloadProduct(DataConvert.ToInt(args[0]), ref done);
                return new List<object> { done };
            }
            return base.Exc(excCode, args);
        }

        /// <summary>
        /// 下载卖家授权产品（ShopController.Tmall.cs）；未编入时不下载，done 为 false
        /// </summary>
        partial void DoanloadProduct(int shopId, ref bool done);
    }
}
