/*
 * Forwards the request to list the shops contained in a data package database file to an
 * ImportCsvService owned by this controller.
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
    /// 数据包导入Controller
    /// </summary>
    public class ImportExportController : BaseController
    {
        private ImportCsvService service;

        public ImportExportController()
        {
            this.service = new ImportCsvService();
        }

        /// <summary>
        /// 数据包（数据库文件）中包含的店铺
        /// </summary>
        public IList<int> OnFindShopsInSDFFile(string dbFileName)
        {
            // The file name is passed on unchecked, and the service's result is returned as is.
            return service.FindShopsInSDFFile(dbFileName);
        }
    }
}
