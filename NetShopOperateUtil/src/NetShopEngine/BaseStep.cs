/*
 * Holds one step of a gather or upload flow. Load fills the scalar fields from a table row. The
 * operation list, the child steps and the gathered data are collections created with the step and
 * exposed only by reference, so callers add to them but cannot replace them. ParentStep and
 * DataOpeType are not set by Load. GatherStep and UploadStep add no members and only mark which
 * flow a step belongs to.
 */
using System.Collections.Generic;
using DataUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 流程中的一个步骤（基础数据表 sys_gatherStep / sys_uploadStep 的一行）：打开一个页面，依次执行其中的操作。
    /// 表的列：id, sysId, contentType, dataOpeTypeId, parentId, sequence, name, url, dataType, del
    /// </summary>
    public class BaseStep
    {
        /// <summary>
        /// The readonly field keeps one instance for the step's whole life, so anyone holding
        /// TmpData sees all later writes.
        /// </summary>
        private readonly EntityCustom tmpData = new EntityCustom();
        private readonly IList<BaseOperate> listOperate = new List<BaseOperate>();
        private readonly IList<BaseStep> childSteps = new List<BaseStep>();

        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 步骤打开的页面地址
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 步骤采集或上传的数据的类型（sys_operateContent.dataType）
        /// </summary>
        public int DataType { get; set; }
        public ContentTypeEnum ContentType { get; set; }
        public DataOpeType DataOpeType { get; set; }
        public BaseStep ParentStep { get; set; }

        /// <summary>
        /// 执行中采集到的数据，字段名为数据内容的 Code
        /// </summary>
        public EntityCustom TmpData
        {
            get { return this.tmpData; }
        }

        /// <summary>
        /// 顶层操作，按执行顺序
        /// </summary>
        public IList<BaseOperate> ListOperate
        {
            get { return this.listOperate; }
        }

        /// <summary>
        /// 子步骤，按执行顺序
        /// </summary>
        public IList<BaseStep> ChildSteps
        {
            get { return this.childSteps; }
        }

        /// <summary>
        /// 当前执行的操作
        /// </summary>
        public BaseOperate CurOpe { get; internal set; }

        /// <summary>
        /// Only id, name, url, dataType and contentType are read here. ParentStep, DataOpeType and
        /// the collections keep whatever the caller has given them.
        /// </summary>
        internal virtual void Load(Entity entity)
        {
            this.Id = entity.GetInt("id");
            this.Name = entity.GetString("name");
            this.Url = entity.GetString("url");
            this.DataType = entity.GetInt("dataType");
            // The stored int goes through ContentTypeGetter rather than a direct enum cast.
            this.ContentType = ContentTypeGetter.GetContentType(entity.GetInt("contentType"));
        }
    }

    /// <summary>
    /// 采集流程的步骤（sys_gatherStep）
    /// </summary>
    public class GatherStep : BaseStep
    {
    }

    /// <summary>
    /// 上传流程的步骤（sys_uploadStep）
    /// </summary>
    public class UploadStep : BaseStep
    {
    }
}
