/*
 * Declares DownloadShipTemplateService as a BaseService subclass that adds no members of its own.
 */
using DataUtil;
using NetShop.Client.DTO;
using Renrafen.ApiClient.Service;
using Renrafen.ApiClient;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
namespace NetShop.Client.Service
{
    public class DownloadShipTemplateService:BaseService
    {
      
    }
}
