/*
 * Maps a content type and a target system to the handler that uploads that content through the
 * system's API, returning a new IApiUpload on each call. Callers must handle null. Any pair not
 * listed below, such as stock products for Pinju or QQ, leaves the inner switch and reaches the
 * final return.
 */
using NetShopEngine;

namespace NetShop.Synch
{
    public class ApiUploadFactory
    {
        /// <summary>
        /// Nothing is cached, so every call builds a separate handler object and callers never
        /// share one.
        /// </summary>
        public static IApiUpload GetApiUpload(ContentTypeEnum contentType, SysInfoEnum sysInfo)
        {
            switch (contentType)
            {
                case ContentTypeEnum.Order:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Ralsavel:
                            return new Presenter.Upload.Api.Ralsavel.RalsaVelApiUploadOfOrder();
                        case SysInfoEnum.Taobao:
                            // The Taobao order handler lives in the Ralsavel namespace, so moving
                            // the namespace changes this reference.
                            return new Presenter.Upload.Api.Ralsavel.TaoBaoApiUploadOfOrder();
                        case SysInfoEnum.Amazon:
                            return new AmazonApiUploadOfOrder();
                        case SysInfoEnum.Pinju:
                            return new PinjuApiUploadOfOrder();
                        case SysInfoEnum.QQ:
                            return new UploadOfQQOrder();
                    }
                    // An unlisted system breaks out here to the null return; it is not passed on
                    // to the Product case.
                    break;
                case ContentTypeEnum.Product:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Ralsavel:
                            return new RalsaVelApiUploadOfProduct();
                        case SysInfoEnum.Taobao:
                            return new TaoBaoApiUploadOfProduct();
                        case SysInfoEnum.Amazon:
                            return new AmazonApiUploadOfProduct();
                        case SysInfoEnum.Pinju:
                            return new NetShop.Synch.Pinju.PinjuApiUploadOfProduct();
                        case SysInfoEnum.QQ:
                            return new UploadOfQQProduct();
                    }
                    break;
                // Stock products are handled only for Taobao, Ralsavel and Amazon, and Amazon gets
                // the same product handler type it gets for ContentTypeEnum.Product.
                case ContentTypeEnum.StockProduct:
                    switch (sysInfo)
                    {
                        case SysInfoEnum.Taobao:
                            return new TaoBaoApiUploadOfStockProduct();
                        case SysInfoEnum.Ralsavel:
                            return new RalsaVelApiUploadOfStockProduct();
                        case SysInfoEnum.Amazon:
                            return new AmazonApiUploadOfProduct();
                    }
                    break;
            }
            // This is reached for any content type other than the three above, or for a system
            // that its case does not list.
            return null;
        }
    }
}
