/*
 * Lets the user pick one product to associate with a main product. The constructor stores the main
 * product's shop, id and category, and fills the shop list, which also records the main shop's
 * platform. It then prefills the merchant code from the main product and runs a first search. Each
 * search lists candidate products minus those already associated, a cell click marks exactly one
 * row, and OK loads the marked product so the caller can read it through RelativeEntity after the
 * dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.OperateUtil;
using NetShop.Controls;
using NetShopEngine;
namespace NetShop.Client
{
    /// <summary>
    /// 新增商品关联
    /// </summary>
    public partial class AddProductAssociationForm : BaseDialog
    {
        /// <summary>
        /// 主商品所在网店ID
        /// </summary>
        private int shopId = 0;

        /// <summary>
        /// 主商品ID
        /// </summary>
        private int currentItemId = 0;

        /// <summary>
        /// 主商品分类ID
        /// </summary>
        private int currentSortId = 0;

        /// <summary>
        /// 关联网店平台
        /// </summary>
        private int currentsysid = 0;

        /// <summary>
        /// 是否选择了
        /// </summary>
        private bool hasChose = false;

        /// <summary>
        /// controller
        /// </summary>
        private ProductListController productListController;

        /// <summary>
        /// Products already associated with the main product, supplied by the caller; their ids are
        /// filtered out of every search result.
        /// </summary>
        private IList<Entity> oldRelativeEntities;

        /// <summary>
        /// Set by OK to the freshly loaded product of the checked row; stays null until then, and
        /// the caller reads it via RelativeEntity.
        /// </summary>
        private Entity relativeEntity;

        public AddProductAssociationForm(int shopId, int currentItemId, int sysSortId, IList<Entity> relativeEntities)
        {
            InitializeComponent();
            Icon = LoginOnLine.GetIcon();
            productListController = new ProductListController();
            this.shopId = shopId;
            this.currentItemId = currentItemId;
            this.currentSortId = sysSortId;
            this.oldRelativeEntities = relativeEntities;
            //绑定网店下拉框
            BindShop();
            //绑定商家编码
            BindCode();
            //绑定要添加的商品
            BindSearchList(DataConvert.ToInt(cmbShop.SelectedValue), txtProductName.Text.Trim(),txtCode.Text.Trim());
            // BindShop has already set currentsysid from the shop whose id equals shopId, which is
            // why it must run before the first search; an Amazon main shop relabels the code field
            // as seller SKU.
            if (currentsysid == (int)SysInfoEnum.Amazon)
            {
                lblCode.Text = "卖家SKU";
            }
        }

        /// <summary>
        /// 绑定网店
        /// </summary>
        private void BindShop()
        {
            BaseController controller = new BaseController();
            IList<Entity> shopList = controller.GetShopList();
            List<Bean> beansList = new List<Bean>();
            ImageList imageList = new ImageList();
            // The "全部" entry with value "0" comes first and gets the first image, so a
            // selectedValue of 0 means no single shop is chosen.
            beansList.Add(new Bean("全部", "0"));
            imageList.Images.Add(NetShop.Client.Properties.Resources.全部任务);
            foreach (Entity item in shopList)
            {
                if (item.GetInt("id") == shopId)
                {
                    // Besides building the list, the loop records the platform of the main
                    // product's shop; if no shop id matches, currentsysid stays 0.
                    currentsysid = item.GetInt("sysid");
                }
                int sysid = item.GetInt("sysid");
                if (sysid == (int)SysInfoEnum.Taobao)
                {
                    imageList.Images.Add(Properties.Resources.taobao_14);
                }
                else if (sysid == (int)SysInfoEnum.Ralsavel)
                {
                    imageList.Images.Add(Properties.Resources.ralsavel_14);
                }
                else if (sysid == (int)SysInfoEnum.Amazon)
                {
                    imageList.Images.Add(Properties.Resources.amazon);
                }
                else if (sysid == (int)SysInfoEnum.Pinju)
                {
                    imageList.Images.Add(NetShop.Client.Properties.Resources.品聚ICO);
                }
                imageList.ImageSize = new System.Drawing.Size(14, 14);
                Bean bean = new Bean(item.GetString("name"), item.GetString("id"));
                beansList.Add(bean);
            }
            // ValueMember makes SelectedValue the shop id string, which the callers convert with
            // DataConvert.ToInt.
            cmbShop.DataSource = beansList;
            cmbShop.DisplayMember = "name";
            cmbShop.ValueMember = "value";
            cmbShop.ImageList = imageList;
        }

        /// <summary>
        /// 查询要添加的关联商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            int selectShopid = DataConvert.ToInt(cmbShop.SelectedValue);
            string name = txtProductName.Text;
            string code = txtCode.Text.Trim();
            BindSearchList(selectShopid, name,code);
        }

        /// <summary>
        /// 绑定要添加的关联商品
        /// </summary>
        private void BindSearchList(int selectShopid,string name,string code)
        {
            // Clearing first makes each search replace the grid instead of appending to it.
            dvSearchList.Rows.Clear();
            IList<EntityCustom> searchList = productListController.SearchAssociatedPrds(currentItemId, currentSortId, currentsysid, shopId, selectShopid, name,code);
            IList<EntityCustom> checkRelativeList = new List<EntityCustom>();

            if (searchList != null && searchList.Count > 0)
            {
                foreach (EntityCustom item in searchList)
                {
                    // Matches are collected first and removed afterwards, because removing from
                    // searchList while the outer foreach enumerates it would break the
                    // enumeration. Example: results with ids 5, 7 and 9 and an existing
                    // association with id 7 leave rows for 5 and 9.
                    foreach(Entity e in oldRelativeEntities)
                    {
                        if(DataConvert.ToInt(item["id"])==DataConvert.ToInt(e["id"]))
                        {
                            checkRelativeList.Add(item);
                        }
                    }
                }

                foreach (EntityCustom o in checkRelativeList)
                {
                    searchList.Remove(o);
                }

                if (searchList.Count > 0)
                {
                    foreach (EntityCustom item in searchList)
                    {
                        int index = dvSearchList.Rows.Add();
                        DataGridViewRow r = dvSearchList.Rows[index];
                        r.Cells["id"].Value = item["id"];
                        r.Cells["name"].Value = item["name"];
                        r.Cells["shopSortNames"].Value = item["shopSortNames"];
                        // The shop name is looked up per row by the result's shopId; when no shop
                        // is found, the shop cell stays empty.
                        Entity shopEntity = productListController.GetShopEntityByShopId(item.GetInt("shopId"));
                        if (shopEntity != null)
                        {
                            r.Cells["shop"].Value = shopEntity.GetString("name");
                        }
                        // The row keeps its source entity in Tag, which OK reads back to find the
                        // chosen id.
                        r.Tag = item;
                    }
                    // ClearSelection leaves no row highlighted, so nothing looks chosen until the
                    // user clicks.
                    dvSearchList.ClearSelection();
                }
                // Runs whenever the search returned results, even if filtering removed every row.
                dvSearchList.SortRowHeaderIndex();
            }
        }

        private void dvSearchList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give index -1 and are ignored. The check column is read-only, so this
            // handler sets it, checking the clicked row and unchecking every other one.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                for (int i = 0; i < dvSearchList.Rows.Count; i++)
                {
                    if (i == e.RowIndex)
                    {
                        dvSearchList.Rows[i].Cells["check"].Value = true;
                    }
                    else
                    {
                        dvSearchList.Rows[i].Cells["check"].Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// 绑定商家编码
        /// </summary>
        private void BindCode()
        {
            // Prefills the code filter with the main product's code, so the first search is
            // narrowed by it; if the item is not found, the box stays empty.
            Entity itemEntity = productListController.GetItem(currentItemId);
            if (itemEntity != null)
            {
                txtCode.Text = itemEntity.GetString("code");
            }
        }
        /// <summary>
        /// 确定添加关联商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // All rows are scanned and the last checked one wins, though CellClick leaves at most
            // one checked.
            for (int i = 0; i < dvSearchList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dvSearchList.Rows[i].Cells["check"].Value))
                {
                    EntityCustom ec = dvSearchList.Rows[i].Tag as EntityCustom;
                    if (ec != null)
                    {
                        // The product is reloaded through GetItem by id instead of handing back
                        // the search result entity.
                        relativeEntity = productListController.GetItem(ec.GetInt("id"));
                    }
                }
            }
            // With no row checked, the prompt is shown and the dialog stays open.
            if (relativeEntity == null)
            {
                MessageBox.Show("请选择需要进行关联的商品!", "提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                return;
            }
            // Setting DialogResult on a modal dialog closes it and returns OK to the caller's
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 选中的关联商品
        /// </summary>
        public Entity RelativeEntity
        {
            // Null unless OK found a checked row and GetItem returned its product.
            get { return relativeEntity; }
        }
    }
}
