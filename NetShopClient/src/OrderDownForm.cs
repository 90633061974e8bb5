/*
 * Opens the download-task window with the given shop and the order content type already selected.
 */
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 下载订单：新建下载任务的窗口，选好网店和“订单”一项(与订单列表的“下载”按钮相同)
    /// </summary>
    public class OrderDownForm : DownloadTaskForm
    {
        public OrderDownForm(int shopId)
        {
            SelectDownloadShopAndType((int)ContentTypeEnum.订单, shopId);
        }
    }
}
