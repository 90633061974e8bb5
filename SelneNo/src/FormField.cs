namespace SelneNo
{
    /// <summary>
    /// 表单字段基类：字段名称和字段内容
    /// </summary>
    public class FormField
    {
        private string _key;
        private string _value;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormField() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="key">表单字段名称</param>
        /// <param name="value">表单字段内容</param>
        public FormField(string key, string value)
        {
            _key = key;
            _value = value;
        }
    }
}
