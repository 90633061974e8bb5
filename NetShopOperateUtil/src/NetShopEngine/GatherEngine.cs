/*
 * Runs a gathering flow through the BaseEngine it extends. Every Gather overload only decides
 * where the flow starts: a download task id, a start URL, explicit conditions, or an existing
 * browser. Each then forwards to Exc, leaving the slots it does not use null. The operater given
 * to the constructor holds the results, and GatherData exposes its DataSet.
 */
using System.Data;
using DataUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 采集引擎：按流程从网店后台采集数据，采集到的数据在 GatherData 中，保存操作由平台的采集类完成
    /// </summary>
    public class GatherEngine : BaseEngine
    {
        public GatherEngine(BaseOperater gather)
            : base(gather)
        {
        }

        /// <summary>
        /// 本次采集到的数据
        /// </summary>
        public DataSet GatherData
        {
            get { return this.Operater.GatherData; }
        }

        /// <summary>
        /// 采集下载任务的数据，查询条件取自任务（sys_downloadTaskCondition）
        /// </summary>
        public void Gather(Entity shop, ContentTypeEnum contentType, DataOpeType dataOpeType, int taskId, bool ifExcuteGatherOpe)
        {
            // Conditions are loaded from the task's rows before the flow starts, so rows added to
            // sys_downloadTaskCondition later do not affect this run.
            this.Exc(null, shop, contentType, dataOpeType, null, GetTaskConditions(taskId), ifExcuteGatherOpe, null, null, null);
        }

        /// <summary>
        /// 从指定地址开始采集
        /// </summary>
        public void Gather(Entity shop, ContentTypeEnum contentType, DataOpeType dataOpeType, string url, bool ifExcuteGatherOpe)
        {
            this.Exc(null, shop, contentType, dataOpeType, url, null, ifExcuteGatherOpe, null, null, null);
        }

        /// <summary>
        /// 按给定的查询条件采集
        /// </summary>
        public void Gather(Entity shop, ContentTypeEnum contentType, DataOpeType dataOpeType, GatherConditionDictionary conditions, bool ifExcuteGatherOpe)
        {
            this.Exc(null, shop, contentType, dataOpeType, null, conditions, ifExcuteGatherOpe, null, null, null);
        }

        /// <summary>
        /// 在给定的浏览器中从指定地址开始采集
        /// </summary>
        public void Gather(MyWebBrowser wb, Entity shop, ContentTypeEnum contentType, DataOpeType dataOpeType, string url, bool ifExcuteGatherOpe)
        {
            this.Exc(wb, shop, contentType, dataOpeType, url, null, ifExcuteGatherOpe, null, null, null);
        }

        /// <summary>
        /// 在给定的浏览器中从指定地址开始采集；needLogin、needSave 为 false 时只走流程
        /// </summary>
        public void Gather(MyWebBrowser wb, Entity shop, ContentTypeEnum contentType, DataOpeType dataOpeType, string url, bool ifExcuteGatherOpe, bool needLogin, bool needSave)
        {
            // needSave is folded into ifExcuteGatherOpe: the gather operation runs only when both
            // are true, and otherwise the flow is walked without it.
            this.Exc(wb, shop, contentType, dataOpeType, url, null, ifExcuteGatherOpe && needSave, null, null, null);
        }

        private static GatherConditionDictionary GetTaskConditions(int taskId)
        {
            GatherConditionDictionary conditions = new GatherConditionDictionary();
            // Every condition row of the task is read. A task with no rows yields an empty
            // collection rather than null.
            foreach (Entity row in new Entity("sys_downloadTaskCondition").FindByWhere("downloadTaskId={0}", taskId))
            {
                GatherCondition condition = new GatherCondition();
                condition.ConditionCode = row.GetString("conditionCode");
                condition.ConditionValue = row.GetString("conditionValue");
                // Entries are keyed by their conditionCode.
                conditions[condition.ConditionCode] = condition;
            }
            return conditions;
        }
    }
}
