/*
 * Deletes every command row that this program sent or was meant to receive. Rows are matched by
 * process name rather than id, so rows left by earlier runs of the same program are removed too.
 */
using System;
using DataUtil;
using System.Diagnostics;
namespace NetShop.Watch
{
    /// <summary>
    /// MainController对应的Service
    /// </summary>
    class MainService:BaseService
    {
        /// <summary>
        /// 清理命令
        /// </summary>
        internal void ClearCmd()
        {
            String processName=EscapeSql(Process.GetCurrentProcess().ProcessName);
            String sql = "delete from sys_cmd where acceptProcessName='"
                + processName + "' or senderProcessName='" + processName + "'";
            DbUtil.GetObjectBySql(sql);
        }
    }
}
