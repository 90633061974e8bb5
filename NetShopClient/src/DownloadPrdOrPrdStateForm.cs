/*
 * Lets the user pick one of three ways to refresh a shop's products from the platform (state,
 * stock, or full details with filters), turns that choice into a DownloadTaskDTO and hands it to
 * DownloadTaskController for saving. The constructor fills the three filter combo boxes from
 * DownloadProductController, and Load then wires the state and stock radio buttons and checks the
 * state option, which collapses the form so the filter panel is hidden. In details mode,
 * GetConditions reads the filter controls and getCondictionType builds a readable task name from
 * them. After a successful save the form closes and asks the main UI to show the download task
 * manager. The category combo's key, mouse and selection handlers share isPressUp so that parent
 * categories are skipped in the direction the user is moving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class DownloadPrdOrPrdStateForm : Form
    {
        private int shopId;//店铺ID
        private int sysId;//平台ID
        private string shopName;//店铺名称
        /// <summary>
        /// Replaced with a new object on every OK click and again inside GetConditions, so it only
        /// holds the most recently built task.
        /// </summary>
        private DownloadTaskDTO taskDTO;
        /// <summary>
        /// Product-side options for the task in taskDTO; re-created together with it.
        /// </summary>
        private DownloadProductDTO dto;
        private DownloadTaskController downloadTaskController;
        private DownloadProductController downloadProductController;
        /// <summary>
        /// Each OK click appends one task here and nothing in this class removes entries, so a
        /// later click after a failed save passes every earlier task along with the new one.
        /// </summary>
        private IList<DownloadTaskDTO> listDTO = new List<DownloadTaskDTO>();
        /// <summary>
        /// Set by cmbShopCategory_KeyDown when Up is pressed, read by
        /// cmbShopCategory_SelectedIndexChanged to pick the skip direction, and cleared after each
        /// selection change or mouse click.
        /// </summary>
        private bool isPressUp = false;
        private MainUCL mainUCL = MainUCL.GetMainUCL();

        public DownloadPrdOrPrdStateForm(int shopId, int sysId, string shopName)
        {
            InitializeComponent();
            Icon = LoginOnLine.GetIcon();
            this.shopId = shopId;
            this.sysId = sysId;
            this.shopName = shopName;
            downloadTaskController = new DownloadTaskController();
            downloadProductController = new DownloadProductController();
            // Runs after InitializeComponent because it binds data to the combo boxes that
            // InitializeComponent creates.
            Initial();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Exception ex = null ;
            // Only one branch runs, chosen by the checked radio button; if none is checked nothing
            // is added, but the save below still runs with the current list.
            if (radBtnPrdState.Checked)
            {
                label1.Text = "把网上商品的状态更新到本地，你也可用通过新建下载任务-商品-仅下载商品状态实现此操作";
                taskDTO = new DownloadTaskDTO();
                dto = new DownloadProductDTO();
                // The ISChangePrdState flag alone marks this as a state-only task; no product
                // filters are set.
                dto.ISChangePrdState = true;
                taskDTO.DownloadProductDTO = dto;
                taskDTO.DownloadShopID = shopId;
                taskDTO.DownloadShopName = shopName;
                taskDTO.DownloadShopSysID = sysId;
                taskDTO.DownloadName = "下载商品状态";
                taskDTO.DownloadType = ContentTypeEnum.Product;
                listDTO.Add(taskDTO);
            }
            else if (radBtnPrdStock.Checked)
            {
                label1.Text = "把网上商品的库存更新到本地";
                taskDTO = new DownloadTaskDTO();
                dto = new DownloadProductDTO();
                // Same shape as the state task, but marked with ISChangePrdStock instead.
                dto.ISChangePrdStock = true;
                taskDTO.DownloadProductDTO = dto;
                taskDTO.DownloadShopID = shopId;
                taskDTO.DownloadShopName = shopName;
                taskDTO.DownloadShopSysID = sysId;
                taskDTO.DownloadName = "下载商品库存";
                taskDTO.DownloadType = ContentTypeEnum.Product;
                listDTO.Add(taskDTO);
            }
            else if (radBtnPrd.Checked)
            {
                label1.Text = "把网上商品详情更新到本地，你也可用通过新建下载任务-商品-下载全部来实现此操作";
                // GetConditions builds the filters and the task name; the shop identity fields are
                // filled in here after it returns.
                taskDTO = GetConditions();
                taskDTO.DownloadShopID = shopId;
                taskDTO.DownloadShopName = shopName;
                taskDTO.DownloadShopSysID = sysId;
                listDTO.Add(taskDTO);
            }
            // A null return means the save succeeded; otherwise the form stays open with its
            // current choices.
            ex = downloadTaskController.SaveDownLoadTask(listDTO);
            if(ex == null)
            {
                // The form is closed before the main UI is told to select the download task
                // manager node.
                this.Close();
                NodeInfoDTO nodedto = new NodeInfoDTO();
                nodedto.ShopOptType = NodeShopOptTypeEnum.ShowDownloadTaskMgr;
                mainUCL.ManualSelectTab(nodedto);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared by the state and stock radio buttons (wired in Load), so it runs for both the
        /// button being unchecked and the one being checked. While either of them is checked the
        /// filter panel is hidden and the form shrinks to 571x233; when neither is, the details
        /// option is checked and the designer's full layout is restored.
        /// </summary>
        private void radBtnPrdState_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnPrdState.Checked || radBtnPrdStock.Checked)
            {
                label1.Text = "把网上商品的状态更新到本地，你也可用通过新建下载任务-商品-仅下载商品状态实现此操作";
                this.pnlPro.Visible = false;
                this.Size = new Size(571, 233);
                this.myGroupBox1.Size = new Size(520, 90);
                this.label1.Location = new Point(18, 108);
                this.label4.Location = new Point(18, 128);
                this.btnOK.Location = new Point(382, 164);
                this.btnCancel.Location = new Point(464, 164);
            }
            else
            {
                label1.Text = "把网上商品详情更新到本地，你也可用通过新建下载任务-商品-下载全部来实现此操作";
                this.pnlPro.Visible = true;
                this.Size = new Size(571, 430);
                this.myGroupBox1.Size = new Size(520, 247);
                this.label1.Location = new Point(18, 265);
                this.label4.Location = new Point(18, 291);
                this.btnOK.Location = new Point(377, 339);
                this.btnCancel.Location = new Point(459, 339);
            }
        }

        /// <summary>
        /// Expands the form for details mode; its sizes and positions differ slightly from the full
        /// layout set in radBtnPrdState_CheckedChanged.
        /// </summary>
        private void radBtnPrd_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnPrd.Checked)
            {
                label1.Text = "把网上商品详情更新到本地，你也可用通过新建下载任务-商品-下载全部来实现此操作";
                this.pnlPro.Visible = true;
                this.Size = new Size(568, 404);
                this.myGroupBox1.Size = new Size(520, 238);
                this.label1.Location = new Point(18, 253);
                this.label4.Location = new Point(18, 279);
                this.btnOK.Location = new Point(377, 327);
                this.btnCancel.Location = new Point(459, 327);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initial()
        {
            DataTable dtRecommend = null;
            DataTable dtShopCategory = null;
            DataTable dtProductStatus = null;
            // Recommend options are bound first, so cmbRecommend already has items before the
            // status combo's selection logic selects "全部" in it.
            dtRecommend = downloadProductController.OnInitialRecommend();
            InitialRecommend(dtRecommend);
            // Categories depend on the shop, while product statuses below depend on the platform
            // ID.
            dtShopCategory = downloadProductController.OnInitialShopCategory(shopId);
            InitialShopCategory(dtShopCategory);
            dtProductStatus = downloadProductController.OnInitialProductStatus(sysId);
            InitialProductStatus(dtProductStatus);
        }

        /// <summary>
        /// 商品状态选中时事件
        /// </summary>
        private void cmbProductStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Decides by the displayed EnumItemName text: the recommend filter is usable only for
            // the on-sale status or "全部"; any other status forces it back to "全部" and disables it.
            if (((DataRowView)(this.cmbProductStatus.SelectedItem))["EnumItemName"].ToString() != "出售中的商品" &&
                ((DataRowView)(this.cmbProductStatus.SelectedItem))["EnumItemName"].ToString() != "全部")
            {
                AppUtil.SelectCobItem(cmbRecommend, "全部");
                this.cmbRecommend.Enabled = false;
            }
            else
            {
                this.cmbRecommend.Enabled = true;
            }

            // The opposite rule for dates: for on-sale or "全部" the date pickers are unchecked as
            // well as disabled, so GetConditions sends no start or end time.
            if (((DataRowView)(this.cmbProductStatus.SelectedItem))["EnumItemName"].ToString() == "出售中的商品" ||
                ((DataRowView)(this.cmbProductStatus.SelectedItem))["EnumItemName"].ToString() == "全部")
            {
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
        /// 自定义分类选中事件
        /// 当选择的父类时自动定位到下一个子类；
        /// </summary>
        private void cmbShopCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected row's id; a row counts as a parent when any item in the list has it as
            // its parentId.
            int parentId = Convert.ToInt32(((DataRowView)(this.cmbShopCategory.SelectedItem))["id"]);
            bool isParent = false;

            foreach (DataRowView dr in this.cmbShopCategory.Items)
            {
                if (Convert.ToInt32(dr["parentId"]) == parentId)
                {
                    isParent = true;
                    break;
                }
            }

            // Parents are skipped on every platform except Youa by moving one row up after an Up
            // key, otherwise one row down. Setting SelectedIndex re-enters this handler, and
            // isPressUp is only cleared after that inner call returns, so a run of parent rows is
            // skipped in the same direction. Example: with ParentA (id 5) followed by ChildA1
            // (parentId 5), clicking ParentA selects ChildA1.
            if (isParent && sysId != (int)SysInfoEnum.Youa)
            {
                if (isPressUp == true)
                {
                    this.cmbShopCategory.SelectedIndex = this.cmbShopCategory.SelectedIndex - 1;
                }
                else
                {
                    this.cmbShopCategory.SelectedIndex = this.cmbShopCategory.SelectedIndex + 1;
                }
            }

            isPressUp = false;

        }

        private void cmbShopCategory_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Up sets the flag; any other key clears it, so later moves default to downward.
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
            // A mouse pick always skips parents downward.
            isPressUp = false;
        }
        #region Privare Method

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns></returns>
        private DownloadTaskDTO GetConditions()
        {
            // Builds a fresh task whose filters are recorded only for fields the user narrowed; a
            // "全部" choice leaves that filter empty.
            taskDTO = new DownloadTaskDTO();
            dto = new DownloadProductDTO();
            if (!string.IsNullOrEmpty(this.txtProductName.Text.Trim()))
            {
                dto.ProductName = this.txtProductName.Text.Trim();
            }
            if (((DataRowView)(this.cmbShopCategory.SelectedItem))["SortName"].ToString() != "全部")
            {
                // The category value "NONE" is sent as "0"; any other KeyInShop value is sent as
                // it stands, together with the displayed text for the task name.
                if (this.cmbShopCategory.SelectedValue.ToString() == "NONE")
                {
                    dto.ShopCategory = "0";
                }
                else
                {
                    dto.ShopCategory = this.cmbShopCategory.SelectedValue.ToString();
                }
                dto.ShopCategoryText = this.cmbShopCategory.Text;
            }

            if (((DataRowView)(this.cmbProductStatus.SelectedItem))["EnumItemName"].ToString() != "全部")
            {
                dto.ProductStatus = this.cmbProductStatus.SelectedValue.ToString();
                dto.ProductStatusText = this.cmbProductStatus.Text;
            }
            if (((DataRowView)(this.cmbRecommend.SelectedItem))["EnumItemName"].ToString() != "全部")
            {
                dto.IsRecommend = this.cmbRecommend.SelectedValue.ToString();
                dto.IsRecommendText = this.cmbRecommend.Text;
            }
            if (this.dtpStartTime.Checked)
            {
                // Dates are sent as short date strings, so their format follows the current
                // culture and the time of day is dropped.
                dto.StartTime = this.dtpStartTime.Value.ToShortDateString();
            }
            if (this.dtpEndTime.Checked)
            {
                dto.EndTime = this.dtpEndTime.Value.ToShortDateString();
            }

            taskDTO.DownloadType = ContentTypeEnum.Product;
            taskDTO.DownloadProductDTO = dto;
            // The task name is computed from the finished filter object, so it must be set after
            // all filter fields.
            taskDTO.DownloadName = getCondictionType(taskDTO);
            return taskDTO;
        }

        /// <summary>
        /// 计算下载条件
        /// </summary>
        /// <param name="taskDTO"></param>
        /// <returns></returns>
        private string getCondictionType(DownloadTaskDTO taskDTO)
        {
            // Joins the filter parts with "， " in a fixed order: name, start time, end time,
            // category, status, recommend. Example: name "T" and status text "S" give "商品名称：T， S";
            // with no filters the result is "下载所有商品".
            string value = string.Empty;

            if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.ProductName))
            {
                value = "商品名称：" + taskDTO.DownloadProductDTO.ProductName;
            }

            // The start date is shown from 00:00 of that day.
            if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.StartTime))
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "开始时间：" + taskDTO.DownloadProductDTO.StartTime + " 00:00";
                }
                else
                {
                    value = value + "， 开始时间：" + taskDTO.DownloadProductDTO.StartTime + " 00:00";
                }
            }

            if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.EndTime))
            {
                // The end time appears in the name only for Taobao, Ralsavel, Pinju and Amazon;
                // for other platforms it is left out.
                if (taskDTO.DownloadShopSysID == (int)SysInfoEnum.Taobao || taskDTO.DownloadShopSysID == (int)SysInfoEnum.Ralsavel ||
                    taskDTO.DownloadShopSysID == (int)SysInfoEnum.Pinju)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "结束时间：" + taskDTO.DownloadProductDTO.EndTime + " 23:59";
                    }
                    else
                    {
                        value = value + "， 结束时间：" + taskDTO.DownloadProductDTO.EndTime + " 23:59";
                    }
                }
                else if (taskDTO.DownloadShopSysID == (int)SysInfoEnum.Amazon)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        DateTime dt = Convert.ToDateTime(taskDTO.DownloadProductDTO.EndTime);
                        // For Amazon, an end date equal to today is shown as the current time to
                        // the minute instead of 23:59.
                        if (dt.Date == DateTime.Now.Date)
                        {
                            value = "结束时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                        }
                        else
                        {
                            value = "结束时间：" + taskDTO.DownloadProductDTO.EndTime + " 23:59";
                        }
                    }
                    else
                    {
                        DateTime dt = Convert.ToDateTime(taskDTO.DownloadProductDTO.EndTime);
                        if (dt.Date == DateTime.Now.Date)
                        {
                            value = value + "， 结束时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                        }
                        else
                        {
                            value = value + "， 结束时间：" + taskDTO.DownloadProductDTO.EndTime + " 23:59";
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.ShopCategoryText))
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = taskDTO.DownloadProductDTO.ShopCategoryText;
                }
                else
                {
                    value = value + "， " + taskDTO.DownloadProductDTO.ShopCategoryText;
                }
            }

            if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.ProductStatusText))
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = taskDTO.DownloadProductDTO.ProductStatusText;
                }
                else
                {
                    value = value + "， " + taskDTO.DownloadProductDTO.ProductStatusText;
                }
            }

            if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.IsRecommendText))
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = taskDTO.DownloadProductDTO.IsRecommendText;
                }
                else
                {
                    value = value + "， " + taskDTO.DownloadProductDTO.IsRecommendText;
                }
            }
            if (string.IsNullOrEmpty(value))
            {
                value = "下载所有商品";
            }
            return value;
        }

        /// <summary>
        /// 条件验证，若条件不合法则返回false
        /// </summary>
        /// <returns></returns>
        private bool ValidationCondiction()
        {
            // Only checked when both pickers are checked; the comparison uses the full Value,
            // including time of day, and shows a message before returning false.
            if (this.dtpStartTime.Checked && this.dtpEndTime.Checked)
            {
                if (this.dtpStartTime.Value > this.dtpEndTime.Value)
                {
                    MessageBox.Show("结束时间应该大于起始时间！");
                    return false;
                }
            }
            return true;
        }

        private void InitialIsDownHistroy()
        {
        }

        /// <summary>
        /// 自定义分类
        /// </summary>
        /// <param name="dtShopCategory"></param>
        private void InitialShopCategory(DataTable dtShopCategory)
        {
            // Besides SortName and KeyInShop bound here, the table must also provide id and
            // parentId columns, which the selection handler reads.
            this.cmbShopCategory.DataSource = dtShopCategory;
            this.cmbShopCategory.DisplayMember = "SortName";
            this.cmbShopCategory.ValueMember = "KeyInShop";
        }

        /// <summary>
        /// 商品状态
        /// </summary>
        /// <param name="dtProductStatus"></param>
        private void InitialProductStatus(DataTable dtProductStatus)
        {
            // GetConditions sends the Value column and compares EnumItemName against "全部", so the
            // table needs both.
            this.cmbProductStatus.DataSource = dtProductStatus;
            this.cmbProductStatus.DisplayMember = "EnumItemName";
            this.cmbProductStatus.ValueMember = "Value";
        }

        /// <summary>
        /// 橱窗推荐
        /// </summary>
        /// <param name="dtRecommend"></param>
        private void InitialRecommend(DataTable dtRecommend)
        {
            // Uses the same EnumItemName/Value columns as the status table.
            this.cmbRecommend.DataSource = dtRecommend;
            this.cmbRecommend.DisplayMember = "EnumItemName";
            this.cmbRecommend.ValueMember = "Value";
        }

        #endregion

        private void DownloadPrdOrPrdStateForm_Load(object sender, EventArgs e)
        {
            // Both radio buttons share one handler, which runs for each state change of either
            // button.
            this.radBtnPrdState.CheckedChanged += new EventHandler(radBtnPrdState_CheckedChanged);
            this.radBtnPrdStock.CheckedChanged += new EventHandler(radBtnPrdState_CheckedChanged);
            // Checking the state option here raises CheckedChanged through the handlers just
            // wired, so the form opens in its compact layout.
            this.radBtnPrdState.Checked = true;
        }

    }
}
