namespace NetShop.Client.Tool.ShopCopy
{
    /// <summary>
    /// Steps in wizard order. Code that moves to the next or previous step may depend on this
    /// order.
    /// </summary>
    public enum ShopCopyStepEnum
    {
        /// <summary>
        /// None means no step is active.
        /// </summary>
        None,
        ChooseShops,//选择店铺和操作
        DownloadProduct,//下载产品
        SelectPrdForCopy,//选择要导入的产品
        ChoosePrdSort,//选择所属类别
        CopyPrdDetail,//复制详情
        MovePhotoes,//转移图片
        UploadProduct,//上传产品
        ViewResult,//查看结果
    }
}
