/*
 * Shows the sys_uploadTaskDetailList rows for one upload task and shop in a read-only grid, and
 * lets the user mark that task deleted from a context menu. ShowAllTaskDetailByTaskId stores the
 * task id that both RefreshGrid and DeleteTask depend on, so it has to be called first. After a
 * deletion the id is cleared, the grid is emptied, and MessageRunSend tells the listener which
 * task went away.
 */
using System.Windows.Forms;
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 上传任务列表中亚马逊任务的明细（sys_uploadTaskDetailList），右键可删除该任务
    /// </summary>
    public class AmazonUploadDetailUCL : UserControl
    {
        public delegate void MessageEventHandler(object sender, AutoFillEventArgs e);
        /// <summary>任务被删除后，由任务列表移去其行</summary>
        public event MessageEventHandler MessageRunSend;

        private readonly DataGridView dgvDetail = new DataGridView();
        private string taskId;

        public AmazonUploadDetailUCL()
        {
            dgvDetail.Dock = DockStyle.Fill;
            dgvDetail.ReadOnly = true;
            dgvDetail.AllowUserToAddRows = false;
            dgvDetail.ContextMenuStrip = new ContextMenuStrip();
            dgvDetail.ContextMenuStrip.Items.Add("删除任务", null, delegate { DeleteTask(); });
            Controls.Add(dgvDetail);
        }

        public void ShowAllTaskDetailByTaskId(string taskId, UploadStateEnum uploadState, ContentTypeEnum contentType, int shopId)
        {
            this.taskId = taskId;
            RefreshGrid(uploadState, shopId.ToString());
        }

        public void RefreshGrid(UploadStateEnum uploadState, string shopId)
        {
            // Until a task has been chosen, or after it was deleted, nothing is queried and the
            // grid keeps its current contents.
            if (string.IsNullOrEmpty(taskId))
            {
                return;
            }
            // Only rows whose del flag is null or 0 are listed. DataConvert.ToInt turns the string
            // ids into the numeric values bound to {0} and {1}.
            dgvDetail.DataSource = new Entity("sys_uploadTaskDetailList").FindDtByWhere(
                "uploadTaskId={0} and shopId={1} and (del is null or del=0)", new object[] { DataConvert.ToInt(taskId), DataConvert.ToInt(shopId) },
                new string[] { "dataName", "dataPart", "uploadState", "uploadFailMsg", "createTime", "completedTime" });
        }

        private void DeleteTask()
        {
            if (string.IsNullOrEmpty(taskId) || MessageBox.Show("您确定要删除该上传任务吗？", "删除提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            Entity task = new Entity("sys_uploadTaskDetail").FindByKey(DataConvert.ToInt(taskId));
            // The row is kept and only flagged with del = 1, which is the same flag RefreshGrid
            // filters on.
            task["del"] = 1;
            task.UpdateByKey();
            if (MessageRunSend != null)
            {
                // The deleted id is sent as Arg before taskId is cleared below.
                MessageRunSend(this, new AutoFillEventArgs { Arg = taskId });
            }
            // With the id cleared, later RefreshGrid and DeleteTask calls return at once until a
            // new task is shown.
            taskId = null;
            dgvDetail.DataSource = null;
        }
    }
}
