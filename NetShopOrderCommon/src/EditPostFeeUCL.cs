/*
 * Applies one real postage fee to every entity in a batch edit: TrySave parses the text box,
 * rounds it to two decimals and stores it under "realPostFee" on each entity. If parsing fails, it
 * focuses the box, returns an error message, sets the field to DBNull and lists every entity's id
 * as failed. Reset clears the input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.OrderCommon
{
    public partial class EditPostFeeUCL : UserControl, IBatchBillEditCommonUCL
    {
        public EditPostFeeUCL()
        {
            InitializeComponent();
        }

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            decimal realPostFee = 0M;
            checkResult = string.Empty;

            lstCheckFailIds = new List<int>();

            bool isClearOldState = true;
            try
            {
                // Empty, non-numeric or out-of-range text throws here and is handled by the catch.
                realPostFee = Convert.ToDecimal(txtRealPostFee.Text.Trim());
            }
            catch
            {
                isClearOldState = false;
                txtRealPostFee.Focus();
                txtRealPostFee.SelectAll();

                checkResult = "请正确填写实际运费";
            }

            foreach (EntityCustom ec in lstNewBatchEditInfo)
            {
                if (isClearOldState)
                {
                    // Rounds via text, for example 12.3456 becomes "12.35" and then 12.35.
                    realPostFee = Convert.ToDecimal(String.Format("{0:F2}", realPostFee));
                    checkResult = string.Empty;
                    ec["realPostFee"] = realPostFee;
                }
                else
                {
                    lstCheckFailIds.Add(ec.GetInt("id"));
                    ec["realPostFee"] = DBNull.Value;
                }
            }
        }

        public void Reset()
        {
            txtRealPostFee.Text = string.Empty;
        }
    }
}
