//using NetShop.OperateUtil.Amazon;
//using MarketplaceWebService.Samples;
using NetShopEngine;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using DataUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// Carries one shipping-template string for a download request.
    /// </summary>
    public class DownLoadShipTemplateDTO
    {
        public string ShipTemplate { get; set; }
    }
}
