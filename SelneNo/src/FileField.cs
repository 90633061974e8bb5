namespace SelneNo
{
    /// <summary>
    /// 文件表单字段
    /// </summary>
    public class FileField : FormField
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FileField(){}

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="key">表单字段名称</param>
        /// <param name="value">表单字段内容</param>
        public FileField(string key, string value) :base(key,value)
        {}


    }
}
