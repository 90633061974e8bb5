/*
 * Thin pass-through to SetSortService for the category step of copying. It builds the per-product
 * category rows between a source and a target system, and looks up one system category by its id.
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
    /// 设置类目Controller
    /// </summary>
    public class SetSortController : BaseController
    {
        /// <summary>
        /// Created once in the constructor and shared by both calls.
        /// </summary>
        private SetSortService service;

        public SetSortController()
        {
            this.service = new SetSortService();
        }

        public IList<SetSortDTO> GetSetSortDTOList(int sourceSysId, int targetSysId, Dictionary<int, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO)
        {
            return service.GetSetSortDTOList(sourceSysId, targetSysId, dicSourcePrdIdAndShopCopyDTO);
        }

        public Entity GetSysSortById(int sortId)
        {
            return service.GetSysSortById(sortId);
        }
    }
}
