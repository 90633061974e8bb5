/*
 * Defines the operation kinds stored for listing changes on items: -1, 0 and the five values 1 to
 * 5, each carried by many alias names. Parsing or casting any alias gives the same stored number,
 * but turning a number back into a name with Enum.ToString may return any one of that number's
 * aliases.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 商品的上架、下架、新增、更新、删除操作，值即 sp_listOperation.operationType 与 sp_item.operateTypes
    /// </summary>
    public enum ListOperationEnum
    {
        /// <summary>
        /// 无（不匹配的标记）
        /// </summary>
        CancelLast = -1,
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// Null and InOperation are both 0, so a stored 0 cannot tell them from None.
        /// </summary>
        Null = 0,
        InOperation = 0,
        /// <summary>
        /// 上架
        /// </summary>
        Enlist = 1,
        OnSell = 1,
        ONSELL = 1,
        上架 = 1,
        OnTimeList = 1,
        /// <summary>
        /// 下架
        /// </summary>
        Delist = 2,
        DELISTING = 2,
        NotOnSell = 2,
        OutSell = 2,
        NoListing = 2,
        /// <summary>
        /// 新增
        /// </summary>
        Add = 3,
        /// <summary>
        /// Download is also 3, so it is stored the same as Add.
        /// </summary>
        ADD_OPE = 3,
        AddList = 3,
        Adding = 3,
        CreateOnlineProducts = 3,
        Download = 3,
        /// <summary>
        /// 更新
        /// </summary>
        Update = 4,
        /// <summary>
        /// Every name down to Item_Up stores 4 and is read back as an update.
        /// </summary>
        Editor = 4,
        Editing = 4,
        ReEditor = 4,
        IOUpdate = 4,
        BatchEditProduct = 4,
        Sort = 4,
        批量修改 = 4,
        标准商品修改 = 4,
        保存 = 4,
        批量保存 = 4,
        UpdateAmazonJpChildProducts = 4,
        REPLACE_OPE = 4,
        Item_Id_Upad = 4,
        Item_Up = 4,
        /// <summary>
        /// 删除
        /// </summary>
        Delete = 5,
        DeleteList = 5,
        DelOnList = 5,
        Item_Del = 5,
        作废商品 = 5,
        虚拟删除 = 5,
    }
}
