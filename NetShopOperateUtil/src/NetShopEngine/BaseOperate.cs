/*
 * Represents one configured operation of a step, loaded from a database row, together with its
 * runtime state and its links to its step, parent and children. OpeIndex, TotalCount and OpeResult
 * are the runtime state. Load copies the columns, and GatherOperate adds the condition code. The
 * helpers fill the placeholders in KeyInSelected from the step's TmpData. They also find the
 * same-row anchor operation by id anywhere in the step's operation tree, and climb parents to the
 * enclosing 获取列表 operation. GatherCondition and GatherConditionDictionary carry the caller's query
 * conditions keyed by code.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DataUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 步骤中的一个操作（基础数据表 sys_gatherOperate / sys_uploadOperate 的一行）：在页面的某个元素上点击、
    /// 输入、采集或判断。表的列：id, stepId, parentId, sequence, operateType, frameUrl, cssSelection,
    /// opeContentId, dataType, defaultValue, gatherWithRegular, pos, property, prefix, suffix, gatherFromParent,
    /// parentLevels, gatherAccordingIndex, groupIndex, keyInSelected, opeWhereInOneTrId, desElementPos,
    /// needReplacePro, replaceProName, replaceProText, needReplaceEvent, replaceEventName, replaceEventMethod,
    /// judgeCondition, conditionCode, del
    /// </summary>
    public class BaseOperate
    {
        /// <summary>
        /// Readonly reference; the tree is built by adding to the returned list.
        /// </summary>
        private readonly IList<BaseOperate> childOpeList = new List<BaseOperate>();
        private OperateContent operateContent;
        /// <summary>
        /// A separate flag so that a null lookup result is cached too and not queried again on
        /// every read.
        /// </summary>
        private bool contentLoaded;

        public int ID { get; set; }
        public OperateTypeEnum OperateType { get; set; }
        /// <summary>
        /// 元素所在框架的地址，空为主页面
        /// </summary>
        public string FrameUrl { get; set; }
        /// <summary>
        /// 元素的选择器
        /// </summary>
        public string CssSelection { get; set; }
        public int OpeContentId { get; set; }
        /// <summary>
        /// 0 文本，1 图片（文件）
        /// </summary>
        public int DataType { get; set; }
        public string DefaultValue { get; set; }
        public bool GatherWithRegular { get; set; }
        public GatherPosEnum Pos { get; set; }
        public string Property { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public bool GatherFromParent { get; set; }
        public int ParentLevels { get; set; }
        public bool GatherAccordingIndex { get; set; }
        public int GroupIndex { get; set; }
        public string KeyInSelected { get; set; }
        public int OpeWhereInOneTrId { get; set; }
        public DesElementPosEnum DesElementPos { get; set; }
        public bool NeedReplacePro { get; set; }
        public string ReplaceProName { get; set; }
        public string ReplaceProText { get; set; }
        public bool NeedReplaceEvent { get; set; }
        public string ReplaceEventName { get; set; }
        public string ReplaceEventMethod { get; set; }
        public string JudgeCondition { get; set; }

        /// <summary>
        /// 执行到的元素序号（列表操作中逐个递增）
        /// </summary>
        public int OpeIndex { get; set; }
        /// <summary>
        /// 页面中符合选择器的元素个数（执行前求得）
        /// </summary>
        public int TotalCount { get; set; }
        /// <summary>
        /// 执行结果（采集值、判断结果“True”/“False”等）
        /// </summary>
        public string OpeResult { get; set; }

        /// <summary>
        /// BaseOperater.ExcOperates sets this before each execution, so the helpers below see null
        /// for an operation that has not run yet.
        /// </summary>
        public BaseStep Step { get; set; }
        public BaseOperate ParentOpe { get; set; }

        public IList<BaseOperate> ChildOpeList
        {
            get { return this.childOpeList; }
        }

        /// <summary>
        /// 操作的数据内容，没有时为 null
        /// </summary>
        public OperateContent OperateContent
        {
            get
            {
                if (!this.contentLoaded)
                {
                    // Looked up once, on first read, by OpeContentId.
                    this.operateContent = OperateContentGetter.GetContentById(this.OpeContentId);
                    this.contentLoaded = true;
                }
                return this.operateContent;
            }
        }

        /// <summary>
        /// 在选中的元素中定位所用的关键字；其中的 {编码} 换成步骤已采集到的值，空时为 null
        /// </summary>
        public string GetKeyInSelected()
        {
            if (string.IsNullOrEmpty(this.KeyInSelected))
            {
                return null;
            }
            // Without a step there is no TmpData, so placeholders are returned unreplaced.
            if (this.Step == null)
            {
                return this.KeyInSelected;
            }
            EntityCustom tmpData = this.Step.TmpData;
            // Each {name} of word characters is replaced by that field of TmpData. Example:
            // "item-{code}" with code = 42 gives "item-42", and a null value gives "item-".
            return Regex.Replace(this.KeyInSelected, @"\{(\w+)\}", delegate(Match m)
            {
                object value = tmpData[m.Groups[1].Value];
                return value == null ? string.Empty : value.ToString();
            });
        }

        /// <summary>
        /// 操作所在行的定位操作（同一行中先找到的元素），没有时为 null
        /// </summary>
        public BaseOperate GetOpeWhereInOneTr()
        {
            // An id of 0 or less means the operation has no anchor in the same row.
            if (this.OpeWhereInOneTrId <= 0 || this.Step == null)
            {
                return null;
            }
            // Searches the step's whole operation tree, so the anchor may sit at any depth.
            return Find(this.Step.ListOperate, this.OpeWhereInOneTrId);
        }

        public string CssOfOpeWhereInOneTr
        {
            get
            {
                BaseOperate ope = this.GetOpeWhereInOneTr();
                return ope == null ? null : ope.CssSelection;
            }
        }

        public string KeyOfOpeWhereInOneTr
        {
            get
            {
                BaseOperate ope = this.GetOpeWhereInOneTr();
                return ope == null ? null : ope.GetKeyInSelected();
            }
        }

        /// <summary>
        /// The anchor's current OpeIndex, meaningful while that anchor's list is being iterated; 0
        /// when there is no anchor.
        /// </summary>
        public int IndexOfOpeWhereInOneTr
        {
            get
            {
                BaseOperate ope = this.GetOpeWhereInOneTr();
                return ope == null ? 0 : ope.OpeIndex;
            }
        }

        /// <summary>
        /// 操作所属的列表操作（最近的“获取列表”上级），没有时为 null
        /// </summary>
        public static BaseOperate GetOperateListOpe(BaseOperate ope)
        {
            // Starts from the parent, so a list operation never returns itself; a null argument
            // gives null.
            for (BaseOperate parent = ope == null ? null : ope.ParentOpe; parent != null; parent = parent.ParentOpe)
            {
                if (parent.OperateType == OperateTypeEnum.获取列表)
                {
                    return parent;
                }
            }
            return null;
        }

        /// <summary>
        /// Depth-first, checking each operation before its children; if ids repeat, the first one
        /// met wins.
        /// </summary>
        private static BaseOperate Find(IList<BaseOperate> list, int id)
        {
            foreach (BaseOperate ope in list)
            {
                if (ope.ID == id)
                {
                    return ope;
                }
                BaseOperate child = Find(ope.ChildOpeList, id);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Virtual so that subclasses can read their extra columns after these. The integer casts
        /// accept values outside the enums unchecked.
        /// </summary>
        internal virtual void Load(Entity entity)
        {
            this.ID = entity.GetInt("id");
            this.OperateType = (OperateTypeEnum)entity.GetInt("operateType");
            this.FrameUrl = entity.GetStringNull("frameUrl");
            this.CssSelection = entity.GetStringNull("cssSelection");
            this.OpeContentId = entity.GetInt("opeContentId");
            this.DataType = entity.GetInt("dataType");
            this.DefaultValue = entity.GetStringNull("defaultValue");
            this.GatherWithRegular = entity.GetBoolean("gatherWithRegular");
            this.Pos = (GatherPosEnum)entity.GetInt("pos");
            this.Property = entity.GetStringNull("property");
            this.Prefix = entity.GetStringNull("prefix");
            this.Suffix = entity.GetStringNull("suffix");
            this.GatherFromParent = entity.GetBoolean("gatherFromParent");
            this.ParentLevels = entity.GetInt("parentLevels");
            this.GatherAccordingIndex = entity.GetBoolean("gatherAccordingIndex");
            this.GroupIndex = entity.GetInt("groupIndex");
            this.KeyInSelected = entity.GetStringNull("keyInSelected");
            this.OpeWhereInOneTrId = entity.GetInt("opeWhereInOneTrId");
            this.DesElementPos = (DesElementPosEnum)entity.GetInt("desElementPos");
            this.NeedReplacePro = entity.GetBoolean("needReplacePro");
            this.ReplaceProName = entity.GetStringNull("replaceProName");
            this.ReplaceProText = entity.GetStringNull("replaceProText");
            this.NeedReplaceEvent = entity.GetBoolean("needReplaceEvent");
            this.ReplaceEventName = entity.GetStringNull("replaceEventName");
            this.ReplaceEventMethod = entity.GetStringNull("replaceEventMethod");
            this.JudgeCondition = entity.GetStringNull("judgeCondition");
        }
    }

    /// <summary>
    /// 采集流程的操作（sys_gatherOperate）
    /// </summary>
    public class GatherOperate : BaseOperate
    {
        /// <summary>
        /// 查询条件的编码（GatherConditionDictionary 的键）
        /// </summary>
        public string ConditionCode { get; set; }

        internal override void Load(Entity entity)
        {
            // Base columns are loaded first; ConditionCode is the only extra column.
            base.Load(entity);
            this.ConditionCode = entity.GetStringNull("conditionCode");
        }
    }

    /// <summary>
    /// 上传流程的操作（sys_uploadOperate）
    /// </summary>
    public class UploadOperate : BaseOperate
    {
    }

    /// <summary>
    /// 采集的查询条件
    /// </summary>
    public class GatherCondition
    {
        public string ConditionCode { get; set; }
        public string ConditionValue { get; set; }
        public CompareDataTypeEnum CompareDataType { get; set; }
    }

    /// <summary>
    /// 采集的查询条件，键为条件编码
    /// </summary>
    public class GatherConditionDictionary : Dictionary<string, GatherCondition>
    {
    }
}
