namespace NetShopEngine
{
    /// <summary>
    /// 商品属性的取值方式，值即 sys_sysProperty.valueType
    /// </summary>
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
