using System;

namespace SelneNo.Domain
{
    /// <summary>
    /// 搭配套餐的门店信息（Collocation.StoreList 的 storeInfo 项；调用方不读其中的字段）
    /// </summary>
    [Serializable]
    public class PromotionStoreInfo
    {
    }
}
