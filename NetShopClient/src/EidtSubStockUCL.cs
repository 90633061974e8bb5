/*
 * Builds a batch-edit panel for choosing one stock-count option and writing it into every entity
 * being edited. The constructor stores the system id and check object, then fills the combo box
 * from the members of SubStockEnum. TrySave copies the selected option into the "subStock" field
 * of each entity. Reset returns the selection to "1".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 批量修改 - 修改商品库存计数
    /// </summary>
    public partial class EidtSubStockUCL : BaseUC, IBatchEditCommonUCL
    {
        /// <summary>
        /// The check product
        /// </summary>
        private ICheckProduct checkProduct;

        /// <summary>
        /// The sys id
        /// </summary>
        private int sysId = 0;

        /// <summary>
        /// EidtSubStockUCL
        /// </summary>
        /// <param name="sysInfo">The sys info.</param>
        public EidtSubStockUCL(SysInfoEnum sysInfo)
        {
            // InitializeComponent must run first so cmbSubStock exists before BindSubStock sets
            // its data source.
            InitializeComponent();
            this.sysId = (int)sysInfo;
            this.checkProduct = CheckProductFactory.GetCheckProduct(sysInfo);
            this.BindSubStock();
        }

        /// <summary>
        /// BindSubStock
        /// </summary>
        private void BindSubStock()
        {
            Array SubStockArr = Enum.GetValues(typeof(SubStockEnum));
            List<Bean> list = new List<Bean>();
            foreach (SubStockEnum sub in SubStockArr)
            {
                // Only members whose integer value is above zero become options; zero or negative
                // members are left out.
                if ((int)sub > 0)
                {
                    Bean bean = new Bean();
                    // Value holds the integer as a string, so a member with value 2 gives "2";
                    // SelectedValue and Reset both use this string form.
                    bean.Value = ((int)sub).ToString();
                    bean.Name = StockDeleteGetter.GetSubStockName(sub);
                    list.Add(bean);
                }
            }

            this.cmbSubStock.DataSource = list;
            this.cmbSubStock.DisplayMember = "Name";
            this.cmbSubStock.ValueMember = "Value";
        }

        #region IBatchEditCommonUCL
        /// <summary>
        /// Tries the save.
        /// </summary>
        /// <param name="lstNewBatchEditInfo">The LST new batch edit info.</param>
        /// <param name="checkResult">The check result.</param>
        /// <param name="lstCheckFailIds">The LST check fail ids.</param>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string subStock = string.Empty;
            checkResult = string.Empty;
            // Both outputs are set before the loop, so an empty input list yields an empty message
            // and an empty id list.
            lstCheckFailIds = new List<int>();
            foreach (var ent in lstNewBatchEditInfo)
            {
                // The same selected value is read for every entity, so all rows get one identical
                // setting.
                subStock = Renrafen.CommonUtil.DataConvert.ToString(this.cmbSubStock.SelectedValue);
                string message = string.Empty;
                if (!string.IsNullOrEmpty(message))
                {
                    checkResult = message;
                    lstCheckFailIds.Add(ent.GetInt("id"));
                    //检查失败时要把原数据设置为"字符串.Empty"
                    ent["subStock"] = string.Empty;
                    continue;
                }
                ent["subStock"] = subStock;
            }
        }

        /// <summary>
        /// Resets the specified show info.
        /// </summary>
        public void Reset()
        {
            // Selects the option whose Value string is "1", matching the strings built in
            // BindSubStock.
            this.cmbSubStock.SelectedValue = "1";
        }
        #endregion
    }
}
