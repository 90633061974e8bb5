namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// 转换图片时复制还是移动原文件（ImageOperator.TransPicture）
    /// </summary>
    // ImageOperator.TransPicture copies or moves; CopyPicture is the first value, the one 006 ProductBase.cs:731
    // passes as default(TransPictureType). Every other spelling copies, but DownThenTrans (a downloaded file put
    // in place: 009 RalsaVelApiDownloadDetailOfSpecificPrd.cs:762), which moves like ProductOperate.cs:1210.
    public enum TransPictureType
    {
        /// <summary>
        /// 复制
        /// </summary>
        CopyPicture = 0,
        COPY = 0,
        Copy = 0,
        CommonPicture = 0,
        normalTrans = 0,
        Product = 0,
        PrdPic = 0,
        TopImage = 0,
        ShopSetting = 0,
        Zoom160 = 0,
        sizeByWidth150 = 0,
        AudioUrl = 0,
        本地化摆放 = 0,
        淘宝 = 0,
        订单产品截图 = 0,
        /// <summary>
        /// 移动
        /// </summary>
        MovePicture = 1,
        DownThenTrans = 1,
    }
}
