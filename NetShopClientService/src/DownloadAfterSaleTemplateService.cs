using DataUtil;

using NetShopEngine;
using System.Data.SqlServerCe;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;

namespace NetShop.Client.Service
{
    /// <summary>
    /// 售后下载服务
    /// </summary>
    public class DownloadAfterSaleTemplateService : BaseService
    {
    }

}
