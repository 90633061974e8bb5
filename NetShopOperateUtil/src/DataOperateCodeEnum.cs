namespace NetShop.OperateUtil
{
    /// <summary>
    /// 数据操作的代码，名称即 sys_dataOpeType.code / sys_uploadTaskDetail.dataOperateCode 的值
    /// </summary>
    public enum DataOperateCodeEnum
    {
        product_add,
    }
}
