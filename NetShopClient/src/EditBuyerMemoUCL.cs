/*
 * Batch bill-edit panel that writes one memo text into the BuyerMemo field of every entity in a
 * list. Nothing is validated, so checkResult stays empty and the failed-id list is always empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataUtil;

namespace NetShop.Client
{
    public partial class EditBuyerMemoUCL : UserControl,IBatchBillEditCommonUCL
    {
        public EditBuyerMemoUCL()
        {
            InitializeComponent();
        }


        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            // The text is trimmed and read once, so every item gets the same value. A blank box
            // clears the memo on all items.
            string buyerMemo = txtBuyerMemo.Text.Trim();
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            foreach (EntityCustom item in lstNewBatchEditInfo)
            {
                checkResult = string.Empty;
                item["BuyerMemo"] = buyerMemo;
            }
        }

        public void Reset()
        {
            txtBuyerMemo.Text = string.Empty;
        }
    }
}
