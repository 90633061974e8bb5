/*
 * A wizard that copies chosen products from a source shop to a target shop one step at a time. The
 * constructor builds an ordered list of step controls that share the right panel, pairs each with
 * a sidebar label, and records one usage entry chosen by the two shops' sysId values. Next and
 * Back move curStepIndex, and moving forward first requires the current step's ValidateStep and
 * passes its CurStepSetInfo on to the next step. ShowStepCtl keeps exactly one step visible with a
 * blue label, and FormClosing asks before an unfinished copy is abandoned.
 */
using DataUtil;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.Controls;
using NetShopEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace NetShop.Client
{
    /// <summary>
    /// 用于复制商品到其它网店的批量操作窗体
    /// </summary>
    public class BatchCopyPrdForm : Form
    {
        /// <summary>
        /// 当前步骤索引
        /// </summary>
        private int curStepIndex;

        /// <summary>
        /// 步骤自控件列表
        /// </summary>
        private List<BaseBatchCopyPrdStep> lstStep;

        /// <summary>
        /// 步骤字典
        /// </summary>
        private Dictionary<BaseBatchCopyPrdStep, Label> dicStepAndLblStep;

        #region 自控件

        /// <summary>
        /// These fields only hold the controls for the constructor. The order of lstStep, not these
        /// names, decides which one is shown at each index.
        /// </summary>
        BatchCopyPrdStep1 step1;

        /// <summary>
        /// step2 holds a BatchCopyPrdStep4 and step3 a BatchCopyPrdStep3, so the names follow their
        /// place in the wizard rather than the class names.
        /// </summary>
        BatchCopyPrdStep4 step2;

        BatchCopyPrdStep3 step3;
        //匹配属性
        private BatchCopyPrdStepForAmazon stepForAmazon;
        #endregion

        #region 重置窗体
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">若为true为正分释放托管资源，否则为其它资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private NetShop.Controls.MyLabel label1;
        /// <summary>
        /// Panel1 holds the step list in tblPal at a fixed width. Panel2 is the area every step
        /// control is parented to and sized against.
        /// </summary>
        private NetShop.Controls.MySplitContainer splitContainer1;
        private NetShop.Controls.MyButton btnLastStep;
        private NetShop.Controls.MyButton btnNextStep;
        private NetShop.Controls.MyLabel lblStep3;
        private NetShop.Controls.MyPictureBox myPictureBox1;
        /// <summary>
        /// Four fixed 45-pixel rows are enough for the three default labels plus lblStepAmazon.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblPal;
        /// <summary>
        /// None of the step labels is added to tblPal in InitializeComponent. The constructor
        /// places them in rows after deciding whether the Amazon step exists.
        /// </summary>
        private NetShop.Controls.MyLabel lblStep1;
        private NetShop.Controls.MyLabel lblStep2;
        private NetShop.Controls.MyLabel lblStepAmazon;

        /// <summary>
        /// 设计器必需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchCopyPrdForm));
            this.splitContainer1 = new NetShop.Controls.MySplitContainer();
            this.tblPal = new System.Windows.Forms.TableLayoutPanel();
            this.lblStep3 = new NetShop.Controls.MyLabel();
            this.btnNextStep = new NetShop.Controls.MyButton();
            this.btnLastStep = new NetShop.Controls.MyButton();
            this.label1 = new NetShop.Controls.MyLabel();
            this.myPictureBox1 = new NetShop.Controls.MyPictureBox();
            this.lblStep1 = new NetShop.Controls.MyLabel();
            this.lblStep2 = new NetShop.Controls.MyLabel();
            this.lblStepAmazon = new NetShop.Controls.MyLabel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tblPal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(12, 54);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.tblPal);
            this.splitContainer1.Size = new System.Drawing.Size(970, 470);
            this.splitContainer1.SplitterDistance = 192;
            this.splitContainer1.TabIndex = 1;
            // 
            // tblPal
            // 
            this.tblPal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblPal.ColumnCount = 1;
            this.tblPal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPal.Location = new System.Drawing.Point(3, 61);
            this.tblPal.Name = "tblPal";
            this.tblPal.RowCount = 4;
            this.tblPal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblPal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblPal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblPal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblPal.Size = new System.Drawing.Size(184, 379);
            this.tblPal.TabIndex = 5;
            // 
            // lblStep3
            // 
            this.lblStep3.AutoSize = true;
            this.lblStep3.Location = new System.Drawing.Point(3, 135);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.ShowSuffix = false;
            this.lblStep3.Size = new System.Drawing.Size(119, 12);
            this.lblStep3.SuffixColor = System.Drawing.Color.Red;
            this.lblStep3.SuffixText = "";
            this.lblStep3.TabIndex = 4;
            this.lblStep3.Text = "第三步 开始商品复制";
            // 
            // btnNextStep
            // 
            this.btnNextStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextStep.BackColor = System.Drawing.SystemColors.Control;
            this.btnNextStep.ForeColor = System.Drawing.Color.Black;
            this.btnNextStep.Location = new System.Drawing.Point(907, 536);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(75, 25);
            this.btnNextStep.TabIndex = 1;
            this.btnNextStep.Text = "下一步";
            this.btnNextStep.UseVisualStyleBackColor = true;
            this.btnNextStep.Click += new System.EventHandler(this.btnNextStep_Click);
            // 
            // btnLastStep
            // 
            this.btnLastStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastStep.BackColor = System.Drawing.SystemColors.Control;
            this.btnLastStep.ForeColor = System.Drawing.Color.Black;
            this.btnLastStep.Location = new System.Drawing.Point(826, 536);
            this.btnLastStep.Name = "btnLastStep";
            this.btnLastStep.Size = new System.Drawing.Size(75, 25);
            this.btnLastStep.TabIndex = 0;
            this.btnLastStep.Text = "上一步";
            this.btnLastStep.UseVisualStyleBackColor = true;
            this.btnLastStep.Click += new System.EventHandler(this.btnLastStep_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(38, 22);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(395, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 1;
            this.label1.Text = " 将选定商品复制到其它网店，从而实现一个商品同时在多个网店中出售。";
            // 
            // myPictureBox1
            // 
            this.myPictureBox1.Image = global::NetShop.Client.Properties.Resources.亮灯提示;
            this.myPictureBox1.Location = new System.Drawing.Point(16, 19);
            this.myPictureBox1.Name = "myPictureBox1";
            this.myPictureBox1.Size = new System.Drawing.Size(19, 19);
            this.myPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.myPictureBox1.TabIndex = 2;
            this.myPictureBox1.TabStop = false;
            // 
            // lblStep1
            // 
            this.lblStep1.AutoSize = true;
            this.lblStep1.Location = new System.Drawing.Point(3, 0);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.ShowSuffix = false;
            this.lblStep1.Size = new System.Drawing.Size(167, 12);
            this.lblStep1.SuffixColor = System.Drawing.Color.Red;
            this.lblStep1.SuffixText = "";
            this.lblStep1.TabIndex = 1;
            this.lblStep1.Text = "第一步 选择待复制的商品数据";
            // 
            // lblStep2
            // 
            this.lblStep2.AutoSize = true;
            this.lblStep2.Location = new System.Drawing.Point(3, 45);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.ShowSuffix = false;
            this.lblStep2.Size = new System.Drawing.Size(167, 12);
            this.lblStep2.SuffixColor = System.Drawing.Color.Red;
            this.lblStep2.SuffixText = "";
            this.lblStep2.TabIndex = 2;
            this.lblStep2.Text = "第二步 确认待复制的商品数据";
            // 
            // lblStepAmazon
            // 
            this.lblStepAmazon.AutoSize = true;
            this.lblStepAmazon.Location = new System.Drawing.Point(3, 90);
            this.lblStepAmazon.Name = "lblStepAmazon";
            this.lblStepAmazon.ShowSuffix = false;
            this.lblStepAmazon.Size = new System.Drawing.Size(167, 12);
            this.lblStepAmazon.SuffixColor = System.Drawing.Color.Red;
            this.lblStepAmazon.SuffixText = "";
            this.lblStepAmazon.TabIndex = 4;
            this.lblStepAmazon.Text = "第三步 匹配亚马逊子商品属性";
            // 
            // BatchCopyPrdForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(994, 575);
            this.Controls.Add(this.myPictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnNextStep);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.btnLastStep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(1000, 600);
            this.Name = "BatchCopyPrdForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "复制商品";
            this.VisibleChanged += new System.EventHandler(this.BatchCopyPrdForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BatchCopyPrdForm_FormClosing);
            this.Resize += new System.EventHandler(this.BatchCopyPrdForm_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tblPal.ResumeLayout(false);
            this.tblPal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #region MyRegion

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="sourceShopId">要复制的店铺id</param>
        /// <param name="targetShopId">要复制的目标店铺ID</param>
        /// <param name="lstSelectedPrdIds">要复制的商品id集合</param>
        public BatchCopyPrdForm(int sourceShopId, int targetShopId, List<int> lstSelectedPrdIds)
        {
            // This must run first, because the steps below are parented to splitContainer1.Panel2
            // and the labels are placed into tblPal.
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            // Only step1 receives the shop ids and product ids. The later steps get their input
            // only through LastStepSetInfo when Next is clicked.
            step1 = new BatchCopyPrdStep1(sourceShopId, targetShopId, lstSelectedPrdIds);
            step2 = new BatchCopyPrdStep4();
            step3 = new BatchCopyPrdStep3();

            // The wizard starts at index 0 with Back disabled, the same rule btnLastStep_Click
            // applies whenever the index returns to 0.
            btnLastStep.Enabled = false;
            btnNextStep.Enabled = true;
            curStepIndex = 0;

            // Steps share Panel2 and start hidden. ShowStepCtl decides which one is visible.
            step1.Parent = splitContainer1.Panel2; step1.Hide();
            step2.Parent = splitContainer1.Panel2; step2.Hide();
            step3.Parent = splitContainer1.Panel2; step3.Hide();

            //埋点记录
            var sourceShopInfo = new Entity("sys_shop").FindByKey(sourceShopId);
            var targetShopInfo = new Entity("sys_shop").FindByKey(targetShopId);
            // A missing shop counts as sysId 0, so a missing target also keeps the Amazon step
            // from being added further down.
            var sourcePlatformId = sourceShopInfo == null ? 0 : sourceShopInfo.GetInt("sysId");
            var targetPlatformId = targetShopInfo == null ? 0 : targetShopInfo.GetInt("sysId");
            if (sourceShopInfo == null || targetShopInfo == null)
            {
                // 店铺信息不存在时不记录埋点
            }
            //店铺复制（批量复制）为站内复制
            else if (sourceShopId == targetShopId)
            {
                // The same-shop test comes before the same-platform test, and the chain stops at
                // the first match, so at most one record is ever written.
                OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.店铺商品批量复制站内复制);
            }
            else if (sourcePlatformId == targetPlatformId)
            {
                OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.店铺商品批量复制跨店复制);
            }
            else if (sourcePlatformId == 1 && targetPlatformId == 2)
            {
                // The remaining branches cover each ordered pair of different sysIds among 1, 2
                // and 5. For example, source 2 and target 5 records 商品店铺复制taobao_ddk, and any
                // other pair records nothing.
                OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.商品店铺复制ebay_taobao);
            }
            else if (sourcePlatformId == 1 && targetPlatformId == 5)
            {
                OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.商品店铺复制ebay_ddk);
            }
            else if (sourcePlatformId == 2 && targetPlatformId == 1)
            {
                OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.商品店铺复制taobao_ebay);
            }
            else if (sourcePlatformId == 2 && targetPlatformId == 5)
            {
                OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.商品店铺复制taobao_ddk);
            }
            else if (sourcePlatformId == 5 && targetPlatformId == 1)
            {
                OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.商品店铺复制ddk_ebay);
            }
            else if (sourcePlatformId == 5 && targetPlatformId == 2)
            {
                OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.商品店铺复制ddk_taobao);
            }

            // Every step in lstStep needs an entry here, because ShowStepCtl indexes this
            // dictionary directly for hidden steps.
            dicStepAndLblStep = new Dictionary<BaseBatchCopyPrdStep, Label>();
            // Labels are inserted here in step order, which is the order the row-placing loop at
            // the end relies on.
            dicStepAndLblStep[step1] = lblStep1;
            dicStepAndLblStep[step2] = lblStep2;

            // This list is the navigation order, and curStepIndex always indexes into it.
            lstStep = new List<BaseBatchCopyPrdStep>();
            lstStep.Add(step1);
            lstStep.Add(step2);

            // The Amazon matching step is inserted only when the target shop's sysId is 5 and the
            // source's is not. It goes between the confirm step and the copy step, so the copy
            // label is renumbered to the fourth step.
            if (sourcePlatformId != 5 && targetPlatformId == 5)
            {
                #region 亚马逊属性匹配判断
                // The step is created only here, so stepForAmazon stays null when the target's
                // sysId is not 5 or the source's already is.
                stepForAmazon = new BatchCopyPrdStepForAmazon();
                stepForAmazon.Parent = splitContainer1.Panel2; stepForAmazon.Hide();
                lstStep.Add(stepForAmazon);
                dicStepAndLblStep[stepForAmazon] = lblStepAmazon;

                // This Add is overridden by the loop below, which repositions every label, Amazon
                // included. lblStepAmazon is only ever placed in tblPal when this branch runs.
                tblPal.Controls.Add(lblStepAmazon, 0, 2); //添加亚马逊属性匹配
                lblStep3.Text = "第四步 开始商品复制";
                #endregion
            }

            // The copy step is always added last, after the optional Amazon step. That makes it
            // the last index, which Next, FormClosing and the 取消 text all check for.
            dicStepAndLblStep[step3] = lblStep3;
            lstStep.Add(step3);

            // Each label goes into the tblPal row matching its position in the dictionary's
            // enumeration, so labels must be added in step order. Without Amazon the rows are 0,
            // 1, 2. With Amazon the rows are 0, 1, 2 (Amazon), 3 (copy).
            int i = 0;
            foreach (Label lbl in dicStepAndLblStep.Values)
            {
                this.tblPal.Controls.Add(lbl, 0, i);
                i++;
            }
        }

        /// <summary>
        /// 显示步骤控件
        /// </summary>
        private void ShowStepCtl()
        {
            // Example with three steps and curStepIndex 1: step1 and step3 are hidden with black
            // labels, and step2 is shown with a blue label. Once the index has moved past the end,
            // every step is hidden.
            for (int i = 0; i < lstStep.Count; i++)
            {
                if (this.curStepIndex == i)
                {
                    lstStep[i].Show();
                    // The visible step is resized to Panel2 on every call, which is why Resize
                    // calls this method.
                    lstStep[i].Size = new System.Drawing.Size(splitContainer1.Panel2.Width, splitContainer1.Panel2.Height);

                    if (dicStepAndLblStep.ContainsKey(lstStep[i]))
                    {
                        dicStepAndLblStep[lstStep[i]].ForeColor = System.Drawing.Color.Blue;
                    }
                }
                else
                {
                    lstStep[i].Hide();
                    dicStepAndLblStep[lstStep[i]].ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// 获取当前步骤
        /// </summary>
        /// <returns>返回step控件</returns>
        private BaseBatchCopyPrdStep GetCurStep()
        {
            // This is the same bounds test used by GetNextStep, shifted by one.
            if (curStepIndex < lstStep.Count)
            {
                return lstStep[curStepIndex];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取下一步
        /// </summary>
        /// <returns>返回step控件</returns>
        private BaseBatchCopyPrdStep GetNextStep()
        {
            // Returns null on the copy step, so leaving it hands no LastStepSetInfo on.
            if (curStepIndex + 1 < lstStep.Count)
            {
                return lstStep[curStepIndex + 1];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 要求跳转到上一步骤
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">参数</param>
        private void btnLastStep_Click(object sender, EventArgs e)
        {
            // Any exception is written to ExceptionLog and shown to the user, and the form stays
            // open.
            try
            {
                // The index is decremented before SetCurStepIsGoback, so IsGoBack is set on the
                // step being returned to. The button is disabled at index 0, which keeps the index
                // from going negative.
                curStepIndex--;

                SetCurStepIsGoback(true);
                ShowStepCtl();
                // Example: going back from index 2 leaves Back enabled at 1, and going back again
                // disables it at 0.
                btnLastStep.Enabled = curStepIndex > 0;
                // Going back always leaves a later step, so Next is re-enabled and any 取消 or 完成
                // text is reset.
                btnNextStep.Enabled = true;
                btnNextStep.Text = "下一步";
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "跳转到上一步出现异常");
                MessageBox.Show("跳转到上一步出现异常，" + ex.Message);
            }
        }

        /// <summary>
        /// 要求跳转到下一步骤
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">参数</param>
        private void btnNextStep_Click(object sender, EventArgs e)
        {
            try
            {
                BaseBatchCopyPrdStep curStep = GetCurStep();
                bool validStepRst = curStep.ValidateStep();

                if (!validStepRst)
                {
                    return;
                }

                BaseBatchCopyPrdStep nextStep = GetNextStep();
                if (nextStep != null)
                {
                    // Example: leaving step1 for step2 sets step2.LastStepSetInfo to
                    // step1.CurStepSetInfo(), so each step reads only what the step just before it
                    // produced.
                    nextStep.LastStepSetInfo = curStep.CurStepSetInfo();
                }

                // CurStepSetInfo is handed to the next step before the index moves. The current
                // step must pass ValidateStep first, or nothing changes.
                curStepIndex++;

                // GetCurStep returns null once the index is past the last step. SetCurStepIsGoback
                // skips it in that case.
                SetCurStepIsGoback(false);
                ShowStepCtl();
                // Back is enabled on every step reached by Next, then turned off again below if
                // this is the copy step.
                btnLastStep.Enabled = true;

                // On the copy step the back button is disabled and Next becomes "取消". Clicking it
                // again moves the index past the end, so no step is shown.
                if (curStepIndex == lstStep.Count - 1)
                {
                    btnNextStep.Text = "取消";
                    btnLastStep.Enabled = false;
                }
                else if (curStepIndex > lstStep.Count - 1)
                {
                    // Setting DialogResult closes the form. By then curStepIndex no longer equals
                    // the last index, so FormClosing does not prompt.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "跳转到下一步出现异常");
                MessageBox.Show("跳转到下一步出现异常，" + ex.Message);
            }
        }

        /// <summary>
        /// 设置当前步骤的返回属性
        /// </summary>
        /// <param name="isGoBack">返回属性</param>
        private void SetCurStepIsGoback(bool isGoBack)
        {
            // This acts on whatever step curStepIndex currently points at, so callers change the
            // index before calling it.
            BaseBatchCopyPrdStep curStep = GetCurStep();
            if (curStep != null)
            {
                curStep.IsGoBack = isGoBack;
            }
        }

        /// <summary>
        /// 窗体显示事件
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">参数</param>
        private void BatchCopyPrdForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // Each time the form is shown, the current step is marked as reached going forward
                // and is redrawn.
                SetCurStepIsGoback(false);
                ShowStepCtl();
                // Sends one Tab keystroke so keyboard focus moves forward once the form appears.
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// 窗体中部分自控件的显示间距设置
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">参数</param>
        private void BatchCopyPrdForm_Resize(object sender, EventArgs e)
        {
            ShowStepCtl();
        }

        /// <summary>
        /// 确认是否关闭提示
        /// </summary>
        /// <param name="sender">调用者"取消复制"</param>
        /// <param name="e">参数</param>
        private void BatchCopyPrdForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only while the copy step is showing. A failed ValidateStep there
            // is treated as an unfinished copy.
            if (curStepIndex == lstStep.Count - 1)
            {
                BaseBatchCopyPrdStep curStep = GetCurStep();
                bool validStepRst = curStep.ValidateStep();

                if (!validStepRst)
                {
                    DialogResult dlgRst = MessageBox.Show("还未完成商品数据的复制,确定不复制吗？", "关闭提示", MessageBoxButtons.OKCancel);
                    if (dlgRst == DialogResult.OK)
                    {
                        // OK cancels the running copy and lets the form close. Cancel keeps the
                        // form open.
                        curStep.CancelCopyProduct();
                    }
                    else
                    {
                        // Cancelling the close leaves curStepIndex and the copy step unchanged, so
                        // the prompt appears again on the next close attempt while the copy is
                        // still unfinished.
                        e.Cancel = true;
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// 将下一步按钮文字设为完成
        /// </summary>
        public void SetButtonComplate()
        {
            // This only changes the text of the Next button. Its click still follows
            // btnNextStep_Click.
            this.btnNextStep.Text = "完成";
        }
    }
}
