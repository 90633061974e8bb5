namespace NetShop.OperateUtil
{
    /// <summary>
    /// ProductStateEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum ProductStateEnum
    {
        All = 0,
        None = 1,
        HasQuestion = 2,
        HasSell = 3,
        History = 4,
        InStorage = 5,
        InStore = 6,
        NOT_UPLOAD = 7,
        NewPub = 8,
        NotReady = 9,
        OnSell = 10,
        Sale = 11,
        Unpublished = 12,
        UploadSucc = 13,
        上架 = 14,
        审核 = 15,
        正常 = 16,
    }
}
