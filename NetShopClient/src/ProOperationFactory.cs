/*
 * Maps a platform id to the product-operation adapter for that platform and hands it the browser
 * control it works on.
 */
using System;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 获取不同网店的操作适配类
    /// </summary>
    public class ProOperationFactory
    {
        /// <summary>
        /// 获取网店适配器
        /// </summary>
        /// <param name="sysId">网点id</param>
        /// <returns></returns>
        public static BaseProOperation GetOperation(int sysId, ProBrowserUC control)
        {
            BaseProOperation proOperation = null;
            switch (sysId)
            {
                case (int)SysInfoEnum.Taobao:
                    proOperation = new TaobaoProOperation(control);
                    break;
                case (int)SysInfoEnum.Ralsavel:
                    proOperation = new RalsavelProOperation(control);
                    break;
                case (int)SysInfoEnum.Amazon:
                    proOperation = new AmazonProOperation(control);
                    break;
                // Pinju shares the default branch, so it throws just as any unrecognised id does;
                // only Taobao, Ralsavel and Amazon get an adapter.
                case (int)SysInfoEnum.Pinju:
                default:
                    throw new Exception("不是系统支持的平台");
            }

            return proOperation;
        }
    }
}
