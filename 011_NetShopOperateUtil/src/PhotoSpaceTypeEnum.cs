namespace NetShop.OperateUtil
{
    /// <summary>
    /// PhotoSpaceTypeEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum PhotoSpaceTypeEnum
    {
        ChanxunImage = 0,
        RalsaVel = 1,
        RalsavelSpace = 2,
        RenrafenSpace = 3,
        TaobaoSpace = 4,
        YupooSpce = 5,
        ZenleliaSpace = 6,
        又拍图片空间 = 7,
        拍拍图片空间 = 8,
        淘宝图片空间 = 9,
    }
}
