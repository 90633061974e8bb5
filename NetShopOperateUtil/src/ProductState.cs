namespace NetShop.OperateUtil
{
    /// <summary>
    /// 商品状态（sp_item.state：1 出售中，0 仓库中，9 售完，-1 违规下架）与操作是否已上传（sp_listOperation.isUpload：0 待上传，1 已上传）
    /// </summary>
    public enum ProductState
    {
        在售 = 1,
        Upload = 1,
        用户主动下架物品 = 0,
        定时上架 = 0,
        NoUpload = 0,
        售罄下架 = 9,
        下架 = -1,
    }
}
