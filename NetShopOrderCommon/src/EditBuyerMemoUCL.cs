/*
 * Writes the trimmed memo text from the text box into the "BuyerMemo" field of every entity in a
 * batch edit, reporting no failures, and Reset clears the box for the next batch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DataUtil;

namespace NetShop.OrderCommon
{
    public partial class EditBuyerMemoUCL : UserControl,IBatchBillEditCommonUCL
    {
        public EditBuyerMemoUCL()
        {
            InitializeComponent();
        }

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out  string checkResult, out List<int> lstCheckFailIds)
        {
            // Trimmed once, so every entity gets the same value.
            string buyerMemoText = txtBuyerMemo.Text.Trim();

            checkResult = string.Empty;
            // Nothing is ever added here, so callers always get an empty list.
            lstCheckFailIds = new List<int>();

            foreach (EntityCustom ec in lstNewBatchEditInfo)
            {
                checkResult = string.Empty;

                ec["BuyerMemo"] = buyerMemoText;
            }
        }

        public void Reset()
        {
            this.txtBuyerMemo.Text = string.Empty;
        }
    }
}
