/*
 * Batch bill-edit panel that writes one text into the BuyerCustom2 field of every entity in a
 * list. No check is made, so checkResult stays empty and no id is reported as failed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataUtil;

namespace NetShop.Client
{
    public partial class EditBuyerCustom2UCL : UserControl,IBatchBillEditCommonUCL
    {
        public EditBuyerCustom2UCL()
        {
            InitializeComponent();
        }


        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            // The text is read once before the loop, so all items get the same value. An empty box
            // writes an empty string to every item.
            string buyerMemo = txtBuyerCustom2.Text.Trim();
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            foreach (EntityCustom item in lstNewBatchEditInfo)
            {
                checkResult = string.Empty;
                item["BuyerCustom2"] = buyerMemo;
            }
        }

        public void Reset()
        {
            txtBuyerCustom2.Text = string.Empty;
        }
    }
}
