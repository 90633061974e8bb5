namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 对象的扩展方法
    /// </summary>
    public static class ObjectExtension
    {
        /// <summary>
        /// 同 DataConvert.ToInt(value)（枚举得其数值）
        /// </summary>
        public static int ToInt(this object value)
        {
            return DataConvert.ToInt(value);
        }

        /// <summary>
        /// 同 DataConvert.ToBoolean(value)
        /// </summary>
        public static bool ToBoolean(this object value)
        {
            return DataConvert.ToBoolean(value);
        }
    }
}
