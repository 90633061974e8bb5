/*
 * Fetches a shop's buyer delivery addresses from the RalsaVel API, writes each one into
 * bill_deliveryAddress, then records one task-detail entry per address. Begin builds the request
 * from the shop's userName and gets a token from RalsaVelTokenFactory, and it throws when the
 * response is null or flagged as an error. Each address either updates the row already stored for
 * the same shop and online address id or inserts a new one. GetProId, GetCityId and GetDataName
 * each resolve the address's RegionId through sys_sysDistrict, from the district row to its parent
 * city row, to fill the province and city columns and a readable detail name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// Pulls the buyer delivery addresses for the task's shop from RalsaVel and merges them into
    /// bill_deliveryAddress, keyed by shop and online address id.
    /// </summary>
    public class RalsaVelApiDownloadOfReceiverAddress:IRalsaVelApiDownload
    {

        #region IDownload 成员
        /// <summary>
        /// Supplies the shop entity, shop id, content type, task id and priority used for the
        /// request and for each saved detail.
        /// </summary>
        public IDownloadTask DownloadTask
        {
            get;
            set;
        }

        public void Begin()
        {
            // The shop's userName column identifies whose addresses are requested.
            Open.Ralsavel.Request.ReceiverAddressListRequest request = new Open.Ralsavel.Request.ReceiverAddressListRequest(DownloadTask.Shop.GetString("userName"));
            Open.Ralsavel.Business.User receiverAddresser = new Open.Ralsavel.Business.User();
            Open.Ralsavel.Request.RalsaVelToken token = RalsaVelTokenFactory.GetRalsaVelToken(DownloadTask.Shop);
            Open.Ralsavel.Response.ReceiverAddressListResponse receiverAddressResponse = receiverAddresser.GetReceiverAddressList(request, token);
            if (receiverAddressResponse != null)
            {
                if (!receiverAddressResponse.IsError)
                {

                    #region 保存下来
                    IDbHelper dbHelp = DbHelperFactory.GetDbHelper();
                    IList<DownloadTaskDetailDTO> dtoList = new List<DownloadTaskDetailDTO>();
                    DownloadTaskDetailDTO dto = null;
                    DownloadTaskDetailService service = new DownloadTaskDetailService();
                    // A successful response with no address list ends the run without saving any
                    // task details.
                    if (receiverAddressResponse.ReceiverAddressList == null)
                    {
                        return;
                    }
                    foreach (Open.Ralsavel.Response.ReceiverAddress receiverAddress in receiverAddressResponse.ReceiverAddressList)
                    {
                        // Finds the stored copy of this address by shop id and online address id;
                        // null means the address is not stored yet.
                        Entity em = new Entity("bill_deliveryAddress", dbHelp).GetFirstByWhere("shopId={0} and addressOnlineKey={1}", DownloadTask.ShopId, receiverAddress.AddressId);

                        // The first row matched with a null addressOnlineKey, if any, is deleted;
                        // this query runs once per address, so at most one such row is removed per
                        // loop pass.
                        Entity em2 = new Entity("bill_deliveryAddress", dbHelp).GetFirstByWhere("addressOnlineKey={0}", new object[] { null });
                        if (em2 != null)
                        {
                            em2.DeleteByKey();
                        }
                        if (em == null)
                        {
                            em = new Entity("bill_deliveryAddress", dbHelp);
                        }
                        em["contact"] = receiverAddress.Name;
                        em["streetAddress"] = receiverAddress.Address;
                        em["mobile"] = receiverAddress.Mobile;
                        em["district"] = receiverAddress.RegionId;
                        // Province and city come from the district lookups and are empty strings
                        // when RegionId has no matching district row; district holds the raw
                        // RegionId.
                        em["province"] = GetProId(receiverAddress);
                        em["city"] = GetCityId(receiverAddress);

                        em["modifyTime"] = DateTime.Now;
                        em["synchState"] = 1;
                        em["shopId"] = DownloadTask.ShopId;
                        em["addressOnlineKey"] = receiverAddress.AddressId;
                        // Uses the logged-in user's name, trimmed, so LoginOnLine.CurLoginUser
                        // must be set before Begin runs.
                        em["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                        em["del"] = 0;
                        // An id of 0 marks the fresh entity created above, so it is inserted; a
                        // loaded row is updated in place by key.
                        if (em.GetInt("id") == 0)
                        {
                            // deliveryName is set only on insert, so later downloads leave an
                            // existing row's deliveryName unchanged.
                            em["deliveryName"] = receiverAddress.Name;
                            em = em.Insert();
                        }
                        else
                        {
                            em.UpdateByKey();
                        }
                        dto = new DownloadTaskDetailDTO();
                        dto.ShopId = DownloadTask.ShopId;
                        dto.ContentType = DownloadTask.ContentType;
                        dto.TaskId = DownloadTask.TaskId;
                        dto.Priority = DownloadTask.Priority;
                        // Each address adds one DTO, and all of them are saved together after the
                        // loop with the download-finished state.
                        dto.DataName = GetDataName(receiverAddress);
                        dto.DetailUrl = "http://my.ralsavel.com/cgi-bin/recvaddr/showrecvaddr";
                        dtoList.Add(dto);
                    }
                    // Runs only after every address has been written; an exception inside the loop
                    // leaves earlier rows written but saves no task details.
                    service.SaveDownloadTaskDetail(dbHelp, dtoList, DownloadStateEnum.FinishDownloadReceiverAddressInformation);
                    #endregion
                }
                else//判断响应是否有错误
                {
                    throw new Exception(receiverAddressResponse.ErrMsg);
                }
            }
            else
            {
                throw new Exception("网络连接已断开，请检测网络");
            }
        }

        /// <summary>
        /// Builds the detail name from the district chain and always ends it with the address and
        /// RegionId. For example, district row "D" with parent "C" and parentId 7, where row 7 has
        /// parent "P", gives "P省 C D street,RegionId"; without a province the result is "C D
        /// street,RegionId".
        /// </summary>
        private string GetDataName(Open.Ralsavel.Response.ReceiverAddress receiverAddress)
        {
            string areaInfo = string.Empty;
            // A missing district or city row falls back to what is known.
            Entity enAreaDis = new Entity("sys_sysDistrict").GetFirstByWhere("sysid=2 and districtCode={0}", receiverAddress.RegionId);
            if (enAreaDis == null)
            {
                return receiverAddress.Address + "," + receiverAddress.RegionId;
            }
            string distric = enAreaDis.GetString("district");
            string parent = enAreaDis.GetString("parent");
            int parentId = enAreaDis.GetInt("parentId");
            // The district row's parentId is the id of its city row, and that row's parent column
            // supplies the province name.
            Entity enAreaCity = new Entity("sys_sysDistrict").GetFirstByWhere("sysid=2 and id={0}", parentId);
            string provice = enAreaCity == null ? "" : enAreaCity.GetString("parent");
            if (provice == "")
            {
                areaInfo = parent + " " + distric + " " + receiverAddress.Address + "," + receiverAddress.RegionId;
            }
            else
            {
                areaInfo = provice + "省 " + parent + " " + distric + " " + receiverAddress.Address + "," + receiverAddress.RegionId;
            }
            return areaInfo;
        }

        /// <summary>
        /// Goes district then city row and returns the city's parentId as text, which is stored as
        /// the province value; empty when either row is missing.
        /// </summary>
        private string GetProId(Open.Ralsavel.Response.ReceiverAddress receiverAddress)
        {

            string provId = string.Empty;
            // Only sys_sysDistrict rows with sysid=2 are searched, here and in the other lookups.
            Entity localData = new Entity("sys_sysDistrict").GetFirstByWhere("sysid=2 and districtCode={0}", receiverAddress.RegionId);
            if (localData == null)
            {
                return provId;
            }
            int cityId = localData.GetInt("parentId");
            Entity cityData = new Entity("sys_sysDistrict").GetFirstByWhere("sysid=2 and id={0}", cityId);
            // parentId is read as a string, so a city row with parentId 12 yields "12" for the
            // province column.
            provId = cityData == null ? string.Empty : cityData.GetString("parentId");
            return provId;
        }

        /// <summary>
        /// Goes district then city row and returns the city's districtCode; same lookup chain as
        /// GetProId, and empty when either row is missing.
        /// </summary>
        private string GetCityId(Open.Ralsavel.Response.ReceiverAddress receiverAddress)
        {

            string cityId = string.Empty;
            Entity localData = new Entity("sys_sysDistrict").GetFirstByWhere("sysid=2 and districtCode={0}", receiverAddress.RegionId);
            if (localData == null)
            {
                return cityId;
            }
            int cityIdd = localData.GetInt("parentId");
            Entity cityData = new Entity("sys_sysDistrict").GetFirstByWhere("sysid=2 and id={0}", cityIdd);
            // The city column receives the city row's own districtCode, not its id.
            cityId = cityData == null ? string.Empty : cityData.GetString("districtCode");
            return cityId;
        }
        #endregion
    }
}
