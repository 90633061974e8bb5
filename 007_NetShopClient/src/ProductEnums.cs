namespace NetShop.Client
{
    /// <summary>
    /// 商品属性值的录入方式（属性表的 valueType，与 ProBrowserUC 的 0、1、2 相同）
    /// </summary>
    public enum ValuePattern
    {
        DropDownList = 0,
        CheckBox = 1,
        TextBox = 2
    }

    /// <summary>
    /// 商品的系统类目所属的平台（sp_sysSort / mb_sysSort 的 sysId）
    /// </summary>
    public enum SysSort
    {
        AmazonJpProduct = NetShopEngine.SysInfoEnum.Amazon
    }

    /// <summary>
    /// 商品的状态（sp_item.state）：新建、未上传的商品为 2（ProductBase 新增商品时写入）
    /// </summary>
    public enum TbItemState
    {
        NEW = 2
    }
}
