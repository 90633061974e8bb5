using System;
using System.Data;

namespace DataUtil
{
    /// <summary>
    /// 表或视图的字段（结构取自数据库架构，FieldValue为实体中的值）
    /// </summary>
    [Serializable]
    public class Field
    {
        /// <summary>
        /// 字段说明
        /// </summary>
        public string FieldDesc { get; set; }
        /// <summary>
        /// 字段名（小写）
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// 字段类型
        /// </summary>
        public DbType FieldType { get; set; }
        /// <summary>
        /// 数据库中的类型
        /// </summary>
        public string FieldTypeString { get; set; }
        /// <summary>
        /// 默认值
        /// </summary>
        public object DefaultValue { get; set; }
        /// <summary>
        /// 是否有默认值
        /// </summary>
        public bool HasDefault { get; set; }
        /// <summary>
        /// 是否主键
        /// </summary>
        public bool IsKey { get; set; }
        /// <summary>
        /// 是否可为空
        /// </summary>
        public bool Is_Nullable { get; set; }
        /// <summary>
        /// 是否自增
        /// </summary>
        public bool AutoIncrease { get; set; }
        /// <summary>
        /// 字段值
        /// </summary>
        public object FieldValue { get; set; }

        /// <summary>
        /// 复制字段
        /// </summary>
        /// <returns></returns>
        public Field Clone()
        {
            return (Field)this.MemberwiseClone();
        }
    }
}
