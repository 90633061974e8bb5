/*
 * Reads one shipping fee from a text box and writes it as realPostFee into every entity of a batch
 * bill edit. If the text is not a number, every entity is marked failed instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShopEngine;
using NetShop.Common;
using DataUtil;

namespace NetShop.Client
{
    public partial class EditPostFeeUCL : BaseUC,IBatchBillEditCommonUCL
    {
        public EditPostFeeUCL()
        {
            InitializeComponent(); 
        }

        #region IBatchBillEditCommonUCL 成员

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
        decimal realPostFee = 0;
        checkResult = string.Empty;
        lstCheckFailIds = new List<int>();

        //检查价格
        bool isValid = true;

        // Any parse failure, including empty text, focuses and selects the text box and sets the
        // message. Convert.ToDecimal uses the current culture's number format.
        try
        {
            realPostFee = System.Convert.ToDecimal(this.txtRealPostFee.Text.Trim());           
        }
        catch
        {
            isValid = false;
            this.txtRealPostFee.Focus();
            this.txtRealPostFee.SelectAll();
            checkResult = "请正确填写实际运费";
        }

        foreach (EntityCustom item in lstNewBatchEditInfo)
        {
            if (isValid)
            {
                realPostFee = Convert.ToDecimal(string.Format("{0:2}", realPostFee.ToString()));
                
               
                checkResult = string.Empty;
                item["realPostFee"] = realPostFee;
            }
            else
            {
                // On a failed parse every item is listed as failed and its realPostFee is set to
                // DBNull.
                lstCheckFailIds.Add(item.GetInt("id"));
            
                item["realPostFee"] = DBNull.Value;               
            }
        }



        }

        public void Reset()
        {
            this.txtRealPostFee.Text = string.Empty;
        }

        #endregion
    }
}
