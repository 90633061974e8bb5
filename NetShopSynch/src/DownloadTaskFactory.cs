/*
 * Chooses the download task implementation for a content type and, where it matters, the shop's
 * source system. Content types tied to a single implementation ignore sysInfo. Product, Order,
 * Buyer and Complain look at the system in a nested switch. Every match returns a new instance.
 * Any combination without a case falls through to null, which callers have to check before using
 * the result.
 */
using NetShopEngine;
using NetShop.Synch.Amazon.Presenter.Download;

namespace NetShop.Synch
{
    /// <summary>
    /// 下载任务分配工厂
    /// </summary>
    public class DownloadTaskFactory
    {
        /// <summary>
        /// 获取一个下载任务
        /// </summary>
        /// <param name="contentType">任务内容类型</param>
        /// <param name="sysInfo">店铺来源</param>
        /// <returns></returns> 
        public static IDownloadTask GetDownloadTask(ContentTypeEnum contentType, SysInfoEnum sysInfo)
        {
            switch (contentType)
            {
                case ContentTypeEnum.Product:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new DownloadTaskOfTaobaoProduct();
                        case SysInfoEnum.Ralsavel:
                            return new DownloadTaskOfRalsavelProduct();
                        case SysInfoEnum.Youa:
                            return new DownloadTaskOfYouaProduct();
                        // Amazon, Pinju and ObdeVio return the same classes here as they do for
                        // Order below.
                        case SysInfoEnum.Amazon:
                            return new DownloadTaskOfAmazon();
                        case SysInfoEnum.Pinju:
                            return new DownloadTaskOfPinju();
                        case SysInfoEnum.ObdeVio:
                            return new DownloadTaskOfQQ();
                        default:
                            break;
                    }
                    // For an unlisted system, the inner break only leaves the nested switch, and
                    // this break then reaches the null return.
                    break;
                // Status, stock and history downloads each use one implementation, whatever the
                // source system.
                case ContentTypeEnum.ProductStatus:
                    return new DownloadTaskOfProductState();
                case ContentTypeEnum.ProductStock:
                    return new DownloadTaskOfProductStock();
                case ContentTypeEnum.Product_History:
                    return new DownloadTaskOfHistoryProduct();
                // Order covers the same systems as Product, with order-specific classes for
                // Taobao, Ralsavel and Youa.
                case ContentTypeEnum.Order:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new DownloadTaskOfTaobaoOrder();
                        case SysInfoEnum.Ralsavel:
                            return new DownloadTaskOfRalsavelOrder();
                        case SysInfoEnum.Youa:
                            return new DownloadTaskOfYouaOrder();
                        case SysInfoEnum.Amazon:
                            return new DownloadTaskOfAmazon();
                        case SysInfoEnum.Pinju:
                            return new DownloadTaskOfPinju();
                        case SysInfoEnum.ObdeVio:
                            return new DownloadTaskOfQQ();
                        default:
                            break;
                    }
                    break;
                case ContentTypeEnum.SortDefined://自定义分类(淘宝专用)
                    return new DownloadTaskOfShopSort();
                case ContentTypeEnum.SpecificProduct: 
                    return new DownloadTaskOfSpecificProduct();
                case ContentTypeEnum.ShopUrl:
                    return new DownloadShopShowUrl();
                case ContentTypeEnum.ProductTemplet:
                    return new DownloadTaskOfShipTemplate();

                case ContentTypeEnum.AfterSaleTemplet:
                    return new DownloadTaskOfAfterSaleTemplate();

                // Category shares the class used for SortDefined.
                case ContentTypeEnum.Category:
                    return new DownloadTaskOfShopSort();
                // Only Taobao, Ralsavel and Youa have buyer tasks; Taobao and Youa share the same
                // class, and any other system gets null.
                case ContentTypeEnum.Buyer:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new DownloadTaskOfDeliveryAddress();
                        case SysInfoEnum.Ralsavel:
                            return new DownloadTaskOfRalsaVelDeliveryAddress();
                        case SysInfoEnum.Youa:
                            return new DownloadTaskOfDeliveryAddress();
                        default:
                            break;
                    }
                    break;
                // Complain likewise covers only Taobao, Ralsavel and Youa.
                case ContentTypeEnum.Complain:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new DownloadTaskOfTaobaoComplain();
                        case SysInfoEnum.Ralsavel:
                            return new DownloadTaskOfRalsavelComplain();
                        case SysInfoEnum.Youa:
                            return new DownloadTaskOfYouaComplain();
                        default:
                            break;
                    }
                    break;
                // Both address content types, and CanReleaseCat below, go to the same QQ task
                // whatever sysInfo holds.
                case ContentTypeEnum.ReciverAddress:
                    return new DownloadTaskOfQQ();
                case ContentTypeEnum.SellerAddress:
                    return new DownloadTaskOfQQ();
                case ContentTypeEnum.CanReleaseCat:
                    // 可发布类目 is QQ's alone; its API download does the work.
                    return new DownloadTaskOfQQ();
                default:
                    break;
            }
            // Reached for an unknown content type, or for a system with no case in one of the
            // nested switches.
            return null;

        }
    }
}
