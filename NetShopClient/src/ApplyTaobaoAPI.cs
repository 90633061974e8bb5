/*
 * A fixed-size dialog that fetches or applies for Taobao API access for one user name and closes
 * itself when the work finishes. The constructor builds the controls, a 200 ms progress timer and
 * a Taobao gather engine whose ExcFinish event is handled by this form. On Load, StartApply starts
 * the timer, checks that APPLY_API steps exist for user_tokenapi, and calls Gather with a sys_shop
 * query entity for the user. While the engine runs, the timer animates the progress label and the
 * stop button can ask the engine to stop. When ExcFinish fires, the form reports success or
 * failure, stops the timer and closes.
 */
using Renrafen.CommonUtil;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShopEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace NetShop.Client
{
    public class ApplyTaobaoAPI : Form
    {
        private IContainer components;

        #region server

        /// <summary>
        /// Places eight controls in a 408 x 265 client area and sets the minimum and maximum size
        /// to the same value, so the dialog cannot be resized. It also connects the stop button's
        /// Click, the help link's LinkClicked and the form's Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::NetShop.Client.ApplyTaobaoAPI));
            this.myLabel1 = new global::NetShop.Controls.MyLabel();
            this.myLabel2 = new global::NetShop.Controls.MyLabel();
            this.lblInfo = new global::NetShop.Controls.MyLabel();
            this.myBtnStop = new global::NetShop.Controls.MyButton();
            this.myLinkHelp = new global::NetShop.Controls.MyLinkLabel();
            this.myPictureBox1 = new NetShop.Controls.MyPictureBox();
            this.lblProgress = new global::NetShop.Controls.MyLabel();
            this.myLabel3 = new global::NetShop.Controls.MyLabel();
            ((global::System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new global::System.Drawing.Point(37, 12);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new global::System.Drawing.Size(329, 12);
            this.myLabel1.SuffixColor = global::System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "如果您已申请过API，那么本工具将为您获取该API的相关信息";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new global::System.Drawing.Point(37, 30);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new global::System.Drawing.Size(341, 12);
            this.myLabel2.SuffixColor = global::System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "如果您未申请过API，那么本工具将为您申请一个淘宝自用型API";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new global::System.Drawing.Point(37, 110);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.ShowSuffix = false;
            this.lblInfo.Size = new global::System.Drawing.Size(215, 12);
            this.lblInfo.SuffixColor = global::System.Drawing.Color.Red;
            this.lblInfo.SuffixText = "";
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = "整个过程需要花费1-2分钟，请耐心等候";
            // 
            // myBtnStop
            // 
            this.myBtnStop.Location = new global::System.Drawing.Point(299, 218);
            this.myBtnStop.Name = "myBtnStop";
            this.myBtnStop.Size = new global::System.Drawing.Size(97, 23);
            this.myBtnStop.TabIndex = 3;
            this.myBtnStop.Text = "停止";
            this.myBtnStop.UseVisualStyleBackColor = true;
            this.myBtnStop.Click += new global::System.EventHandler(this.myBtnStop_Click);
            // 
            // myLinkHelp
            // 
            this.myLinkHelp.AutoSize = true;
            this.myLinkHelp.Location = new global::System.Drawing.Point(235, 179);
            this.myLinkHelp.Name = "myLinkHelp";
            this.myLinkHelp.Size = new global::System.Drawing.Size(161, 12);
            this.myLinkHelp.TabIndex = 27;
            this.myLinkHelp.TabStop = true;
            this.myLinkHelp.Text = "您也可以手动申请自用型api?";
            this.myLinkHelp.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.myLinkHelp_LinkClicked);
            // 
            // myPictureBox1
            // 
            this.myPictureBox1.Image = global::NetShop.Client.Properties.Resources.亮灯提示;
            this.myPictureBox1.Location = new global::System.Drawing.Point(12, 5);
            this.myPictureBox1.Name = "myPictureBox1";
            this.myPictureBox1.Size = new global::System.Drawing.Size(19, 19);
            this.myPictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.myPictureBox1.TabIndex = 107;
            this.myPictureBox1.TabStop = false;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new global::System.Drawing.Point(37, 133);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.ShowSuffix = false;
            this.lblProgress.Size = new global::System.Drawing.Size(149, 12);
            this.lblProgress.SuffixColor = global::System.Drawing.Color.Red;
            this.lblProgress.SuffixText = "";
            this.lblProgress.TabIndex = 108;
            this.lblProgress.Text = "正在为您获取/申请淘宝官方接口";
            // 
            // myLabel3
            // 
            this.myLabel3.Location = new global::System.Drawing.Point(37, 61);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new global::System.Drawing.Size(359, 28);
            this.myLabel3.SuffixColor = global::System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 109;
            this.myLabel3.Text = "获取/申请淘宝官方接口时，需要您的授权。因此，请您在弹出的登录窗体中，登录您的网店。";
            // 
            // ApplyTaobaoAPI
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(408, 265);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.myPictureBox1);
            this.Controls.Add(this.myLinkHelp);
            this.Controls.Add(this.myBtnStop);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.MaximizeBox = false;
            this.MaximumSize = new global::System.Drawing.Size(416, 299);
            this.MinimizeBox = false;
            this.MinimumSize = new global::System.Drawing.Size(416, 299);
            this.Name = "ApplyTaobaoAPI";
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "快速获取/申请淘宝官方接口";
            this.Load += new global::System.EventHandler(this.ApplyTaobaoAPI_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            // The base Form.Dispose also disposes the controls in the Controls collection, so only
            // the components container needs handling here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private global::NetShop.Controls.MyLabel myLabel1;

        private global::NetShop.Controls.MyLabel myLabel2;

        private global::NetShop.Controls.MyLabel lblInfo;

        private global::NetShop.Controls.MyButton myBtnStop;

        private global::NetShop.Controls.MyLinkLabel myLinkHelp;

        private global::NetShop.Controls.MyPictureBox myPictureBox1;

        private global::NetShop.Controls.MyLabel lblProgress;

        private global::NetShop.Controls.MyLabel myLabel3;

        #endregion


        #region property

        /// <summary>
        /// Used in two places: in the progress text and as the userName value in the gather query.
        /// </summary>
        private string userName;

        /// <summary>
        /// Base progress text; timer_Tick redraws the label as this text plus a run of "&gt;"
        /// marks.
        /// </summary>
        private string progessInfo;

        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and can set the label
        /// directly.
        /// </summary>
        private Timer timer;

        /// <summary>
        /// Number of "&gt;" marks drawn on the next tick; timer_Tick resets it to 0 once it reaches
        /// 15.
        /// </summary>
        private int progressCount = 0;

        private GatherEngine engine;

        #endregion

        #region ctor

        /// <summary>
        /// The userName parameter is placed in the progress label and stored for the gather query
        /// that StartApply builds later.
        /// </summary>
        public ApplyTaobaoAPI(string userName)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            timer = new Timer();
            timer.Interval = 200;
            timer.Tick += new System.EventHandler(timer_Tick);
            this.userName = userName;
            this.progessInfo = "正在为您的淘宝账号" + userName + "获取/申请淘宝官方接口";
            this.lblProgress.Text = progessInfo;
            this.myBtnStop.Enabled = false;
            // The engine and its ExcFinish handler are set up here, before Load calls StartApply,
            // so the finish event has a handler before any gathering begins.
            InitailEngine();
        }

        #endregion

        #region event

        /// <summary>
        /// Gets the Taobao operator from the gather factory and wraps it in the GatherEngine that
        /// StartApply and the stop button both use.
        /// </summary>
        private void InitailEngine()
        {
            SysInfoEnum sysInfo = SysInfoEnum.Taobao;
            BaseOperater baseEngine = BaseOperaterFactory.GatherFactory.GetBaseOperater(sysInfo);
            this.engine = new GatherEngine(baseEngine);
            this.engine.ExcFinish += new ExcFinishEventHandler(engine_ExcFinish);
        }



        /// <summary>
        /// Runs from Load, so the workflow starts only once the form is shown. Throws when no
        /// top-level steps are configured for user_tokenapi under the APPLY_API operation.
        /// </summary>
        private void StartApply()
        {
            timer.Enabled = true;
            string operateCode = "APPLY_API";
            DataOpeType opeDataType = DataOpeTypeGetter.GetDataOpeTypeByCode(operateCode);
            // This list is only checked for presence; Gather is given the content type and
            // operation type, not these steps.
            IList<BaseStep> steps = this.engine.GetStepOfTopLevel(ContentTypeEnum.user_tokenapi, opeDataType);
            if (steps == null || steps.Count <= 0)
            {
                throw new Exception("未配置到淘宝官方接口获取/申请流程");
            }

            ///shop表的属性val入口
            DataUtil.Entity querEntity = new DataUtil.Entity("sys_shop");
            querEntity["sysId"] = 1; //系统的类型，淘宝类型的Id为1
            querEntity["id"] = 0; //网店的对象数据主键,为0是所有的店铺，不为0是特定的店铺，比如：sys_shop表的id为1的集合店
            querEntity["userName"] = this.userName; //指定系统中用户的用户名


            GatherConditionDictionary dic = new GatherConditionDictionary();
            this.engine.Gather(querEntity, ContentTypeEnum.user_tokenapi, opeDataType, dic, false);

            // The stop button stays disabled until Gather has been called, so Stop is never
            // requested before the engine starts.
            this.myBtnStop.Enabled = true;
        }

        /// <summary>
        /// Either result closes the dialog. The failure message points the user to the manual
        /// route, which the help link also offers.
        /// </summary>
        private void engine_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            if (e.IsSuc)
            {
                MessageBox.Show("淘宝官方接口获取/申请成功");
            }
            else
            {
                MessageBox.Show("淘宝官方接口获取/申请失败，请你手动获取/申请淘宝官方接口");
            }

            // Stopping the timer before Close keeps ticks from rewriting the label of a closing
            // form.
            this.timer.Enabled = false;
            this.Close();
        }

        /// <summary>
        /// Cycles progressCount through 0..14, so the label shows the base text plus 0 to 14 "&gt;"
        /// marks; at the 200 ms interval one full sweep takes 15 × 200 = 3000 ms.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (progressCount >= 15)
            {
                progressCount = 0;
            }

            string content = string.Empty;
            // Example: when progressCount is 3, content is ">>>" and the counter then becomes 4.
            for (int index = 0; index < progressCount; index++)
            {
                content += ">";
            }

            progressCount = progressCount + 1;
            this.lblProgress.Text = this.progessInfo + content;
        }

        private void myLinkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainUCL ucl = MainUCL.GetMainUCL();
            // The help URL comes from the AppConfig configuration, FormBrowser section, TaoBaoApi
            // key, and opens in the system default browser rather than inside the application.
            string url = SysConfig.GetSysConfig("AppConfig", "FormBrowser", "TaoBaoApi");
            // The help link carries the logged-in user's Sequence as the secId query parameter.
            url = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(url, "secId", LoginOnLine.CurLoginUser.Sequence);
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        #endregion

        private void myBtnStop_Click(object sender, EventArgs e)
        {
            // Stop is only requested while the engine reports it is executing; disabling the
            // button afterwards prevents repeat requests.
            if (this.engine.InExc)
            {
                this.engine.Stop();
                this.myBtnStop.Enabled = false;
            }
        }

        private void ApplyTaobaoAPI_Load(object sender, EventArgs e)
        {
            // Starting the work here, not in the constructor, means the form is already shown
            // while the timer animates.
            StartApply();
        }


    }
}
