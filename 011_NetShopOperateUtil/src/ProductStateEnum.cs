namespace NetShop.OperateUtil
{
    /// <summary>
    /// 商品状态，值即 sp_item.state
    /// </summary>
    // sp_item.state as the product lists filter it (006 ProductListService.cs:311-333): 1 出售中, 0 库中, 9 售完, -1 违规, 2 未上架
    // (待上传); ProductStateGetter names them 在售, 库存, 售完, 违规, 待上传新商品. A product made here starts as 2 (006 ProductDetailService
    // NOT_UPLOAD, 011 TranslateProduct Unpublished, Amazon's 上架: AmazonProductBaseService.cs:483); an Amazon product saved with no
    // stock and not sent by Amazon goes to 审核 (as sold out), else to 正常 (AmazonProductBaseService.cs:149-159).
    // All (在线商品), History and None are no stored state.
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
