/*
 * Shows one saved download task in a fixed-size dialog: the content type and shop name appear in
 * two labels, and the task's conditions appear in a panel inside the group box.
 * DisplayTaskConditions drives the flow. It asks the controller for the shop's system id and name,
 * and stores them through AfterGetSysId. It then builds a condition panel for the content type
 * with that id, and finally loads the task's conditions into the panel. The close button only
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    /// <summary>
    /// 查看下载任务的窗体界面
    /// </summary>
    public class LookDownLoadTaskForm : Form
    {
        #region 列声明/成员
        private IContainer components = null;
        private NetShop.Controls.MyLabel label1;
        private NetShop.Controls.MyLabel lblShop;
        private NetShop.Controls.MyGroupBox gboxDownloadCondition;
        private NetShop.Controls.MyButton btnStop;
        private System.Windows.Forms.Label lb_type;
        private System.Windows.Forms.Label lb_name;
        private LookDownloadTaskController presenter;
        private BaseConditionUCL ucl;
        /// <summary>
        /// Set by AfterGetSysId and read when the condition panel is created, so it holds the id
        /// for the shop of the most recent DisplayTaskConditions call.
        /// </summary>
        private int sys_id;
        /// <summary>
        /// Keeps the conditions last loaded for the task shown in the panel.
        /// </summary>
        private DownloadTaskDTO downloadTaskDTO;
        #endregion

        #region 设计器管理的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        ///  使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LookDownLoadTaskForm));
            this.lb_type = new System.Windows.Forms.Label();
            this.lb_name = new System.Windows.Forms.Label();
            this.btnStop = new NetShop.Controls.MyButton();
            this.gboxDownloadCondition = new NetShop.Controls.MyGroupBox();
            this.label1 = new NetShop.Controls.MyLabel();
            this.lblShop = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // lb_type
            // 
            this.lb_type.AutoSize = true;
            this.lb_type.Location = new System.Drawing.Point(116, 12);
            this.lb_type.Name = "lb_type";
            this.lb_type.Size = new System.Drawing.Size(17, 12);
            this.lb_type.TabIndex = 39;
            this.lb_type.Text = "无";
            // 
            // lb_name
            // 
            this.lb_name.AutoSize = true;
            this.lb_name.Location = new System.Drawing.Point(116, 42);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(17, 12);
            this.lb_name.TabIndex = 40;
            this.lb_name.Text = "无";
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Location = new System.Drawing.Point(635, 214);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 38;
            this.btnStop.Text = "关闭";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // gboxDownloadCondition
            // 
            this.gboxDownloadCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gboxDownloadCondition.Location = new System.Drawing.Point(10, 73);
            this.gboxDownloadCondition.Name = "gboxDownloadCondition";
            this.gboxDownloadCondition.Size = new System.Drawing.Size(702, 125);
            this.gboxDownloadCondition.TabIndex = 38;
            this.gboxDownloadCondition.TabStop = false;
            this.gboxDownloadCondition.Text = "下载条件：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 37;
            this.label1.Text = "下载数据的类型：";
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new System.Drawing.Point(11, 42);
            this.lblShop.Name = "lblShop";
            this.lblShop.ShowSuffix = false;
            this.lblShop.Size = new System.Drawing.Size(101, 12);
            this.lblShop.SuffixColor = System.Drawing.Color.Red;
            this.lblShop.SuffixText = "";
            this.lblShop.TabIndex = 36;
            this.lblShop.Text = "下载数据的网店：";
            // 
            // LookDownLoadTaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 253);
            this.Controls.Add(this.lb_name);
            this.Controls.Add(this.lb_type);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.gboxDownloadCondition);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblShop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(728, 281);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(728, 281);
            this.Name = "LookDownLoadTaskForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看下载任务";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// 构造
        /// </summary>
        public LookDownLoadTaskForm()
        {
            // Created before InitializeComponent, so the controller is ready by the time a caller
            // invokes DisplayTaskConditions after construction.
            presenter = new LookDownloadTaskController();
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
        }
        /// <summary>
        /// 显示传来的网点和类型
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="contentType"></param>
        public void DisplayTaskConditions(int taskId, int contentType, int shopId)
        {
            // The stored integer is mapped to the content type enum and then to its display name.
            // The same mapping is repeated below to pick the panel type.
            this.lb_type.Text = NetShopEngine.ContentTypeGetter.GetContentNameByEnum(NetShopEngine.ContentTypeGetter.GetContentType(contentType)).Trim();
            // This local hides the sys_id field. It only carries the out value into AfterGetSysId,
            // which copies it to the field.
            int sys_id = 0;
            string name = null;
            // Both values come back through out parameters, so the initial values above are always
            // overwritten by the controller.
            presenter.GetSysID(shopId, out sys_id, out name);
            AfterGetSysId(sys_id, name);
            NetShopEngine.ContentTypeEnum enumType = NetShopEngine.ContentTypeGetter.GetContentType(contentType);
            // Reads the field this.sys_id, not the local variable, so AfterGetSysId must run
            // first; otherwise the panel is built with the default or a previous call's value.
            ucl = ConditionUCLFactory.GetConditionUCL(enumType, shopId, this.sys_id);
            // Clears any panel left from an earlier call, so the group box holds only the panel
            // for the current content type.
            while (this.gboxDownloadCondition.Controls.Count > 0)
            {
                this.gboxDownloadCondition.Controls.Remove(this.gboxDownloadCondition.Controls[0]);
            }
            this.gboxDownloadCondition.Controls.Add(ucl);
            // Must follow the assignment of ucl, because AfterGetGetCondition fills that panel
            // with the loaded conditions.
            downloadTaskDTO = presenter.GetConditionByTaskId(taskId, enumType);
            AfterGetGetCondition(downloadTaskDTO);
        }

        /// <summary>
        /// Stores the system id that the condition panel is built with, and shows the shop name.
        /// </summary>
        private void AfterGetSysId(int sys_id, string name)
        {
            this.sys_id = sys_id;
            // The name must not be null, because Trim is called on it directly.
            this.lb_name.Text = name.Trim();
        }
        private void AfterGetGetCondition(DownloadTaskDTO taskDTO)
        {
            // The loaded task is handed to the panel that DisplayTaskConditions just placed in the
            // group box.
            ucl.DisplayCondition(taskDTO, false);

        }
        private void btnStop_Click(object sender, EventArgs e)
        {
            this.Close();

        }
    }
}
