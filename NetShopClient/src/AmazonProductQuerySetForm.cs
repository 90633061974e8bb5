/*
 * Shows a modal dialog that collects product search criteria for one system and shop and returns
 * them as a ProductListQuery in the form's Tag with DialogResult OK. The constructor fills the
 * four drop-downs and preselects the product state the caller passes in; the Load handler then
 * resets the other three drop-downs, the number and price ranges and the date toggles. Two picker
 * dialogs store the chosen category ids in the Tag of read-only text boxes, and the search handler
 * reads them back from there. Callers should read Tag only after an OK result, because cancel
 * clears it to null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using System.Data;

namespace NetShop.Client
{
    public partial class AmazonProductQuerySetForm : BaseDialog
    {
        public AmazonProductQuerySetForm(NodeProductStateEnum state, SysInfoEnum sysId, int shopId)
        {
            // Controls must exist before Initial binds data to the drop-downs, so this call comes
            // first.
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            // The enum value is stored as an int because it is passed to the enum-table lookup,
            // the catalog picker and the query.
            this.sysId = (int)sysId;
            this.shopId = shopId;
            Initial(state);
        }

        private void ProductQuerySetForm_Load(object sender, EventArgs e)
        {
            // Runs after the constructor's Initial, so the state chosen there is kept: InitialForm
            // does not touch cobState.
            InitialForm();
        }

        #region 查询操作

        private void btnSearch_Click(object sender, EventArgs e)
        {
            ProductListQuery searchArg = new ProductListQuery();
            searchArg.SysId = sysId;
            searchArg.ShopId = shopId;
            try
            {
                #region 基本条件

                // 商品名称
                string name = txtItemName.Text.Trim();
                // An empty or all-blank name adds no filter; the same rule applies to each text
                // field below.
                if (name.Length > 0)
                {
                    searchArg.Name = name;
                }

                // 类目
                int sortId = (txtSort.Tag == null ? 0 : DataConvert.ToInt(txtSort.Tag));
                if (sortId != 0)
                {
                    searchArg.ItemSort = sortId.ToString();
                }

                // 推荐分类id
                string amazonBrowseNode = (txtRmdSort.Tag == null ? "" : txtRmdSort.Tag.ToString());
                if (!string.IsNullOrEmpty(amazonBrowseNode))
                {
                    searchArg.AmazonBrowseNode = amazonBrowseNode;
                }

                // 卖家sku
                string sellerSku = txtSellCode.Text.Trim();
                if (!string.IsNullOrEmpty(sellerSku))
                {
                    searchArg.code = sellerSku;
                }

                // 标准码
                string amazonStandardCode = txtStandardCode.Text.Trim();
                if (!string.IsNullOrEmpty(amazonStandardCode))
                {
                    searchArg.AmazonStandardCode = amazonStandardCode;
                }

                // 制造商
                string amazonManufacturer = txtManufacturer.Text.Trim();
                if (!string.IsNullOrEmpty(amazonManufacturer))
                {
                    searchArg.AmazonManufacturer = amazonManufacturer;
                }

                // 原产地
                if (cobProductArea.SelectedIndex > 0)
                {
                    searchArg.AmazonCountryOfOrigin = FormUtil.GetCobSelectedItemValue(cobProductArea);
                }

                // 新旧程度
                if (cobNewOrOld.SelectedIndex > 0)
                {
                    searchArg.NewOrOld = FormUtil.GetCobSelectedItemValue(cobNewOrOld);
                }

                // 配送方式
                if (cobDeleverType.SelectedIndex > 0)
                {
                    searchArg.AmazonFulfillment = FormUtil.GetCobSelectedItemValue(cobDeleverType);
                }

                //商品状态
                if (cobState.SelectedIndex > 0)
                {
                    // The value comes from the NodeProductStateEnum entries added in Initial, so
                    // it converts to an int; the "不限" entry at index 0, with value "0", is never
                    // sent.
                    searchArg.ItemState = Convert.ToInt32(FormUtil.GetCobSelectedItemValue(cobState));
                }
                #endregion
                searchArg.ItemStateSerch = "QuerySet";
                #region 其他条件

                // 数量最大/最小
                if (txtNumMax.Text.Trim().Length > 0)
                {
                    int maxNum = 0;
                    // On a parse failure the method returns without setting DialogResult, so the
                    // dialog stays open for the user to correct the field.
                    if (false == int.TryParse(txtNumMax.Text.Trim(), out maxNum))
                    {
                        MessageBox.Show("请正确填写数量", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The maximum is sent as the parsed number, while the minimum below is sent as
                    // the trimmed text; " 007" gives MaxNum "7" but MinNum "007".
                    searchArg.MaxNum = maxNum.ToString();
                }
                if (txtNumMin.Text.Trim().Length > 0)
                {
                    int minNum = 0;
                    if (false == int.TryParse(txtNumMin.Text.Trim(), out minNum))
                    {
                        MessageBox.Show("请正确填写数量", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    searchArg.MinNum = txtNumMin.Text.Trim();
                }

                // 价格最大/最小
                if (txtPriceMax.Text.Trim().Length > 0)
                {
                    decimal price = 0m;
                    // decimal.TryParse uses the current culture, so whether "12,50" is accepted
                    // depends on the machine's settings.
                    if (false == decimal.TryParse(txtPriceMax.Text.Trim(), out price))
                    {
                        MessageBox.Show("请正确填写价格", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    searchArg.MaxPrice = price.ToString();
                }
                if (txtPriceMin.Text.Trim().Length > 0)
                {
                    decimal price = 0m;
                    if (false == decimal.TryParse(txtPriceMin.Text.Trim(), out price))
                    {
                        MessageBox.Show("请正确填写价格", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    searchArg.MinPrice = txtPriceMin.Text.Trim();
                }

                // 修改时间最晚/最早
                if (chkModifyDateMax.Checked)
                {
                    // Only the date part is sent, so a date picked as 2020-03-05 is sent as
                    // "2020-03-05" whatever the time of day.
                    searchArg.EndTime = dtEnd.Value.ToString("yyyy-MM-dd");
                }
                if (chkModifyDateMin.Checked)
                {
                    searchArg.StartTime = dtStart.Value.ToString("yyyy-MM-dd");
                }
                #endregion

                // The caller reads the query from Tag, so it must be set before DialogResult,
                // which closes the modal dialog.
                this.Tag = searchArg;
                this.DialogResult = DialogResult.OK;

            }
            catch (Exception ee)
            {
                // Catches unexpected conversion failures, such as the Convert.ToInt32 call above,
                // and leaves the dialog open.
                MessageBox.Show("查询失败，" + ee.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing Tag lets a caller that checks only Tag tell a cancel from a search.
            this.Tag = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        private void btnSysSort_Click(object sender, EventArgs e)
        {
            try
            {
                ProductCatalogChoose productSortChoose = new ProductCatalogChoose(sysId);
                if (productSortChoose.ShowDialog(this) == DialogResult.OK)
                {
                    // Looks up the picked category row to build a "path>>name" label; the id
                    // itself goes in Tag for the search handler.
                    Entity entity = new Entity("sys_sysSort").FindByKey(productSortChoose.SortId);
                    string path = entity.GetString("path") + ">>" + entity.GetString("name");
                    txtSort.Text = path;
                    txtSort.Tag = productSortChoose.SortId;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "选择类目失败,");
                MessageBox.Show("选择类目失败," + ex.Message);
            }
        }

        private void btnRmdSort_Click(object sender, EventArgs e)
        {
            try
            {
                AmazonProductCatalogChoose productSortChoose = new AmazonProductCatalogChoose();
                if (productSortChoose.ShowDialog(this) == DialogResult.OK)
                {
                    // The key goes into Tag for the search, and the name is shown in the read-only
                    // box.
                    string sortId = productSortChoose.SortKey;
                    txtRmdSort.Text = productSortChoose.SortName;
                    txtRmdSort.Tag = sortId;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "选择推荐分类失败,");
                MessageBox.Show("选择推荐分类失败," + ex.Message);
            }
        }

        private void chkModifyDateMin_CheckedChanged(object sender, EventArgs e)
        {
            // The start date is read only while this box is checked, so the picker is enabled only
            // then.
            dtStart.Enabled = chkModifyDateMin.Checked;
        }

        private void chkModifyDateMax_CheckedChanged(object sender, EventArgs e)
        {
            dtEnd.Enabled = chkModifyDateMax.Checked;
        }

        #region 初始化

        /// <summary>
        /// 初始化窗口
        /// </summary>
        private void InitialForm()
        {
            // InitComboBox leaves a combo empty when the enum table is null, so this guard avoids
            // setting an index on an empty list.
            if (cobNewOrOld.Items.Count > 0)
            {
                cobNewOrOld.SelectedIndex = 0;
            }
            if (cobDeleverType.Items.Count > 0)
            {
                cobDeleverType.SelectedIndex = 0;
            }
            if (cobProductArea.Items.Count > 0)
            {
                cobProductArea.SelectedIndex = 0;
            }

            // Clears the ranges so that a reopened form starts with no number or price limits.
            txtNumMax.Text = string.Empty;
            txtNumMin.Text = string.Empty;
            txtPriceMax.Text = string.Empty;
            txtPriceMin.Text = string.Empty;
            chkModifyDateMin.Checked = false;
            chkModifyDateMax.Checked = false;
            dtStart.Enabled = false;
            dtEnd.Enabled = false;
        }


        /// <summary>
        /// 下拉框添加数据，通过获取枚举值
        /// </summary>
        /// <param name="box"></param>
        /// <param name="typeCode"></param>
        private void InitComboBox(ComboBox box, string typeCode)
        {
            // The typeCode together with sysId selects which enum table fills the list.
            DataTable dt = FormUtil.GetEnumDt(typeCode, sysId);
            if (dt == null) return;
            IList<Renrafen.CommonUtil.Bean> list = new List<Renrafen.CommonUtil.Bean>();
            // The "-1" entry always sits at index 0, which the search handler treats as no filter.
            list.Add(new Renrafen.CommonUtil.Bean("不限", "-1"));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                list.Add(new Renrafen.CommonUtil.Bean(dt.Rows[i]["enumItemName"].ToString(),
                    dt.Rows[i]["value"].ToString()));
            }
            // The Bean properties Name and Value are bound as the display and value members.
            box.DataSource = list;
            box.DisplayMember = "Name";
            box.ValueMember = "Value";
            box.SelectedValue = "-1";

        }


        /// <summary>
        /// 初始化页面
        /// </summary>
        private void Initial(NodeProductStateEnum state)
        {
            InitComboBox(cobNewOrOld, "xjcd");
            InitComboBox(cobDeleverType, "psfs");
            InitComboBox(cobProductArea, "ycd");
            
            IList<Renrafen.CommonUtil.Bean> typeitems = new List<Renrafen.CommonUtil.Bean>();
            // Here "不限" uses value "0" and is placed first, matching the index-0 check in the
            // search handler.
            typeitems.Add(new Renrafen.CommonUtil.Bean("不限", 0.ToString()));
            typeitems.Add(new Renrafen.CommonUtil.Bean(NodeProductStateGetter.GetNodeProductStateName(NodeProductStateEnum.出售中), ((int)NodeProductStateEnum.出售中).ToString()));
            typeitems.Add(new Renrafen.CommonUtil.Bean(NodeProductStateGetter.GetNodeProductStateName(NodeProductStateEnum.仓库), ((int)NodeProductStateEnum.仓库).ToString()));
            typeitems.Add(new Renrafen.CommonUtil.Bean(NodeProductStateGetter.GetNodeProductStateName(NodeProductStateEnum.已删除), ((int)NodeProductStateEnum.已删除).ToString()));
            cobState.DataSource = typeitems;
            cobState.DisplayMember = "Name";
            cobState.ValueMember = "Value";
            // Preselects the state passed to the constructor by matching its int value, for
            // example the value of NodeProductStateEnum.仓库.
            cobState.SelectedValue = ((int)state).ToString();
        }

        #endregion

        #region 字段

        /// <summary>
        /// The system id is set once in the constructor and used for enum lookups, the catalog
        /// picker and each query.
        /// </summary>
        private int sysId;
        /// <summary>
        /// The shop id is copied into every query built by the search handler.
        /// </summary>
        private int shopId;

        #endregion
    }
}
