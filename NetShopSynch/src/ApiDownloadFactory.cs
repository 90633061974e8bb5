/*
 * Picks the API list downloader for a content type and a shop platform through a nested switch.
 * The outer switch on the content type chooses a branch, and the inner switch on the platform
 * creates a new downloader. No inner switch has a default, so an unlisted platform falls through
 * to break and then to the final return null. A content type with no branch at all ends there too.
 * Each call builds a new object, so callers never share a downloader instance. Supporting another
 * platform for a content type takes one more case in that inner switch.
 */
using NetShopEngine;

namespace NetShop.Synch
{
    /// <summary>
    /// 按内容类型和网店平台取API列表下载；没有API下载的返回null，由引擎下载
    /// </summary>
    public class ApiDownloadFactory
    {
        /// <summary>
        /// Example: (Product, Amazon) returns an AmazonApiDownloadOfProduct, while (ProductStatus,
        /// Amazon) matches no inner case, breaks out and yields null.
        /// </summary>
        public static IApiDownload GetApiDownload(ContentTypeEnum contentType, SysInfoEnum sysInfo)
        {
            switch (contentType)
            {
                case ContentTypeEnum.Product:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new TaoBaoApiDownloadOfProduct();
                        case SysInfoEnum.Ralsavel:
                            return new RalsaVelApiDownloadOfProduct();
                        case SysInfoEnum.Amazon:
                            return new AmazonApiDownloadOfProduct();
                        case SysInfoEnum.Pinju:
                            return new PinjuApiDownloadOfProduct();
                        case SysInfoEnum.QQ:
                            return new DownloadOfQQProduct();
                    }
                    // Reached only when the platform matched none of the cases above; break hands
                    // control to the shared return null at the end.
                    break;
                case ContentTypeEnum.ProductStatus:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new TaoBaoApiDownloadOfProductState();
                        case SysInfoEnum.Ralsavel:
                            return new RalsaVelApiDownloadOfProductState();
                        case SysInfoEnum.Pinju:
                            return new PinjuApiDownloadOfProductState();
                    }
                    break;
                case ContentTypeEnum.ProductStock:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new TaoBaoApiDownloadOfProductStock();
                        case SysInfoEnum.Ralsavel:
                            return new RalsaVelApiDownloadOfProductStock();
                        case SysInfoEnum.QQ:
                            return new DownloadOfQQStock();
                    }
                    break;
                case ContentTypeEnum.Order:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new TaobaoApiDownloadOfOrder();
                        case SysInfoEnum.Ralsavel:
                            return new RalsaVelApiDownloadOfOrder();
                        case SysInfoEnum.Amazon:
                            return new AmazonApiDownloadOfOrder();
                        case SysInfoEnum.Pinju:
                            return new PinjuApiDownloadOfOrder();
                        case SysInfoEnum.QQ:
                            return new DownloadOfQQOrder();
                    }
                    break;
                // SortDefined has no statements of its own and falls into the Category branch, so
                // both content types get the same shop sort downloader for each platform.
                case ContentTypeEnum.SortDefined://自定义分类
                case ContentTypeEnum.Category:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new TaoBaoApiDownloadOfShopSort();
                        case SysInfoEnum.Ralsavel:
                            return new RalsaVelApiDownloadOfShopSort();
                        case SysInfoEnum.Pinju:
                            return new Pinju.PinjuApiDownloadOfShopSort();
                        case SysInfoEnum.QQ:
                            return new DownloadOfQQSort();
                    }
                    break;
                case ContentTypeEnum.ProductTemplet://运费模板
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new TaobaoApiDownloadOfShipTemplate();
                        case SysInfoEnum.Ralsavel:
                            return new RalsaVelApiDownloadOfShipTemplate();
                        case SysInfoEnum.Pinju:
                            return new Pinju.PinjuApiDownloadOfShipTemplate();
                    }
                    break;
                // Only Taobao has an after-sale template downloader; every other platform returns
                // null for this content type.
                case ContentTypeEnum.AfterSaleTemplet://售后模板
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new TaobaoApiDownloadOfAfterSaleTemmplate();
                    }
                    break;
                // Buyer and SellerAddress create the same ReceiverAddress downloader classes for
                // Taobao and Ralsavel, so the returned type does not tell the two content types
                // apart.
                case ContentTypeEnum.Buyer://地址库
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new TaoBaoApiDownloadOfReceiverAddress();
                        case SysInfoEnum.Ralsavel:
                            return new RalsaVelApiDownloadOfReceiverAddress();
                    }
                    break;
                case ContentTypeEnum.SellerAddress://卖家地址库
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new TaoBaoApiDownloadOfReceiverAddress();
                        case SysInfoEnum.Ralsavel:
                            return new RalsaVelApiDownloadOfReceiverAddress();
                    }
                    break;
                // ReciverAddress and CanReleaseCat are mapped for QQ only; any other platform gets
                // null.
                case ContentTypeEnum.ReciverAddress://收件人
                    switch (sysInfo)
                    {
                        case SysInfoEnum.QQ:
                            return new DownloadOfQQReciverAddress();
                    }
                    break;
                case ContentTypeEnum.CanReleaseCat://可发布类目
                    switch (sysInfo)
                    {
                        case SysInfoEnum.QQ:
                            return new DownloadOfQQPrecedence();
                    }
                    break;
            }
            // Also reached for content types that have no case here at all, such as Login, because
            // the outer switch has no default.
            return null;
        }
    }
}
