/*
 * Wraps a single command enum in a new ProcessSycnCmd and sends it to the process with the given
 * id through ProcessSycnCmdSender; no other parameters are set on the command.
 */
using System.Windows.Forms;
using NetShopEngine;
using Renrafen.CommonUtil;
using NetShop.Common;
using DataUtil;

namespace NetShop.Watch
{
    /// <summary>
    /// 同步进程的本地管理，启动，重启，关闭等
    /// </summary>
    class SycnProcessManageService:BaseService
    {
        public void SendCmdToSycnProcess(int processId, ProcessSycnCmdEnum cmdEnum)
        {

            ProcessSycnCmd cmd = new ProcessSycnCmd();
            cmd.CmdEnum = cmdEnum;

            ProcessSycnCmdSender.SendCmdToProcess(processId, cmd);
        }

    }
}
