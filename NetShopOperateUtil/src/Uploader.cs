/*
 * Picks an uploader for a platform, either from the platform value directly or by reading a shop
 * row's sysId and converting it first; the base factory override goes through the same mapping. A
 * small type also pairs a content type with a list of data operation types.
 */
using System.Collections.Generic;
using NetShopEngine;
using DataUtil;
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 上传类工厂
    /// </summary>
    public class UploaderFactory : BaseOperaterFactory
    {
        /// <summary>
        /// Returns null for any platform without an uploader, so callers must check for null.
        /// </summary>
        public static BaseUploader GetUploader(SysInfoEnum sysInfo)
        {
            // Each call builds a new uploader, so nothing is shared between callers.
            switch (sysInfo)
            {
                case SysInfoEnum.Ralsavel:
                    return new UploaderRalsavel();
                case SysInfoEnum.Taobao:
                    return new UploaderTaobao();
                case SysInfoEnum.Yiqu:
                    return new UploaderYiqu();
                case SysInfoEnum.Youa:
                    return new UploaderYoua();
                case SysInfoEnum.Amazon:
                    return new UploaderAmazon();
                case SysInfoEnum.Pinju:
                    return new UplaoderPinju();
                case SysInfoEnum.QQ:
                    return new Uploader.UploaderQQ();
                // Any platform not listed, including ones added to the enum later, yields null.
                default:
                    return null;
            }
        }
        public static BaseUploader GetUploaderByShopId(int shopId)
        {
            // Returns null when the shop row is missing.
            DataUtil.Entity shop = new DataUtil.Entity("sys_shop").FindByKey(shopId);
            if (shop == null)
            {
                return null;
            }
            // The stored sysId integer must be converted to the enum before the switch can match
            // it.
            SysInfoEnum shopType = SysInfoGetter.GetSysInfo(shop.GetInt("sysId"));
            return GetUploader(shopType);
        }

        public override BaseOperater GetBaseOperater(SysInfoEnum sysInfo)
        {
            // Passes the possible null through unchanged.
            return GetUploader(sysInfo);
        }
    }

    /// <summary>
    /// 上传类型
    /// </summary>
    public class UplaodTypeDTO
    {
        public ContentTypeEnum ContentType { get; set; }

        public IList<DataOpeType> ListDataOpeType { get; set; }
    }

}
