namespace NetShop.OperateUtil
{
    /// <summary>
    /// 商品树节点的商品状态，值即商品列表查询的 ItemState
    /// </summary>
    // The product lists pass the node's value as ItemState (007 ProductListUCL.cs:151, ObdeVioProductListUCL.cs:154,
    // AmazonProductListUCL.cs:136), which the services turn into the filter: 0 all, 1 state=1, 2 state=0, 3 state=9,
    // 4 state=-1, 5 state=2, 6 del=1 (006 ProductListService.cs:294-338, ObdeVioProductListService.cs:30-55,
    // LeftSpineService.cs:245-264 under its All* names); NodeProductStateGetter names the same six in that order
    // (在售, 库存, 售完, 违规, 待上传新商品, 已删除) and 007 ProductQuerySetForm.cs:767-772 offers them as
    // ForSell, OffShelf, SoldOut, IllegalOffShelf, WaitingUpload, Deleted. NULl is no state (007 ProgressBarUCL.cs:482).
    // The QQ list's nodes by what they show (出售中, 已下架, 上传失败, 草稿, 已删除: ObdeVioProductListUCL.cs:406-572);
    // deleting is final from the deleted lists (006 *ProductListController: FromIngnore, Deleted, SHOP_DEL).
    public enum NodeProductStateEnum
    {
        All = 0,
        所有商品 = 0,
        NULl = 0,
        FromOnSell = 0,
        OnSell = 1,
        ForSell = 1,
        出售中 = 1,
        InShelf = 1,
        AllPublished = 1,
        SaleingState = 1,
        FromSelling = 1,
        InStore = 2,
        OffShelf = 2,
        仓库 = 2,
        AllUnPublished = 2,
        FromOffSell = 2,
        HasSell = 3,
        SoldOut = 3,
        AllDoing = 3,
        OffReview = 3,
        HasQuestion = 4,
        IllegalOffShelf = 4,
        AllFail = 4,
        HaveFailed = 4,
        WaitUpload = 5,
        WaitingUpload = 5,
        AllSaleout = 5,
        InDraft = 5,
        HasDelete = 6,
        Deleted = 6,
        已删除 = 6,
        AllRec = 6,
        SHOP_DEL = 6,
        FromIngnore = 6,
        // 以下各为一值（只在内存中比较）
        CENTRAL_STOCK = 100,
        FromIcrollback = 101,
        FromKouCai = 102,
        FromRejected = 103,
        SHOP_OFFSELL = 104,
        SHOP_ONINE = 105,
        SHOP_ONSELL = 106,
        SYNCH_ERROR = 107,
        SYNCH_OFFLINE = 108,
        SYNCH_ONLINE = 109,
        SYNCH_PROHIBIT = 110,
        SYNCH_RECYCLE = 111,
        WAITE_EDIT = 112,
        WAITE_SELL = 113,
    }
}
