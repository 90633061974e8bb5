/*
 * Lists ProductAndTmpTypeEnum codes, mostly one per value; ItemList shares 4 with EditExistProduct
 * and TemplateDetl shares 6 with EditTmpProduct, so no member has 8 or 23.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// ProductAndTmpTypeEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum ProductAndTmpTypeEnum
    {
        AmazonRelation = 0,
        BatchCopyProduct = 1,
        CreateKcNoCode = 2,
        CreateKcRelationProduct = 3,
        EditExistProduct = 4,
        EditOnlineProduct = 5,
        EditTmpProduct = 6,
        HasTmpAndHasShop_ModifyHandFreeSell = 7,
        /// <summary>
        /// Because the two names are equal, a switch cannot carry both case labels, and ToString of
        /// 4 may give either name.
        /// </summary>
        ItemList = EditExistProduct, // 编辑产品列表已选商品：与 EditExistProduct 同值，按 Tab 加载、保存已加载的部分
        NEW_PRODUCT = 9,
        NewProduct = 10,
        NullTmpAndNullShop_FreeSell = 11,
        P = 12,
        PRODUCT = 13,
        P_KC_COPY = 14,
        PrdTmpGroup = 15,
        ProductForazon = 16,
        ProductGroup = 17,
        ProductTmp = 18,
        PublishOnline = 19,
        PublishOnlineNoCode = 20,
        SearchNoCode = 21,
        TemplateAdd = 22,
        /// <summary>
        /// As with ItemList, any code that tests for EditTmpProduct also matches TemplateDetl.
        /// </summary>
        TemplateDetl = EditTmpProduct, // 商品模板列表里编辑所选模板（编辑暂存的商品信息）：与 EditTmpProduct 同值
        Tmp = 24,
        创建商品模板 = 25,
        发布商品 = 26,
        商品 = 27,
        商品管理创建商品 = 28,
        商品管理编辑商品 = 29,
        商品管理编辑商品模板 = 30,
        复制商品 = 31,
        复制商品模板 = 32,
        批量复制商品 = 33,
        查看并编辑商品 = 34,
        添加商品 = 35,
        添加商品模板 = 36,
    }
}
