/*
 * Fills the stock code field of each item in a batch edit with a code built from a prefix and a
 * running, zero-padded number. The caller passes the batch to TrySave and receives a message and
 * the ids of the items that failed. Bad form input rejects the whole batch before anything is
 * assigned. After that, each generated code is checked on its own, so some items can get a code
 * while others are nulled and reported. Reset puts the form back to its designer defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.Common;


namespace NetShop.Client
{
    public partial class QQEditStockCodeUCL : BaseUC, IBatchEditCommonUCL
    {
        /// <summary>
        /// Checks each generated code in TrySave. A non-empty return is treated as the failure
        /// message for that item.
        /// </summary>
        private CheckProductOfObdeVio checkProduct;

        public QQEditStockCodeUCL()
        {
            InitializeComponent();
            checkProduct = new CheckProductOfObdeVio(); 
        }

        #region IBatchEditCommonUC 成员

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            string checkPrice = string.Empty;
            List<int> lstItemStockId = new List<int>();

            foreach (EntityCustom itemInfo in lstNewBatchEditInfo)
            {
                // The ids are gathered first so that any form-level rejection below can mark every
                // item in the batch as failed at once.
                lstItemStockId.Add(itemInfo.GetInt("itemStockId"));

            }

            // Prefix text that is only whitespace is rejected here, but the untrimmed text is what
            // gets concatenated later.
            if (string.IsNullOrEmpty(txtItemCodePrefix.Text.Trim()))
            {
                checkResult = "商品编码前缀必须填写";
                lstCheckFailIds.AddRange(lstItemStockId);
                return;
            }

            #region 

            decimal suffixCount = numItemCodeSuffixCount.Value;
            if (!Validator.IntegerZeroAndNine(suffixCount.ToString()))
            {
                checkResult = "后缀位数只可为大于等于0且小于等于9的正数";
                lstCheckFailIds.AddRange(lstItemStockId);
                return;
            }

            decimal suffixFirst= numItemCodeSuffix.Value;
            if (!Validator.Integer(suffixFirst.ToString()))
            {
                checkResult = "后缀起始值只可为大于等于0的整数";
                lstCheckFailIds.AddRange(lstItemStockId);
                return;
            }
            decimal suffixi = DataConvert.ToDecimal(numItemCodeSuffix.Value);
            decimal suffixjSum = DataConvert.ToDecimal(numItemCodeSuffixCount.Value);
            int count = 0;
            int listStockNum = lstNewBatchEditInfo.Count;
            int suffixStart = (int)suffixi;
            int suffixDigits = (int)suffixjSum;

            // The last suffix must fit in suffixDigits digits. For 5 items starting at 98 with 2 digits,
            // 98+5-1=102 and 102/100=1, so the input is rejected. With 0 digits, any last suffix
            // above 0 fails.
            if ((listStockNum + suffixStart - 1) / (int)Math.Pow(10, suffixDigits) != 0)
            {
                checkResult = "输入的商家编码后缀位过小";
                lstCheckFailIds.AddRange(lstItemStockId);
                return;
            }

            #endregion

            string suffix = string.Empty;
         
            #region 赋值

            // count goes up once per item, including items that fail, so the number in each code
            // matches the item's position in the list.
            foreach (EntityCustom itemInfo in lstNewBatchEditInfo)
            {
                suffix = string.Empty;
                
                suffix = txtItemCodePrefix.Text;
                string zeros = "000000000";
                // The format is suffixDigits zeros, so suffixDigits must stay within the 9 characters of zeros. For example,
                // prefix "AB", 3 digits and start 7 give "AB007", "AB008" and so on.
                suffix += (suffixi + count++).ToString(zeros.Substring(0, (int)suffixjSum));
                // A failure nulls stockLocalcode and adds the id. checkResult keeps only the last
                // failure message, and the loop goes on with the next item.
                checkPrice = checkProduct.CheckSpCode(suffix);
                if (!string.IsNullOrEmpty(checkPrice))
                {
                    checkResult = checkPrice;
                    lstCheckFailIds.Add(itemInfo.GetInt("itemStockId"));
                    itemInfo["stockLocalcode"] = null;
                    continue;
                }
                else
                {
                    itemInfo["stockLocalcode"] = suffix;
                }
            }

            #endregion
        }

        public void Reset()
        {
            txtItemCodePrefix.Text = "";
            // These values match the designer defaults: a 3-digit suffix starting at 1.
            numItemCodeSuffixCount.Value = DataConvert.ToDecimal("3");
            numItemCodeSuffix.Value = DataConvert.ToDecimal("1");
        }

        #endregion

        /// <summary>
        /// Discards the minus key so a negative suffix cannot be typed.
        /// </summary>
        private void numItemCodeSuffix_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '-')
            {
                e.Handled = true;
            }
        }

        private void numSellProCodeSuffix_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '-')
            {
                e.Handled = true;
            }
        }


      
    }














}
