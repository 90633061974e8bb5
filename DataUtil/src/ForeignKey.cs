using System;

namespace DataUtil
{
    /// <summary>
    /// 外键：子表TableName的FieldName引用父表ParentTableName的ParentFieldName（名称均为小写）
    /// </summary>
    [Serializable]
    public class ForeignKey
    {
        /// <summary>
        /// 外键字段
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// 外键所在的表（子表）
        /// </summary>
        public string TableName { get; set; }
        /// <summary>
        /// 引用的父表字段
        /// </summary>
        public string ParentFieldName { get; set; }
        /// <summary>
        /// 引用的父表
        /// </summary>
        public string ParentTableName { get; set; }
    }
}
