/*
 * Batch-edit panel for the after-sale setting: the constructor loads the shop's after-sale options
 * into cmbAfterSale, TrySave copies the chosen key onto each edited entity's afterSaleId, and
 * Reset returns the box to its first entry.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    public partial class EditAfterSaleUCL : BaseUC, IBatchEditCommonUCL
    {
        Controller.BatchEditController batchEditController = new Controller.BatchEditController();
        private int shopId;
        int sysId;
        public EditAfterSaleUCL(SysInfoEnum sysInfo,int shopId)
        {
            InitializeComponent();
            sysId = (int)sysInfo;
            // shopId has to be stored before BindAfterSale runs, because that call looks up the
            // options for this shop.
            this.shopId = shopId;
            BindAfterSale();
        }

        /// <summary>
        /// 绑定售后
        /// </summary>
        private void BindAfterSale()
        {
            // Each returned Entity becomes a Bean whose Value is its "keys" field and whose Name
            // is its "name" field; a null list binds an empty box.
            IList<Entity> list = batchEditController.GetAfterSale(shopId);
            List<Bean> bList = new List<Bean>();
            if (list != null)
            {
                foreach (Entity entity in list)
                {
                    Bean bean = new Bean();
                    bean.Value = entity.GetString("keys");
                    bean.Name = entity.GetString("name");
                    bList.Add(bean);
                }
            }
            this.cmbAfterSale.DataSource = bList;
            this.cmbAfterSale.DisplayMember = "Name";
            this.cmbAfterSale.ValueMember = "Value";
        }

        /// <summary>
        /// 保存时校验数据
        /// </summary>
        /// <param name="lstNewBatchEditInfo">当前控件编辑的信息</param>
        /// <param name="checkResult">检验结果</param>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            // With nothing selected, afterSaleValue stays an empty string, and that is what gets
            // written to the entities.
            string afterSaleValue = string.Empty;
            checkResult = string.Empty;
            // checkResult and lstCheckFailIds start empty on every call, because out parameters
            // must be assigned before the method returns.
            lstCheckFailIds = new List<int>();
            if (this.cmbAfterSale.SelectedValue != null)
            {
                afterSaleValue = this.cmbAfterSale.SelectedValue.ToString();
            }

            string result = string.Empty;
            foreach (EntityCustom csvResult in lstNewBatchEditInfo)
            {
                result = string.Empty;
                if (!string.IsNullOrEmpty(result))
                {
                    checkResult = result;
                    lstCheckFailIds.Add(csvResult.GetInt("id"));
                    csvResult["afterSaleId"] = string.Empty;
                }
                else
                {

                    // The selected key is stored as a string, so a SelectedValue of 5 is written
                    // as "5".
                    csvResult["afterSaleId"] = afterSaleValue;
                }
            }
        }

        /// <summary>
        /// 重置状态
        /// </summary>
        public void Reset()
        {
            // Selects the first entry; on an empty list nothing is selected.
            if (this.cmbAfterSale.Items.Count > 0)
                this.cmbAfterSale.SelectedIndex = 0;
        }
    }
}
