/*
 * Lets the user edit product description HTML in an HtmlEditor and, on OK, hands the edited HTML
 * to EditCompleteCallBack. Two long tasks, removing invalid pictures and downloading pictures, use
 * the IWaitExcFinish members. A button handler sets ExcCode and the progress texts, then passes an
 * object[] of arguments to WaitExcFinishForm.BeginExc. It reads ExcResult.ResultList as soon as
 * that call returns, so it expects BeginExc here to have finished and stored its result through
 * EndExc. Each task fills the result list in a fixed order that the matching handler reads by
 * index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NetShop.OperateUtil;
using System.Web;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 编辑描述窗口
    /// </summary>
    public partial class DescriptionForm : Form, IWaitExcFinish
    {
        /// <summary>
        /// The caller assigns this; btnOK_Click invokes it with the editor's current BodyHtml.
        /// </summary>
        public Action<String> EditCompleteCallBack;


        /// <summary>
        /// The HTML fragment received by the constructor, kept without the html/body wrapper.
        /// </summary>
        string content;
        /// <summary>
        /// Passed to the editor and to DownLoadImageForm when choosing a download target.
        /// </summary>
        int shopId;
        /// <summary>
        /// Identifies the item whose content is saved when downloaded pictures replace the original
        /// addresses.
        /// </summary>
        int itemId;
        /// <summary>
        /// 描述窗口
        /// </summary>
        public DescriptionForm()
        {
            // Must run first, because every other constructor chains here and then sets properties
            // on htmlEditor1.
            InitializeComponent();
            //显示窗口图标
            Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
        }
        /// <summary>
        /// 描述窗口
        /// </summary>
        /// <param name="html"></param>
        public DescriptionForm(string html,int itemId,int shopId) : this()
        {
            this.shopId = shopId;
            this.itemId = itemId;

            // The photo space address carries the current login sequence as a query parameter.
            this.htmlEditor1.PhotoSpaceUrl = NetShop.OperateUtil.WebServiceFactory.PhotoSpaceUrl + "?loginSequence=" + OperateUtil.LoginOnLine.CurLoginUser.Sequence;
            this.htmlEditor1.LogSequence = OperateUtil.LoginOnLine.CurLoginUser.Sequence;
            this.htmlEditor1.ShopId = shopId;

            content = html;
            // The fragment is wrapped into a full document, so "<p>a</p>" becomes
            // "<html><body><p>a</p></body></html>".
            htmlEditor1.BodyHtml = String.Format("<html><body>{0}</body></html>", content);
        }
        /// <summary>
        /// 删除无效图片
        /// </summary>
        private void btnRemovePics_Click(object sender, EventArgs e)
        {
            // BeginExc lowercases this code and compares it with "remove" to choose
            // RemoveUselessPictures.
            this.ExcCode = "remove";
            this.ExcText = "移除描述中的无效图片";
            this.ExcName = "移除描述中的无效图片";

            this.CurOpereateInfo = "正在移除描述中的无效图片，请稍候";

            WaitExcFinishForm excwindow = new WaitExcFinishForm();
            // The single argument lands in objArgs[0] inside BeginExc.
            excwindow.BeginExc(this, new object[] { htmlEditor1.BodyHtml });

            // RemoveUselessPictures stores the cleaned HTML at index 0 and the number of removed
            // pictures at index 1.
            String html = DataConvert.ToString(ExcResult.ResultList[0]);
            int removecount = DataConvert.ToInt(ExcResult.ResultList[1]);

            MessageBox.Show("共移除" + removecount + "张无效图片", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // The editor content is replaced only after the user has dismissed the count message.
            htmlEditor1.BodyHtml = html;
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set before the callback, and the finally block closes the form
                // even if the callback throws.
                DialogResult = DialogResult.OK;
                EditCompleteCallBack(htmlEditor1.BodyHtml);
            }
            finally
            {
                this.Close();
            }
            
        }
        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void DescriptionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form disposes itself once closed, so an instance cannot be shown again after
            // closing.
            base.Dispose();
        }

        #region IWaitExcFinish 成员
        /// <summary>
        /// 是否正在执行
        /// </summary>
        public bool InExc
        {
            // Set to true at the start of BeginExc and back to false by EndExc.
            get;
            private set;
        }
        /// <summary>
        /// 执行结果
        /// </summary>
        public ExcResult ExcResult
        {
            get;
            private set;
        }
        /// <summary>
        /// 当前进度
        /// </summary>
        public int CurProgress { get; set; }
        /// <summary>
        /// 当前操作信息，根据当前进度自定义描述
        /// </summary>
        public string CurOpereateInfo { get; set; }
        /// <summary>
        /// 最大进度值
        /// </summary>
        public int MaxProgress { get; set; }
        /// <summary>
        /// 是否自动改变进度
        /// </summary>
        public bool AutoChangeProgerss { get; set; }
        /// <summary>
        /// 每次自动改变的间隔
        /// </summary>
        public int TimerInterval { get; set; }
        /// <summary>
        /// 执行代码，用于标识执行方式
        /// </summary>
        public string ExcCode { get; set; }
        /// <summary>
        /// 长操作名称【比如提交更新订单操作】
        /// </summary>
        public string ExcName { get; set; }
        /// <summary>
        /// 正在执行的操作名称【提交更新订单】
        /// </summary>
        public string ExcText { get; set; }
        /// <summary>
        /// 完成操作
        /// </summary>
        /// <param name="ex">完成操作中出现的错误信息</param>
        public void EndExc(bool excSuc, Exception ex, IList<object> resultList)
        {
            // Bundles the success flag, the error and the result list so that the button handlers
            // can read them after the task.
            ExcResult = new ExcResult(excSuc, ex, resultList);
            InExc = false;
        }
        /// <summary>
        /// 开始执行方法
        /// </summary>
        /// <param name="args">参数</param>
        public void BeginExc(object args)
        {
            // Results are reported through EndExc on every path below, including when an exception
            // is caught.
            InExc = true;

            String excCode = ExcCode;
            if (excCode != null)
            {
                // Lowercasing makes the code match case-insensitively, so "Remove" also selects
                // the remove branch.
                excCode = excCode.ToLower();
            }
            // Each caller passes an object[]; the branches index it by position.
            object[] objArgs = args as object[];

            IList<object> resultlist = new List<Object>();
            Exception exception = null;
            try
            {
                CurOpereateInfo = ExcText;
                // The two checks are independent; any other code leaves resultlist empty and still
                // ends as a success.
                if (excCode == "remove")
                {
                    String html = DataConvert.ToString(objArgs[0]);
                    resultlist = RemoveUselessPictures(html, out exception);
                }

                if (excCode == "download")
                {
                    String html = DataConvert.ToString(objArgs[0]);
                    String ip = DataConvert.ToString(objArgs[1]);
                    bool isreplacepicture = DataConvert.ToBoolean(objArgs[2]);
                    resultlist = DownloadUselessPictures(html,ip,isreplacepicture, out exception);
                }
                // Only RemoveUselessPictures ever sets this out error. DownloadUselessPictures
                // leaves it null and reports failures as counts in its list instead.
                if (exception == null)
                {
                    EndExc(true, exception, resultlist);
                }
                else
                {
                    EndExc(false, exception, resultlist);
                }
            }
            catch (Exception ex)
            {
                // Failure is recorded with whatever list was built so far.
                EndExc(false, ex, resultlist);
            }
        }

        /// <summary>
        /// Checks every picture match in turn and returns [updated HTML, removed count]. A picture
        /// whose check throws is logged and counted, and the loop continues. If one or more checks
        /// failed, ex summarises how many, but the list is still filled.
        /// </summary>
        private IList<Object> RemoveUselessPictures(String content,out Exception ex)
        {
            ex = null;
            int errorcount = 0;
            int removecount = 0;
            IList<Object> resultlist = new List<Object>() ;
            Controller.CheckOneProductWayController controller = new Controller.CheckOneProductWayController();
            MatchCollection matchs = controller.GetMatchPic(content);
            int curprogress = 0;
            // With no matches, MaxProgress is left unchanged and the content comes back untouched
            // with a count of 0.
            if (matchs.Count > 0)
            {
                String tip = "";
                int total = matchs.Count;
                MaxProgress = total;
                tip = "共有" + total + "张图片需要检测," + Environment.NewLine;
                for (int i = 0; i < matchs.Count; i++)
                {
                    curprogress++;
                    CurOpereateInfo = tip + "正在检测第" + curprogress + "张图片，已移除" + removecount + "张无效图片";
                    // Groups[0] holds the whole matched text, which is passed to CheckPicture as
                    // the picture to look for.
                    String oldPath = matchs[i].Groups[0].Value;

                    try
                    {
                        bool isremove = false;
                        // Content is reassigned on each pass so removals accumulate, while oldPath
                        // still comes from matches on the original text.
                        content = controller.CheckPicture(content, oldPath, out isremove);
                        if (isremove == true)
                        {
                            removecount++;
                        }
                    }
                    catch (Exception ep)
                    {
                        ExceptionLog.WriteLog(ep);
                        errorcount++;
                    }

                    // Advances once per picture, whatever the outcome, so it reaches MaxProgress
                    // when the loop ends.
                    CurProgress++;

                }
            }
            if (errorcount > 0)
            {
                // For example, two failed checks give "共有2张图片检测失败", and BeginExc then calls EndExc
                // with false and the full list.
                ex = new Exception("共有" + errorcount + "张图片检测失败");
            }
            resultlist.Add(content);
            resultlist.Add(removecount);
            return resultlist;
        }

        /// <summary>
        /// Downloads every picture match and returns [downloaded, errors, timeouts, content].
        /// DownloadPicture may rewrite content through ref; a false return counts as a timeout when
        /// it sets overtime above zero, and as an error otherwise.
        /// </summary>
        private IList<Object> DownloadUselessPictures(String content,String filePath,bool isReplacePicture, out Exception ex)
        {
            ex = null;
            int errorcount = 0;
            int total = 0;
            int overtimecount = 0;

            IList<Object> resultlist = new List<Object>();
            Controller.CheckOneProductWayController controller = new Controller.CheckOneProductWayController();
            MatchCollection matchs = controller.GetMatchPic(content);
            if (matchs.Count > 0)
            {
                String tip = "";
                int totaltotal = matchs.Count;
                MaxProgress = totaltotal;
                tip = "共有" + totaltotal + "张图片需要下载," + Environment.NewLine;

                // A prefix built from the current time parts; each picture's file name appends "-"
                // and its 1-based index, so the third picture gets no + "-3".
                string no = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString()
            + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString()
            + DateTime.Now.Millisecond.ToString();

                for (int i = 0; i < matchs.Count; i++)
                {
                    CurOpereateInfo = tip + "正在下载第" + (i+1).ToString() + "张图片，已下载" + total + "张图片";
                    String oldPath = matchs[i].Groups[0].Value;

                    try
                    {
                        // Reset for each picture, so one timeout never affects how the next
                        // failure is classified.
                        int overtime = 0;
                        bool isremove = controller.DownloadPicture(ref content, oldPath,filePath,no+"-"+(i+1),isReplacePicture,ref overtime);
                        if (isremove == true)
                        {
                            total++;
                        }
                        else
                        { 
                            if (overtime == 0)
                            {
                                errorcount++;
                            }
                            else
                            {
                                overtimecount++;
                            }
                        }
                    }
                    catch (Exception ep)
                    {
                        // A thrown exception counts as an error, not a timeout.
                        ExceptionLog.WriteLog(ep);
                        errorcount++;
                    }

                    CurProgress++;

                }
            }

            // The order is fixed, because btnDownLoadImage_Click reads these values by index 0 to
            // 3.
            resultlist.Add(total);
            resultlist.Add(errorcount);
            resultlist.Add(overtimecount);
            resultlist.Add(content);
            return resultlist;
        }
        #endregion
        /// <summary>
        /// Asks DownLoadImageForm for a target path: OK means download only, Yes means download and
        /// replace the addresses, and any other result aborts. The chosen path comes back in the
        /// dialog's Tag.
        /// </summary>
        private void btnDownLoadImage_Click(object sender, EventArgs e)
        {
            string local_filepath = string.Empty;
            bool isReplace = false;

            #region 弹出选择窗体
            DownLoadImageForm downLoadImageForm = new DownLoadImageForm(shopId);
            downLoadImageForm.DownLoadImageInit();
            downLoadImageForm.ShowDialog();
            if (downLoadImageForm.DialogResult == DialogResult.OK) //下载图片到本地
            {
                if (downLoadImageForm.Tag != null)
                {
                    local_filepath = DataConvert.ToString(downLoadImageForm.Tag);
                }
                downLoadImageForm.Close();
            }
            else if (downLoadImageForm.DialogResult == DialogResult.Yes) //下载图片并替换原图片地址
            {
                if (downLoadImageForm.Tag != null)
                {
                    local_filepath = DataConvert.ToString(downLoadImageForm.Tag);
                }
                isReplace = true;
                downLoadImageForm.Close();
            }
            else
            {
                downLoadImageForm.Close();
                return;
            }
            #endregion


            this.ExcCode = "download";
            this.ExcText = "下载描述中的图片";
            this.ExcName = "下载描述中的图片";

            this.CurOpereateInfo = "正在下载描述中的图片，请稍候";

            WaitExcFinishForm excwindow = new WaitExcFinishForm();
            // Objects 0, 1 and 2 become the HTML, the path and the replace flag inside BeginExc.
            excwindow.BeginExc(this, new object[] { htmlEditor1.BodyHtml , local_filepath,isReplace});


            int total = DataConvert.ToInt(ExcResult.ResultList[0]);
            // Index 1 holds the error count from DownloadUselessPictures, even though the variable
            // is named overtotal.
            int overtotal = DataConvert.ToInt(ExcResult.ResultList[1]);
            int overtimetotal = DataConvert.ToInt(ExcResult.ResultList[2]);
            String html = DataConvert.ToString(ExcResult.ResultList[3]);

            String istip = string.Empty;

            // Only in replace mode is the rewritten HTML saved to the item through
            // SaveItemContent; the editor keeps its current text either way.
            if (isReplace)
            {
                Controller.ProductListController porderController = new Controller.ProductListController();
                bool isSave = porderController.SaveItemContent(this.itemId, html);

                if (isSave)
                {
                    istip = "，并且成功使用已下载的图片替换原图片地址";
                }
                else
                {
                   istip = "，用已下载的图片替换原图片地址失败";
                }
            }

            // One of four messages is chosen by whether errors and timeouts are nonzero, and the
            // replace result text is added to the end of it.
            if (overtotal > 0)
            {
                if (overtimetotal > 0)
                {
                    MessageBox.Show("共成功下载" + total + "张图片，有" + overtimetotal + "张图片下载超时，" + overtotal + "张无效图片未能下载" + istip, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("共成功下载" + total + "张图片，有" + overtotal + "张无效图片未能下载" + istip, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                if (overtimetotal > 0)
                {
                    MessageBox.Show("共成功下载" + total + "张图片，有" + overtimetotal + "张图片下载超时" + istip, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("共成功下载" + total + "张图片" + istip, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
    } 
}
