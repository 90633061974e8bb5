/*
 * Hands out shared, process-wide web service proxies and service URLs read from AppConfig. Each
 * URL is resolved lazily on first use and cached in a static field. The primary config entry is
 * used if DataDetect.IsValidUrl accepts it, otherwise the matching backup entry, and if neither
 * passes the primary entry is stored unvalidated. Proxy accessors assign the cached URL to a
 * single static proxy instance and return it, so all callers share one object. The user-credit
 * accessor differs: it has no backup and returns null on failure.
 */
using NetShop.OperateUtil.NetShopService;
using Renrafen.CommonUtil;
using NetShop.OperateUtil.PhotoSpaceService;
namespace NetShop.OperateUtil
{
    public  class WebServiceFactory
    {
        /// <summary>
        /// 网店工具后台服务的WebService
        /// </summary>
        private static Service service = new Service();
        /// <summary>
        /// 网店工具后台服务的WebService Url
        /// </summary>
        private static string svrUrl = null;
        /// <summary>
        /// 上传图片信息的WebService
        /// </summary>
        private static PhotoService photoService = new  PhotoService();
        /// <summary>
        /// 用户反馈信息的uploadUserCreditServices
        /// </summary>
        private static UserCreditServices.UploadUserCreditServices uploadUserCreditServices = new UserCreditServices.UploadUserCreditServices();
        /// <summary>
        /// 上传图片信息的WebService Url
        /// </summary>
        private static string photoSvrUrl = null;
        /// <summary>
        /// 图片空间Url
        /// </summary>
        private static string photoSpaceUrl = null;
        /// <summary>
        /// 获取网店工具后台服务的WebService
        /// </summary>
        /// <returns></returns>
        public static Service  GetService()
        {
            // The lookup runs only while svrUrl is empty, so config changes made after a URL is
            // cached are not picked up.
            if (string.IsNullOrEmpty(svrUrl))
            {
                string conSvrUrl = AppConfig.SvrUrl;
                if (Renrafen.CommonUtil.DataDetect.IsValidUrl(conSvrUrl, true))
                {
                    svrUrl = conSvrUrl;
                }
                if (string.IsNullOrEmpty(svrUrl))
                {
                    // The backup entry is read only when the primary AppConfig.SvrUrl failed
                    // validation.
                    conSvrUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "UrlBak");
                    if (Renrafen.CommonUtil.DataDetect.IsValidUrl(conSvrUrl, true))
                    {
                        svrUrl = conSvrUrl;
                    }
                }
                if (string.IsNullOrEmpty(svrUrl))
                {
                    // As a last resort the primary value is stored even though it failed
                    // validation; if that value is empty, the next call repeats the whole lookup.
                    svrUrl = AppConfig.SvrUrl;
                }
            }
            // Url is set on every call, not only on first resolution, so the shared proxy always
            // points at the cached address.
            service.Url = svrUrl;
            return service;
        }
        /// <summary>
        /// 获取上传图片信息的WebService
        /// </summary>
        public static NetShop.OperateUtil.PhotoSpaceService.PhotoService PhotoService
        {
            get
            {
                // Uses the same order as GetService (primary, backup, then primary unvalidated)
                // with the PhotoService and PhotoServiceBak entries.
                if (string.IsNullOrEmpty(photoSvrUrl))
                {
                    string conSvrUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "PhotoService");
                    if (Renrafen.CommonUtil.DataDetect.IsValidUrl(conSvrUrl, true))
                    {
                        photoSvrUrl = conSvrUrl;
                    }
                    if (string.IsNullOrEmpty(photoSvrUrl))
                    {
                        conSvrUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "PhotoServiceBak");
                        if (Renrafen.CommonUtil.DataDetect.IsValidUrl(conSvrUrl, true))
                        {
                            photoSvrUrl = conSvrUrl;
                        }
                    }
                    if (string.IsNullOrEmpty(photoSvrUrl))
                    {
                        photoSvrUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "PhotoService");
                    }
                }


                photoService.Url = photoSvrUrl;
                return photoService;
            }
        }
        /// <summary>
        /// 图片空间Url
        /// </summary>
        public static string PhotoSpaceUrl
        {
            get
            {
                // Returns only the URL string, with no proxy involved; the lookup order is
                // PhotoSpace, then PhotoSpaceBak, then PhotoSpace unvalidated.
                if (string.IsNullOrEmpty(photoSpaceUrl))
                {
                    string conSvrUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "PhotoSpace");
                    if (Renrafen.CommonUtil.DataDetect.IsValidUrl(conSvrUrl, true))
                    {
                        photoSpaceUrl = conSvrUrl;
                    }
                    if (string.IsNullOrEmpty(photoSpaceUrl))
                    {
                        conSvrUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "PhotoSpaceBak");
                        if (Renrafen.CommonUtil.DataDetect.IsValidUrl(conSvrUrl, true))
                        {
                            photoSpaceUrl = conSvrUrl;
                        }
                    }
                    if (string.IsNullOrEmpty(photoSpaceUrl))
                    {
                        photoSpaceUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "PhotoSpace");
                    }
                }
                return photoSpaceUrl;
            }

        }
        /// <summary>
        /// 图片空间管理Url
        /// </summary>
        public static string PhotoSpaceManagerUrl
        {
            get
            {
                // Static fields are initialized before first use wherever they are declared, so
                // declaring photoSpaceManagerUrl below this property does not change behaviour.
                if (string.IsNullOrEmpty(photoSpaceManagerUrl))
                {
                    string conSvrUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "PhotoSpaceManager");
                    if (Renrafen.CommonUtil.DataDetect.IsValidUrl(conSvrUrl, true))
                    {
                        photoSpaceManagerUrl = conSvrUrl;
                    }
                    if (string.IsNullOrEmpty(photoSpaceManagerUrl))
                    {
                        conSvrUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "PhotoSpaceManagerBak");
                        if (Renrafen.CommonUtil.DataDetect.IsValidUrl(conSvrUrl, true))
                        {
                            photoSpaceManagerUrl = conSvrUrl;
                        }
                    }
                    if (string.IsNullOrEmpty(photoSpaceManagerUrl))
                    {
                        photoSpaceManagerUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "PhotoSpaceManager");
                    }
                }
                return photoSpaceManagerUrl;
            }
        }
        /// <summary>
        /// 图片空间管理Url
        /// </summary>
        private static string photoSpaceManagerUrl = null;
        /// <summary>
        /// 属性服务Url
        /// </summary>
        private static string propertyServiceUrl = null;
        /// <summary>
        /// 属性服务Url
        /// </summary>
        public static string PropertyServiceUrl
        {
            get
            {
                // Runs the same three-step lookup over the PropertyService and PropertyServiceBak
                // entries.
                if (string.IsNullOrEmpty(propertyServiceUrl))
                {
                    string conSvrUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "PropertyService");
                    if (Renrafen.CommonUtil.DataDetect.IsValidUrl(conSvrUrl, true))
                    {
                        propertyServiceUrl = conSvrUrl;
                    }
                    if (string.IsNullOrEmpty(propertyServiceUrl))
                    {
                        conSvrUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "PropertyServiceBak");
                        if (Renrafen.CommonUtil.DataDetect.IsValidUrl(conSvrUrl, true)) {
                            propertyServiceUrl = conSvrUrl;
                        }
                    }
                    if (string.IsNullOrEmpty(propertyServiceUrl))
                    {
                        propertyServiceUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "PropertyService");
                    }
                }
                return propertyServiceUrl; 
            }
        }
        /// <summary>
        /// 反馈信息上传
        /// </summary>
        /// <returns></returns>
        public static NetShop.OperateUtil.UserCreditServices.UploadUserCreditServices GetUserCreditServices
        {
            get
            {
                // Unlike the other accessors, this one has no backup entry and no unvalidated
                // fallback.
                if (string.IsNullOrEmpty(uploadUserCreditServiceUrl))
                {
                    string conSvrUrl = AppConfig.GetConfig("AppConfig", "SvrUrl", "UserServices");
                    // IsValidUrl is called with false here, not the true used elsewhere. A
                    // rejected entry makes the getter return null without caching anything, so
                    // every later call re-reads the config and callers must handle null.
                    if (Renrafen.CommonUtil.DataDetect.IsValidUrl(conSvrUrl, false))
                    {
                        uploadUserCreditServiceUrl = conSvrUrl;
                    }
                    else
                    {
                        return null;
                    }
                }
                // The cached Url is reapplied to the shared proxy on every successful access.
                uploadUserCreditServices.Url = uploadUserCreditServiceUrl;
                return uploadUserCreditServices;
            }
        }

        /// <summary>
        /// 反馈信息UserServiceUrl
        /// </summary>
        private static string uploadUserCreditServiceUrl = null;

    }
}
