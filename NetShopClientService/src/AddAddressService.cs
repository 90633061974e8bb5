/*
 * Finds the shops owned by the logged-in user and saves one delivery address from a
 * DeliveryAddressDTO. Save first turns the city and district ids into district codes through
 * sys_sysDistrict. It then takes one of three paths: update the row found by dto.ID, insert one
 * row for the given shop, or insert for each shop the user owns when no shop is given. GetSysId
 * maps a shop key to its sysId.
 */
using System;
using System.Text;
using DataUtil;
using Renrafen.CommonUtil;
using System.Data;
using NetShopEngine;
using NetShop.Client.DTO;

namespace NetShop.Client.Service
{
    public class AddAddressService
    {
        /// <summary>
        /// 获取店铺列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetShopList()
        {
            //根据sszg账户查找其下属店铺
            DataTable dt = new Entity("sys_shop").FindDtByWhere("isDelete=0 and renrafenUserName='" + NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "'");
            return dt;
        }


        public void Save(DeliveryAddressDTO dto)
        {
            //根据sszg账户查找其下属店铺
            DataTable dt = new Entity("sys_shop").FindDtByWhere("isDelete=0 and renrafenUserName='" + NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "'");
            
            Entity ent = new Entity("bill_deliveryAddress");
            // A null result here is what sends Save down an insert path instead of an update.
            ent = ent.FindByKey(dto.ID);

            //省
            string province = dto.Province;
            //市
            Entity entCity = new Entity("sys_sysDistrict").FindByKey(int.Parse(dto.City));
            string city = entCity.GetString("districtCode ");
            //区
            string district = null;
            // When District is empty, district stays null and is written as "" in every path
            // below.
            if (!string.IsNullOrEmpty(dto.District.ToString()))
            {
                Entity entDistrit = new Entity("sys_sysDistrict").FindByKey(int.Parse(dto.District));
                district = entDistrit.GetString("districtCode ");
            }

            if (ent == null)
            {
                ent = new Entity("bill_deliveryAddress");
                // A non-empty ShopId inserts exactly one address, tied to that shop.
                if (dto.ShopId != "")
                {
                    ent["shopId"] = int.Parse(dto.ShopId);
                    ent["contact"] = dto.Contact;
                    ent["province"] = province;
                    ent["city"] = city;
                    if (string.IsNullOrEmpty(district))
                        ent["district"] = "";
                    else
                        ent["district"] = district;
                    ent["streetAddress"] = dto.StreetAddress;
                    ent["zip"] = dto.Zip;
                    ent["telephone"] = dto.Telephone;
                    ent["mobile"] = dto.Mobile;
                    // isDefault is set to false on insert and on update alike.
                    ent["isDefault"] = false;
                    ent["modifyTime"] = DateTime.Now;
                    ent["renrafenUserName"] = NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim();
                    ent["deliveryName"] = dto.DeliveryName;
                    ent["custom1"] = dto.Custom1;
                    ent["custom2"] = dto.Custom2;
                    ent["custom3"] = dto.Custom3;
                    ent["companyName"] = dto.CompanyName;
                    ent.Insert();
                }
                else
                {
                    // Insert is called once per owned shop, with shopId taken from that shop's id;
                    // if the user owns no shops, nothing is saved.
                    foreach (DataRow rows in dt.Rows)
                    {
                        ent["shopId"] = rows["id"];
                        ent["contact"] = dto.Contact;
                        ent["province"] = province;
                        ent["city"] = city;
                        if (string.IsNullOrEmpty(district))
                            ent["district"] = "";
                        else
                            ent["district"] = district;
                        ent["streetAddress"] = dto.StreetAddress;
                        ent["zip"] = dto.Zip;
                        ent["telephone"] = dto.Telephone;
                        ent["mobile"] = dto.Mobile;
                        ent["isDefault"] = false;
                        ent["modifyTime"] = DateTime.Now;
                        ent["renrafenUserName"] = NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim();
                        ent["deliveryName"] = dto.DeliveryName;
                        ent["custom1"] = dto.Custom1;
                        ent["custom2"] = dto.Custom2;
                        ent["custom3"] = dto.Custom3;
                        ent["companyName"] = dto.CompanyName;
                        ent.Insert();
                    }
                }
            }
            else
            {
                // The update path always parses ShopId, so an empty ShopId throws FormatException
                // here.
                ent["shopId"] = int.Parse(dto.ShopId);
                ent["contact"] = dto.Contact;
                ent["province"] = province;
                ent["city"] = city;
                if (string.IsNullOrEmpty(district))
                    ent["district"] = "";
                else
                    ent["district"] = district;
                ent["streetAddress"] = dto.StreetAddress;
                ent["zip"] = dto.Zip;
                ent["telephone"] = dto.Telephone;
                ent["mobile"] = dto.Mobile;
                ent["isDefault"] = false;
                ent["modifyTime"] = DateTime.Now;
                ent["renrafenUserName"] = NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim();
                ent["deliveryName"] = dto.DeliveryName;
                ent["custom1"] = dto.Custom1;
                ent["custom2"] = dto.Custom2;
                ent["custom3"] = dto.Custom3;
                ent["companyName"] = dto.CompanyName;
                ent.UpdateByKey();
            }
        }

        /// <summary>
        /// Returns 0 when no shop matches the key.
        /// </summary>
        public int GetSysId(string shopId)
        {
            Entity ent = new Entity("sys_shop").FindByKey(shopId);
            if (ent != null)
            {
                return ent.GetInt("sysId");
            }
            return 0;
        }
    }
}
