/*
 * Passes product name and seller-code edits and checks through to ChangeNameService. For callers,
 * the service's ref entity is turned into an out parameter.
 */
using DataUtil;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 修改商品名称、商家编码Controller
    /// </summary>
    public class ChangeNameController : BaseController
    {
        private ChangeNameService service;

        public ChangeNameController()
        {
            this.service = new ChangeNameService();
        }

        public bool SaveProductName(string id, string itemId, string prd_name, out Entity ent)
        {
            // An out parameter must be assigned before it can be passed by ref, so it starts as
            // null and the service may then replace it.
            ent = null;
            return service.SaveProductName(id, itemId, prd_name, ref ent);
        }

        public int CheckName(string itemId, string prd_name)
        {
            return service.CheckName(itemId, prd_name);
        }

        public bool SaveProductSellerCode(string id, string itemId, string prd_sellerCode, out Entity ent)
        {
            ent = null;
            return service.SaveProductSellerCode(id, itemId, prd_sellerCode, ref ent);
        }

        public int CheckSellerCode(string itemId, string prd_sellerCode)
        {
            return service.CheckSellerCode(itemId, prd_sellerCode);
        }
    }
}
