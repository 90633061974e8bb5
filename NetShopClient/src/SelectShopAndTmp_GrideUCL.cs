/*
 * Hosts a shop picker and an optional product-template grid for the chosen shop, and exposes the
 * picks as ShopId, SysId and TmpId. The constructor fills the shop combo, whose Tag keeps the
 * entity list behind it, and starts in "no template" mode, so the template panel stays hidden
 * until the other radio is picked. Picking that radio, changing shop, or closing an add or edit
 * dialog with OK reloads the grid through BindGrid. Callers should call Check before reading
 * TmpId, because TmpId returns 0 both for "no template" and for "nothing selected".
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
using NetShop.Common;
using DataUtil;
using NetShop.Controls;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Client.Properties;
using System.Data;

namespace NetShop.Client
{
    public partial class SelectShopAndTmp_GrideUCL : BaseUC
    {
        #region step1.字段和构造
        ProductBaseController productBaseController;

        public SelectShopAndTmp_GrideUCL()
        {
            InitializeComponent();

            productBaseController = new ProductBaseController();

            // The grid has its own columns and a checkbox column, so turning off auto-generation
            // stops the bound DataTable from adding extra columns.
            this.dgvTmp.AddCheckBoxColumn();
            this.dgvTmp.AutoGenerateColumns = false;

            // Runs before the radio is set, so the SelectedIndexChanged fired by picking the first
            // shop skips BindGrid because rdoUserTmp is still unchecked.
            this.BindShopComboBox();

            // Fires rdoNotUserTmp_CheckedChanged, which hides palTmp.
            this.rdoNotUserTmp.Checked = true;

            // The "selectTmp" key is what Check uses to point its warning at the name box.
            BalloonServer.Register("selectTmp", this.txtTmpName);
        }

        #endregion

        #region step2.公开的属性和方法

        public int ShopId
        {
            get
            {
                // Reads the Value of the selected Bean, which is the shop's "id" string; with no
                // selection, what DataConvert.ToInt returns is used.
                return DataConvert.ToInt(cmbShop.SelectedValue);
            }
        }
        public int SysId
        {
            get
            {
                // Finds the selected shop's entity in the Tag list by comparing ids as strings;
                // returns 0 when nothing is selected, the list is missing, or no id matches.
                int index = cmbShop.SelectedIndex;
                if (index >= 0 && this.LstShop != null)
                {
                    string shopId = Convert.ToString(cmbShop.SelectedValue);
                    foreach (Entity shop in this.LstShop)
                    {
                        if (shop != null && shop.GetString("id") == shopId)
                        {
                            return shop.GetInt("sysId");
                        }
                    }
                }
                return 0;
            }
        }
        public IList<Entity> LstShop
        {
            get
            {
                // Holds the full list from GetShopList, including the entries that
                // BindShopComboBox left out of the combo.
                return this.cmbShop.Tag as IList<Entity>;
            }
        }

        public int TmpId
        {
            get
            {
                // With MultiSelect off, at most one row is selected, so the first selected row is
                // the pick.
                if (rdoNotUserTmp.Checked)
                {
                    return 0;
                }
                if (this.dgvTmp.SelectedRows.Count <= 0)
                {
                    return 0;
                }
                DataGridViewRow row = this.dgvTmp.SelectedRows[0];
                return DataConvert.ToInt(row.Cells["id"].Value);
            }
        }

        #endregion

        #region step3.不能访问控件属性的方法
        private void SelectShopAndTmp_GrideUCL_Load(object sender, EventArgs e)
        {
            // Runs even while the panel is hidden, so the grid is filled for the first shop before
            // the user switches to template mode.
            this.BindGrid(false);
        }
        public void SelectShop(int shopId)
        {
            // Selects by the shop id as a string, which matches the Value strings stored in the
            // Beans.
            AppUtil.SelectCobItem(this.cmbShop, shopId.ToString());
        }
        #endregion

        #region step4.控件事件
        /// <summary>
        /// 绑定网店
        /// </summary>
        public void BindShopComboBox()
        {
            IList<Entity> lstShop = productBaseController.GetShopList();
            // On a null list the combo keeps whatever it was bound to before.
            if (lstShop == null)
            {
                return;
            }

            IList<Bean> lstBean = new List<Bean>();
            ImageList imgList = new ImageList();

            foreach (Entity shopinfo in lstShop)
            {
                if (shopinfo == null)
                {
                    continue;
                }

                int sysId = shopinfo.GetInt("sysid");
                // Shops with sysid 6 are never listed, but they stay in the Tag list.
                if (sysId == 6)
                {
                    continue;
                }
                // A system not matched below gets an empty prefix and adds no image.
                string prefix = string.Empty;
                switch (SysInfoGetter.GetSysInfo(sysId))
                {
                    case NetShopEngine.SysInfoEnum.Amazon:
                        imgList.Images.Add(Resources.amazon);
                        prefix = "卓越网店：";
                        break;
                    case NetShopEngine.SysInfoEnum.Ralsavel:
                        imgList.Images.Add(Resources.ralsavel);
                        prefix = "拍拍网店：";
                        break;
                    case NetShopEngine.SysInfoEnum.Taobao:
                        imgList.Images.Add(Resources.taobao);
                        prefix = "淘宝网店：";
                        break;
                    case NetShopEngine.SysInfoEnum.jingdong:
                        imgList.Images.Add(Resources.品聚ICO);
                        prefix = "品聚网店：";
                        break;
                    default:
                        break;
                }
                Bean lineitem = new Bean(prefix + shopinfo.GetString("name"), shopinfo.GetString("id"));
                lstBean.Add(lineitem);
            }
            // Tag is set before DataSource, so SysId can already search the list when binding
            // raises SelectedIndexChanged.
            this.cmbShop.Tag = lstShop;
            this.cmbShop.DataSource = lstBean;
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.ImageList = imgList;
            if (this.cmbShop.Items.Count >= 1)
                this.cmbShop.SelectedIndex = 0;
        }

        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid is reloaded only in template mode; otherwise it keeps the last shop's rows
            // until template mode is turned on.
            if (this.rdoUserTmp.Checked)
            {
                this.BindGrid(false);
            }
        }
        private void btnNewShop_Click(object sender, EventArgs e)
        {
            ShopDialog shopDialog = new ShopDialog();
            if (DialogResult.OK == shopDialog.ShowDialog())
            {
                // Rebinds from the controller so the new shop appears, then selects the first item
                // again.
                BindShopComboBox();
                BalloonServer.ShowBalloonTip("download", "下载商品，订单等数据");
            }
        }

        private void rdoNotUserTmp_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios share this handler, so the panel follows rdoUserTmp whichever radio
            // raised the event.
            this.palTmp.Visible = this.rdoUserTmp.Checked;
            if (this.rdoUserTmp.Checked)
            {
                BindGrid(false);
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Filters templates by name within the selected shop; unlike BindGrid, this path does
            // not check for shop id 0.
            string name = this.txtTmpName.Text.Trim();
            int shopId = DataConvert.ToInt(this.cmbShop.SelectedValue);
            DataTable dataSource = productBaseController.GetTmpByShopIdAndTmpName(shopId, name);
            this.dgvTmp.DataSource = dataSource;
        }

        private void btnAddTmp_Click(object sender, EventArgs e)
        {
            ProductOrPrdTmpForm form = new ProductOrPrdTmpForm(true, ProductAndTmpTypeEnum.NullTmpAndNullShop_FreeSell);
            int shopId = DataConvert.ToInt(this.cmbShop.SelectedValue);
            form.InitializeByShopId(shopId);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // BindGrid clears the name box, so any active name filter is dropped after adding.
                this.BindGrid(false);
            }
        }

        private void dgvTmp_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Negative indexes come from header cells, which are ignored.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                DataGridView dgv = this.dgvTmp;
                // Only the name column opens a template; the checkbox column and other cells do
                // nothing.
                if (dgv.Columns[e.ColumnIndex].Name != "tmpName")
                {
                    return;
                }
                int tempId = DataConvert.ToInt(dgv.Rows[e.RowIndex].Cells["id"].Value);
                ProductOrPrdTmpForm productForm = new ProductOrPrdTmpForm(true, ProductAndTmpTypeEnum.HasTmpAndHasShop_ModifyHandFreeSell);
                productForm.InitializeByShopIdAndItemId(true, this.ShopId, tempId, true);
                if (productForm.ShowDialog() == DialogResult.OK)
                {
                    this.BindGrid(false);
                }
            }
        }
        #endregion

        #region step5.辅助方法
        void BindGrid(bool showMsg)
        {
            // Clearing the filter text keeps the box in step with the unfiltered list loaded
            // below.
            this.txtTmpName.Clear();
            int shopId = DataConvert.ToInt(this.cmbShop.SelectedValue);
            // With no shop selected, the grid keeps its previous rows and only a tooltip hint is
            // set on the combo.
            if (shopId == 0)
            {
                this.tooltip.SetToolTip(cmbShop, "请选择网店");
                return;
            }
            DataTable allLocalTmp = productBaseController.GetTmpByShopId(shopId);
            this.dgvTmp.DataSource = allLocalTmp;
            if (allLocalTmp.Rows.Count == 0)
            {
                // Every caller in this class passes false, so an empty result is shown silently.
                if (showMsg)
                {
                    MessageBox.Show("没找到任何商品模板");
                }
            }
        }
        public bool Check()
        {
            if (this.rdoUserTmp.Checked)
            {
                // TmpId is 0 both when no row is selected and when the selected row's id converts
                // to 0, so either case fails the check.
                if (TmpId == 0)
                {
                    BalloonServer.ShowBalloonTip("selectTmp", "请选择商品模板");
                    return false;
                }
            }
            return true;
        }

        public void ChangeCmbShopEnabled(bool enabled)
        {
            this.cmbShop.Enabled = enabled;
        }


        #endregion
    }
}
