/*
 * Runs a delegate behind a progress form and returns what the form's Start returns.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 用进度条窗体执行一个任务，执行完后返回任务的结果
    /// </summary>
    public class ExcuteUseProgessBar
    {
        public static object Excute(string taskName, ExcuteDelegate excuteDelegate, params object[] parms)
        {
            using (ExcuteUseProgessBarForm form = new ExcuteUseProgessBarForm())
            {
                // The form is disposed once Start returns, so the result has to come back from
                // this call.
                return form.Start(taskName, excuteDelegate, parms);
            }
        }
    }
}
