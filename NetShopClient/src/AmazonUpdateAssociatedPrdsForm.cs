/*
 * A dialog that copies chosen fields of one product record onto the products listed in its grid.
 * The constructor loads the source record by key, restores the four checkbox states from per-user
 * config, and fills the grid from the passed item list. On OK, the grid's id and sysId pairs and
 * the checked field values are gathered. Then, inside one transaction, the checkbox states are
 * written back to config and the controller updates the listed products. On failure everything is
 * rolled back and the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class AmazonUpdateAssociatedPrdsForm : BaseForm
    {
        /// <summary>
        /// Serves config reads and writes, shop lookups per grid row, and the final update of the
        /// associated products.
        /// </summary>
        private UpdateAssociatedPrdsController updateAssociatedPrdsController = null;
        /// <summary>
        /// Source record whose name, nums and price values are copied to the associated products;
        /// it is loaded from "sp_item" by prdId in the constructor.
        /// </summary>
        private Entity entPrd = null;
        private string content = null; 
        private bool isCheckedProperty = false;
        /// <summary>
        /// Id of the source product, handed to the update call so the controller knows which record
        /// the data comes from.
        /// </summary>
        private int fromSpitemId = 0;
        public AmazonUpdateAssociatedPrdsForm(int prdId, IList<Entity> kcItemList, Entity entPrd, string content)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            // Adds the per-row check box column to the grid that InitializeComponent has just
            // created.
            dgvAssociatedPrds.AddCheckBoxColumn();
            updateAssociatedPrdsController = new UpdateAssociatedPrdsController();
            // The record is fetched again by prdId, so the values sent on OK are whatever is
            // stored for that key when the dialog opens.
            this.entPrd = new Entity("sp_item").FindByKey(prdId);
            this.content = content;
            ChangeControlsEnabled();
            fromSpitemId = prdId;
            BindGrid(kcItemList);
        }

        #region 绑定数据

        /// <summary>
        /// Restores the last saved choices, with "false" as the default so that on first use every
        /// box is unchecked. Keys must match those written in btnOK_Click exactly, trailing spaces
        /// included, or the saved state is never read back.
        /// </summary>
        private void ChangeControlsEnabled()
        {
            chkPrdName.Checked = DataConvert.ToBoolean(updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "name", "false"));
            chkNums.Checked = DataConvert.ToBoolean(updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "nums ", "false"));
            chkPrice.Checked = DataConvert.ToBoolean(updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "price", "false"));
            chkProperty.Checked = DataConvert.ToBoolean(updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "property", "false"));
        }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        /// <param name="kcItemList"></param>
        private void BindGrid(IList<Entity> kcItemList)
        {
            // Clearing first keeps repeated calls from stacking rows; a null or empty list leaves
            // the grid empty.
            this.dgvAssociatedPrds.Rows.Clear();

            if (kcItemList != null && kcItemList.Count > 0)
            {
                int index = 0;
                DataGridViewRow row = null;
                Entity entShop =null;
                foreach (Entity entKcItem in kcItemList)
                {
                    index = this.dgvAssociatedPrds.Rows.Add();
                    row = this.dgvAssociatedPrds.Rows[index];

                    row.Cells["id"].Value = entKcItem["id"];

                    // Looks up the shop once per row; if no shop is found, both shop cells are set
                    // to empty strings instead of failing.
                    entShop = updateAssociatedPrdsController.GetShopEntityByShopId(entKcItem.GetInt("shopId"));
                    if (entShop != null)
                    {
                        row.Cells["sysId"].Value = entShop.GetInt("sysid");
                        row.Cells["shopName"].Value = entShop.GetString("name");
                    }
                    else
                    {
                        row.Cells["sysId"].Value = string.Empty;
                        row.Cells["shopName"].Value = string.Empty;
                    }
                    row.Cells["prdName"].Value = entKcItem["name"];
                    // Keeps the whole item entity on the row alongside the displayed cells.
                    row.Tag = entKcItem;
                }

                this.dgvAssociatedPrds.SortRowHeaderIndex();
                this.dgvAssociatedPrds.ClearSelection();
            }
        }
        #endregion

        private void lblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reads the help page address from config, appends the logged-in user's Sequence as
            // the secId parameter, and opens it in the default browser.
            string url = SysConfig.GetSysConfig("AppConfig"
                , "FormBrowser"
                , "WhatIsAssociatedPrds");
            url = UrlUtil.AddParmToUrl(url, "secId", LoginOnLine.CurLoginUser.Sequence);
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        /// <summary>
        /// Walks only the direct children of tabPrdInfo, so all four field checkboxes are covered,
        /// and disabled boxes keep their state.
        /// </summary>
        private void btnSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MyCheckBox chk = null;
            foreach (Control c in this.tabPrdInfo.Controls)
            {
                if (c is MyCheckBox)
                {
                    chk = c as MyCheckBox;
                    if (chk.Enabled)
                    {
                        chk.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Inverts each enabled box; for example, if only name is checked, then name becomes
        /// unchecked and nums, price and property become checked.
        /// </summary>
        private void btnAntiSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MyCheckBox chk = null;
            foreach (Control c in this.tabPrdInfo.Controls)
            {
                if (c is MyCheckBox)
                {
                    chk = c as MyCheckBox;
                    if (chk.Enabled)
                    {
                        chk.Checked = ! chk.Checked;
                    }
                }
            }
        }

        private void btnRevertAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MyCheckBox chk = null;
            foreach (Control c in this.tabPrdInfo.Controls)
            {
                if (c is MyCheckBox)
                {
                    chk = c as MyCheckBox;
                    if (chk.Enabled)
                    {
                        chk.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Dictionary.Add in GetDicPrdIdAndSysId throws on a duplicate id. That call runs before
        /// the try block, so the exception is not caught by this handler.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            //获取列表中的商品Id和商品所在平台Id
            Dictionary<int, int> dicPrdIdAndSysId = GetDicPrdIdAndSysId();

            //获取要更新的数据项
             Dictionary<string, object> upDatas = new Dictionary<string, object>();
             // Only checked fields enter upDatas, keyed by column name, with values taken from
             // entPrd; property is never added here and travels as the separate flag instead.
             if (chkPrdName.Checked)
             {
                 upDatas.Add("name", entPrd["name"]);
             }
             if (chkNums.Checked)
             {
                 upDatas.Add("nums", entPrd["nums"]);
             }
             if (chkPrice.Checked)
             {
                 upDatas.Add("price", entPrd["price"]);
             }
             isCheckedProperty = chkProperty.Checked;

            try
            {
                // Config saves and the product update share one transaction, so a failed update
                // also discards the saved checkbox choices.
                dbHelper.BeginTransaction();

                //保存对话框最后一次选择的数据项
                updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "name", chkPrdName.Checked.ToString().ToLower());
                updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "nums ", chkNums.Checked.ToString().ToLower());
                updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "price", chkPrice.Checked.ToString().ToLower());
                updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "property", chkProperty.Checked.ToString().ToLower());
                
                //更新关联商品
                updateAssociatedPrdsController.UptateAssociatedPrds(dbHelper, entPrd.GetInt("sysId"), upDatas, dicPrdIdAndSysId, fromSpitemId, isCheckedProperty, false);

                //提交事务
                dbHelper.Commit();
                //设置对话框返回值
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // DialogResult is not set on this path, so the dialog stays open for another try.
                dbHelper.Rollback();
                MessageBox.Show("保存失败，" + ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything to the database.
            this.Close();
        }

        /// <summary>
        /// The preview labels keep their designer text until a caller invokes this; it is not
        /// called from within the form.
        /// </summary>
        public void FillTabByPrdInfo()
        {
            lblPrdName.Text = entPrd.GetString("name");
            lblNums.Text = entPrd.GetString("nums");
            lblPrice.Text = entPrd.GetString("price");
        }

        /// <summary>
        /// 获取列表中的商品Id、所属平台Id
        /// </summary>
        /// <returns>Key:商品Id  Value:所属平台Id</returns>
        private Dictionary<int, int> GetDicPrdIdAndSysId()
        {
            Dictionary<int, int> dic = new Dictionary<int, int>();
            int prdId = 0;
            int sysId = 0;
            foreach (DataGridViewRow row in this.dgvAssociatedPrds.Rows)
            {
                // Cells are read back through DataConvert, so the hidden id and sysId columns are
                // the only source for the update targets.
                prdId = DataConvert.ToInt(row.Cells["id"].Value);
                sysId = DataConvert.ToInt(row.Cells["sysId"].Value);
                dic.Add(prdId, sysId);
            }
            return dic;
        }
    }
}
