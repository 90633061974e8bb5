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

    public partial class SameNameUCL
    {
        /// <summary>
        /// 检测消息的运行状态（NewEventArgs.RunState：ProgressBarUCL 开始时发 1，结束时发 2）
        /// </summary>
        private enum CheckState
        {
            Start = 1,
            Stop = 2
        }
    }
}
