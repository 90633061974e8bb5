/*
 * Maps a content type to a shared data-operation object, creating it on first request and caching
 * it in a static table keyed by the enum's name. The static GetDataOperate and the instance
 * override GetBaseDataOperate both reach the same cache, so every factory instance and every
 * caller get the same object for a given type. Types listed as having no operation yield null and
 * are never cached. Any other unhandled type raises an exception.
 */
using System;
using System.Collections;

using NetShopEngine;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 网络商店引擎数据操作类工厂
    /// </summary>
    public class DataOperateFactory : BaseDataOperateFactory
    {
        /// <summary>
        /// 数据操作类实例Hashtable
        /// </summary>
        private static Hashtable dataOpeHt = new Hashtable();

        /// <summary>
        /// 获取数据操作类
        /// </summary>
        /// <param name="contentType"></param>
        /// <returns></returns>
        public static BaseDataOperate GetDataOperate(ContentTypeEnum contentType)
        {
            string contentTypeName = contentType.ToString();

            // A cache hit returns the stored instance without building a new one.
            if (dataOpeHt.ContainsKey(contentTypeName))
            {
                return (BaseDataOperate)dataOpeHt[contentTypeName];
            }

            BaseDataOperate dataOpe = null;
            if (contentType == ContentTypeEnum.Product)
            {
                dataOpe = new ProductOperate();
            }
            else if (contentType == ContentTypeEnum.ProductStateSynch)
            {
                dataOpe = new ProductStateSynchOperate();
            }
            else if (contentType == ContentTypeEnum.Order)
            {
                dataOpe = new OrderOperate();
            }
            else if (contentType == ContentTypeEnum.ShopSort)
            {
                dataOpe = new ShopSortOperate();
            }
            else if (contentType == ContentTypeEnum.ShipTemplate)
            {
                dataOpe = new ShipTemplateOperate();
            }
            else if (contentType == ContentTypeEnum.DeliveryAddress)
            {
                dataOpe = new DeliveryAddressOperate();
            }
            else if (contentType == ContentTypeEnum.Login)
            {
                dataOpe = new LoginOperate();
            }
            else if (contentType == ContentTypeEnum.LoginNoSoft)
            {
                // LoginNoSoft gets its own LoginOperate, cached under its own key, so it is a
                // different instance from the one returned for Login.
                dataOpe = new LoginOperate();
            }
            else if (contentType == ContentTypeEnum.Complain)
            {
                dataOpe = new ComplainOperate();
            }
            else if (contentType == ContentTypeEnum.Shop)
            {
                dataOpe = new ShopManageIndex();
            }
            else
            {
                // These types return null on every call and nothing is added to the cache, so
                // callers must check for null.
                if (contentType == ContentTypeEnum.Trade
                   || contentType == ContentTypeEnum.SuitTemplet
                   || contentType == ContentTypeEnum.ProductTemplet
                   || contentType == ContentTypeEnum.CatTemplet
                   || contentType == ContentTypeEnum.CatBrandModel
                   || contentType == ContentTypeEnum.PaiMai
                   || contentType == ContentTypeEnum.PaiMaiImg
                   || contentType == ContentTypeEnum.Denounce
                   || contentType == ContentTypeEnum.DenounceMod
                   || contentType == ContentTypeEnum.ProductMsg
                   || contentType == ContentTypeEnum.ShopMsg
                   || contentType == ContentTypeEnum.Rate
                    )
                    return null;
                
                // Any type not matched above, such as a newly added enum member, ends here; the
                // message uses the display name from ContentTypeGetter.
                throw new Exception("未实现对“" + ContentTypeGetter.GetContentNameByEnum(contentType) + "”数据的操作");
            }
            // Checked again before Add because Hashtable.Add throws on a key that is already
            // present; if an entry exists by now, that instance is returned and the new one is
            // dropped.
            if (dataOpeHt.ContainsKey(contentTypeName))
            {
                return (BaseDataOperate)dataOpeHt[contentTypeName];
            }
            dataOpeHt.Add(contentTypeName, dataOpe);

            return dataOpe;
        }
        /// <summary>
        /// 按指定的类型获取数据操作类
        /// </summary>
        /// <param name="contentType">基础数据类型</param>
        /// <returns>数据操作类</returns>
        public override BaseDataOperate GetBaseDataOperate(ContentTypeEnum contentType)
        {
            // Delegates to the static method, so the base-class entry point shares the same cache.
            return DataOperateFactory.GetDataOperate(contentType);
        }
    }
}
