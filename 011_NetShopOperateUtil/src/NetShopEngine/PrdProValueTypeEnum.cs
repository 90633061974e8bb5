namespace NetShopEngine
{
    /// <summary>
    /// 商品属性的取值方式，值即 sys_sysProperty.valueType
    /// </summary>
    // 0 and 1 are the selectable kinds (BaseGather.cs:208 childValueType < 2), 2 input and 3 picture (GatherTaobao.cs:1645-1656
    // reads valueType=2 and valueType=3); 008 CheckProductOfObdeVio.PropertyValueTypeEnum has the same four. GatherTaobao
    // names it PropertyValueTypeEnum.
    public enum PrdProValueTypeEnum
    {
        /// <summary>
        /// 单选
        /// </summary>
        Option = 0,
        Select = 0,
        /// <summary>
        /// 多选
        /// </summary>
        Checkbox = 1,
        /// <summary>
        /// 输入
        /// </summary>
        Input = 2,
        /// <summary>
        /// 图片
        /// </summary>
        Img = 3,
        FileInput = 3,
    }
}
