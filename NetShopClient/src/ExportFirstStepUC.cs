/*
 * Runs the first step of the export wizard: the user picks an export format, a destination file
 * and at most one shop per platform, and the control raises SomeShopsSelected or NoShopsSelected
 * to say whether enough is chosen to go on. On load, InitSysInfo fills the format list and
 * InitShops fills the four shop combos from the shop table. Choosing a format clears the chosen
 * file, resets every shop combo to its placeholder and enables only the combos that format allows.
 * Browsing for a file and changing any shop combo both lead into EnableExportBtn. Callers read the
 * result through exportType, isTaoBao5, bakAll, selectOutputFile and GetSelectShops.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.Controls;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class ExportFirstStepUC : BaseUC
    {

          #region 字段

        /// <summary>
        ///选择网店
        /// </summary>
        public event EventHandler SomeShopsSelected;
        /// <summary>
        /// Raised by EnableExportBtn whenever the state is not ready: no enabled combo holds a
        /// shop, or no destination file has been chosen.
        /// </summary>
        public event EventHandler NoShopsSelected;
        private BaseController baseController;
        private ShopController shopController;
        private readonly string RENRAFEN_DATA_EXTENSION = "renrafen";
        /// <summary>
        /// Set only when the save dialog returns OK and cleared on every format change, so a file
        /// picked for one format never carries over to a format with a different extension.
        /// </summary>
        private bool hasSelectBakFile = false;

        /// <summary>
        /// 所有网店
        /// </summary>
        private DataTable dtAllShops = null;

        #endregion

        /// <summary>
        /// Mirrors rdoAll; starts true to match the designer's default check on that radio button,
        /// and is kept in step by rdoAll_CheckedChanged.
        /// </summary>
        public bool bakAll = true;

        #region 构造函数
        public ExportFirstStepUC()
        {
            InitializeComponent();
            baseController = new BaseController();
            shopController = new ShopController();
        }

        #endregion

        #region 导出到的网店集合

        /// <summary>
        /// 返回所有选择了的网店ID
        /// </summary>
        /// <returns></returns>
        public List<string> GetSelectShops()
        {
            // Collects the value of every shop combo that is enabled and holds a real shop. The
            // placeholder item carries an empty value, so it is skipped, as is any item whose
            // value is 不选择.
            List<string> shops = new List<string>();
            for (int i=0;i<pannelShops.Controls.Count;i++)
            {
                Control control = pannelShops.Controls[i];
                if (control is ComboBox)
                {
                    ComboBox cob = (ComboBox)control;
                    string itemValue = cob.SelectedValue == null ? "" : cob.SelectedValue.ToString();
                    if (!string.IsNullOrEmpty(itemValue) && 
                        itemValue != "不选择" && cob.Enabled)
                    {
                        shops.Add(itemValue);
                    }
                }
            }
            // Controls holds the combos in the order the designer added them: Amazon, Pinju,
            // Ralsavel, Taobao. Reversing gives Taobao, Ralsavel, Pinju, Amazon.
            shops.Reverse();

            return shops;
        }

        public void EnableExportBtn()
        {
            // Ready means at least one enabled combo holds a shop and a file has been chosen, and
            // the loop stops at the first such combo. For example, with a Taobao shop chosen but
            // no file yet, the result is false and NoShopsSelected is raised.
            bool enabled = false;
            for (int i = 0; i < pannelShops.Controls.Count; i++)
            {
                Control control = pannelShops.Controls[i];
                if (control is ComboBox)
                {
                    ComboBox cob = (ComboBox)control;
                    string itemValue = cob.SelectedValue == null ? "" : cob.SelectedValue.ToString();
                    if (!string.IsNullOrEmpty(itemValue) &&
                        itemValue != "不选择" && cob.Enabled)
                    {
                        enabled = true;
                        break;
                    }
                }
            }

            enabled = enabled && hasSelectBakFile;
            if (enabled)
            {
                SomeShopsSelected(this, new EventArgs());
            }
            else
            {
                NoShopsSelected(this, new EventArgs());
            }

        }

        #endregion

        #region 下拉框赋值

        /// <summary>
        /// 初始化导出类型下拉框
        /// </summary>
        private void InitSysInfo()
        {
            cmbExportType.DataSource = null;
            // Two entries share value 1: both Taobao assistant formats map to export type 1 and
            // are told apart only by their display text in cmbExportType_SelectedIndexChanged.
            List<Bean> items = new List<Bean>();
            items.Add(new Bean("网店宝数据","0"));
            items.Add(new Bean("淘宝助理CSV", "1"));
            items.Add(new Bean("淘宝助理5CSV", "1"));
            items.Add(new Bean("拍拍助理CSV", "2"));
            cmbExportType.DataSource = items;
            cmbExportType.DisplayMember = "Name";
            cmbExportType.ValueMember = "Value";

            // exportType is an int field, so it is 0 on first load, which selects the first entry.
            this.cmbExportType.SelectedIndex = exportType;
        }

        /// <summary>
        /// 初始化网店
        /// </summary>
        private void InitShops()
        {
            // Splits all shops by sysId into one group per platform. Each combo then gets a
            // placeholder with an empty value at index 0, followed by one item per shop that shows
            // the name and carries the id. With two Taobao rows, cobTaobao ends with three items
            // and starts on the placeholder.
            dtAllShops = baseController.GetAllShopInfo();
            DataRow[] taobaoShops = dtAllShops.Select("sysId=" + (int)SysInfoEnum.Taobao);
            DataRow[] ralsavelShops = dtAllShops.Select("sysId=" + (int)SysInfoEnum.Ralsavel);
            DataRow[] pinjuShops = dtAllShops.Select("sysId=" + (int)SysInfoEnum.Pinju);
            DataRow[] amazonShops = dtAllShops.Select("sysId=" + (int)SysInfoEnum.Amazon);
            IList<Bean> items = new List<Bean>();
            cobTaobao.DataSource = null;
            Bean info = new Bean("请选择网店", "");
            items.Add(info);
            this.cobTaobao.Items.Add(info);
            foreach (DataRow row in taobaoShops)
            {
                info = new Bean(row["name"].ToString(), row["id"].ToString());
                items.Add(info);
            }

            cobTaobao.DataSource = items;
            cobTaobao.DisplayMember = "Name";
            cobTaobao.ValueMember = "Value";
            cobTaobao.SelectedIndex = 0;


            IList<Bean> ralsavelItems = new List<Bean>();
            cobRalsavel.DataSource = null;
            info = new Bean("请选择网店", "");
            ralsavelItems.Add(info);
            this.cobRalsavel.Items.Add(info);
            foreach (DataRow row in ralsavelShops)
            {
                info = new Bean(row["name"].ToString(), row["id"].ToString());
                ralsavelItems.Add(info);
            }
            
            cobRalsavel.DataSource = ralsavelItems;
            cobRalsavel.DisplayMember = "Name";
            cobRalsavel.ValueMember = "Value";

            cobRalsavel.SelectedIndex = 0;

            IList<Bean> pinjuItems = new List<Bean>();
            cobPinju.DataSource = null;
            info = new Bean("请选择网店", "");
            pinjuItems.Add(info);
            this.cobPinju.Items.Add(info);
            foreach (DataRow row in pinjuShops)
            {
                info = new Bean(row["name"].ToString(), row["id"].ToString());
                pinjuItems.Add(info);
            }

            cobPinju.DataSource = pinjuItems;
            cobPinju.DisplayMember = "Name";
            cobPinju.ValueMember = "Value";
            cobPinju.SelectedIndex = 0;

            IList<Bean> amazonItems = new List<Bean>();
            cobAmazon.DataSource = null;
            info = new Bean("请选择网店", "");
            amazonItems.Add(info);
            this.cobAmazon.Items.Add(info);
            foreach (DataRow row in amazonShops)
            {
                info = new Bean(row["name"].ToString(), row["id"].ToString());
                amazonItems.Add(info);
            }

            cobAmazon.DataSource = amazonItems;
            cobAmazon.DisplayMember = "Name";
            cobAmazon.ValueMember = "Value";
            cobAmazon.SelectedIndex = 0;
        }

        #endregion

        #region 加载

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BakFirstStep_Load(object sender, EventArgs e)
        {
            InitSysInfo();
            InitShops();  
            
            tipExportAll.SetToolTip(rdoAll, "导出选择的网店中所有商品");
            tipExportCustom.SetToolTip(rdoCustom, "在下一步自己选择需要导出的商品");
        }

        #endregion

        #region 其他

        #region 浏览备份文件位置

        /// <summary>
        /// Full path from the save dialog; null until one is chosen, and null again after each
        /// format change.
        /// </summary>
        public string selectOutputFile = null;
        /// <summary>
        /// 浏览备份位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowserFile_Click(object sender, EventArgs e)
        {
            // Format 0 saves a data file with the renrafen extension, and every other format saves
            // CSV. The extension constant has no leading dot, so the filter reads *.renrafen and
            // DefaultExt gets the bare name.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.AddExtension = true;
            if (exportType == 0)//数据文件
            {
                dialog.Filter = "网店宝数据文件(*."+RENRAFEN_DATA_EXTENSION+")|*."+RENRAFEN_DATA_EXTENSION;
                dialog.DefaultExt = RENRAFEN_DATA_EXTENSION;
            }
            else//csv文件
            {
                dialog.Filter = "CSV文件(*.csv)|*.csv";
                dialog.DefaultExt = "csv";
            }
            
            // A cancelled dialog leaves the previous path and flag untouched, but readiness is
            // still checked again below.
            if (DialogResult.OK == dialog.ShowDialog())
            {
                txtFileAddress.Text = dialog.FileName;
                this.selectOutputFile = dialog.FileName;
                this.hasSelectBakFile = true;
            }
            
            EnableExportBtn();
        }

        #endregion

        #region 导出类型选中状态变更时触发的动作

        /// <summary>
        /// 改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public bool isTaoBao5 = false;
        /// <summary>
        /// Set only by the format handler, to 0, 1 or 2, and read by the file dialog to choose the
        /// extension.
        /// </summary>
        public int exportType;
        private void cmbExportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: choosing 淘宝助理5CSV gives value 1 and sets isTaoBao5, so only the Taobao
            // combo is enabled and exportType becomes 1. Choosing 淘宝助理CSV gives the same value
            // with isTaoBao5 false.
            int cmbVal = DataConvert.ToInt(cmbExportType.SelectedValue);

            if (cmbExportType.Text == "淘宝助理5CSV") //淘宝助理5
            {
                isTaoBao5 = true;
            }
            else
            {
                isTaoBao5 = false;
            }

            // Everything is disabled first and re-enabled below according to the format, so a
            // combo left enabled by the previous format cannot reach GetSelectShops, which skips
            // disabled combos.
            picTaobao.Enabled = false;
            cobTaobao.Enabled = false;

            picRalsavel.Enabled = false;
            cobRalsavel.Enabled = false;

            picPinju.Enabled = false;
            cobPinju.Enabled = false;

            picAmazon.Enabled = false;
            cobAmazon.Enabled = false;
            
            //选择的备份文件修改为空
            this.selectOutputFile = null;
            //已经选择备份位置修改为false
            this.hasSelectBakFile = false;
            //备份文件地址设置为空
            txtFileAddress.Text = null;

            // Each combo goes back to its placeholder, so earlier shop choices are dropped. The
            // count checks guard combos that are still empty, where index 0 would be out of range.
            if (cobTaobao.Items.Count > 0)
            {
                this.cobTaobao.SelectedIndex = 0;
            }
            if (cobRalsavel.Items.Count > 0)
            {
                cobRalsavel.SelectedIndex = 0;
            }

            if (cobPinju.Items.Count > 0)
            {
                cobPinju.SelectedIndex = 0;
            }

            if (cobAmazon.Items.Count > 0)
            {
                cobAmazon.SelectedIndex = 0;
            }

            // A value of 0 enables every platform, 1 only Taobao, and 2 only Ralsavel. Any other
            // value leaves every shop disabled and exportType unchanged.
            if (cmbVal == 0)
            {
                picTaobao.Enabled = true;
                cobTaobao.Enabled = true;
                picRalsavel.Enabled = true;
                cobRalsavel.Enabled = true;
                picPinju.Enabled = true;
                cobPinju.Enabled = true;
                picAmazon.Enabled = true;
                cobAmazon.Enabled = true;
                exportType = 0;
            }
            else if (cmbVal == 1)
            {
                picTaobao.Enabled = true;
                cobTaobao.Enabled = true;
                exportType = 1;
            }
            else if (cmbVal == 2)
            {
                picRalsavel.Enabled = true;
                cobRalsavel.Enabled = true;
                exportType = 2;
            }

            // The file flag was just cleared, so this call raises NoShopsSelected until a new file
            // is browsed.
            EnableExportBtn();
        }

        #endregion

        

        /// <summary>
        /// 全部导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            // rdoAll and rdoCustom share a panel and so form one group, which lets this one
            // handler track both; bakAll false means rdoCustom is checked.
            bakAll = this.rdoAll.Checked;
        }

        /// <summary>
        /// Each shop combo change checks readiness again, so the wizard's next step follows the
        /// current selection.
        /// </summary>
        private void cobTaobao_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableExportBtn();
        }

        private void cobRalsavel_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableExportBtn();
        }

        private void cobPinju_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableExportBtn();
        }

       private void cobAmazon_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableExportBtn();
        }
        #endregion

    }
}
