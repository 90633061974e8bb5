/*
 * Edits product code settings: a required prefix, a suffix start value and digit count (0-9), and
 * an optional batch change of sales-property codes with its own separator, start value and digit
 * count. The check box enables the sales-property fields, and the link opens a help page in the
 * default browser.
 */
using System;
using System.Windows.Forms;

namespace NetShop.Client
{
    /// <summary>
    /// 编辑商品(颜色、尺码等) 商家编码设置
    /// </summary>
    public partial class EditProCode : BaseUC
    {
        public EditProCode()
        {
            InitializeComponent();

            // Tag holds the seven inputs as an array in on-screen order, the check box included.
            this.Tag = new Control[] {
                this.txtCodePrefixes
                ,this.txtSuffix
                ,this.numSuffixCount
                ,this.chkUpdateSell
                ,this.txtSellCutting
                ,this.txtSellSuffix
                ,this.numSellSuffixCount
            };
        }

        /// <summary>
        /// 销售属性批量修改选框变动事件
        /// </summary>
        private void chkUpdateSell_CheckedChanged(object sender, EventArgs e)
        {
            bool options = this.chkUpdateSell.Checked;
            this.txtSellCutting.Enabled = options;
            this.txtSellSuffix.Enabled = options;
            this.numSellSuffixCount.Enabled = options;
        }

        /// <summary>
        /// 打开如何设置商家编码页面
        /// </summary>
        private void lblHowToSet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string setUrl = OperateUtil.SysConfig.GetSysConfig("AppConfig", "FormBrowser", "HowToSetCode");
                setUrl = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(setUrl, "secId", OperateUtil.LoginOnLine.CurLoginUser.Sequence);

                // The page opens only when the resulting address is not empty; any error is logged
                // and a message shown.
                if (!string.IsNullOrEmpty(setUrl))
                {
                    NetShop.Common.CommonMethod.OpenUrlUseDefaultBrowser(setUrl);
                }

            }
            catch (Exception ex)
            {
                NetShopEngine.ExceptionLog.WriteLog("打开如何设置商家编码页面失败：" + ex.Message);
                MessageBox.Show("打开设置商家编码页面失败!");
            }
        }
    }
}
