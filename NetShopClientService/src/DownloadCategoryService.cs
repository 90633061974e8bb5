/*
 * Declares DownloadCategoryService as an empty subclass of BaseService, so it offers only what
 * BaseService provides.
 */
using System.ComponentModel.Composition;
using Renrafen.CommonUtil;
using NetShopEngine;
using DataUtil;
using NetShop.OperateUtil;
using NetShop.Client.Service;

namespace NetShop.Client.Service
{
    public class DownloadCategoryService : BaseService
    {
    }
}
