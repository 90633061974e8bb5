/*
 * Batch-edit control that writes one trimmed text value into the BuyerCustom3 field of every
 * entity passed to TrySave; Reset clears the box for the next use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.OperateUtil;
using DataUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 买家自定义3控件
    /// </summary>
    public partial class EditBuyerCustom3UCL : UserControl, IBatchBillEditCommonUCL
    {

        public EditBuyerCustom3UCL()
        {

          InitializeComponent();
        }    

        #region IBatchBillEditCommonUCL 成员

        public void TrySave(IList<DataUtil.EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            // No validation is done: checkResult always ends empty and the failed-id list is
            // always empty, so an empty box writes an empty string to each item.
            string strBuyerCustom3 = txtBuyerCustom3.Text.Trim();
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            foreach (EntityCustom item in lstNewBatchEditInfo)
            {
                checkResult = string.Empty;
                item["BuyerCustom3"] = strBuyerCustom3;

            }
        }

        public void Reset()
        {
            txtBuyerCustom3.Text = string.Empty;
        }

        #endregion
    }
}
