/*
 * Several names share each stored state; for example, OnSell, Sale, UploadSucc and 正常 are all 1,
 * so a comparison by value treats them as one state.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 商品状态，值即 sp_item.state
    /// </summary>
    public enum ProductStateEnum
    {
        HasQuestion = -1,
        InStore = 0,
        InStorage = 0,
        OnSell = 1,
        Sale = 1,
        UploadSucc = 1,
        正常 = 1,
        NewPub = 2,
        NOT_UPLOAD = 2,
        Unpublished = 2,
        NotReady = 2,
        上架 = 2,
        HasSell = 9,
        审核 = 9,
        // 以下各为一值（只在内存中比较）
        All = 100,
        None = 101,
        History = 102,
    }
}
