/*
 * Shows the products passed in, lets the user choose a target shop and default-value setting, and
 * saves the remaining rows as a download task. The constructor restores the checkbox from user
 * config, fills the shop dropdown from GetShopListData and fills the grid. Grid link cells delete
 * rows or open the product page, and selection drives the image preview. The start button turns
 * every remaining row into a task detail and hands it to the controller with the chosen shop id
 * and sysId. InitSetValue refreshes the "set / not set" label on load, on shop change and after
 * the defaults dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.Engine;
using NetShop.Client.DTO;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 抓取商品窗口
    /// </summary>
    public partial class SpecificDownloadForm : BaseDialog
    {
        string _serviceCode = "SNATCH";
        bool _needPay = true;//是否需要到进行计费

        /// <summary>
        /// Platform id given by the caller; passed unchanged to OnSaveClose with the selected shop
        /// id.
        /// </summary>
        private int sysId = 0;
        ShopController shopController = new ShopController();
        SpecificProductDownloadController controller = new SpecificProductDownloadController();

        private MainUCL mainUCL = MainUCL.GetMainUCL();

        public SpecificDownloadForm(List<ProductInfo> lstProductInfo,int sysId)
        {
            InitializeComponent();

            SetPayMessage();
            _needPay = true;
            this.sysId = sysId;
            this.dgvDownloadData.CheckBoxColumnVisible = false;

            //绑定网店
            string setDefault = UserConfig.GetUserConfig("NetShopClient", "Snatch", "UseShopDefaultValue", "false");
            // The stored value is text; it falls back to "false" when absent and is written back
            // as lowercase "true"/"false" only after a successful save.
            ckbSet.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(setDefault);
            // Setting Checked only raises CheckedChanged when the value actually changes, so the
            // button state is also set here explicitly.
            btnSet.Enabled = ckbSet.Checked;
            BindShopList();

            //绑定抓取内容
            BindGrid(lstProductInfo);
        }

        /// <summary>
        /// 绑定付款文本
        /// </summary>
        private void SetPayMessage()
        {
        }
        /// <summary>
        /// 绑定网店信息
        /// </summary>
        private void BindShopList()
        {
            System.Collections.Generic.IList<DataUtil.Entity> entityData;
            IList<Renrafen.CommonUtil.Bean> dataSource;
            string DisplayMember;
            string ValueMember;
            ImageList lstImage;
            GetShopListData(false, out entityData, out dataSource, out DisplayMember, out ValueMember, out lstImage);


            // Tag keeps the full entity list, including Amazon and Pinju shops that are left out
            // of the dropdown.
            this.coblDownloadShop.Tag = entityData;
            this.coblDownloadShop.DataSource = dataSource;
            this.coblDownloadShop.DisplayMember = DisplayMember;
            this.coblDownloadShop.ValueMember = ValueMember;
            this.coblDownloadShop.ImageList = lstImage;

            if (this.coblDownloadShop.Items.Count >= 1)
            {
                this.coblDownloadShop.SelectedIndex = 0;
            }
            // The handler is attached after the initial selection, so binding does not run
            // InitSetValue during construction; the Load handler does that first refresh instead.
            this.coblDownloadShop.SelectedValueChanged += new EventHandler(coblDownloadShop_SelectedValueChanged);
        }

        /// <summary>
        /// 获取网店列表数据
        /// </summary>
        /// <param name="addAllShopsItem">是否需要增加全部</param>
        /// <param name="listShop">获取到的网店集合</param>
        /// <param name="dataSource">数据源（用于绑定下拉列表框）</param>
        /// <param name="displayMember"></param>
        /// <param name="ValueMember"></param>
        /// <param name="listImage"></param>
        public void GetShopListData(bool addAllShopsItem, out System.Collections.Generic.IList<DataUtil.Entity> listShop, out IList<Renrafen.CommonUtil.Bean> dataSource, out string displayMember, out string ValueMember, out ImageList listImage)
        {
            // A local BaseController, separate from the controller field.
            BaseController controller = new BaseController();
            listShop = controller.GetShopList();
            dataSource = new List<Renrafen.CommonUtil.Bean>();
            listImage = new ImageList();
            if (addAllShopsItem)
            {
                // Value "0" marks the "all" entry; BindShopList passes false, so this dropdown
                // never gets it.
                dataSource.Add(new Renrafen.CommonUtil.Bean("全部", "0"));
                listImage.Images.Add(Properties.Resources.全部任务);
            }
            // Only Taobao and Ralsavel shops add an icon.
            foreach (DataUtil.Entity ShopEntity in listShop)
            {
                int sysId = ShopEntity.GetInt("sysid");
                if (sysId == (int)SysInfoEnum.Taobao)
                {
                    listImage.Images.Add(Properties.Resources.taobao_14);
                }
                else if (sysId == (int)SysInfoEnum.Ralsavel)
                {
                    listImage.Images.Add(Properties.Resources.ralsavel_14);
                }
                else if (sysId == (int)SysInfoEnum.Amazon || sysId == (int)SysInfoEnum.Pinju)
                {
                    // Amazon and Pinju shops get no icon and no dropdown entry.
                    continue;
                }
                listImage.ImageSize = new Size(14, 14);
                // Displays the shop name; the value is the shop id string that is later parsed to
                // int.
                Renrafen.CommonUtil.Bean shopItem = new Renrafen.CommonUtil.Bean(ShopEntity.GetString("name"), ShopEntity.GetString("id"));
                dataSource.Add(shopItem);
            }
            // These are the Bean property names the combo box binds for display and value.
            displayMember = "Name";
            ValueMember = "Value";
        }

        /// <summary>
        /// 当选中状态发生改变时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void coblDownloadShop_SelectedValueChanged(object sender, EventArgs e)
        {
            //获取当前网店系统标识
            InitSetValue();
        }

        /// <summary>
        /// 绑定网格
        /// </summary>
        private void BindGrid(List<ProductInfo> lstProductInfo)
        {
            foreach (ProductInfo product in lstProductInfo)
            {
                // Rows.Add() appends an empty row and returns its index; cells are then filled by
                // column name, including the hidden ones.
                int index = this.dgvDownloadData.Rows.Add();	
                DataGridViewRow row = this.dgvDownloadData.Rows[index];
                row.Cells["del"].Value = "删除";
                row.Cells["view"].Value = "查看";
                row.Cells["address"].Value = product.Url;
                row.Cells["name"].Value = product.Name;
                row.Cells["itemCode"].Value = product.ItemCode;
                row.Cells["imgUrl"].Value = product.ImageUrl;
            }
            // Shows the preview for the row that is already selected after filling.
            if (dgvDownloadData.SelectedRows.Count == 1)
            {
                this.pbPrd.ImageLocation = Renrafen.CommonUtil.DataConvert.ToString(this.dgvDownloadData.SelectedRows[0].Cells["imgUrl"].Value);
            }
            //更新行号
            dgvDownloadData.SortRowHeaderIndex();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            int shopId = Renrafen.CommonUtil.DataConvert.ToInt(this.coblDownloadShop.SelectedValue);
            // A shop id of 0 is treated as no usable shop, so the defaults dialog is not opened.
            if (shopId != 0)
            {
                DefaultValueForm defaultValueForm = new DefaultValueForm(shopId);
                defaultValueForm.ShowDialog();
                // Refreshes the label because the dialog may have changed the shop's defaults.
                InitSetValue();
            }
            else
            {
                MessageBox.Show("设置默认值失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tbndowmloadStar_Click(object sender, EventArgs e)
        {
            SetPayMessage();

            // AllowUserToAddRows is false, so no placeholder row is counted; this catches every
            // row having been deleted.
            if (this.dgvDownloadData.Rows.Count <= 0)
            {
                MessageBox.Show("没有可供下载的商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Null when the dropdown has no entries, for example when every shop was filtered out.
            if (this.coblDownloadShop.SelectedValue == null)
            {
                MessageBox.Show("当前网店不支持抓取商品功能");
                return;
            }

            //分析做成任务，保存到本地，
            bool downLoadAll = false;//是否抓取全部
            bool result = false;
            List<DownloadTaskDetailDTO> lstDownLoadTaskDetail = new List<DownloadTaskDetailDTO>();
            DownloadTaskDetailDTO itemTaskDetail = null;
            // Parses the shop id string from the Bean value; a non-numeric id would throw
            // FormatException.
            int shopId = int.Parse(this.coblDownloadShop.SelectedValue.ToString());
            foreach (DataGridViewRow row in this.dgvDownloadData.Rows)
            {
                itemTaskDetail = new DownloadTaskDetailDTO();
                // The address, name and itemCode cells must be non-null because ToString is called
                // on them directly.
                itemTaskDetail.DetailUrl = row.Cells["address"].Value.ToString();
                itemTaskDetail.DataName = row.Cells["name"].Value.ToString();
                itemTaskDetail.ItemCode = row.Cells["itemCode"].Value.ToString();
                lstDownLoadTaskDetail.Add(itemTaskDetail);
            }
            // Rows deleted through the "del" link are already gone, so only the remaining products
            // become task details.
            result = controller.OnSaveClose(lstDownLoadTaskDetail, shopId, this.sysId, downLoadAll);

            if (result)
            {
                // The checkbox choice is persisted only when the save succeeds.
                UserConfig.SetUserConfig("NetShopClient", "Snatch", "UseShopDefaultValue", ckbSet.Checked.ToString().ToLower());
                // Setting DialogResult closes a modal dialog and reports OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("保存失败");
            }
        }
        private void tbnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 是否选中状态发生改变时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbSet_CheckedChanged(object sender, EventArgs e)
        {
            this.btnSet.Enabled = this.ckbSet.Checked;
        }
        /// <summary>
        /// 初始化默认值按钮上的文字和颜色
        /// </summary>
        private void InitSetValue()
        {
            // With no selection the defaults are looked up for shop id 0.
            int shopId = 0;
            if (coblDownloadShop.SelectedValue != null)
            {
                shopId = Renrafen.CommonUtil.DataConvert.ToInt(this.coblDownloadShop.SelectedValue.ToString());
            }

            // A null DTO means the shop has no saved defaults: red "未设置"; otherwise black "已设置".
            ShopDefaultValueDTO dto = this.shopController.OnLoadShopDefaultValue(shopId);
            if (dto == null)
            {
                this.myLabel2.Text = "未设置";
                this.myLabel2.ForeColor = Color.Red;
            }
            else
            {
                this.myLabel2.Text = "已设置";
                this.myLabel2.ForeColor = Color.Black;
            }
        }

        private void SpecificDownloadForm_Load(object sender, EventArgs e)
        {
            this.InitSetValue();
        }

        private void dgvDownloadData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the column header row report RowIndex -1.
            if (e.RowIndex < 0)
            {
                //此处检查行有效性
                return;
            }
            // Clicks on the row header report ColumnIndex -1.
            if (e.ColumnIndex < 0)
            {
                //列无效性
                return;
            }
            if (dgvDownloadData.Columns[e.ColumnIndex].Name == "del")//删除
            {
                DialogResult result = MessageBox.Show("您确定要删除该商品吗？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
                    DataGridViewRow row = dgvDownloadData.Rows[e.RowIndex];
                    // Removing a row changes the selection, so SelectionChanged updates the
                    // preview.
                    dgvDownloadData.Rows.Remove(row);
                }
            }
            else if (dgvDownloadData.Columns[e.ColumnIndex].Name == "view")//查看
            {
                // Opens the hidden address column, the product URL; empty values are ignored.
                string url = Renrafen.CommonUtil.DataConvert.ToString(this.dgvDownloadData.Rows[e.RowIndex].Cells["address"].Value);
                if (!string.IsNullOrEmpty(url))
                {
                    CommonMethod.OpenUrlUseDefaultBrowser(url);
                }
            }
        }

        private void dgvDownloadData_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgvDownloadData.SelectedRows.Count > 0)
            {
                // FullRowSelect is on, so the first selected row is the current product.
                DataGridViewRow row = this.dgvDownloadData.SelectedRows[0];
                this.pbPrd.ImageLocation = Renrafen.CommonUtil.DataConvert.ToString(row.Cells["imgUrl"].Value);
            }
            else
            {
                // Clears the preview when nothing is selected, for example after the last row is
                // deleted.
                this.pbPrd.ImageLocation = string.Empty;
            }
        }
    }
}
