namespace NetShop.OperateUtil
{
    /// <summary>
    /// 本地商品待传到网店的修改，值即 sp_listOperation.operationType 与 sp_item.operateTypes 里的值
    /// </summary>
    public enum ModifyLocalEnum
    {
        传淘宝 = (int)ListOperationEnum.Add,
    }
}
