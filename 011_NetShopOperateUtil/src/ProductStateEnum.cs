namespace NetShop.OperateUtil
{
    /// <summary>
    /// ProductStateEnum：商品的状态（sp_item.state）。ProductListService 按 1 出售中、0 库中、9、-1、2 未上架查询，
    /// ProductBase 给新商品 2（AddItemOperation 对状态 2 的商品记“新增”）；同一状态的各个叫法取同一个值
    /// </summary>
    public enum ProductStateEnum
    {
        All = 17,
        None = All,
        HasQuestion = -1,
        HasSell = 9,
        History = 4,
        InStorage = InStore,
        InStore = 0,
        NOT_UPLOAD = NewPub,
        NewPub = 2,
        NotReady = NewPub,
        OnSell = 1,
        Sale = OnSell,
        Unpublished = NewPub,
        UploadSucc = OnSell,
        上架 = OnSell,
        审核 = 15,
        正常 = NewPub,
    }
}
