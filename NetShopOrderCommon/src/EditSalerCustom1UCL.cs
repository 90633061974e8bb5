/*
 * Batch-edit panel that writes the trimmed text box value into the SalerCustom1 field of every
 * entity passed to TrySave, and Reset clears the box. Nothing is validated, so checkResult stays
 * empty and the failed-id list stays empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataUtil;

namespace NetShop.OrderCommon
{
    public partial class EditSalerCustom1UCL : UserControl, IBatchBillEditCommonUCL
    {
        public EditSalerCustom1UCL()
        {
            InitializeComponent();
        }

        #region IBatchBillEditCommonUCL 成员

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            String newValue = txtSalerCustom1.Text.Trim();

            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            foreach (EntityCustom currEntity in lstNewBatchEditInfo)
            {
                checkResult = string.Empty;

                // An empty box still overwrites each entity's field with an empty string.
                currEntity["SalerCustom1"] = newValue;
            }
        }

        public void Reset()
        {
            txtSalerCustom1.Text = string.Empty;
        }

        #endregion
    }
}
