/*
 * Batch-edit panel that builds merchant codes as a prefix plus a zero-padded running number.
 * TrySave checks the prefix, the suffix width and the start value, then checks that the last
 * number fits the width. After that it gives each entity its code in list order once CheckSpCode
 * accepts it. Any failure of these input checks marks every entity in the batch as failed and
 * changes none of them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Common;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// QQ网购商品编码编辑控件
    /// </summary>
    public partial class QQEditCodeUCL : BaseUC,IBatchEditCommonUCL
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public QQEditCodeUCL()
        {
            this.InitializeComponent();
            this.checkProduct = new CheckProductOfObdeVio();
        }

        /// <summary>
        /// 保存时校验数据
        /// </summary>
        /// <param name="lstNewBatchEditInfo">当前控件编辑的信息</param>
        /// <param name="checkResult">检验结果</param>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult,out List<int> lstCheckFailIds)
        {

            string result = string.Empty;
            checkResult=string.Empty;
            lstCheckFailIds = new List<int>();
            // Ids are gathered first so that any early input failure can report the whole batch in
            // lstCheckFailIds.
            List<int> lstProIds = new List<int>();
            foreach (EntityCustom entity in lstNewBatchEditInfo)
            {
                lstProIds.Add(entity.GetInt("id"));
            }
            if (string.IsNullOrEmpty(this.txtItemCodePrefix.Text.Trim()))
            {
                checkResult = "商品编码前缀必须填写";
                lstCheckFailIds.AddRange(lstProIds);
                return;
            }
            if (!Validator.IntegerZeroAndNine(this.numItemCodeSuffixCount.Value.ToString()))
            {
                checkResult = "后缀位数只可为大于等于0且小于等于9的正数";
                lstCheckFailIds.AddRange(lstProIds);
                return;
            }
            if (!Validator.Integer(this.numItemCodeSuffix.Value.ToString()))
            {
                checkResult = "后缀起始值只可为大于等于0的整数";
                lstCheckFailIds.AddRange(lstProIds);
                return;
            }
            decimal numSuffixStart = DataConvert.ToDecimal(this.numItemCodeSuffix.Value);
            decimal numSuffixCount = DataConvert.ToDecimal(this.numItemCodeSuffixCount.Value);

            int i = 0;
            int itemCount = lstNewBatchEditInfo.Count;

            int newNumSuffixStart = (int)numSuffixStart;
            int newNumSuffixCount = (int)numSuffixCount;
            // The highest number used is start + count - 1, and it fits the width only if dividing
            // it by 10^width gives 0. With width 3 and start 1, 999 items pass (999/1000 = 0), but
            // 1000 items fail (1000/1000 = 1).
            if (((itemCount + newNumSuffixStart - 1) / (int)Math.Pow(10, newNumSuffixCount) != 0))
            {
                checkResult = "输入的商家编码后缀位过小";
                lstCheckFailIds.AddRange(lstProIds);
                return;
            }
            string skuLocalCode;
            foreach (EntityCustom csvResult in lstNewBatchEditInfo)
            {
                skuLocalCode = string.Empty;
                skuLocalCode = this.txtItemCodePrefix.Text;
                // The format string keeps as many zeros as the width, so width 3 turns 1 into
                // "001". With prefix "AB" the codes run AB001, AB002, and so on. i also advances
                // for a rejected code, which keeps each number tied to its list position.
                skuLocalCode += ((numSuffixStart + i++).ToString("000000000".Substring(0, (int)numSuffixCount)));
                result = this.checkProduct.CheckSpCode(skuLocalCode);
                if (!string.IsNullOrEmpty(result))
                {
                    // checkResult keeps the message of the last rejected code, and the rejected
                    // entity's skuLocalCode is set to null.
                    checkResult = result;
                    lstCheckFailIds.Add(csvResult.GetInt("id"));
                    csvResult["skuLocalCode"] = null;
                }
                else
                {

                    csvResult["skuLocalCode"] = skuLocalCode;
                }

            }
        }

        public void Reset()
        {
            // Restores the designer's starting values: an empty prefix, width 3 and start 1.
            this.txtItemCodePrefix.Text = "";
            this.numItemCodeSuffixCount.Value = DataConvert.ToDecimal("3");
            this.numItemCodeSuffix.Value = DataConvert.ToDecimal("1");
        }

        private void numItemCodeSuffix_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the minus key as handled keeps it out of the control this handler is
            // attached to, so a negative value cannot be typed.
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
