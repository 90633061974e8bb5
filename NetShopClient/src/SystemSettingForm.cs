/*
 * Loads the stock module's user settings when the form opens, lets the user edit them, and writes
 * them back through one controller under the "NetShopStock"/"SysSetting" keys. Load reads the
 * reminder flag, fills the parameter control through InitBaseSet, then reads the purchase and
 * source-stock flags. OK saves the reminder flag, then the parameter control, then both feature
 * flags. Cancel saves only the reminder flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.Stock.Controller;
using NetShop.Stock.Client.Info.UCL;

namespace NetShop.Client
{
    public partial class SystemSettingForm : Form
    {
        /// <summary>
        /// Shared by every read and write of user config in this form.
        /// </summary>
        private BaseController baseController;

        public SystemSettingForm()
        {
            InitializeComponent();
            Icon = LoginOnLine.GetIcon();

            baseController = new BaseController(); 
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A failure in any step is logged and shown, and the form stays open; writes made
            // before the failing step are not undone.
            try
            {
                if (this.chkNot.Checked)
                {
                    this.baseController.SetUserConfig("NetShopStock", "SysSetting",
                        "ReminderSysSetting", "true");
                }
                else
                {
                    this.baseController.SetUserConfig("NetShopStock", "SysSetting",
                        "ReminderSysSetting", "false");
                }

                this.systemParameterUCL1.Save();

                // Stored as DataConvert's string form of the bool, so Load can read it back with
                // DataConvert.ToBoolean.
                baseController.SetUserConfig("NetShopStock", "SysSetting",
                        "PurchaseSetting", DataConvert.ToString(this.chkPurchase.Checked));
                baseController.SetUserConfig("NetShopStock", "SysSetting",
                        "SourceStockSetting", DataConvert.ToString(this.chkSourceStock.Checked));

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message);
                MessageBox.Show( "保存系统设置参数失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error );    
            }


        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Runs outside any try block, so a failed write here propagates to the caller instead
            // of showing the error box.
            if (this.chkNot.Checked)
            {
                this.baseController.SetUserConfig("NetShopStock", "SysSetting",
                    "ReminderSysSetting", "true");
            }
            else
            {
                this.baseController.SetUserConfig("NetShopStock", "SysSetting",
                    "ReminderSysSetting", "false");
            }
             
            this.Close();
        }

        private void SystemSettingForm_Load(object sender, EventArgs e)
        {
            // The last argument differs per key: "true" for the source-stock flag, "false" for the
            // other two.
            this.chkNot.Checked = DataConvert.ToBoolean(this.baseController.GetUserConfig("NetShopStock", "SysSetting",
               "ReminderSysSetting", "false" ));
            this.systemParameterUCL1.InitBaseSet();

            this.chkPurchase.Checked = DataConvert.ToBoolean(this.baseController.GetUserConfig("NetShopStock", "SysSetting",
                "PurchaseSetting", "false"));

            this.chkSourceStock.Checked = DataConvert.ToBoolean(this.baseController.GetUserConfig("NetShopStock", "SysSetting",
                "SourceStockSetting", "true"));
        }

        private void myLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string httpUrl = "http://www.shophelp.example/Help.aspx?id=1639";
            // Opens the help page in the default browser.
            CommonMethod.OpenUrlUseDefaultBrowser(httpUrl);
        }
    }
}
