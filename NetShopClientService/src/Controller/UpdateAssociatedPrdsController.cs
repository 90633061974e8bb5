/*
 * Passes an update of associated products straight to UpdateAssociatedPrdsService.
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
    /// 亚马逊关联商品更新Controller
    /// </summary>
    public class UpdateAssociatedPrdsController : BaseController
    {
        private UpdateAssociatedPrdsService service;

        public UpdateAssociatedPrdsController()
        {
            this.service = new UpdateAssociatedPrdsService();
        }

        /// <summary>
        /// The caller's dbHelper is passed through, and this method neither begins, commits nor
        /// rolls back a transaction itself.
        /// </summary>
        public void UptateAssociatedPrds(IDbHelper dbHelper, int sourceSysId, Dictionary<string, object> dicFieldNameAndValue, Dictionary<int, int> dicPrdIdAndSysId, int spItemId, bool isCheckedProperyt, bool isCheckedSellProperty)
        {
            service.UptateAssociatedPrds(dbHelper, sourceSysId, dicFieldNameAndValue, dicPrdIdAndSysId, spItemId, isCheckedProperyt, isCheckedSellProperty);
        }
    }
}
