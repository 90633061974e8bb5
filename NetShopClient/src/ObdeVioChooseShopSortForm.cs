/*
 * A modal dialog for picking one category for a shop. On load it fetches the shop's category list
 * once through the controller and keeps it in _qqPrecedenceList. Each search filters that cached
 * list in memory and rebinds the grid, so the controller is not called again. OK copies the first
 * selected row's hidden id and its name into SysSortId and SysSortName and closes with
 * DialogResult.OK; Cancel resets both and closes with DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Controls;
using NetShop.Client.Controller;
using NetShop.OperateUtil;

namespace NetShop.Client
{ /// <summary>
  /// 选择商品类目
  /// </summary>
    public partial class ObdeVioChooseShopSortForm : BaseForm
    {

        private  int _shopID = 0;
        //选择类目列表
        private IList<Entity> _qqPrecedenceList;

        //控制器
        NetShop.Client.Controller.ObdeVioChooseShopSortController controller;
      
        #region 属性
        /// <summary>
        /// 系统类目id
        /// </summary>
        public int SysSortId { get; set; }
        /// <summary>
        /// 系统类目名
        /// </summary>
        public string SysSortName { get; set; }

        #endregion


        public ObdeVioChooseShopSortForm(int shopId)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            _shopID = shopId;
            controller = new NetShop.Client.Controller. ObdeVioChooseShopSortController();

           
        }

        private void ObdeVioChooseShopSort_Load(object sender, EventArgs e)
        {
            ShowDilag();
        }
        public void ShowDilag()
        {
            IList<Entity> ret = controller.GetQQPrecedenceList(_shopID);
            // The result is cached even when it is null, and Search does nothing while the cache
            // is null.
            _qqPrecedenceList = ret;
            if (ret != null && ret.Count > 0)
            {
                // An empty key makes GetPrecedenceList return the whole cached list unfiltered.
                IList<Entity> searchRet = GetPrecedenceList(string.Empty);
                BindPrecedenceList(searchRet);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            //按现在业务，只能选择一种
            if (dgvSortList.SelectedRows.Count > 0)
            {

                // Only the first selected row is read, even if several rows are selected.
                DataGridViewRow row = dgvSortList.SelectedRows[0];
                // The sortId column is hidden, and it holds the id as a string set in
                // BindPrecedenceList, so it is converted back to an int here.
                this.SysSortId = DataConvert.ToInt(row.Cells["sortId"].Value);
                this.SysSortName = DataConvert.ToString(row.Cells["sortName"].Value);

                //关闭窗体
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("请选择一个类目！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The dialog stays open here, and the properties are reset to 0 and an empty
                // string.
                this.SysSortId = 0;
                this.SysSortName =string.Empty;
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            //关闭窗体
            this.SysSortId = 0;
            this.SysSortName =string.Empty;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// 查询
        /// </summary>
        private void Search()
        {
            if (_qqPrecedenceList != null)
            {
                // Trim turns whitespace-only input into an empty key, which shows the full list.
                string keys = txtSortName.Text.Trim();
                IList<Entity> searchRet = GetPrecedenceList(keys);
                BindPrecedenceList(searchRet);
            }
        }
        /// <summary>
        /// 绑定名称
        /// </summary>
        /// <param name="qqPrecedenceList"></param>
        private void BindPrecedenceList(IList<Entity> qqPrecedenceList)
        {
            // The grid is cleared before the null check, so a null list leaves the grid empty.
            dgvSortList.Rows.Clear();
            if (qqPrecedenceList != null)
            {
                int index = 0;
                DataGridViewRow row = null;
                foreach (Entity item in qqPrecedenceList)
                {
                    index = dgvSortList.Rows.Add();
                    row = dgvSortList.Rows[index];
                    row.Cells["sortName"].Value = item.GetString("Sortname");
                    row.Cells["sortPath"].Value = item.GetString("Sortpath");
                    row.Cells["sortId"].Value = item.GetString("Syssortid");
                }
                dgvSortList.SortRowHeaderIndex();//添加行头
            }
        }

        private IList<Entity> GetPrecedenceList(string keys)
        {
            // With no key, the cached list object itself is returned rather than a filtered copy.
            if (_qqPrecedenceList == null || _qqPrecedenceList.Count <= 0 || string.IsNullOrEmpty(keys))
            {
                return _qqPrecedenceList;
            }
            else
            {
                IList<Entity> retList = new List<Entity>();
                foreach (var item in _qqPrecedenceList)
                {
                    // The match is a case-sensitive substring test on the name first and then on
                    // the path. The else-if adds an item once even when both match: with the key
                    // "书", a name of "图书" adds the item and its path is not checked.
                    if (item.GetString("Sortname") != null && item.GetString("Sortname").IndexOf(keys) >= 0)
                    {
                        retList.Add(item);
                    }
                    else if (item.GetString("Sortpath") != null && item.GetString("Sortpath").IndexOf(keys) >= 0)
                    {
                        retList.Add(item);
                    }
                  
                }
                return retList;
            }

        }

        private void txtSortName_TextChanged(object sender, EventArgs e)
        {
            // Live search runs only when the cache holds 100 entries or fewer. With 150 entries,
            // typing does not filter, and the user must press Enter or the search button.
            if (_qqPrecedenceList != null && _qqPrecedenceList.Count <= 100)
            {
                Search();
            }
        }

        private void txtSortName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)//回车键
            {
                Search();
            }
        }
    }
}
