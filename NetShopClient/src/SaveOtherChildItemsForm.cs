/*
 * A dialog that picks which data sections and which related items to save together. The
 * constructor pre-checks the section matching the caller's tab, and the caller fills the grid
 * through BindGrid. On OK, the checked sections and the ids of the checked rows are gathered into
 * a new SaveOtherChildItemsEntityDTO, which the caller reads through ViewEntity. DialogResult
 * becomes OK only when both lists are non-empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.DTO.ObdeVio;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Enums;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class SaveOtherChildItemsForm : BaseForm
    {
        private SaveOtherChildItemsEntityDTO _viewEntity;

        public SaveOtherChildItemsForm(ObdeVioTabTypeEnum selectedTabType)
        {
            // Controls must exist before the icon, the checkBox column and the pre-checked box can
            // be set on them.
            InitializeComponent();
            Icon = LoginOnLine.GetIcon();
            dgvQQItems.AddCheckBoxColumn();
            SelectChkTab(selectedTabType);
        }

        public SaveOtherChildItemsEntityDTO ViewEntity
        {
            get { return _viewEntity; }
            set { _viewEntity = value; }
        }

        #region 绑定

        /// <summary>
        /// Only sets one box to checked and never clears the others, which is why it runs once at
        /// construction. A tab type outside these four cases leaves every box unchecked.
        /// </summary>
        private void SelectChkTab(ObdeVioTabTypeEnum selectedTabType)
        {
            switch (selectedTabType)
            {
                case ObdeVioTabTypeEnum.BaseInfoTab:
                    chkBase.Checked = true;
                    break;
                case ObdeVioTabTypeEnum.StockConfigureTab:
                    chkStock.Checked = true;
                    break;
                case ObdeVioTabTypeEnum.ItemPicTab:
                    chkPic.Checked = true;
                    break;
                case ObdeVioTabTypeEnum.ItemDescTab:
                    chkDetail.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 绑定数据到Grid
        /// </summary>
        /// <param name="listQQItem"></param>
        public void BindGrid(IList<Entity> listQQItem)
        {
            // Clearing first means a second call replaces the rows rather than appending to them.
            dgvQQItems.Rows.Clear();
            // A null or empty list leaves the grid empty.
            if (listQQItem == null || listQQItem.Count <= 0) return;
            var index = 0;
            DataGridViewRow row = null;
            foreach (var entity in listQQItem)
            {
                index = dgvQQItems.Rows.Add();
                row = dgvQQItems.Rows[index];
                // The id column is hidden, but btnOK_Click reads it back to build QQItemIdList, so
                // each row must carry it.
                row.Cells["id"].Value = entity.GetInt("Id");
                row.Cells["name"].Value = entity.GetString("Skutitle");
                row.Cells["skuInfo"].Value = entity.GetString("Skuinfo");
                
            }
            dgvQQItems.SortRowHeaderIndex();
            dgvQQItems.SelectAll();
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 保存时确认，存储操作类型
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The DTO is replaced on every click. After a failed check, ViewEntity holds whatever
            // lists were built so far, so callers should read it only when DialogResult is OK.
            _viewEntity = new SaveOtherChildItemsEntityDTO();
            // Sections are added in a fixed order: base, stock, pictures, detail. This order does
            // not depend on which box was pre-checked.
            _viewEntity.TabTypeList=new List<ObdeVioTabTypeEnum>();
            //基本信息
            if (chkBase.Checked)
            {
                _viewEntity.TabTypeList.Add(ObdeVioTabTypeEnum.BaseInfoTab);
            }
            //库存配置
            if (chkStock.Checked)
            {
                _viewEntity.TabTypeList.Add(ObdeVioTabTypeEnum.StockConfigureTab);
            }
            //图片管理
            if (chkPic.Checked)
            {
                _viewEntity.TabTypeList.Add(ObdeVioTabTypeEnum.ItemPicTab);
            }
            //商品详情
            if (chkDetail.Checked)
            {
                _viewEntity.TabTypeList.Add(ObdeVioTabTypeEnum.ItemDescTab);
            }
            // Returning without setting DialogResult keeps the dialog open, so the user can
            // correct the choice.
            if (_viewEntity.TabTypeList.Count<=0)
            {
                MessageBox.Show("请勾选需要保存的数据", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                return;
            }
            //需要操作的QQItemList
            _viewEntity.QQItemIdList = new List<int>();
            int qqItemId = 0;
            foreach (DataGridViewRow row in dgvQQItems.Rows)
            {
                if (row.Cells["checkBox"].Value.ToBoolean())
                {
                    qqItemId = row.Cells["id"].Value.ToInt();
                    _viewEntity.QQItemIdList.Add(qqItemId);
                }
            }
            if (_viewEntity.QQItemIdList.Count <= 0)
            {
                MessageBox.Show("请勾选需要保存的商品", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                return;
            }

            // Setting DialogResult closes a dialog shown modally and tells the caller the DTO is
            // complete.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
