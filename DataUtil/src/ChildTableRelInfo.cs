/*
 * Holds one parent-child link between two tables by name, plus the foreign keys through which the
 * child references the parent. Entity's cascading delete walks these links to find the child rows
 * it must delete first.
 */
using System;
using System.Collections.Generic;

namespace DataUtil
{
    /// <summary>
    /// 子表关系：子表通过RelForeignKeys引用父表
    /// </summary>
    [Serializable]
    public class ChildTableRelInfo
    {
        private IList<ForeignKey> relForeignKeys = new List<ForeignKey>();

        public ChildTableRelInfo(string childTableName, string parentTableName)
        {
            this.ChildTableName = childTableName;
            this.ParentTableName = parentTableName;
        }

        /// <summary>
        /// 子表
        /// </summary>
        public string ChildTableName { get; set; }
        /// <summary>
        /// 父表
        /// </summary>
        public string ParentTableName { get; set; }
        /// <summary>
        /// 子表引用父表的外键
        /// </summary>
        public IList<ForeignKey> RelForeignKeys
        {
            // The list is only ever assigned at construction, so callers fill it in place.
            get { return this.relForeignKeys; }
        }
    }
}
