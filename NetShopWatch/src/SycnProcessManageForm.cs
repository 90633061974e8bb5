/*
 * Lists each shop with its upload/download process in a grid and lets the user send a view command
 * to the selected process. One instance is reused through GetInstance. Each time the form becomes
 * visible, and on Refresh, the grid is rebound to the controller's process table. Both view
 * buttons go through SendCmdToSelectedProcess, which checks the selection and the process id
 * before handing the command to the controller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Watch
{
    /// <summary>
    /// 查看网店：列出网店及其上传下载进程，可让进程显示网店的登录过程或执行过程
    /// </summary>
    public partial class SycnProcessManageForm : Form
    {
        /// <summary>
        /// Shared instance, replaced once it is disposed, so closing the window never leaves
        /// GetInstance returning an unusable form.
        /// </summary>
        private static SycnProcessManageForm form;
        /// <summary>
        /// 同步进程管理Controller
        /// </summary>
        private SycnProcessManageController controller;

        /// <summary>
        /// Private, so instances come only from GetInstance.
        /// </summary>
        private SycnProcessManageForm()
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.controller = new SycnProcessManageController();
        }

        /// <summary>
        /// 获取查看网店窗体的唯一实例
        /// </summary>
        public static SycnProcessManageForm GetInstance()
        {
            if (form == null || form.IsDisposed)
            {
                form = new SycnProcessManageForm();
            }
            return form;
        }

        #region 系统事件...

        private void SycnProcessManageForm_VisibleChanged(object sender, EventArgs e)
        {
            //每次打开都重新读取网店和进程
            if (this.Visible)
            {
                this.LoadProcessInfo();
            }
        }
        //刷新
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.LoadProcessInfo();
        }
        //查看登录过程
        private void btnViewLogin_Click(object sender, EventArgs e)
        {
            this.SendCmdToSelectedProcess(ProcessSycnCmdEnum.ViewLoginFlow);
        }
        //查看执行过程
        private void btnViewTrade_Click(object sender, EventArgs e)
        {
            this.SendCmdToSelectedProcess(ProcessSycnCmdEnum.ViewTradeFlow);
        }
        #endregion

        #region 方法...
        /// <summary>
        /// 读取网店及其上传下载进程
        /// </summary>
        private void LoadProcessInfo()
        {
            try
            {
                // Binding replaces the whole source, and the grid's columns read the shop, name
                // and id fields of the returned table.
                this.dgvProcess.DataSource = this.controller.GetProcessInfo();
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the grid keeps whatever rows it had before.
                ExceptionLog.WriteLog(ex, "读取网店的上传下载进程时出现异常");
            }
        }
        /// <summary>
        /// 发送命令到选中网店的上传下载进程
        /// </summary>
        /// <param name="cmdEnum">命令枚举</param>
        private void SendCmdToSelectedProcess(ProcessSycnCmdEnum cmdEnum)
        {
            if (this.dgvProcess.CurrentRow == null)
            {
                MessageBox.Show("请先选择一个网店", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Assumes the bound source yields DataRowView items, as a DataTable or DataView does.
            DataRowView row = (DataRowView)this.dgvProcess.CurrentRow.DataBoundItem;
            // For example, a row whose id is 1234 sends the command to process 1234, while 0 or a
            // negative value stops at the check below.
            Int32 processId = DataConvert.ToInt(row["id"]);
            //进程Id为0表示该网店的上传下载进程还未启动
            if (processId <= 0)
            {
                MessageBox.Show("该网店的上传下载进程还未启动，请稍后刷新再试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.controller.SendCmdToSycnProcess(processId, cmdEnum);
        }
        #endregion
    }
}
