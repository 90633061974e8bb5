/*
 * Product download condition panel. It fills the recommend, shop category and product status combo
 * boxes from DownloadProductController tables and keeps them consistent through change handlers.
 * It then turns the selections into a DownloadTaskDTO of type PRODUCT. Binding runs at
 * construction and again on every ShopSelectedChange, so shopId and sysId follow the current shop.
 * DisplayCondition pushes a saved DownloadProductDTO back into the controls and enables or
 * disables them. The Up-key flag shared by the category handlers decides which way a selected
 * parent category is skipped.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using NetShopEngine;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;

namespace NetShop.Client
{
    public partial class ProductConditionUCL : BaseConditionUCL
    {
        /// <summary>
        /// Supplies the data tables for all three combo boxes.
        /// </summary>
        private DownloadProductController presenter = null;
        /// <summary>
        /// Both DTOs are replaced with new objects on each GetConditions call, so a task returned
        /// earlier is not changed by later calls.
        /// </summary>
        private DownloadTaskDTO taskdto = null;
        private DownloadProductDTO dto = null;
        private int sysId;
        private int shopId;
        /// <summary>
        /// Holds the recommend table from the latest Initial call.
        /// </summary>
        private DataTable dt;

        /// <summary>
        /// Set by the Up key in the category box. Cleared by other keys, mouse clicks and the end
        /// of each category selection change. While true, a selected parent category is skipped
        /// upward instead of downward.
        /// </summary>
        private bool isPressUp = false;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sysId">系统ID</param>
        public ProductConditionUCL(int shopId,int sysId)
        {
            InitializeComponent();
            presenter = new DownloadProductController();
            InitialIsDownHistroy();
            Initial(shopId, sysId);
        }        

        private void Initial(int shopId, int sysId)
        {
            DataTable dtShopCategory = null;
            DataTable dtProductStatus = null;
            // sysId is stored before the category box is bound, because binding can raise the
            // category SelectedIndexChanged handler, which reads sysId.
            this.shopId = shopId;
            this.sysId = sysId;

            // Recommend is bound before product status because the status handler, which binding
            // can raise, selects items in the recommend box.
            dt = presenter.OnInitialRecommend();
            InitialRecommend(dt);

            dtShopCategory = presenter.OnInitialShopCategory(shopId);
            InitialShopCategory(dtShopCategory);

            dtProductStatus = presenter.OnInitialProductStatus(sysId);
            InitialProductStatus(dtProductStatus);
        }

        private void cmbProductStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            //根据商品状态设置控件状态
            if (((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() != "出售中的商品" && ((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() != "全部")
            {
                // Recommend only applies to goods on sale or to the 全部 entry, so any other status
                // resets recommend to 全部 and locks it.
                AppUtil.SelectCobItem(cmbRecommend, "全部");
                cmbRecommend.Enabled = false;
            }
            else
            {
                cmbRecommend.Enabled = true;
            }

            if (((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() == "出售中的商品" || ((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() == "全部")
            {
                // The delist date range works the other way round: it is cleared and locked for
                // those two entries and editable for every other status.
                dtpStartTime.Checked = false;
                dtpEndTime.Checked = false;
                dtpStartTime.Enabled = false;
                dtpEndTime.Enabled = false;
            }
            else
            {
                dtpStartTime.Enabled = true;
                dtpEndTime.Enabled = true;
            }
        }

        /// <summary>
        /// A parent category cannot stay selected. An item counts as a parent when any item's
        /// parentId equals its id. For any sysId but Youa the selection moves one step: up after an
        /// Up key unless already at index 0, otherwise down. Setting SelectedIndex raises this
        /// handler again, so the move repeats until it lands on a leaf. For example, with parents
        /// at indexes 3 and 4 and a leaf at 5, reaching 3 by the Down key ends at 5.
        /// </summary>
        private void cmbShopCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selCode = Convert.ToInt32(((DataRowView)cmbShopCategory.SelectedItem)["id"]);
            bool hasChildren = false;

            //如果选中的为分类节点
            foreach (DataRowView drv in cmbShopCategory.Items)
            {
                //父分类ID
                int parentKey = Convert.ToInt32(drv["parentId"]);

                //指定ParentKey
                if (parentKey == selCode)
                {
                    hasChildren = true;
                    break;
                }
            }

            if (hasChildren)
            {
                if (sysId != (int)SysInfoEnum.Youa)
                {
                    if (isPressUp && cmbShopCategory.SelectedIndex > 0)
                    {
                        cmbShopCategory.SelectedIndex = cmbShopCategory.SelectedIndex - 1;
                    }
                    else
                    {
                        // Cleared before moving down so that the nested call also keeps going
                        // down.
                        isPressUp = false;
                        cmbShopCategory.SelectedIndex = cmbShopCategory.SelectedIndex + 1;
                    }
                }
            }           
            // Reset after every change, so the next skip goes down unless Up is pressed again.
            isPressUp = false;
        }

        private void cmbShopCategory_KeyDown(object sender, KeyEventArgs e)
        {
            // 用户按下 KEY_UP 方向键，鼠标选择上移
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
            isPressUp = false;
        }


        private void cmbShopCategory_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        /// <summary>
        /// Only the fields the user narrowed are filled: a blank name, the 全部 entries and unchecked
        /// pickers leave their DTO fields unset. Dates are written with ToShortDateString, so they
        /// follow the current culture's short date format.
        /// </summary>
        public override DownloadTaskDTO GetConditions()
        {
            taskdto = new DownloadTaskDTO();
            dto = new DownloadProductDTO();


            if (!string.IsNullOrEmpty(txtProductName.Text.Trim()))
            {
                dto.ProductName = txtProductName.Text.Trim();
            }

            if (((DataRowView)cmbShopCategory.SelectedItem)["SortName"].ToString() != "全部")
            {
                // A NONE key is sent as category 0, and the display text is stored next to the
                // key.
                if (cmbShopCategory.SelectedValue.ToString() == "NONE")
                {
                    dto.ShopCategory = "0";
                }
                else
                {
                    dto.ShopCategory = cmbShopCategory.SelectedValue.ToString();
                }
                dto.ShopCategoryText = cmbShopCategory.Text;
            }
            if (((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() != "全部")
            {
                dto.ProductStatus = cmbProductStatus.SelectedValue.ToString();
                dto.ProductStatusText = cmbProductStatus.Text;
            }

            if (((DataRowView)cmbRecommend.SelectedItem)["EnumItemName"].ToString() != "全部")
            {
                dto.IsRecommend = cmbRecommend.SelectedValue.ToString();
                dto.IsRecommendText = cmbRecommend.Text;
            }

            if (dtpStartTime.Checked)
            {
                dto.StartTime = dtpStartTime.Value.ToShortDateString();
            }

            if (dtpEndTime.Checked)
            {
                dto.EndTime = dtpEndTime.Value.ToShortDateString();

            }

            // The flag is only written when checked; an unchecked box leaves the DTO default.
            if (chkChangePrdState.Checked)
            {
                dto.ISChangePrdState = chkChangePrdState.Checked;
            }
            taskdto.DownloadType = ContentTypeEnum.PRODUCT;
            taskdto.DownloadProductDTO = dto;
            return taskdto;
        }

        //增加 子模块只接受StoreChange事件的处理方法
        public override void ShopSelectedChange(int shopId, int sysId)
        {
            // Rebinds all three combo boxes for the new shop and system.
            Initial(shopId, sysId);
        }

        //检测

        public override bool ValidationCondiction()
        {
            // The check only applies when both pickers are checked. Equal dates pass, and a
            // failure shows a message before returning false.
            if (dtpStartTime.Checked && dtpEndTime.Checked)
            {
                if (dtpStartTime.Value > dtpEndTime.Value)
                {
                    MessageBox.Show("结束时间应该大于起始时间！");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 显示下载任务条件
        /// </summary>
        /// <param name="taskDTO">下载任务条件DTO</param>
        public override void DisplayCondition(DownloadTaskDTO taskDTO, bool enabled)
        {
            InitialDisplayCondition(taskDTO.DownloadProductDTO, enabled);
        }




        public void InitialIsDownHistroy()
        {
        }

        /// <summary>
        /// 绑定商品分类
        /// </summary>
        /// <param name="dtShopCategory">商品分类结果集</param>
        public void InitialShopCategory(DataTable dtShopCategory)
        {
            // Values sent by GetConditions come from KeyInShop, while the parent check reads the
            // id and parentId columns.
            cmbShopCategory.DataSource = dtShopCategory;
            cmbShopCategory.DisplayMember = "SortName";
            cmbShopCategory.ValueMember = "KeyInShop";
        }

        /// <summary>
        /// 绑定商品状态
        /// </summary>
        /// <param name="dtProductStatus">商品状态数据集</param>
        public void InitialProductStatus(DataTable dtProductStatus)
        {
            cmbProductStatus.DataSource = dtProductStatus;
            cmbProductStatus.DisplayMember = "EnumItemName";
            cmbProductStatus.ValueMember = "Value";
        }

        /// <summary>
        /// 绑定橱窗推荐
        /// </summary>
        /// <param name="dtRecommend">橱窗推荐数据集</param>
        public void InitialRecommend(DataTable dtRecommend)
        {
            cmbRecommend.DataSource = dtRecommend;
            cmbRecommend.DisplayMember = "EnumItemName";
            cmbRecommend.ValueMember = "Value";
        }

        /// <summary>
        /// Empty DTO fields map back to the 全部 entries, a blank name and unchecked pickers,
        /// mirroring what GetConditions leaves unset. Selecting a status and setting the checkbox
        /// each raise their own handlers.
        /// </summary>
        public void InitialDisplayCondition(DownloadProductDTO dto, bool enabled)
        {
            if (!string.IsNullOrEmpty(dto.ProductName))
            {
                txtProductName.Text = dto.ProductName;
            }
            else
            {
                txtProductName.Text = string.Empty;
            }

            if (!string.IsNullOrEmpty(dto.ShopCategory))
            {
                AppUtil.SelectCobItem(cmbShopCategory, dto.ShopCategory);
            }
            else
            {
                AppUtil.SelectCobItem(cmbShopCategory, "全部");
            }

            if (!string.IsNullOrEmpty(dto.IsRecommend))
            {
                AppUtil.SelectCobItem(cmbRecommend, dto.IsRecommend);
            }
            else
            {
                AppUtil.SelectCobItem(cmbRecommend, "全部");
            }

            if (!string.IsNullOrEmpty(dto.ProductStatus))
            {
                AppUtil.SelectCobItem(cmbProductStatus, dto.ProductStatus);
            }
            else
            {
                AppUtil.SelectCobItem(cmbProductStatus, "全部");
            }

            if (!string.IsNullOrEmpty(dto.StartTime))
            {
                // Convert.ToDateTime parses with the current culture, the same culture whose short
                // date format GetConditions used.
                dtpStartTime.Value = Convert.ToDateTime(dto.StartTime);
                dtpStartTime.Checked = true;
            }
            else
            {
                // An unset date shows today but stays unchecked, so it adds no condition.
                dtpStartTime.Value = DateTime.Now;
                dtpStartTime.Checked = false;


            }

            if (!string.IsNullOrEmpty(dto.EndTime))
            {
                dtpEndTime.Value = Convert.ToDateTime(dto.EndTime);
                dtpEndTime.Checked = true;
            }
            else
            {
                dtpEndTime.Value = DateTime.Now;
                dtpEndTime.Checked = false;

            }


            chkChangePrdState.Checked = dto.ISChangePrdState == true;

            // This loop runs after the checkbox handler, so its Enabled values replace the ones
            // that handler set. The name box's ReadOnly state from that handler stays as it was.
            foreach (Control con in this.Controls)
            {
                if (!(con is NetShop.Controls.MyLabel))
                {
                    con.Enabled = enabled;
                    continue;
                }
            }

            // Recommend is locked again for statuses other than on-sale and 全部, since the loop
            // above has just enabled it.
            if (((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() != "出售中的商品"
                && ((DataRowView)cmbProductStatus.SelectedItem)["EnumItemName"].ToString() != "全部")
                cmbRecommend.Enabled = false;
            else
                cmbRecommend.Enabled = enabled;
        }

        /// <summary>
        /// Checking this box locks every other filter. Unchecking it unlocks them all, including
        /// recommend and the date pickers, whatever status is selected.
        /// </summary>
        private void chkChangePrdState_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChangePrdState.Checked)
            {
                 {
                     cmbProductStatus.Enabled = false;
                     cmbShopCategory.Enabled = false;
                     cmbRecommend.Enabled = false;
                     dtpStartTime.Enabled = false;
                     dtpEndTime.Enabled = false;
                     txtProductName.ReadOnly = true;
                 }
            }
            else
            {
                {

                    cmbProductStatus.Enabled = true;
                    cmbShopCategory.Enabled = true;
                    cmbRecommend.Enabled = true;
                    dtpStartTime.Enabled = true;
                    dtpEndTime.Enabled = true;
                    txtProductName.ReadOnly = false;
                }
            }
        }
    }
}
