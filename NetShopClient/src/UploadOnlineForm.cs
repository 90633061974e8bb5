/*
 * Runs one upload task inside an embedded browser: the task id and the browser go to the
 * controller, which reports back through AutoExcSateChange and AfterUpload. A timer started on
 * Load polls the inAutoExc flag and shows a modal progress dialog while automatic execution runs,
 * or hides it otherwise. The dialog's Tag value "cancel" or "manualope" is forwarded to the
 * controller as stop or manual-operation requests. The canClose flag decides whether closing the
 * form stops the upload or just tears down the progress UI.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web;

using Renrafen.CommonUtil;
using NetShop;
using NetShop.Controls;
using NetShopEngine;
using DataUtil;


using grproLib;


using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.Client.DTO;
namespace NetShop.Client
{
    /// <summary>
    /// 智能上传窗体
    /// </summary>
    public partial class UploadOnlineForm : Form, IUploadOnlineView
    {
        private MyWebBrowser myWeb;
        private MyTimer myTimer;//定时，控制进度窗体的显示
        private UploadOnlineController uploadOnlineController;//控制器。


        private UploadOnlineProgessForm progessForm;//进度窗体
        public UploadOnlineForm()
        {
            InitializeComponent();
            //初始化图标。
            this.Icon = OperateUtil.LoginOnLine.GetIcon();
            this.uploadOnlineController = new UploadOnlineController(this);
        }

        private void myTimer_Tick(object sender, EventArgs e)
        {

            // The progress dialog's Visible check keeps a later tick from opening it a second time
            // while it is already up.
            if (inAutoExc && !progessForm.Visible && this.Visible)
            {
                progessForm.TopMost = true;
                // Tag is cleared first so a choice left over from an earlier showing is not acted
                // on again.
                progessForm.Tag = null;
                try
                {                    
                    progessForm.ShowDialog();
                    if (progessForm.Tag != null && progessForm.Tag.ToString() == "cancel")
                    {
                        uploadOnlineController.OnStopUpload();                    
                    }
                    else if (progessForm.Tag != null && progessForm.Tag.ToString() == "manualope")
                    {
                        uploadOnlineController.OnManualOpe();
                    }
                }
                catch
                {
                    // If ShowDialog throws, the dialog simply loses its topmost state and no
                    // controller call is made.
                    progessForm.TopMost = false;
                }
            }
            else if (!inAutoExc && progessForm.Visible)
            { 
                progessForm.Hide();
            }

        }

        private void UploadOnlineForm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void UploadOnlineForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // canClose stays false until AfterUpload runs, so a close at any earlier point stops
            // the upload and detaches the browser.
            if (!canClose)
            {
                this.uploadOnlineController.OnStopUpload();
                if(myWeb != null)
                    myWeb.Parent = null;
            }
            else
            {
                // After a completed upload, hiding the dialog and stopping the timer keeps a late
                // tick from reopening it.
                progessForm.Hide();
                myTimer.Enabled = false;
            }
        }
        /// <summary>
        /// 获取界面显示对应的dto
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        private UploadOnlineDTO GetUploadOnlineDTO(int taskId)
        {
            UploadOnlineDTO result = new UploadOnlineDTO();
            result.TaskId = taskId;
            result.WB = this.myWeb;

            return result;
        }
        #region IUploadOnlineView 成员

        public void UploadOnline(int taskId)
        {
            // Both flags are reset, so a form reused for another task again stops the upload if
            // closed early.
            canClose = false;
            inAutoExc = false;
            this.uploadOnlineController.OnUploadOnline(GetUploadOnlineDTO(taskId));
   
        }

        #endregion

        private bool inAutoExc = false;
        private bool canClose = false;

        private void UploadOnlineForm_Load(object sender, EventArgs e)
        {
            // The dialog must exist before the timer is enabled, because every tick reads
            // progessForm.
            this.progessForm = new UploadOnlineProgessForm();
            this.myTimer.Enabled = true;
        }
        #region IUploadOnlineView 成员


        public void AfterUpload(bool isSuc, string errMsg)
        { 
            // The error message is carried out in Tag, while DialogResult is OK on success and
            // Cancel otherwise.
            this.Tag = errMsg;
            if (isSuc)
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.Cancel;

            this.inAutoExc = false;
            // canClose must be true before Close so that FormClosing takes the completion branch
            // instead of stopping the upload.
            this.canClose = true;
            this.Close();
        }

        public void AutoExcSateChange(bool autoExcState)
        {
            this.inAutoExc = autoExcState;
        }

        #endregion
    }
}
