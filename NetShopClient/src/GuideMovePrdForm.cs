/*
 * Drives a four-step wizard whose step controls share the right panel of a split container. Only
 * the step whose Tag equals curStepIndex is visible, and its matching label on the left is
 * highlighted. Next validates the current step, hands its CurStepSetInfo to the following step's
 * LastStepSetInfo, then advances the index and redraws; Back only moves the index down. On step
 * four the next button becomes a cancel button, which asks for confirmation before
 * CancelMoveProduct, as closing the window does; moving past step four sets DialogResult to OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace NetShop.Client
{
    public partial class GuideMovePrdForm : Form
    {
        MovePrdStep1 step1 = new MovePrdStep1();
        MovePrdStep2 step2 = new MovePrdStep2();
        MovePrdStep4 step4 = new MovePrdStep4();
        MovePrdStep5 step3 = new MovePrdStep5();//转嫁的第三部顺序在内部交换了一下


        /// <summary>
        /// 1-based index of the shown step; it reaches 5 only when the wizard finishes.
        /// </summary>
        int curStepIndex = 1;

        public GuideMovePrdForm()
        {
            InitializeComponent();
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();

            this.btnLastStep.Enabled = false;
            this.btnNextStep.Enabled = true;

            curStepIndex = 1;

            // Parenting each step to Panel2 adds it there. Each step starts hidden, and the first
            // ShowStepCtl runs when the form becomes visible.
            step1.Tag = 1;
            step1.Parent = this.splitContainer1.Panel2;
            step1.Hide();
            this.lblStep1.Tag = 1;

            step2.Tag = 2;
            step2.Parent = this.splitContainer1.Panel2;
            step2.Hide();
            this.lblStep2.Tag = 2;

            // The order comes from the Tags, not from field names or types, so this control is
            // shown third.
            step3.Tag = 3;
            step3.Parent = this.splitContainer1.Panel2;
            step3.Hide();
            this.lblStep3.Tag = 3;        

            step4.Tag = 4;
            step4.Parent = this.splitContainer1.Panel2;
            step4.Hide();
            this.lblStep4.Tag = 4;
        }

        private void ShowStepCtl()
        {
            ShowOrHideCtl(step1);
            ShowOrHideCtl(step2);
            ShowOrHideCtl(step3);
            ShowOrHideCtl(step4);

        }

        /// <summary>
        /// Shows the control whose Tag matches curStepIndex, sized to fill Panel2, and recolours
        /// the labels; all other steps are hidden, so at index 5 nothing is visible.
        /// </summary>
        private void ShowOrHideCtl(BaseMovePrdStep stepCtl)
        {
            if (stepCtl != null&&stepCtl.Tag is int&& Renrafen.CommonUtil.DataConvert.ToInt(stepCtl.Tag)==this.curStepIndex)
            {
                stepCtl.Show();
                stepCtl.Size = new System.Drawing.Size(splitContainer1.Panel2.Width, splitContainer1.Panel2.Height);
                ChangeStepColor();
            }
            else
            {
                stepCtl.Hide();
            }
        }

        private void ChangeStepColor()
        {
            ChangeStepColor(lblStep1);
            ChangeStepColor(lblStep2);
            ChangeStepColor(lblStep3);
            ChangeStepColor(lblStep4);
          
        }

        private void ChangeStepColor(Label lbl)
        {
            // The current step's label turns blue and every other label is reset to black, so only
            // one is highlighted.
            if (lbl != null && lbl.Tag is int && Renrafen.CommonUtil.DataConvert.ToInt(lbl.Tag)==this.curStepIndex)
            {
                lbl.ForeColor = System.Drawing.Color.Blue;
                return;
            }

            lbl.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Returns null when no Tag equals curStepIndex, for example at 5 after the wizard
        /// finishes.
        /// </summary>
        private BaseMovePrdStep GetCurStep() {
            if (Renrafen.CommonUtil.DataConvert.ToInt(step1.Tag) == this.curStepIndex) {
                return step1;
            }
            else if (Renrafen.CommonUtil.DataConvert.ToInt(step2.Tag) == this.curStepIndex) {
                return step2;
            }
            else if (Renrafen.CommonUtil.DataConvert.ToInt(step3.Tag) == this.curStepIndex) {
                return step3;
            }
            else if (Renrafen.CommonUtil.DataConvert.ToInt(step4.Tag) == this.curStepIndex) {
                return step4;
            }
            return null;
        } 

        /// <summary>
        /// On step 4 no Tag equals 5, so this returns null and no info is passed on.
        /// </summary>
        private BaseMovePrdStep GetNextStep() { 
            int nextIndex = this.curStepIndex + 1;
            if (Renrafen.CommonUtil.DataConvert.ToInt(step1.Tag) == nextIndex) {
                return step1;
            }
            else if (Renrafen.CommonUtil.DataConvert.ToInt(step2.Tag) == nextIndex) {
                return step2;
            }
            else if (Renrafen.CommonUtil.DataConvert.ToInt(step3.Tag) == nextIndex) {
                return step3;
            }
            else if (Renrafen.CommonUtil.DataConvert.ToInt(step4.Tag) == nextIndex) {
                return step4;
            }
            return null;
        }

        private void btnLastStep_Click(object sender, EventArgs e)
        {
            try
            {
                // The index drops before IsGoBack is set, so the flag lands on the step being
                // returned to.
                this.curStepIndex--;
                SetCurStepIsGoback(true);
                ShowStepCtl();

                // Back is disabled at step one, so this button never takes the index below 1.
                if (this.curStepIndex <= 1)
                {
                    this.btnLastStep.Enabled = false;
                }
                this.btnNextStep.Enabled = true;
                this.btnNextStep.Text = "下一步";
            }
            catch (Exception ex)
            {
                NetShopEngine.ExceptionLog.WriteLog(ex, "跳转到上一步出现异常");
                MessageBox.Show("跳转到上一步出现异常，" + ex.Message);
            }
        }

        private void btnNextStep_Click(object sender, EventArgs e)
        {
            try
            {
                BaseMovePrdStep curStep = GetCurStep();
              
                //验证当前步骤
                string valiReslut = curStep.ValidateStep();
                if (valiReslut != null)
                {
                    // On step 4 with the cancel text showing, a validation message becomes an
                    // OK/Cancel prompt. OK cancels the copy and then falls through to advance past
                    // step 4; Cancel leaves everything as it is.
                    if (this.curStepIndex == 4&&this.btnNextStep.Text== "取消")
                    {
                        var r = MessageBox.Show(valiReslut, "关闭提示", MessageBoxButtons.OKCancel);
                        if (r == System.Windows.Forms.DialogResult.OK)
                        {
                            curStep.CancelMoveProduct();
                        }
                        else {
                            return;
                        }
                    }
                    else
                    {
                        // On other steps a validation message blocks the move and focuses the
                        // control at fault.
                        MessageBox.Show(valiReslut, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        curStep.FocusErrorCtl();
                        return;
                    }
                   
                }

                //把当前页面的数据保存到下一页面中
                var nextStep = GetNextStep();
                if (nextStep != null) {
                    nextStep.LastStepSetInfo = curStep.CurStepSetInfo();
                }

                this.curStepIndex++;
                // Marks the step just entered as reached by moving forward.
                SetCurStepIsGoback(false);
                ShowStepCtl();

                this.btnLastStep.Enabled = true;
                
                if (this.curStepIndex == 4)
                {
                    this.btnNextStep.Text = "取消";
                    // Back is disabled on step 4, so that step can only be left forward.
                    this.btnLastStep.Enabled = false;
                }
                else if (this.curStepIndex > 4)
                {
                    // Assigning DialogResult closes a form that was shown with ShowDialog.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
    
            }
            catch (Exception ex)
            {
                NetShopEngine.ExceptionLog.WriteLog(ex, "跳转到下一步出现异常");
                MessageBox.Show("跳转到下一步出现异常，" + ex.Message);
            }
        }

        private void SetCurStepIsGoback(bool isGoBack)
        {
            BaseMovePrdStep curStep = GetCurStep();
            if (curStep != null)
            {
                curStep.IsGoBack = isGoBack;
            }
        }

        private void GuideForMovePrdForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                SetCurStepIsGoback(false);
                ShowStepCtl();
                // Sends a Tab keystroke so that keyboard focus moves into the newly shown step.
                SendKeys.Send("{Tab}");
            }
        }

        private void GuideMovePrdForm_Resize(object sender, EventArgs e)
        {
            ShowStepCtl();
        }

        private void GuideMovePrdForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only while step 4 shows the cancel text; once SetButtonComplate
            // changes that text, closing is no longer intercepted.
            if (this.curStepIndex == 4 && this.btnNextStep.Text == "取消")
            {
                BaseMovePrdStep curStep = GetCurStep();

                //验证当前步骤
                string valiReslut = curStep.ValidateStep();
                if (valiReslut != null)
                {
                    var r = MessageBox.Show(valiReslut, "关闭提示", MessageBoxButtons.OKCancel);
                    if (r == System.Windows.Forms.DialogResult.OK)
                    {
                        curStep.CancelMoveProduct();
                    }
                    else
                    {
                        // Keeps the window open when the user declines the prompt.
                        e.Cancel = true;
                    }
                }
            }
        }

        public void SetButtonComplate()
        {
            // Changing the text also turns off the cancel-text checks in btnNextStep_Click and
            // GuideMovePrdForm_FormClosing.
            this.btnNextStep.Text = "完成";
        }
    }
}
