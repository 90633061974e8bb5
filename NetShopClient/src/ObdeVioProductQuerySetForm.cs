/*
 * Modal dialog that collects product search filters into a ProductListQuery and returns it through
 * the form's Tag with DialogResult OK. The constructor fills the state combo before Load clears
 * the number, price and date fields. The two category choosers store their picks in control Tags,
 * and btnSearch_Click reads them back later. A failed check shows a message and returns without
 * setting DialogResult, so the dialog stays open with the user's input intact.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using NetShop.Controls;
using NetShop.Client.DTO;
using NetShopEngine;
using DataUtil;

namespace NetShop.Client
{
    public partial class ObdeVioProductQuerySetForm : BaseForm
    {
        #region 字段

        /// <summary>
        /// Held as the int value of the SysInfoEnum passed in; copied into every query and passed
        /// to FormUtil.GetEnumDt.
        /// </summary>
        int sysId;
        int shopId;

        #endregion

        /// <summary>
        /// Initial must run after InitializeComponent because it binds cobState, which
        /// InitializeComponent creates.
        /// </summary>
        public ObdeVioProductQuerySetForm(NodeProductStateEnum state, SysInfoEnum sysId, int shopId)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.sysId = (int)sysId;
            this.shopId = shopId;
            this.Initial(state);
        }

        /// <summary>
        /// Runs on each load and resets only the number, price and date inputs; name, code,
        /// categories and the state combo keep their values.
        /// </summary>
        private void ProductQuerySetForm_Load(object sender, EventArgs e)
        {
            this.InitialForm();
        }

        /// <summary>
        /// Blank or unselected fields stay unset on the query. Only a full pass through every check
        /// stores the query and sets DialogResult OK, which closes the modal dialog.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ProductListQuery query = new ProductListQuery();
            query.SysId = sysId;
            query.ShopId = shopId;
            try
            {
                string tm = txtItemName.Text.Trim();
                if (tm.Length > 0)
                {
                    query.Name = tm;
                }
                // txtSort.Tag holds the SysSortId from btnSysSort_Click; null or 0 means no
                // category filter.
                int sortId = txtSort.Tag == null ? 0 : DataConvert.ToInt(txtSort.Tag);
                if (sortId != 0)
                {
                    query.ItemSort = sortId.ToString();
                }
                // Reads btnRmdSort.Tag, the id list, not txtRmdSort.Tag; an empty list from the
                // reset path in btnRmdSort_Click is still assigned.
                List<int> shopsortIds = this.btnRmdSort.Tag as List<int>;
                if (shopsortIds != null)
                {
                    query.ShopSort = shopsortIds;
                }
                tm = txtskuLocalCode.Text.Trim();
                if (!string.IsNullOrEmpty(tm))
                {
                    query.code = tm;
                }
                // Index 0 is the "全部" entry, so it adds no state filter; e.g. index 2 ("售完")
                // yields value 3, because Initial's values do not follow list order.
                if (cobState.SelectedIndex > 0)
                {
                    query.ItemState = Convert.ToInt32(FormUtil.GetCobSelectedItemValue(cobState));
                }
                query.ItemStateSerch = "QuerySet";

                if (this.txtNumMax.Text.Trim().Length > 0)
                {
                    int maxNum = 0;
                    if (!int.TryParse(this.txtNumMax.Text.Trim(), out maxNum))
                    {
                        MessageBox.Show("请正确填写数量", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The maximum is re-serialized from the parsed int, while the minimum below
                    // passes its trimmed text unchanged: "007" becomes "7" as a maximum but stays
                    // "007" as a minimum.
                    query.MaxNum = maxNum.ToString();
                }
                if (this.txtNumMin.Text.Trim().Length > 0)
                {
                    int minNum = 0;
                    if (!int.TryParse(this.txtNumMin.Text.Trim(), out minNum))
                    {
                        MessageBox.Show("请正确填写数量", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    query.MinNum = this.txtNumMin.Text.Trim();
                }
                if (this.txtPriceMax.Text.Trim().Length > 0)
                {
                    decimal price = 0;
                    // decimal.TryParse uses the current culture, so the accepted decimal separator
                    // depends on the machine's settings; the same re-serialize-versus-raw-text
                    // split applies to max and min price.
                    if (!decimal.TryParse(this.txtPriceMax.Text.Trim(), out price))
                    {
                        MessageBox.Show("请正确填写价格", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    query.MaxPrice = price.ToString();
                }
                if (this.txtPriceMin.Text.Trim().Length > 0)
                {
                    decimal price = 0;
                    if (!decimal.TryParse(this.txtPriceMin.Text.Trim(), out price))
                    {
                        MessageBox.Show("请正确填写价格", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    query.MinPrice = this.txtPriceMin.Text.Trim();
                }
                // Each date bound applies only while its checkbox is ticked, and only the day part
                // is sent, formatted as yyyy-MM-dd.
                if (this.chkModifyDateMax.Checked)
                {
                    query.EndTime = this.dtEnd.Value.ToString("yyyy-MM-dd");
                }
                if (this.chkModifyDateMin.Checked)
                {
                    query.StartTime = this.dtStart.Value.ToString("yyyy-MM-dd");
                }

                // The caller reads the finished query from Tag after ShowDialog returns OK.
                this.Tag = query;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing Tag means a caller that checks Tag, rather than the dialog result, sees no
            // query.
            this.Tag = null;
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 选择系统分类
        /// </summary>
        private void btnSysSort_Click(object sender, EventArgs e)
        {
            try
            {
                ObdeVioChooseShopSortForm chooseSort = new ObdeVioChooseShopSortForm(this.shopId);
                if (chooseSort.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    txtSort.Tag = chooseSort.SysSortId;
                    txtSort.Text = chooseSort.SysSortName;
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
                // The chooser hands back a Dictionary<int, string> of id to name in its Tag.
                ChooseShopSortForm chooseSort = new ChooseShopSortForm(this.shopId);
                if (chooseSort.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Client.Controller.ObdeVioProductInfoController c = new Client.Controller.ObdeVioProductInfoController();
                    Dictionary<int, string> sorts = chooseSort.Tag as Dictionary<int, string>;
                    List<int> ids = new List<int>();
                    string sName = string.Empty;
                    // Any key of 0 or less discards everything gathered and stops, leaving an
                    // empty id list and no names; otherwise names are joined with leading commas.
                    foreach (KeyValuePair<int, string> sort in sorts)
                    {
                        if (sort.Key <= 0)
                        {
                            ids = new List<int>();
                            sName = string.Empty;
                            break;
                        }
                        ids.Add(sort.Key);
                        sName += "," + sort.Value;
                    }
                    // Trimming commas turns ",A,B" into "A,B".
                    this.txtRmdSort.Text = sName.Trim(new char[] { ',' });
                    // The controller's result is kept on txtRmdSort.Tag, while the plain id list
                    // goes on btnRmdSort.Tag, which is the one btnSearch_Click reads.
                    IList<Entity> sortIds = c.OnSetSellerSort(ids, shopId);
                    //实际数据
                    this.txtRmdSort.Tag = sortIds;
                    this.btnRmdSort.Tag = ids;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "选择推荐分类失败,");
                MessageBox.Show("选择推荐分类失败," + ex.Message);
            }
        }

        /// <summary>
        /// Wired to the checkbox Click event; it enables the start picker only while the box is
        /// checked.
        /// </summary>
        private void chkModifyDateMin_CheckedChanged(object sender, EventArgs e)
        {
            this.dtStart.Enabled = chkModifyDateMin.Checked;
        }

        private void chkModifyDateMax_CheckedChanged(object sender, EventArgs e)
        {
            this.dtEnd.Enabled = chkModifyDateMax.Checked;
        }

        #region 私有方法

        /// <summary>
        /// The pickers start disabled, matching the unchecked boxes, so no date bound is active
        /// until a box is ticked.
        /// </summary>
        private void InitialForm()
        {
            txtNumMax.Text = string.Empty;
            txtNumMin.Text = string.Empty;
            txtPriceMax.Text = string.Empty;
            txtPriceMin.Text = string.Empty;
            this.chkModifyDateMin.Checked = false;
            this.chkModifyDateMax.Checked = false;
            this.dtStart.Enabled = false;
            this.dtEnd.Enabled = false;
        }

        /// <summary>
        /// Puts an "不限" entry with value "-1" first and selects it. The table's enumItemName and
        /// value columns supply the other items. A null table leaves the box untouched.
        /// </summary>
        private void InitComboBox(ComboBox box, string typeCode)
        {
            DataTable dt = FormUtil.GetEnumDt(typeCode, sysId);
            if (dt == null)
            {
                return;
            }

            IList<Bean> beans = new List<Bean>();
            beans.Add(new Bean("不限", "-1"));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                beans.Add(new Bean(dt.Rows[i]["enumItemName"].ToString(), dt.Rows[i]["value"].ToString()));
            }
            box.DataSource = beans;
            box.DisplayMember = "Name";
            box.ValueMember = "Value";
            box.SelectedValue = "-1";
        }

        /// <summary>
        /// Binds a fixed state list whose values do not follow display order (售完 is 3, 存货 is 2), so
        /// code must read SelectedValue rather than use the index.
        /// </summary>
        private void Initial(NodeProductStateEnum state)
        {
            IList<Bean> beans = new List<Bean>();
            beans.Add(new Bean("全部", 0.ToString()));
            beans.Add(new Bean("在售", 1.ToString()));
            beans.Add(new Bean("售完", 3.ToString()));
            beans.Add(new Bean("存货", 2.ToString()));
            beans.Add(new Bean("强制停售", 4.ToString()));
            beans.Add(new Bean("删除", 6.ToString()));
            beans.Add(new Bean("待上传商品", 5.ToString()));
            this.cobState.DataSource = beans;
            this.cobState.DisplayMember = "Name";
            this.cobState.ValueMember = "Value";
        }

        #endregion
    }
}
