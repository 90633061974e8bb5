/*
 * Creates a kc_customer record from a downloaded bill_order entity unless a customer with the same
 * shop, buyer nick and email already exists. The shop comes from a static list cached on first
 * use, and the platform name is read from sys_sysinfo. For one platform the email is built from
 * the buyer account before the lookup, and existing customers are left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataUtil;
using NetShopEngine;
using NetShop.Common;
using NetShop.OperateUtil;

namespace NetShop.Synch.Presenter
{
    /// <summary>
    /// 添加原始客户信息
    /// </summary>
    public class AddKcCustomerPresenter
    {
        /// <summary>
        /// Filled once by GetShop and never reloaded after that, so shops added later are not found
        /// while the process runs.
        /// </summary>
        static IList<Entity> _shops;
        static BaseService _baseService = new BaseService();

        public static void AddKcCustomer(Entity orderEnt)
        {
            // Only entities from the bill_order table, compared case-insensitively, are handled.
            if (orderEnt == null
                || orderEnt.TableName.ToUpper() != "BILL_ORDER")
            {
                return;
            }
            int shopId = orderEnt.GetInt("shopId");
            Entity shop = GetShop(shopId);
            if (shop == null)
            {
                return;
            }
            string buyerNick = orderEnt.GetString("buyerNick");
            string buyerEmail = orderEnt.GetString("buyerEmail");
            string buyerAccount = orderEnt.GetString("buyerAccount");
            // At least one buyer identifier is required, though the lookup below matches only on
            // nick and email.
            if (string.IsNullOrEmpty(buyerNick)
                && string.IsNullOrEmpty(buyerEmail)
                && string.IsNullOrEmpty(buyerAccount))
            {
                return;
            }

            int sysId = shop.GetInt("sysId");

            string sysName = "select name from sys_sysinfo where id={0} and del=0";
            sysName = DbUtil.GetStringBySql(sysName, sysId);

            if (sysId == (int)SysInfoEnum.Taobao)//淘宝
            {
                //不做处理
            }
            else if (sysId == (int)SysInfoEnum.Ralsavel)//拍拍
            {
                buyerEmail = orderEnt.GetString("buyerAccount") + "@qq.com";
            }

            // Duplicates are checked per shop on name and email together, so the same nick with a
            // different email creates a second customer.
            string where = "shopId={0} and name={1} and email={2}";
            Entity entCustomer = new Entity("kc_customer")
                .GetFirstByWhere(where, shopId, buyerNick, buyerEmail);
            if (entCustomer == null)
            {
                entCustomer = new Entity("kc_customer");
                // A new customer code is drawn only when a record is inserted.
                entCustomer["code"] = CodeGenerator.GetNextCode(CodeRuleEnum.Customer);
                entCustomer["name"] = buyerNick;
                entCustomer["pyszm"] = Hz2Py.GetShouZhiMu(buyerNick);
                entCustomer["gender"] = (int)GenderEnum.Unkonw;
                entCustomer["contact"] = orderEnt["buyerName"];
                entCustomer["sysInfoId"] = sysId;
                entCustomer["sysInfo"] = sysName;
                entCustomer["shopId"] = shopId;
                entCustomer["shopName"] = shop.GetString("name");
                entCustomer["consignee"] = orderEnt["buyerName"];
                entCustomer["shopAccount"] = buyerAccount;
                entCustomer["email"] = buyerEmail;
                entCustomer["address"] = orderEnt["receiverStreetAddress"];
                entCustomer["phone"] = orderEnt["receiverPhone"];
                entCustomer["mobile"] = orderEnt["receiverMobile"];
                entCustomer["zip"] = orderEnt["receiverZip"];
                entCustomer["isBad"] = 0;
                entCustomer["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                entCustomer["modifyTime"] = DateTime.Now;
                entCustomer["remark"] = "订单自动导入";
                entCustomer["sysDistrictId"] = orderEnt["receiverDistrictId"];
                entCustomer["sysDistrict"] = orderEnt["receiverDistrict"];
                entCustomer.Insert();
            }
        }

        /// <summary>
        /// Linear search of the cached list; returns null for an unknown id, or when the service
        /// returned no list, in which case the next call asks the service again.
        /// </summary>
        private static Entity GetShop(int shopId)
        {
            if (_shops == null)
            {
                _shops = _baseService.GetShopList();
            }
            if (_shops == null)
            {
                return null;
            }
            foreach (Entity shop in _shops)
            {
                if (shop.GetInt("id") == shopId)
                {
                    return shop;
                }
            }
            return null;
        }
    }
}
