/*
 * Runs synchronisation commands taken by a receiver: Operate passes each one to the overridable
 * OperateFact, whose result decides whether the command row is deleted (true) or kept (false).
 */
using System.Windows.Forms;

namespace NetShopEngine
{
    /// <summary>
    /// 命令执行者：接收者取到的每条命令交由它执行。子类覆盖 OperateFact 执行自己的命令，
    /// 最后仍交给基类
    /// </summary>
    public class BaseProcessSycnCmdOperater
    {
        /// <summary>
        /// 执行命令
        /// </summary>
        /// <returns>true：删除命令；false：不删除命令（标记为已执行）</returns>
        internal bool Operate(ProcessSycnCmd processSycnCmd)
        {
            return this.OperateFact(processSycnCmd);
        }

        /// <summary>
        /// 命令执行步骤。基类只处理 Stop（退出程序）；其余命令的行保留，发送者之后仍可查到它
        /// （如监控端按编号查询申请执行任务的命令）
        /// </summary>
        /// <returns>true：删除命令；false：不删除命令</returns>
        protected virtual bool OperateFact(ProcessSycnCmd processSycnCmd)
        {
            if (processSycnCmd.CmdEnum == ProcessSycnCmdEnum.Stop)
            {
                Application.Exit();
                // Stop is consumed, so its row is deleted once the exit has been requested.
                return true;
            }
            return false;
        }
    }
}
