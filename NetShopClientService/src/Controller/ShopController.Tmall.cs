/*
 * Gives ShopController's partial DoanloadProduct its body: it downloads and stores the shop's
 * products, then sets done to true.
 */
using NetShop.OperateUtil.Top;

namespace NetShop.Client.Controller
{
    public partial class ShopController
    {
        /// <summary>
        /// 下载卖家授权的天猫产品，存入 cp_item
        /// </summary>
        partial void DoanloadProduct(int shopId, ref bool done)
        {
            new DownloadOfTianmaoInfos().DoanloadOfProductAndSave(shopId);
            done = true;
        }
    }
}
