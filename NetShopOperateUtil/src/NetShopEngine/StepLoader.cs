/*
 * Builds the step tree of one flow from the database. One query loads the steps for a platform,
 * content type and data operation. Each step then gets its operates, and both levels are linked
 * into parent-child trees by parentId. Upload and gather use parallel tables and classes, chosen
 * by the upload flag.
 */
using System.Collections.Generic;
using DataUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 从基础数据表读出流程：步骤（sys_gatherStep / sys_uploadStep）及其操作（sys_gatherOperate / sys_uploadOperate）
    /// </summary>
    internal static class StepLoader
    {
        /// <summary>
        /// 某平台某内容某数据操作的顶层步骤，含子步骤及各步骤的操作
        /// </summary>
        internal static IList<BaseStep> LoadSteps(bool upload, SysInfoEnum sysInfo, ContentTypeEnum contentType, DataOpeType dataOpeType)
        {
            IList<BaseStep> steps = new List<BaseStep>();
            if (dataOpeType == null)
            {
                // Without a data operation type there is no id to query, so an empty list is
                // returned.
                return steps;
            }
            string stepTable = upload ? "sys_uploadStep" : "sys_gatherStep";
            IList<Entity> rows = new Entity(stepTable).FindByWhere(
                "sysId={0} and contentType={1} and dataOpeTypeId={2} and del=0 order by sequence,id",
                (int)sysInfo, (int)contentType, dataOpeType.ID);
            Dictionary<int, BaseStep> byId = new Dictionary<int, BaseStep>();
            List<KeyValuePair<BaseStep, int>> parents = new List<KeyValuePair<BaseStep, int>>();
            // Links are made in a second pass because a child row can come before its parent in
            // sequence order, so all steps must exist first.
            foreach (Entity row in rows)
            {
                BaseStep step = upload ? (BaseStep)new UploadStep() : new GatherStep();
                step.Load(row);
                step.DataOpeType = dataOpeType;
                byId[step.Id] = step;
                parents.Add(new KeyValuePair<BaseStep, int>(step, row.GetInt("parentId")));
                LoadOperates(upload, step);
            }
            foreach (KeyValuePair<BaseStep, int> item in parents)
            {
                BaseStep parent;
                // A parentId of zero, or one that is not among the loaded rows (deleted or from
                // another flow), makes the step top-level. Children keep their sequence,id order.
                if (item.Value > 0 && byId.TryGetValue(item.Value, out parent))
                {
                    item.Key.ParentStep = parent;
                    parent.ChildSteps.Add(item.Key);
                }
                else
                {
                    steps.Add(item.Key);
                }
            }
            return steps;
        }

        private static void LoadOperates(bool upload, BaseStep step)
        {
            string opeTable = upload ? "sys_uploadOperate" : "sys_gatherOperate";
            // Runs one query per step, so loading costs one query for the steps plus one for each
            // step.
            IList<Entity> rows = new Entity(opeTable).FindByWhere("stepId={0} and del=0 order by sequence,id", step.Id);
            Dictionary<int, BaseOperate> byId = new Dictionary<int, BaseOperate>();
            List<KeyValuePair<BaseOperate, int>> parents = new List<KeyValuePair<BaseOperate, int>>();
            foreach (Entity row in rows)
            {
                BaseOperate ope = upload ? (BaseOperate)new UploadOperate() : new GatherOperate();
                ope.Load(row);
                ope.Step = step;
                byId[ope.ID] = ope;
                parents.Add(new KeyValuePair<BaseOperate, int>(ope, row.GetInt("parentId")));
            }
            foreach (KeyValuePair<BaseOperate, int> item in parents)
            {
                BaseOperate parent;
                // An operate's parent must be in the same step. Otherwise the operate goes to the
                // step's own ListOperate.
                if (item.Value > 0 && byId.TryGetValue(item.Value, out parent))
                {
                    item.Key.ParentOpe = parent;
                    parent.ChildOpeList.Add(item.Key);
                }
                else
                {
                    step.ListOperate.Add(item.Key);
                }
            }
        }
    }
}
