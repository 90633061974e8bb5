/*
 * Maps a content type and a marketplace to the IApiDownloadDetail implementation that downloads
 * that content, creating a new instance on each call. Orders are mapped for all five marketplaces,
 * products for all but 亚马逊, and specific products only for 淘宝 and 拍拍. Every other combination,
 * including 亚马逊 products, yields null, so callers must check the result.
 */
using NetShopEngine;

namespace NetShop.Synch
{
    public class ApiDownloadDetailFactory
    {
        /// <summary>
        /// The inner switches have no default case, so a marketplace not listed there breaks out to
        /// the final return null.
        /// </summary>
        public static IApiDownloadDetail GetApiDownloadDetail(ContentTypeEnum contentType, SysInfoEnum sysInfo)
        {
            switch (contentType)
            {
                case ContentTypeEnum.Order:
                    {
                        switch (sysInfo)
                        {
                            case SysInfoEnum.淘宝:
                                return new TaoBaoApiDownloadDetailOfOrder();
                            case SysInfoEnum.拍拍:
                                return new RalsaVelApiDownloadOfOrderDetail();
                            case SysInfoEnum.亚马逊:
                                return new AmazonApiDownloadDetailOfOrder();
                            case SysInfoEnum.品聚:
                                return new Pinju.PinjuApiDownloadOfOrderDetail();
                            case SysInfoEnum.QQ:
                                return new DownloadOfQQOrderDetail();
                        }
                        break;
                    }
                case ContentTypeEnum.Product:
                    {
                        switch (sysInfo)
                        {
                            case SysInfoEnum.淘宝:
                                return new TaoBaoApiDownloadDetailOfProduct();
                            case SysInfoEnum.拍拍:
                                return new RalsaVelApiDownloadDetailOfProduct();
                            case SysInfoEnum.亚马逊:
                                return null;
                            case SysInfoEnum.品聚:
                                return new PinjuApiDownloadOfProductDetail();
                            case SysInfoEnum.QQ:
                                return new DownloadOfQQProductDetail();
                        }
                        break;
                    }
                case ContentTypeEnum.SpecificPrd:
                    {
                        switch (sysInfo)
                        {
                            case SysInfoEnum.淘宝:
                                return new TaoBaoApiDownloadDetailOfSpecificPrd();
                            case SysInfoEnum.拍拍:
                                return new RalsaVelApiDownloadDetailOfSpecificPrd();
                        }
                        break;
                    }
            }
            return null;
        }
    }
}
