/*
 * Shows the detail rows of one download task and lets the user delete that task from the context
 * menu. ShowAllTaskDetailByTaskId stores the task id that RefreshGrid and DeleteTask both rely on,
 * and neither does anything while it is empty. Deleting marks the task row with del=1 instead of
 * removing it. It then raises MessageRunSend with the task id so the task list can drop the row,
 * and clears the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 下载任务列表“下载明细”页：所选任务的明细（sys_downloadTaskDetail），右键可删除该任务
    /// </summary>
    public class DownloadDetailUCL : UserControl
    {
        public delegate void MessageEventHandler(object sender, AutoFillEventArgs e);
        /// <summary>任务被删除后，由任务列表移去其行</summary>
        public event MessageEventHandler MessageRunSend;

        private readonly DataGridView dgvDetail = new DataGridView();
        private readonly ToolStripMenuItem tsMenuDeleteTask = new ToolStripMenuItem("删除任务");
        private string taskId;

        public DownloadDetailUCL()
        {
            dgvDetail.Dock = DockStyle.Fill;
            dgvDetail.ReadOnly = true;
            dgvDetail.AllowUserToAddRows = false;
            dgvDetail.ContextMenuStrip = new ContextMenuStrip();
            dgvDetail.ContextMenuStrip.Items.Add(tsMenuDeleteTask);
            tsMenuDeleteTask.Click += delegate { DeleteTask(); };
            Controls.Add(dgvDetail);
        }

        /// <summary>正在下载的任务不能从明细里删除</summary>
        public void ChangeToolStripMenuItemsVisibleByTaskType(NodeDownloadStateEnum taskType)
        {
            // Deletion is hidden for tasks in the 正在下载 state and shown for every other state.
            tsMenuDeleteTask.Visible = taskType != NodeDownloadStateEnum.正在下载;
        }

        public void ShowAllTaskDetailByTaskId(string taskId, DownloadStateEnum downloadState, ContentTypeEnum contentType, int shopId, int sysId)
        {
            this.taskId = taskId;
            RefreshGrid(downloadState, shopId.ToString());
        }

        public void RefreshGrid(DownloadStateEnum downloadState, string shopId)
        {
            // Before any task is shown, or after the grid was cleared, a refresh does nothing.
            if (string.IsNullOrEmpty(taskId))
            {
                return;
            }
            // Takes only this task's rows for this shop that are not soft-deleted (del null or 0),
            // with just the five listed columns.
            dgvDetail.DataSource = new Entity("sys_downloadTaskDetail").FindDtByWhere(
                "downloadTaskId={0} and shopId={1} and (del is null or del=0)", new object[] { DataConvert.ToInt(taskId), DataConvert.ToInt(shopId) },
                new string[] { "dataName", "downloadState", "downloadFailMsg", "createTime", "completedTime" });
        }

        public void ClealDataGridView()
        {
            taskId = null;
            dgvDetail.DataSource = null;
        }

        private void DeleteTask()
        {
            // Nothing happens when no task is selected or when the user does not confirm with OK.
            if (string.IsNullOrEmpty(taskId) || MessageBox.Show("您确定要删除该下载任务吗？", "删除提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            Entity task = new Entity("sys_downloadTask").FindByKey(DataConvert.ToInt(taskId));
            // A soft delete: the row stays in sys_downloadTask and is only flagged.
            task["del"] = 1;
            task.UpdateByKey();
            if (MessageRunSend != null)
            {
                // Arg carries the task id as a string so the subscriber can find the row to
                // remove.
                MessageRunSend(this, new AutoFillEventArgs { Arg = taskId });
            }
            // Clearing taskId also means a second click on the menu item finds no task and
            // returns.
            ClealDataGridView();
        }
    }
}
