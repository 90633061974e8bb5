/*
 * Front for SynchDataService covering data sync. It lists a shop's sync records by state and names
 * the states, finds and removes data marked for deletion, and opens or closes sync downloads.
 * Every method forwards its arguments unchanged, so checks and database work stay in the service,
 * and the string results of the open and close calls come straight from it.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 数据同步Controller
    /// </summary>
    public class SynchDataController : BaseController
    {
        private SynchDataService service;

        public SynchDataController()
        {
            this.service = new SynchDataService();
        }

        public DataTable GetShopSynchDataByShopId(int shopId, int state)
        {
            return service.GetShopSynchDataByShopId(shopId, state);
        }

        public string GetSynchStateName(int state)
        {
            return service.GetSynchStateName(state);
        }

        public DataTable GetSynchDeleteData(int shopId, int contentType)
        {
            return service.GetSynchDeleteData(shopId, contentType);
        }

        public void DeleteExpiredData(List<int> lstDataId, int shopId, int contentType)
        {
            service.DeleteExpiredData(lstDataId, shopId, contentType);
        }

        public int SetSynchDeleteOK(int shopId, int contentType)
        {
            return service.SetSynchDeleteOK(shopId, contentType);
        }

        public void UpdateSynchState()
        {
            service.UpdateSynchState();
        }

        /// <summary>
        /// Amazon shops have their own open call, and choosing between this and OpenSynchDownload
        /// is left to the caller.
        /// </summary>
        public string OpenSynchDownloadAmazon(Entity shop, int contentType, int dataId)
        {
            return service.OpenSynchDownloadAmazon(shop, contentType, dataId);
        }

        public string OpenSynchDownload(Entity shop, int contentType, int dataId)
        {
            return service.OpenSynchDownload(shop, contentType, dataId);
        }

        public string CloseSynchDownload(int dataId)
        {
            return service.CloseSynchDownload(dataId);
        }
    }
}
