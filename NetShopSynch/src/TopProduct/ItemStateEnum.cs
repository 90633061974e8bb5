/*
 * Casting a stored ItemState number from 1 to 6 gives the listing the item came from.
 */
namespace NetShop.Synch.TopProduct
{
    /// <summary>
    /// 淘宝商品列表的采集状态（TaoBaoItemListDTO.ItemState；1 在售列表，2-6 仓库列表的各个分类）
    /// </summary>
    public enum ItemStateEnum
    {
        出售中 = 1,
        从未上架 = 2,
        已售完 = 3,
        违规下架 = 4,
        等待上架 = 5,
        已下架 = 6,
    }
}
