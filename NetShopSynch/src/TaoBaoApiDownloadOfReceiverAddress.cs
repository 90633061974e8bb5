/*
 * Downloads the seller's address book through the Taobao TOP logistics address search and upserts
 * each address into bill_deliveryAddress, keyed by shop id and the online contact id. Each address
 * is written as soon as it is handled, and one download-task detail per address is collected and
 * saved as succeeded after the loop. Province id, city code and a readable display name are
 * resolved from sys_sysDistrict using the address's area code, falling back to empty or shorter
 * values when rows are missing. A missing client, a null response or an API error is logged and
 * thrown, preferring SubErrMsg when it is not empty.
 */
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;
using System;
using System.Collections.Generic;
using System.Text;
using Top.Api;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;

namespace NetShop.Synch
{
    /// <summary>
    /// API方式下载发货地址 
    /// </summary>
    public class TaoBaoApiDownloadOfReceiverAddress : ITaoBaoApiDownload
    {
        /// <summary>
        /// Must be set before Begin; shop id, content type, task id and priority for every row and
        /// detail come from it.
        /// </summary>
        public IDownloadTask DownloadTask { get; set; }
        /// <summary>
        /// 开始
        /// </summary>
        public void Begin()
        {
            LogisticsAddressSearchRequest request = new LogisticsAddressSearchRequest();
            // The client is chosen per shop id, so each shop is queried with its own API
            // credentials.
            OperateUtil.Top.DefaultTopClientExtend client = OperateUtil.Top.DefaultTopClientExtendFactory.GetTopClient(this.DownloadTask.ShopId);
            if (client == null)
            {
                ExceptionLog.WriteLog("无法获取API信息");
                throw new Exception("无法获取API信息");
            }
            LogisticsAddressSearchResponse rsp = client.ExecuteWithRetry(request);
            if (rsp != null)
            {
                if (rsp.IsError == false)
                {
                    IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                    IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
                    DownloadTaskDetailService dts = new DownloadTaskDetailService();
                    // A good response with no address list ends the task with no rows and no
                    // detail records saved.
                    if (rsp.Addresses == null)
                    {
                        return;
                    }
                    // Each address is written inside the loop, so an exception partway leaves
                    // earlier addresses saved but no detail records at all, since those are saved
                    // only after the loop.
                    foreach (AddressResult receiverAddress in rsp.Addresses)
                    {
                        OperateDeliveryAddress(dbHelper, lstDownloadTaskDetailDTO, receiverAddress);
                    }
                    dts.SaveDownloadTaskDetail(dbHelper, lstDownloadTaskDetailDTO, DownloadStateEnum.DownloadSucceed);
                }
                else
                {
                    string strErrMsg = rsp.ErrMsg;
                    // The sub-error message, when present, replaces the general one as the logged
                    // and thrown text.
                    if (String.IsNullOrEmpty(rsp.SubErrMsg) == false)
                    {
                        strErrMsg = rsp.SubErrMsg;
                    }
                    ExceptionLog.WriteLog(strErrMsg);
                    throw new Exception(strErrMsg);
                }
            }
            else
            {
                ExceptionLog.WriteLog("获取获取卖家的地址库请求失败");
                throw new Exception("请求失败");
            }
        }

        /// <summary>
        /// Upserts one address for the task's shop and appends its detail record to the shared
        /// list.
        /// </summary>
        private void OperateDeliveryAddress(IDbHelper dbhelper, IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO, AddressResult receiverAddress)
        {
            Entity receiverAddressEntity = new Entity("bill_deliveryAddress", dbhelper);
            // Finds this shop's own row for the contact id; null means the address is new to this
            // shop.
            Entity whereEntity = receiverAddressEntity.GetFirstByWhere("shopId={0} and addressOnlineKey={1}", this.DownloadTask.ShopId, receiverAddress.ContactId);
            // 如果原来存在，但没有下载到，后来保存的一次的，在保存前删掉
            Entity receiverAddressEntity2 = new Entity("bill_deliveryAddress", dbhelper);
            // A row with the same contact id in another shop is deleted first; this shop's own row
            // is kept and updated below.
            Entity whereEntity2 = receiverAddressEntity2.GetFirstByWhere("addressOnlineKey={0}", receiverAddress.ContactId);
            // Example: contact id 5 stored as row 10 under shop A while shop B downloads it with
            // no row of its own: whereEntity is null, whereEntity2 is row 10, so row 10 is deleted
            // and a new row is inserted for shop B. Only the first matching row is removed per
            // call.
            if (whereEntity2 != null && (whereEntity == null || whereEntity2.GetInt("id") != whereEntity.GetInt("id")))
            {
                whereEntity2.DeleteByKey();
            }
            if (whereEntity == null)
            {
                whereEntity = new Entity("bill_deliveryAddress", dbhelper);
            }
            whereEntity["contact"] = receiverAddress.ContactName;
            whereEntity["streetAddress"] = receiverAddress.Addr;
            whereEntity["mobile"] = receiverAddress.MobilePhone;
            whereEntity["district"] = receiverAddress.AreaId;
            whereEntity["zip"] = receiverAddress.ZipCode;
            // Province and city are left empty when the area code or its parent city is not in the
            // district table.
            whereEntity["province"] = GetProId(receiverAddress);
            whereEntity["city"] = GetCityId(receiverAddress);
            whereEntity["modifyTime"] = DateTime.Now;
            whereEntity["synchState"] = (int)DataSaveSynchStateEnum.HadSaveInDown;
            whereEntity["shopId"] = this.DownloadTask.ShopId;
            whereEntity["addressOnlineKey"] = receiverAddress.ContactId;
            whereEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            // The del flag is cleared on every save, so an existing row marked deleted becomes
            // active again.
            whereEntity["del"] = 0;
            whereEntity["companyName"] = receiverAddress.SellerCompany;
            // deliveryName is filled only on insert, so a later change of contact name does not
            // overwrite the existing delivery name.
            if (whereEntity.GetInt("id") == 0)
            {
                whereEntity["deliveryName"] = receiverAddress.ContactName;
                // The entity returned by Insert replaces the local one.
                whereEntity = whereEntity.Insert();
            }
            else
            {
                whereEntity.UpdateByKey();
            }
            // Each address's detail link is built by appending its contact id to a fixed edit
            // page.
            DownloadTaskDetailDTO dto = new DownloadTaskDetailDTO();
            dto.ShopId = this.DownloadTask.ShopId;
            dto.ContentType = this.DownloadTask.ContentType;
            dto.TaskId = this.DownloadTask.TaskId;
            dto.Priority = this.DownloadTask.Priority;
            dto.DataName = GetDataName(receiverAddress);
            dto.DetailUrl = "http://wuliu.taobao.com/user/consign_setting.htm?show_contact=edit&editcontact_id=" + receiverAddress.ContactId;
            lstDownloadTaskDetailDTO.Add(dto);
        }

        /// <summary>
        /// Builds a display name from two lookups: area code to town row (town name, city name in
        /// parent, city id in parentId), then city id to city row whose parent holds the province
        /// name. Example: "Province City Town street,area"; with no province the first word is
        /// dropped; with no town row only "street,area" is returned.
        /// </summary>
        private string GetDataName(AddressResult receiverAddress)
        {
            string strDataName = String.Empty;
            Entity districtEntity = new Entity("sys_sysDistrict");
            // Like GetProId and GetCityId, a missing district row falls back to what is known.
            Entity townEntity = districtEntity.GetFirstByWhere("sysid=1 and districtCode={0}", receiverAddress.AreaId);
            if (townEntity == null)
            {
                return receiverAddress.Addr + "," + receiverAddress.AreaId;
            }
            string town = townEntity.GetString("district");
            string city = townEntity.GetString("parent");
            int cityId = townEntity.GetInt("parentId");

            Entity districtEntity2 = new Entity("sys_sysDistrict");
            Entity cityEntity = districtEntity2.GetFirstByWhere("sysid=1 and id={0}", cityId);
            // A missing city row is treated the same as an empty province name.
            string province = cityEntity == null ? "" : cityEntity.GetString("parent");
            if (province == "")
            {                
                strDataName = city + " " + town + " " + receiverAddress.Addr + "," + receiverAddress.AreaId;
            }
            else
            {
                strDataName = province + " " + city + " " + town + " " + receiverAddress.Addr + "," + receiverAddress.AreaId;
            }
            return strDataName;
        }

        /// <summary>
        /// Walks area code to town row to city row and returns the city row's parentId as text,
        /// used as the province value; any missing row gives an empty string.
        /// </summary>
        private string GetProId(AddressResult receiverAddress)
        {
            string strDataName = String.Empty;
            Entity districtEntity = new Entity("sys_sysDistrict");
            Entity townEntity = districtEntity.GetFirstByWhere("sysid=1 and districtCode={0}", receiverAddress.AreaId);
            if (townEntity == null)
            {
                return String.Empty;
            }
            int cityId = townEntity.GetInt("parentId");

            Entity districtEntity2 = new Entity("sys_sysDistrict");
            Entity cityEntity = districtEntity2.GetFirstByWhere("sysid=1 and id={0}", cityId);
            if (cityEntity == null)
            {
                return String.Empty;
            }
            strDataName = cityEntity.GetString("parentId");
            return strDataName;
        }

        /// <summary>
        /// Same two lookups as GetProId, but returns the city row's districtCode, so the province
        /// field holds a parent id while the city field holds a district code.
        /// </summary>
        private string GetCityId(AddressResult receiverAddress)
        {
            string strDataName = String.Empty;
            Entity districtEntity = new Entity("sys_sysDistrict");
            Entity townEntity = districtEntity.GetFirstByWhere("sysid=1 and districtCode={0}", receiverAddress.AreaId);
            if (townEntity == null)
            {
                return String.Empty;
            }
            int cityId = townEntity.GetInt("parentId");

            Entity districtEntity2 = new Entity("sys_sysDistrict");
            Entity cityEntity = districtEntity2.GetFirstByWhere("sysid=1 and id={0}", cityId);
            if (cityEntity == null)
            {
                return String.Empty;
            }
            strDataName = cityEntity.GetString("districtCode");
            return strDataName;
        }
    }
}
