namespace NetShop.OperateUtil
{
    /// <summary>
    /// 图片空间，值即 sys_pictureCategory.photoSpaceType
    /// </summary>
    // Taobao's picture categories are stored with photoSpaceType 2 (011 Top/TaoBaoGetPictureCategory.cs:57-67); the other
    // spaces only have to differ. 007 ProductPhotoMoveForm names them in Chinese, CheckItemContentPic in English.
    public enum PhotoSpaceTypeEnum
    {
        RalsavelSpace = 1,
        拍拍图片空间 = 1,
        RalsaVel = 1,
        TaobaoSpace = 2,
        淘宝图片空间 = 2,
        YupooSpce = 3,
        又拍图片空间 = 3,
        // 以下各为一值（只在内存中比较）
        ChanxunImage = 4,
        RenrafenSpace = 5,
        ZenleliaSpace = 6,
    }
}
