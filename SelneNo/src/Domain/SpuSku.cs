using System;

namespace SelneNo.Domain
{
    /// <summary>
    /// SPU 下的一个 SKU（Spu.SkuList 的 apiSku 项）：与 GetSPU_Sku 是同一记录
    /// </summary>
    [Serializable]
    public class SpuSku : GetSPU_Sku
    {
    }
}
