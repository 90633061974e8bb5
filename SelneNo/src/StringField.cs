namespace SelneNo
{
    /// <summary>
    /// 普通表单字段
    /// </summary>
    public class StringField : FormField
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public StringField(){}

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="key">表单字段名称</param>
        /// <param name="value">表单字段内容</param>
        public StringField(string key, string value) :base(key, value)
        {}

    }
}
