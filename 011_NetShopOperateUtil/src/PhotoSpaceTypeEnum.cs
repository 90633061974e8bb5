namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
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
