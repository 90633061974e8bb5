/*
 * Carries system and shop ids for showing sales categories.
 */
namespace NetShop.Client.DTO
{
    /// <summary>
    /// 显示销售分类用DTO 
    /// </summary>
    public class SellSortDTO
    {
        public int SysId { get; set; }
        public int ShopId { get; set; }

    }
}
