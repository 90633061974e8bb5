/*
 * Three database operations keyed by a worker process id. One releases shops assigned to that
 * process by the current user, setting them back to NotPush so they can be reassigned. The other
 * two read and delete feedback commands that the process sent to this program, matched by this
 * program's process name. String values are quoted through EscapeSql.
 */
using DataUtil;
using System;

using NetShopEngine;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShop.Common;
using System.Diagnostics;


namespace NetShop.Watch
{
    /// <summary>
    /// 上传下载进程管理服务
    /// </summary>
    public class SycnProcessWatchService : BaseService
    {
        public void ClearShopExcInfoByProcessId(int processId)
        {
            Entity updateEntity = new Entity("sys_shop");
            updateEntity["assignState"] = (int)DistributeState.NotPush;
            updateEntity["processId"] = 0;
            updateEntity["processName"] = null;

            // Only rows with assignState 1 for this process and the logged-in user change, so
            // LoginOnLine.CurLoginUser must be set before this is called.
            updateEntity.UpdateByWhere("assignState=1 and processId=" +
                processId + " and renrafenUserName='" + EscapeSql(LoginOnLine.CurLoginUser.UserName) + "'");
        }

        /// <summary>
        /// 查找进程回执的命令信息
        /// </summary>
        /// <param name="processId"></param>
        /// <returns></returns>
        public Entity GetCmdOfFeedbackByProcessId(int processId)
        {
            string curProcessName = Process.GetCurrentProcess().ProcessName;
            Entity cmdEntityGet = new Entity("sys_cmd");
            // "order by id desc" makes GetFirstByWhere return the newest matching feedback row.
            string commandOfFeedback = "acceptProcessName='" + EscapeSql(curProcessName) + "' and senderProcessId=" + processId +
                " and commandText='" + ProcessSycnCmdEnum.CMD_TERMINAL_FEEDBACK.ToString() + "' order by id desc";

            return cmdEntityGet.GetFirstByWhere(commandOfFeedback);
        }

        /// <summary>
        /// 删除进程相关的回执数据
        /// </summary>
        /// <param name="processId"></param>
        public void DeleteCmdOfFeedbackByProcessId(int processId)
        {
            string curProcessName = Process.GetCurrentProcess().ProcessName;
            Entity cmdEntityGet = new Entity("sys_cmd");
            string commandOfFeedback = "acceptProcessName='" + EscapeSql(curProcessName) + "' and senderProcessId=" + processId +
                " and commandText='" + ProcessSycnCmdEnum.CMD_TERMINAL_FEEDBACK.ToString() + "'";

            // This deletes every matching feedback row for the process, not only the newest one.
            cmdEntityGet.DeleteByWhere(commandOfFeedback);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote, for example O'Neil becomes O''Neil. Null is returned
            // unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
   
}
