/*
 * Base user control for a download-task condition panel. Subclasses override these virtual hooks
 * to build a DownloadTaskDTO from their inputs, validate it, react to a shop change, show a saved
 * task's conditions and clear them. By default GetConditions returns null, validation passes, and
 * the other hooks do nothing.
 */
using System.Windows.Forms;
using NetShop.Client.DTO;

namespace NetShop.Client
{
    public partial class BaseConditionUCL : UserControl
    {
        public BaseConditionUCL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取作为查询条件的DTO
        /// </summary>
        /// <returns></returns>
        public virtual DownloadTaskDTO GetConditions()
        {
            return null;
        }

        /// <summary>
        /// 验证输入条件的合法性
        /// </summary>
        /// <returns></returns>
        public virtual bool ValidationCondiction()
        {
            return true;
        }

        //增加 在子模块接收店铺只使用的方法
        public virtual void ShopSelectedChange(int shopId, int sysId)
        {
        }

        /// <summary>
        /// 下载任务的显示条件
        /// </summary>
        /// <param name="taskDTO">下载任务DTO</param>
        public virtual void DisplayCondition(DownloadTaskDTO taskDTO,bool enabled)
        {
        }

        /// <summary>
        /// 清除界面显示的所走条件
        /// </summary>
        public virtual void ClearConditon()
        { 
 
        }
    }
}
