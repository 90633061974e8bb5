/*
 * Shows and edits the two wait times held in BaseEngine's static CommonsWaitTotalTime and
 * SpecialWaitTotalTime, which the form labels as milliseconds. Each apply button writes one value
 * straight to BaseEngine, so every later reader of these static properties sees the new value, not
 * just this form.
 */
namespace NetShop.Synch
{
    using System;

    using NetShop.OperateUtil;

    using NetShopEngine;

    public partial class WaitTimeSettingForm : System.Windows.Forms.Form
    {
        public WaitTimeSettingForm()
        {
            InitializeComponent();

            this.Icon = LoginOnLine.GetIcon();
            this.txtSetCommonsWaitTime.Text = BaseEngine.CommonsWaitTotalTime.ToString();
            this.txtSetSpecialWaitTime.Text = BaseEngine.SpecialWaitTotalTime.ToString();
        }

        /// <summary>
        /// 设置普通操作时，操作之间的等待时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetCommonsWaitTime_Click(object sender, EventArgs e)
        {
            int inputWaitTime = 0;
            // Input is trimmed and must parse as an int greater than zero. Inputs such as "0",
            // "-5" or "abc" show a message and leave the stored value unchanged.
            if (int.TryParse(this.txtSetCommonsWaitTime.Text.Trim(), out inputWaitTime))
            {
                if (inputWaitTime <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("等待时间必须为正整数");
                    return;
                }
                // The text box is not reformatted, so " 300 " stays as typed while 300 is stored.
                BaseEngine.CommonsWaitTotalTime = inputWaitTime;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请输入数字");
                return;
            }
        }

        /// <summary>
        /// 设置特殊操作时，操作之间的等待时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetSpecialWaitTime_Click(object sender, EventArgs e)
        {
            int inputWaitTime = 0;
            // Same rules as for the common wait time, applied to SpecialWaitTotalTime.
            if (int.TryParse(this.txtSetSpecialWaitTime.Text.Trim(), out inputWaitTime))
            {
                if (inputWaitTime <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("等待时间必须为正整数");
                    return;
                }

                BaseEngine.SpecialWaitTotalTime = inputWaitTime;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请输入数字");
                return;
            }
        }

        private void btnRevert_Click(object sender, EventArgs e)
        {
            // Restores the defaults of 50 and 2000 and rewrites both text boxes, discarding any
            // text in them that was not applied.
            BaseEngine.CommonsWaitTotalTime = 50;
            BaseEngine.SpecialWaitTotalTime = 2000;

            this.txtSetCommonsWaitTime.Text = BaseEngine.CommonsWaitTotalTime.ToString();
            this.txtSetSpecialWaitTime.Text = BaseEngine.SpecialWaitTotalTime.ToString();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
