namespace NetShop.OperateUtil
{
    /// <summary>
    /// TransPictureType（成员名取自调用处，各为一值）
    /// </summary>
    public enum TransPictureType
    {
        AudioUrl = 0,
        COPY = 1,
        CommonPicture = 2,
        Copy = 3,
        CopyPicture = 4,
        DownThenTrans = 5,
        MovePicture = 6,
        PrdPic = 7,
        Product = 8,
        ShopSetting = 9,
        TopImage = 10,
        Zoom160 = 11,
        normalTrans = 12,
        sizeByWidth150 = 13,
        本地化摆放 = 14,
        淘宝 = 15,
        订单产品截图 = 16,
    }
}
