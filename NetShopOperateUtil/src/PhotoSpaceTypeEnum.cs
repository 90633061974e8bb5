namespace NetShop.OperateUtil
{
    /// <summary>
    /// 图片空间，值即图片搬家所选的空间与 sys_pictureCategory.photoSpaceType：
    /// 1 甩手掌柜图片空间，2 淘宝图片空间，3 拍拍图片空间，4 又拍图片空间，5 招财猫图片空间
    /// </summary>
    public enum PhotoSpaceTypeEnum
    {
        RenrafenSpace = 1,
        TaobaoSpace = 2,
        淘宝图片空间 = 2,
        RalsavelSpace = 3,
        拍拍图片空间 = 3,
        RalsaVel = 3,
        YupooSpce = 4,
        又拍图片空间 = 4,
        ZenleliaSpace = 5,
        ChanxunImage = 5,
    }
}
