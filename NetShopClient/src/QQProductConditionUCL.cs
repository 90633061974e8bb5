/*
 * Holds the product download filter used for ObdeVio shops: category and status drop-downs plus
 * name, SPU and SKU text boxes. The constructor and ShopSelectedChange bind the status list and
 * the shop's category list. GetConditions reads the controls into a product download task.
 * DisplayCondition and InitialDisplayCondition write a saved task back into the controls and set
 * whether they can be edited. Choosing a specific category forces the status to the 全部 (all) entry
 * and disables it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// QQ商品下载条件
    /// </summary>
    public partial class QQProductConditionUCL : BaseConditionUCL
    {
        private int sysId = 0; //平台ID
        private int shopId = 0; //网店ID
        private DownloadProductController presenter = null;
        /// <summary>
        /// Rebuilt on every GetConditions call; the task that method returns is this same object.
        /// </summary>
        private DownloadTaskDTO taskdto = null;
        private DownloadProductDTO dto = null;
        public QQProductConditionUCL(int shopId, int sysId)
        {
            InitializeComponent();
            this.shopId = shopId;
            this.sysId = sysId;

            // The controller must exist before InitCacategory runs. Status is bound before
            // categories because binding the category list can raise
            // cmbShopSort_SelectedIndexChanged, which selects an item in the status box.
            controller = new ObdeVioChooseShopSortController();
            InitStockState();
            InitCacategory();


        }
        private ObdeVioChooseShopSortController controller;

        /// <summary>
        /// If the controller returns null, the category box keeps its previous binding. Otherwise a
        /// 全部 entry whose value is also 全部 comes first, followed by each row's Sortname as the text
        /// and keys as the value.
        /// </summary>
        private void InitCacategory()
        {
            IList<DataUtil.Entity> listBean = controller.GetQQPrecedenceList(shopId);

            if (listBean != null)
            {
                List<Bean> beans = new List<Bean>();

                beans.Add(new Bean("全部", "全部"));
                foreach (var item in listBean)
                {
                    beans.Add(new Bean(item.GetString("Sortname"), item.GetString("keys")));
                }

                if (beans != null && beans.Count > 0)
                {
                    this.cmbShopSort.DataSource = beans;
                    this.cmbShopSort.DisplayMember = "Name";
                    this.cmbShopSort.ValueMember = "Value";
                }
            }
        }

        /// <summary>
        /// Each status uses the same string for its text and its value, so GetConditions can
        /// compare the value directly with 全部.
        /// </summary>
        private void InitStockState()
        {
            IList<Bean> beans = new List<Bean>();
            beans.Add(new Bean("全部", "全部"));
            beans.Add(new Bean("在售", "在售"));
            beans.Add(new Bean("售完", "售完"));
            beans.Add(new Bean("存货", "存货"));
            beans.Add(new Bean("强制停售", "强制停售"));

            this.cmbProductStatus.DataSource = beans;
            this.cmbProductStatus.DisplayMember = "Name";
            this.cmbProductStatus.ValueMember = "Value";

        }

        /// <summary>
        /// Needs an item selected in both drop-downs, since SelectedValue.ToString() is called with
        /// no null check. A blank text box leaves its DTO field unset.
        /// </summary>
        public override DownloadTaskDTO GetConditions()
        {
            //准备下载任务对象和下载商品对象
            taskdto = new DownloadTaskDTO();
            dto = new DownloadProductDTO();

            if (!string.IsNullOrEmpty(this.txtProductName.Text.Trim()))
            {
                dto.ProductName = this.txtProductName.Text.Trim();
            }

            if (!string.IsNullOrEmpty(this.txtSkuid.Text.Trim()))
            {
                dto.SkuId = this.txtSkuid.Text.Trim();
            }

            if (!string.IsNullOrEmpty(this.txtSpuid.Text.Trim()))
            {
                dto.SpuId = this.txtSpuid.Text.Trim();
            }

            if (!string.IsNullOrEmpty(this.txtProductName.Text.Trim()))
            {
                dto.ProductName = this.txtProductName.Text.Trim();
            }

            // Only emptiness is tested here, so selecting the 全部 category still sends ShopSortId
            // 全部 with its display text. The status box below handles 全部 differently.
            if (!string.IsNullOrEmpty(this.cmbShopSort.SelectedValue.ToString()))
            {
                dto.ShopSortId = this.cmbShopSort.SelectedValue.ToString();
                dto.ShopSortName = this.cmbShopSort.Text;
            }

            // Example: status 在售 sets ProductStatus to 在售, while 全部 leaves it unset, meaning no
            // status filter.
            if (this.cmbProductStatus.SelectedValue.ToString() != "全部"
                && !string.IsNullOrEmpty(this.cmbProductStatus.SelectedValue.ToString()))
            {
                dto.ProductStatus = this.cmbProductStatus.SelectedValue.ToString();
                dto.ProductStatusText = this.cmbProductStatus.Text;
            }

            taskdto.DownloadType = ContentTypeEnum.Product;
            taskdto.DownloadProductDTO = dto;

            return taskdto;
        }

        /// <summary>
        /// Stores the given shop and platform, then reloads both lists for that shop.
        /// </summary>
        public override void ShopSelectedChange(int shopId, int sysId)
        {
            this.shopId = shopId;
            this.sysId = sysId;
            InitStockState();
            InitCacategory();
        }

        /// <summary>
        /// Assumes taskDTO carries a non-null DownloadProductDTO.
        /// </summary>
        public override void DisplayCondition(DownloadTaskDTO taskDTO, bool enabled)
        {
            InitialDisplayCondition(taskDTO.DownloadProductDTO, enabled);
        }

        public void InitialDisplayCondition(DownloadProductDTO dto, bool enabled)
        {
            // Empty values clear each box or select 全部, so nothing from an earlier task stays on
            // screen.
            if (!string.IsNullOrEmpty(dto.ProductName))
            {
                this.txtProductName.Text = dto.ProductName;
            }
            else
            {
                this.txtProductName.Text = string.Empty;
            }


            if (!string.IsNullOrEmpty(dto.SkuId))
            {
                this.txtSkuid.Text = dto.SkuId;
            }
            else
            {
                this.txtSkuid.Text = string.Empty;
            }

            if (!string.IsNullOrEmpty(dto.SpuId))
            {
                this.txtSpuid.Text = dto.SpuId;
            }
            else
            {
                this.txtSpuid.Text = string.Empty;
            }

            // Selecting a category here can raise cmbShopSort_SelectedIndexChanged. That handler
            // resets and disables the status box before the status selection below is applied.
            if (!string.IsNullOrEmpty(dto.ShopSortId))
            {
                AppUtil.SelectCobItem(this.cmbShopSort, dto.ShopSortId);

            }
            else
            {
                AppUtil.SelectCobItem(this.cmbShopSort, "全部");
            }

            if (!string.IsNullOrEmpty(dto.ProductStatus))
            {
                AppUtil.SelectCobItem(cmbProductStatus, dto.ProductStatus);
            }
            else
            {
                AppUtil.SelectCobItem(cmbProductStatus, "全部");
            }

            // Runs after the selections, so the enabled argument overrides the status-box state
            // set by the category handler. Labels are left as they are.
            foreach (Control ctrl in this.Controls)
            {
                if (!(ctrl is MyLabel))
                {
                    ctrl.Enabled = enabled;
                }
            }

            string aa = this.cmbProductStatus.SelectedItem.ToString();
        }

        /// <summary>
        /// Example: choosing a real category sets status to 全部 and locks it, so GetConditions sends
        /// no status filter. Choosing 全部 again unlocks the status box but keeps its current
        /// selection.
        /// </summary>
        private void cmbShopSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.cmbShopSort.SelectedValue.ToString())
                && this.cmbShopSort.SelectedValue.ToString() != "全部")
            {
                AppUtil.SelectCobItem(this.cmbProductStatus, "全部");
                this.cmbProductStatus.Enabled = false;
            }
            else
            {
                this.cmbProductStatus.Enabled = true;
            }
        }
    }
}
