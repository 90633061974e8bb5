/*
 * Forwards download-task creation to the OpenWBService created in the constructor, either from the
 * dto alone or from the dto plus an order code.
 */
using NetShopControls;
using NetShopEngine;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShop.Common;
using MisaZo.Synch;
using System.Web;

namespace NetShop.Synch
{
    public class OpenWBController : BaseController
    {
        OpenWBService service;

        public OpenWBController()
        {
            service = new OpenWBService();
        }

        public void CreatDownLoadTask(OpenWBDTO dto)
        {
            service.SaveDownloadTask(dto);
        }

        public void CreatDownLoadTaskOfOrder(OpenWBDTO dto,string orderCode)
        {
            service.SaveDownloadTaskOfOrder(dto, orderCode);
        }
    }
}
