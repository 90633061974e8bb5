/*
 * Searches products by category and keyword, lists them in a grid, and lets the user view, edit,
 * pick, upload or download products. A category chosen in a dialog goes through SelectLocalSort to
 * InitializeSortCombBox, which adds it to the category combo box and immediately runs
 * btn_Search_Click to refill the grid through productBaseController. Grid clicks are routed by
 * column name. The "get" button stores sortId and productNum for the parent form, then closes that
 * form with OK. The search and the download both pass shopId, so the caller should set it first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NetShop.Controls;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using NetShop.Common;

using NetShopEngine;
namespace NetShop.Client.Product.UCL.TmallUCL
{
    public partial class SearchProductOfTamll : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// InitializeComponent must run first because it creates the controls. The two controllers
        /// live as long as the control, while tmallProductControl is created anew for each upload.
        /// </summary>
        public SearchProductOfTamll()
        {
            InitializeComponent();
            productBaseController = new Client.Controller.ProductBaseController();
            shopController = new Client.Controller.ShopController();
        }
        /// <summary>
        /// 设置产品货号
        /// </summary>
        /// <param name="producNum"></param>
        public void SetProductNum(String producNum)
        {
            // Only fills the keyword box; no search runs until one is triggered.
            this.txt_Keys.Text = producNum;
        }

        #region 事件处理
        /// <summary>
        ///  选择淘宝类目
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // 弹出框选择类目，
                ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(Convert.ToInt32(SysId));
                // Only an OK result changes the category, so cancelling leaves the combo box and
                // grid as they were.
                if (productCatalogChoose.ShowDialog() == DialogResult.OK)
                {
                    SelectLocalSort(productCatalogChoose.SortId, true);
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the dialog, the category download and the search it
                // triggers, so the combo box may already be partly updated.
                NetShopEngine.ExceptionLog.WriteLog(ex, "选择类目失败");
                MessageBox.Show("选择类目失败," + ex.Message);
            }
        }

        /// <summary>
        /// 选择当前分类
        /// </summary>
        /// <param name="sortId"></param>
        /// <param name="needUploadSort"></param>
        private void SelectLocalSort(int sortId, bool needUploadSort)
        {
            if (needUploadSort)
            {
                // 显示类目更新提示画面
                UpdatePrdOrSortDataForm updPrdOrSortForm = UpdatePrdOrSortDataForm.GetSingleInstance();
                // The progress dialog is shown only while InUpdate reports a download in progress.
                updPrdOrSortForm.DownloadSortProperty(sortId,SysId);
                if (updPrdOrSortForm.InUpdate)
                {
                    updPrdOrSortForm.ShowDialog();
                }
                // Both branches rebuild the combo box; needUploadSort only decides whether the
                // category data is downloaded first.
                InitializeSortCombBox(sortId);
            }
            else
            {
                InitializeSortCombBox(sortId);
            }
            AppUtil.SelectCobItem(cobSort, sortId.ToString());

        }

        /// <summary>
        /// 初始化类目下拉框
        /// </summary>
        public void InitializeSortCombBox(int sortId)
        {
            // Copies the existing entries into a new list and then appends the new one, so earlier
            // categories stay selectable. Duplicates are not checked, so choosing the same
            // category twice lists it twice.
            IList<Bean> dataSource = new List<Bean>();
            DataTable dataTable = productBaseController.GetSysSortBySortId(sortId,SysId);

            Bean bean = new Bean();
            // With no matching row the Bean keeps empty Name and Value but is still appended and
            // selected.
            if (dataTable.Rows.Count > 0)
            {
                // A non-empty name is shown with its path, e.g. path "A>B" and name "C" give
                // "A>B>>C".
                if (!string.IsNullOrEmpty(DataConvert.ToString(dataTable.Rows[0]["name"])))
                {
                    bean.Name = dataTable.Rows[0]["path"].ToString() + ">>" + dataTable.Rows[0]["name"].ToString();
                }
                else
                {
                    bean.Name = dataTable.Rows[0]["name"].ToString();
                }
                bean.Value = dataTable.Rows[0]["id"].ToString();
            }

            if (cobSort.DataSource != null)
            {
                IList<Bean> curSource = cobSort.DataSource as IList<Bean>;
                foreach (Bean obj in curSource)
                {
                    dataSource.Add(obj);
                }
            }
            dataSource.Add(bean);
            cobSort.DataSource = dataSource;
            cobSort.DisplayMember = "Name";
            cobSort.ValueMember = "Value";
            cobSort.SelectedValue = bean.Value;
            // Searches at once with the new category, passing null sender and args.
            btn_Search_Click(null, null);

        }
        /// <summary>
        /// 查询
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            // Clears old rows so results never accumulate across searches.
            dgvSearchResult.Rows.Clear();
            // The selected combo value is mapped to a category key, and that key is converted to
            // int for the product query.
            string Key = productBaseController.GetSysSortKey(DataConvert.ToInt(cobSort.SelectedValue));
            searchResultDt = productBaseController.GetTmallProductsByKeyWords(DataConvert.ToInt(Key), txt_Keys.Text.Trim(), shopId);
            DataRow dr = null;
            for (int i = 0; i < searchResultDt.Rows.Count; i++)
            {
                dr = searchResultDt.Rows[i];
                int index = dgvSearchResult.Rows.Add();
                DataGridViewRow row = dgvSearchResult.Rows[index];
                row.Cells["sysSortId"].Value = dr["sysSortId"].ToString();
                row.Cells["id"].Value = dr["id"].ToString();
                row.Cells["name"].Value = dr["name"].ToString();
                row.Cells["brand"].Value = dr["brand"].ToString();
                row.Cells["code"].Value = dr["code"].ToString();
                row.Cells["price"].Value = dr["price"].ToString();
                row.Cells["url"].Value = dr["url"].ToString();
                // The link text decides the click action: "查看" opens the url and "编辑" opens the
                // edit form.
                if (!String.IsNullOrEmpty(dr["url"].ToString()))
                {
                    row.Cells["ShowUrl"].Value = "查看";
                }
                else
                {
                    row.Cells["ShowUrl"].Value = "编辑";
                }
                // A row in state 0 loses its get button, so it can be uploaded but not picked. Any
                // other state loses its upload button and shows "已上传". Because replaced cells are
                // text cells, the click handler's button check ignores them.
                if (DataConvert.ToInt(dr["state"]) == 0)
                {
                    row.Cells["get"] = new DataGridViewTextBoxCell();
                    row.Cells["upload"].Value = "上传";
                    row.Cells["get"].Value = "获取";
                }
                else
                {
                    row.Cells["upload"] = new DataGridViewTextBoxCell();
                    row.Cells["upload"].Value = "已上传";
                    row.Cells["get"].Value = "获取";
                }
                
            }
            this.dgvSearchResult.ClearSelection();
            dgvSearchResult.SortRowHeaderIndex();
        }
        /// <summary>
        /// The parent form reads sortId and productNum after the "get" click closes it with OK, and
        /// cpItemId holds the last uploaded row id.
        /// </summary>
        public int sortId { get; set; }
        public string productNum { get; set; }
        public int cpItemId { get; set; }
        public int shopId { get; set; }
        private void dgvSearchResult_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored; ColumnIndex -1 (row header)
            // is filtered below.
            if (e.RowIndex <= -1)
            {
                return;
            }
            DataGridViewRow row = this.dgvSearchResult.Rows[e.RowIndex];
            if (e.ColumnIndex > -1)
            {
                // bt is null whenever the clicked cell is not a button cell, which blocks get and
                // upload on rows whose button was replaced during search.
                DataGridViewButtonCell bt = row.Cells[e.ColumnIndex] as DataGridViewButtonCell;
                if (this.dgvSearchResult.Columns[e.ColumnIndex].Name == "ShowUrl")
                {
                    // Compares against the same labels written into ShowUrl during the search.
                    if (row.Cells["ShowUrl"].Value == "查看")
                    {
                        string url = DataConvert.ToString(row.Cells["url"].Value);
                        CommonMethod.OpenUrlUseDefaultBrowser(url);
                        return;
                    }
                    else if (row.Cells["ShowUrl"].Value == "编辑")
                    {
                        Form.Tmall.PublishProductOfTmallForm PubProFrn = new NetShop.Client.Product.Form.Tmall.PublishProductOfTmallForm();
                        PubProFrn.Text = "编辑产品";
                        PubProFrn.InitBasicInfo(DataConvert.ToInt(row.Cells["id"].Value));
                        PubProFrn.ShowDialog();
                        DialogResult check = PubProFrn.DialogResult;
                        if (check == DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                else if (this.dgvSearchResult.Columns[e.ColumnIndex].Name == "get" && bt != null)
                {
                    // Takes the row's category id and product code for the caller, then closes the
                    // hosting form with OK.
                    this.sortId = DataConvert.ToInt(row.Cells["sysSortId"].Value);
                    this.productNum = DataConvert.ToString(row.Cells["code"].Value);
                    this.ParentForm.DialogResult = DialogResult.OK;
                    this.ParentForm.Close();
                    return;

                }
                else if (this.dgvSearchResult.Columns[e.ColumnIndex].Name == "upload" && bt != null)
                {
                    // Uploads a single product, passing a one-item id list to the wait form
                    // together with the controller's labels and progress settings. The grid is
                    // searched again afterwards so the row's upload state is refreshed.
                    this.cpItemId = DataConvert.ToInt(row.Cells["id"].Value);
                    tmallProductControl = new Client.Controller.Tmall.TmallProductControl();
                    tmallProductControl.ExcCode = "UpLoadTmallProduct";
                    tmallProductControl.ExcText = "上传产品";
                    tmallProductControl.ExcName = "正在上传产品";
                    tmallProductControl.CurOpereateInfo = "正在上传产品，请稍后";
                    tmallProductControl.MaxProgress = 100;
                    tmallProductControl.AutoChangeProgerss = true;
                    tmallProductControl.TimerInterval = 100;
                    List<int> paramList = new List<int>();
                    paramList.Add(cpItemId);
                    WaitExcFinishForm waitExcForm = new WaitExcFinishForm();
                    waitExcForm.BeginExc(tmallProductControl, new Object[] { paramList });
                    btn_Search_Click(null, null);
                }
            }

        }
        #endregion

        #region 人工下载产品
        /// <summary>
        /// 人工下载产品
        /// </summary>
        private void btnDownloadPts_Click(object sender, EventArgs e)
        {
            // Configures the shared shop controller for the download, with shopId as its only
            // argument.
            shopController.ExcCode = "DoanloadProduct";
            shopController.ExcText = "下载授权产品";
            shopController.ExcName = "下载授权产品";
            shopController.CurOpereateInfo = "正在下载卖家授权产品，请稍候...";
            shopController.MaxProgress = 100;
            shopController.AutoChangeProgerss = true;
            shopController.TimerInterval = 100;

            WaitExcFinishForm waitExcForm = new WaitExcFinishForm();
            waitExcForm.BeginExc(shopController, new Object[] { this.shopId });
            // The outcome comes back through the wait form's Tag. A missing result or an empty
            // ResultList returns silently, with no message.
            ExcResult excResult = waitExcForm.Tag as ExcResult;
            if (excResult == null ||
                excResult.ResultList == null ||
                excResult.ResultList.Count < 1)
            {
                return;
            }
            // The first result item, converted to bool, decides success. On success the grid is
            // reloaded to show the downloaded products.
            bool uploadResult = DataConvert.ToBoolean(excResult.ResultList[0]);
            if (uploadResult)
            {
                MessageBox.Show("下载产品成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btn_Search_Click(sender, e);
            }
            else
            {
                MessageBox.Show("下载产品失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
