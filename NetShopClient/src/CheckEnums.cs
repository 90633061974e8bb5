namespace NetShop.Client
{
    /// <summary>
    /// 检测的方式：检测结果表的 del 值（ImageUCL、CompleteUCL 开始检测时同样取 1）
    /// </summary>
    public enum ECheckType
    {
        Check = 1
    }

    /// <summary>
    /// 商品列表的状态（ProductListQuery.ItemState，见 ProductListService.GetPrdInfo：6 待删除）
    /// </summary>
    public enum EProductListState
    {
        Delete = 6
    }
}
