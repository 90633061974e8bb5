/*
 * Picks a new downloader object for one task detail by content type and then by marketplace, using
 * nested switches. Every match builds a fresh instance, so no detail object is shared between
 * calls. Every inner switch that finds no match breaks out to the null return at the end, the same
 * as an unknown content type.
 */
using NetShopEngine;

namespace NetShop.Synch
{
    /// <summary>
    /// Maps a content type and marketplace to the class that downloads one detail.
    /// </summary>
    public class DownloadTaskDetailFactory
    {
        /// <summary>
        /// Returns null for any pair not listed, including every Stock request. Callers must check
        /// for null.
        /// </summary>
        public static IDownloadTaskDetail GetDownloadTaskDetail(ContentTypeEnum contentType, SysInfoEnum sysInfo)
        {
            // The outer switch chooses by content type, and the inner switches choose by
            // marketplace.
            switch (contentType)
            {
                case ContentTypeEnum.Product:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new DownloadTaskDetailOfTaobaoProduct();
                        case SysInfoEnum.Ralsavel:
                            return new DownloadTaskDetailOfRalsavelProduct();
                        case SysInfoEnum.Youa:
                            return new DownloadTaskDetailOfYouaProduct();
                        case SysInfoEnum.Pinju:
                            // Pinju and ObdeVio use the same class for both products and orders, so
                            // that class has to branch on ContentType itself.
                            return new DownloadTaskDetailOfPinju();
                        case SysInfoEnum.ObdeVio:
                            return new DownloadTaskDetailOfQQ();
                        default:
                            break;
                    }
                    // This break leaves the outer switch, so a product request for a marketplace
                    // not listed here, such as Amazon, ends at the null return.
                    break;
                // History and SpecificProduct ignore sysInfo, so one class serves every
                // marketplace.
                case ContentTypeEnum.Histroy:
                    return new DownloadTaskDetailOfHistroyProduct();
                case ContentTypeEnum.Order:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new DownloadTaskDetailOfTaobaoOrder();
                        case SysInfoEnum.Ralsavel:
                            return new DownloadTaskDetailOfRalsavelOrder();
                        case SysInfoEnum.Youa:
                            return new DownloadTaskDetailOfYouaOrder();
                        // Amazon appears only for orders, so an Amazon product or complain request
                        // gets null. Its class is taken from a separate namespace.
                        case SysInfoEnum.Amazon:
                            return new NetShop.Synch.Amazon.Presenter.Download.DownloadTaskDetailOfAmazon();
                        case SysInfoEnum.Pinju:
                            return new DownloadTaskDetailOfPinju();
                        case SysInfoEnum.ObdeVio:
                            return new DownloadTaskDetailOfQQ();
                        default:
                            break;
                    }
                    break;
                case ContentTypeEnum.SpecificProduct:
                    return new DownloadTaskDetailOfSpecificProduct();
                // Complains cover only Taobao, Ralsavel and Youa, so a Pinju, ObdeVio or Amazon
                // complain gets null.
                case ContentTypeEnum.Complain:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new DownloadTaskDetailOfTaobaoComplain();
                        case SysInfoEnum.Ralsavel:
                            return new DownloadTaskDetailOfRalsavelComplain();
                        case SysInfoEnum.Youa:
                            return new DownloadTaskDetailOfYouaComplain();
                        default:
                            break;
                    }
                    break;
                case ContentTypeEnum.Stock:
                    break;
                default:
                    break;
            }
            // Every unmatched pair ends here. For example, (Complain, ObdeVio) and (Stock, Taobao)
            // both return null.
            return null;
        }
    }
}
