/*
 * Collects filter conditions for downloading products from one online shop and saves them as a
 * single download task. The constructor stores the shop and platform ids, then Initial fills the
 * shop selector and the recommendation, custom-category and product-status lists from the
 * controllers. On download, ValidationCondiction checks the date range, GetConditions copies each
 * selection that is not "全部" into a DownloadProductDTO wrapped in a DownloadTaskDTO, and
 * getCondictionType builds a readable summary for its DownloadName. The task is then passed to
 * SaveDownLoadTask and the dialog closes. The category handlers share the isPressUp flag so that
 * keyboard movement steps over parent categories in the direction of travel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using NetShop.Common;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class DownLoadProductForm : BaseForm
    {
        #region 窗体变量

        /// <summary>
        /// Both controllers are created once in the constructor and reused for list loading and
        /// task saving.
        /// </summary>
        DownloadTaskController downloadTaskController;
        DownloadProductController downloadProductController;
        /// <summary>
        /// Overwritten on every GetConditions call, so they only ever hold the most recently built
        /// conditions.
        /// </summary>
        DownloadProductDTO dto;
        DownloadTaskDTO taskdto;


        /// <summary>
        /// Platform id. It selects the product-status list, decides whether parent categories may
        /// be chosen, and decides how the end time is written in the summary.
        /// </summary>
        int sysId;
        /// <summary>
        /// Shop id used to load custom categories and to preselect the shop; 0 means the first shop
        /// in the list is selected.
        /// </summary>
        int ShopID;
        /// <summary>
        /// Set by KeyDown when Up is pressed and read by the category SelectedIndexChanged handler,
        /// which clears it after each change.
        /// </summary>
        bool isPressUp = false;

        #endregion

        #region 构造函数

        public DownLoadProductForm(int shopId, int sysId)  ///加入第三方平台
        {
            // Must run first, because Initial binds data to the controls that the designer code
            // creates.
            InitializeComponent();
            #region 皮肤
            this.Icon = LoginOnLine.GetIcon();
            #endregion
            //下载
            downloadProductController = new DownloadProductController();
            //下载任务
            downloadTaskController = new DownloadTaskController();
            // Both ids are stored before Initial runs, since Initial reads ShopID for categories
            // and sysId for statuses.
            this.sysId = sysId;
            this.ShopID = shopId;
            //初始化页面
            this.Initial();
        }

        #endregion

        #region 加载网店信息

        /// <summary>
        /// 加载网店信息
        /// </summary>
        private void BindShop()
        {
            // Each row must provide the sysId, name and id columns read below.
            DataTable dt = this.downloadTaskController.GetAllShopInfo();
            IList<Bean> beanCollection = new List<Bean>();
            ImageList imageList = new ImageList();
            Bean bean = new Bean();
            int sId = 0;
            foreach (DataRow row in dt.Rows)
            {
                sId = DataConvert.ToInt(row["sysId"].ToString());
                // Taobao and Ralsavel rows add an icon, Amazon rows are skipped entirely, and rows
                // from any other platform are listed without an icon.
                if (sId == (int)NetShopEngine.SysInfoEnum.Taobao)
                    imageList.Images.Add(NetShop.Client.Properties.Resources.taobao_14);
                else if (sId == (int)NetShopEngine.SysInfoEnum.Ralsavel)
                    imageList.Images.Add(NetShop.Client.Properties.Resources.ralsavel_14);
                else if (sId == (int)NetShopEngine.SysInfoEnum.Amazon) continue;

                // The Bean stores the shop id as a string, so the combo's Value is a string, which
                // is why ShopID is converted with ToString before it is selected below.
                bean = new Bean(row["name"].ToString(), row["id"].ToString());
                beanCollection.Add(bean);
            }
            this.coblDownloadShop.DataSource = beanCollection;
            this.coblDownloadShop.DisplayMember = "Name";
            this.coblDownloadShop.ValueMember = "Value";
            this.coblDownloadShop.ImageList = imageList;

            // The full shop table is kept in Tag alongside the bound bean list.
            this.coblDownloadShop.Tag = dt;
            // A ShopID of 0 selects the first listed shop; any other value selects the entry whose
            // Value equals that id as text.
            if (ShopID == 0)
            {
                this.coblDownloadShop.SelectedIndex = 0;
            }
            else
            {
                this.coblDownloadShop.SelectedValue = ShopID.ToString();
            }
        }


        #endregion


        #region  初始化

        /// <summary>
        /// 初始化页面
        /// </summary>
        private void Initial()
        {
            //初始化商品状态
            DataTable dtProductStatus = null;
            //初始化店铺自定义分类
            DataTable dtShopCategory = null;
            //初始化橱窗推荐
            DataTable dtRecommend = null;

            // Runs in a fixed order: shops, then recommendation, then categories for ShopID, then
            // statuses for sysId. Calling it again rebinds every list.
            this.BindShop();
            //初始化橱窗推荐
            dtRecommend = this.downloadProductController.OnInitialRecommend();
            this.InitialRecommend(dtRecommend);

            //初始化店铺自定义分类
            dtShopCategory = this.downloadProductController.OnInitialShopCategory(ShopID);
            this.InitialShopCategory(dtShopCategory);
            //初始化商品状态
            dtProductStatus = this.downloadProductController.OnInitialProductStatus(sysId);
            this.InitialProductStatus(dtProductStatus);
        }

        /// <summary>
        /// 选中商品状态
        /// 出售中：橱窗推荐可用
        /// 其他状态下：橱窗值为全部，且橱窗推荐不可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbProductStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any status other than on-sale or all forces the recommendation back to "全部" and
            // locks it, so GetConditions then leaves IsRecommend empty.
            if (((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() != "出售中的商品" && ((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() != "全部")
            {
                AppUtil.SelectCobItem(cmbRecommend, "全部");
                cmbRecommend.Enabled = false;
            }
            else
            {
                cmbRecommend.Enabled = true;
            }

            ///选中出售中和全部状态时下架时间不可用
            if (((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() == "出售中的商品" || ((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() == "全部")
            {
                // Pickers are unchecked before being disabled, so GetConditions sees Checked as
                // false and sends no delisting dates for these two statuses.
                this.dtpStartTime.Checked = false;
                this.dtpEndTime.Checked = false;
                this.dtpStartTime.Enabled = false;
                this.dtpEndTime.Enabled = false;
            }
            else
            {
                this.dtpStartTime.Enabled = true;
                this.dtpEndTime.Enabled = true;
            }
        }

        /// <summary>
        /// 控制一级分类不可选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShopCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A row counts as a parent when any item's parentId equals its id. For example, with
            // rows id 5 (parent 0) and id 6 (parent 5), selecting id 5 counts as choosing a
            // parent.
            Int32 selectedid = Convert.ToInt32(((DataRowView)cmbShopCategory.SelectedItem)["id"]);
            bool isParent = false;
            foreach (DataRowView item in cmbShopCategory.Items)
            {
                if (Convert.ToInt32(item["parentId"]) == selectedid) { isParent = true; break; }
            }
            // Parents are skipped for every platform except Youa, where they stay selectable.
            if (isParent == true && sysId != (int)NetShopEngine.SysInfoEnum.Youa)
            {
                if (isPressUp == true)
                {
                    // Changing SelectedIndex raises this handler again while isPressUp still holds
                    // its value, so a run of parent rows is skipped in the same direction until a
                    // leaf row is reached.
                    cmbShopCategory.SelectedIndex = cmbShopCategory.SelectedIndex - 1;
                }
                else
                {
                    cmbShopCategory.SelectedIndex = cmbShopCategory.SelectedIndex + 1;
                }
            }
            // Reset after each change so the next selection defaults to moving down unless Up is
            // pressed again.
            isPressUp = false;
        }
        private void cmbShopCategory_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Up key sets the flag; Down and every other key clear it, so the skip goes
            // downward.
            if (e.KeyCode == Keys.Up)
            {
                isPressUp = true;
            }
            else
            {
                isPressUp = false;
            }
        }
        private void cmbShopCategory_MouseClick(object sender, MouseEventArgs e)
        {
            // A mouse selection of a parent therefore moves down to the next row.
            isPressUp = false;
        }
        #endregion

        #region 页面方法

        /// <summary>
        /// 获取下载条件
        /// </summary>
        /// <returns></returns>

        private DownloadTaskDTO GetConditions()   ///加入第三方平台
        {
            taskdto = new DownloadTaskDTO();
            dto = new DownloadProductDTO();
            // The shop id and name come from the selected shop, but the platform id comes from the
            // sysId field passed to the constructor or to ShopSelectedChange.
            taskdto.DownloadShopID = DataConvert.ToInt(coblDownloadShop.SelectedValue);  ///下载网店ID
            taskdto.DownloadShopName = DataConvert.ToString(coblDownloadShop.Text);  ///下载网店名称
            taskdto.DownloadShopSysID = this.sysId;  ///下载网店平台ID

            // Names made only of whitespace are ignored, which leaves ProductName unset.
            if (!string.IsNullOrEmpty(this.txtProductName.Text.Trim()))
            {
                dto.ProductName = this.txtProductName.Text.Trim();  ///商品名
            }
            // The category filter is applied only when the display text is not "全部". Its display
            // text is kept in ShopCategoryText for the summary.
            if (((DataRowView)cmbShopCategory.SelectedItem)["SortName"].ToString() != "全部")
            {
                if (this.cmbShopCategory.SelectedValue.ToString() == "NONE")
                {
                    dto.ShopCategory = "0";//这是特殊情况，无分类为0，搜索必须传0值进去
                }
                else
                {
                    dto.ShopCategory = this.cmbShopCategory.SelectedValue.ToString();  ///商品线上分类
                }
                dto.ShopCategoryText = this.cmbShopCategory.Text;
            }
            // Status and recommendation follow the same rule: the value goes to the query and the
            // display text goes to the summary.
            if (((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() != "全部")
            {
                dto.ProductStatus = this.cmbProductStatus.SelectedValue.ToString(); ///商品状态
                dto.ProductStatusText = this.cmbProductStatus.Text;
            }
            if (((DataRowView)cmbRecommend.SelectedItem)["EnumItemName"].ToString() != "全部")
            {
                dto.IsRecommend = this.cmbRecommend.SelectedValue.ToString(); ///橱窗推荐
                dto.IsRecommendText = this.cmbRecommend.Text;
            }
            // Dates are stored as short date strings in the current culture, without a time; the
            // summary adds the time of day.
            if (this.dtpStartTime.Checked)
            {
                dto.StartTime = this.dtpStartTime.Value.ToShortDateString(); ///下架开始时间
            }
            if (this.dtpEndTime.Checked)
            {
                dto.EndTime = this.dtpEndTime.Value.ToShortDateString(); ///下架结束时间
            }
            taskdto.DownloadType = NetShopEngine.ContentTypeEnum.product; ///下载类型 产品

            taskdto.DownloadProductDTO = dto;
            // The summary is built only after the product DTO is attached, because
            // getCondictionType reads every field through taskDTO.DownloadProductDTO.
            taskdto.DownloadName = getCondictionType(taskdto);
            return taskdto;
        }

        /// <summary>
        /// 判断条件内容
        /// </summary>
        private string getCondictionType(DownloadTaskDTO taskDTO)
        {
            // Each filled-in part is appended in a fixed order: name, start, end, category,
            // status, recommendation. Every part after the first is preceded by "， ". For example,
            // a name of abc plus a status text S gives "商品名称：abc， S".
            string condictionType = string.Empty;
            if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.ProductName))
            {
                condictionType = "商品名称：" + taskDTO.DownloadProductDTO.ProductName;
            }
            if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.StartTime))
            {
                if (string.IsNullOrEmpty(condictionType))
                {
                    // The start time is always shown as midnight, whatever the platform.
                    condictionType = "开始时间：" + taskDTO.DownloadProductDTO.StartTime + " 00:00";
                }
                else
                {
                    condictionType = condictionType + "， 开始时间：" + taskDTO.DownloadProductDTO.StartTime + " 00:00";
                }
            }
            if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.EndTime))
            {
                // For TaoBao, RalsaVel and ObdeVio the end date is shown as the whole day through
                // 23:59. Platforms not named in this branch or in the MayBeLine branch get no end
                // time in the summary.
                if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Taobao || taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Ralsavel || taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.ObdeVio)//淘宝、拍拍和拍拍线下结束时间加上23:59
                {
                    if (string.IsNullOrEmpty(condictionType))
                    {
                        condictionType = "结束时间：" + taskDTO.DownloadProductDTO.EndTime + " 23:59";
                    }
                    else
                    {
                        condictionType = condictionType + "， 结束时间：" + taskDTO.DownloadProductDTO.EndTime + " 23:59";
                    }
                }
                else if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.MayBeLine)  ///非当天判断
                {
                    if (string.IsNullOrEmpty(condictionType))
                    {
                        // For MayBeLine the end string is parsed back to a date. If it falls on
                        // today, the current time to the minute is shown instead of 23:59, because
                        // a later time would lie in the future.
                        DateTime dt = Convert.ToDateTime(taskDTO.DownloadProductDTO.EndTime);
                        if (dt.Date == DateTime.Now.Date)
                        {
                            condictionType = "结束时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                        }
                        else
                        {
                            condictionType = "结束时间：" + taskDTO.DownloadProductDTO.EndTime + " 23:59";
                        }
                    }
                    else
                    {
                        DateTime dt = Convert.ToDateTime(taskDTO.DownloadProductDTO.EndTime);
                        if (dt.Date == DateTime.Now.Date)
                        {
                            condictionType = condictionType + "， 结束时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                        }
                        else
                        {
                            condictionType = condictionType + "， 结束时间：" + taskDTO.DownloadProductDTO.EndTime + " 23:59";
                        }
                    }
                }
            }
            // Category, status and recommendation contribute only their display text, with no
            // label.
            if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.ShopCategoryText))
            {
                if (string.IsNullOrEmpty(condictionType))
                {
                    condictionType = taskDTO.DownloadProductDTO.ShopCategoryText;
                }
                else
                {
                    condictionType = condictionType + "， " + taskDTO.DownloadProductDTO.ShopCategoryText;
                }
            }
            if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.ProductStatusText))
            {
                if (string.IsNullOrEmpty(condictionType))
                {
                    condictionType = taskDTO.DownloadProductDTO.ProductStatusText;
                }
                else
                {
                    condictionType = condictionType + "， " + taskDTO.DownloadProductDTO.ProductStatusText;
                }
            }
            if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.IsRecommendText))
            {
                if (string.IsNullOrEmpty(condictionType))
                {
                    condictionType = taskDTO.DownloadProductDTO.IsRecommendText;
                }
                else
                {
                    condictionType = condictionType + "， " + taskDTO.DownloadProductDTO.IsRecommendText;
                }
            }
            // With no filter set at all, the task is named as a download of all products.
            if (string.IsNullOrEmpty(condictionType))
            {
                condictionType = "下载所有商品";
            }
            return condictionType;
        }

        /// <summary>
        /// 网店换切换
        /// </summary>
        private void ShopSelectedChange(int shopId, int sysId)
        {
            // Replaces both ids and then calls Initial again, so every list is reloaded for the
            // new shop and platform.
            this.ShopID = shopId;
            this.sysId = sysId;
            this.Initial();
        }


        /// <summary>
        /// 验证下载条件
        /// </summary>
        /// <returns></returns>
        private bool ValidationCondiction()
        {
            // The order is checked only when both pickers are checked; a single open-ended bound
            // always passes.
            if (this.dtpStartTime.Checked && this.dtpEndTime.Checked)
            {
                if (this.dtpStartTime.Value > this.dtpEndTime.Value)
                {
                    // Returning false stops btnDown_Click before anything is built or saved, and
                    // the dialog stays open.
                    MessageBox.Show("结束时间应该大于起始时间！");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 显示下载条件
        /// </summary>
        private void DisplayCondition(DownloadTaskDTO taskDTO, bool enabled)
        {
            // Only the product DTO is used; the shop fields of the task are not shown again.
            this.InitialDisplayCondition(taskDTO.DownloadProductDTO, enabled);
        }

        #region dataBinding

        #region 下载历史

        /// <summary>
        /// 初始化下载历史
        /// </summary>
        private void InitialIsDownHistroy()
        {
        }
        #endregion

        #region 平台自定义分类

        /// <summary>
        /// 初始化平台自定义分类
        /// </summary>
        /// <param name="dtShopCategory"></param>
        private void InitialShopCategory(DataTable dtShopCategory)
        {
            // GetConditions reads the SortName column through the selected DataRowView, while
            // SelectedValue gives the KeyInShop column sent as the category.
            this.cmbShopCategory.DataSource = dtShopCategory;
            this.cmbShopCategory.DisplayMember = "SortName";
            this.cmbShopCategory.ValueMember = "KeyInShop";
        }
        #endregion

        #region 商品状态
        /// <summary>
        /// 初始化商品状态
        /// </summary>
        private void InitialProductStatus(DataTable dtProductStatus)
        {
            // The status handler and GetConditions match on EnumItemName text, so the table must
            // contain rows whose names are "全部" and "出售中的商品".
            this.cmbProductStatus.DataSource = dtProductStatus;
            this.cmbProductStatus.DisplayMember = "EnumItemName";
            this.cmbProductStatus.ValueMember = "Value";
        }
        #endregion

        #region 橱窗推荐

        /// <summary>
        /// 初始化橱窗推荐
        /// </summary>
        private void InitialRecommend(DataTable dtRecommend)
        {
            // Uses the same EnumItemName and Value columns as the status list, and "全部" must be
            // present for the reset in the status handler.
            this.cmbRecommend.DataSource = dtRecommend;
            this.cmbRecommend.DisplayMember = "EnumItemName";
            this.cmbRecommend.ValueMember = "Value";
        }
        #endregion

        #region 显示条件

        /// <summary>
        /// Loads a saved DTO back into the controls. An empty field selects "全部", and an empty date
        /// sets the picker to now and unchecks it.
        /// </summary>
        private void InitialDisplayCondition(DownloadProductDTO dto, bool enabled)
        {
            if (!string.IsNullOrEmpty(dto.ProductName))
            {
                this.txtProductName.Text = dto.ProductName;
            }
            else
            {
                this.txtProductName.Text = string.Empty;
            }
            if (!string.IsNullOrEmpty(dto.ShopCategory))
            {
                AppUtil.SelectCobItem(this.cmbShopCategory, dto.ShopCategory);
            }
            else
            {
                AppUtil.SelectCobItem(this.cmbShopCategory, "全部");
            }
            if (!string.IsNullOrEmpty(dto.IsRecommend))
            {
                AppUtil.SelectCobItem(this.cmbRecommend, dto.IsRecommend);
            }
            else
            {
                AppUtil.SelectCobItem(this.cmbRecommend, "全部");
            }
            if (!string.IsNullOrEmpty(dto.ProductStatus))
            {
                AppUtil.SelectCobItem(this.cmbProductStatus, dto.ProductStatus);
            }
            else
            {
                AppUtil.SelectCobItem(this.cmbProductStatus, "全部");
            }
            if (!string.IsNullOrEmpty(dto.StartTime))
            {
                // Parsed with Convert.ToDateTime, so the string must be in a format the current
                // culture accepts, such as the short date written by GetConditions.
                this.dtpStartTime.Value = Convert.ToDateTime(dto.StartTime);
                this.dtpStartTime.Checked = true;
            }
            else
            {
                this.dtpStartTime.Value = DateTime.Now;
                this.dtpStartTime.Checked = false;
            }
            if (!string.IsNullOrEmpty(dto.EndTime))
            {
                this.dtpEndTime.Value = Convert.ToDateTime(dto.EndTime);
                this.dtpEndTime.Checked = true;
            }
            else
            {
                this.dtpEndTime.Value = DateTime.Now;
                this.dtpEndTime.Checked = false;
            }

            // Every control except labels follows the enabled flag, including the buttons and the
            // shop selector, so false yields a read-only view of the conditions.
            foreach (Control item in this.Controls)
            {
                if (item is Controls.MyLabel)
                {
                    continue;
                }
                item.Enabled = enabled;
            }

            ////商品状态选中仓库中的商品，待你处理的违规商品，全部状态时，橱窗推荐不可用
            if (((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() == "仓库中的商品" || ((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() == "待你处理的违规商品" || ((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() == "全部")
            {
                // This runs after the loop and overrides it, so recommendation stays locked for
                // warehouse, violation or all statuses even when enabled is true.
                cmbRecommend.Enabled = false;
            }
            else
            {
                cmbRecommend.Enabled = true;
            }
        }
        #endregion

        #endregion



        #endregion




        #region 页面常规操作

        #region 下载

        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Nothing is built or saved unless the date range passes validation.
            if (ValidationCondiction())
            {
                try
                {
                    //任务集合
                    IList<DownloadTaskDTO> taskList = new List<DownloadTaskDTO>();
                    //获得条件
                    DownloadTaskDTO task = GetConditions();
                    // A list holding one task is passed to SaveDownLoadTask.
                    if (task != null)
                    {
                        taskList.Add(task);
                        //更新下载任务
                        downloadTaskController.SaveDownLoadTask(taskList);
                        // OK is set only after the save returns without throwing, so the caller
                        // sees OK only for a saved task.
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from building the conditions or from saving is logged by its
                    // message. A notice is then shown, and the dialog closes with No.
                    ExceptionLog.WriteLog(ex.Message);
                    System.Windows.Forms.MessageBox.Show("创建下载任务失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    DialogResult = DialogResult.No;
                    this.Close();
                }

            }
        }
        #endregion

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {

            // Cancel returns the same No result as a failed save, so the caller cannot tell the
            // two apart from DialogResult alone.
            DialogResult = DialogResult.No;
            this.Close();
        }

        #endregion


    }
}
