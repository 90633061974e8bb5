using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 导入CSV解析Controller
    /// </summary>
    public class CsvParseController : BaseController
    {
        private ImportCsvService service;

        public CsvParseController()
        {
            this.service = new ImportCsvService();
        }

        /// <summary>
        /// 读取商品所属店铺
        /// </summary>
        public void OnGetShopId(int itemId)
        {
            service.GetShopId(itemId);
        }
    }
}
