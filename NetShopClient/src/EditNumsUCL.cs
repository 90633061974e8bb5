/*
 * Applies one quantity typed by the user to a batch of product rows. Each row gets that quantity
 * plus a total that scales with how many rows share its product id. The constructor picks a
 * checker from the platform value and keeps a separate Amazon checker only for Amazon. TrySave
 * groups the rows by id, validates the typed value and then the scaled total, and either writes
 * both quantities or marks the row as failed. Reset clears the input so the control can be reused
 * for another batch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Controls;
using System.Collections;
using Renrafen.CommonUtil;
using DataUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 批量修改数量
    /// </summary>
    public partial class EditNumsUCL : BaseUC ,IBatchEditCommonUCL
    {
        /// <summary>
        /// Generic validator from the factory; TrySave uses it whenever checkProductOfAmazon is
        /// null.
        /// </summary>
        private NetShop.Common.ICheckProduct checkProduct;
        /// <summary>
        /// Set only when the platform is Amazon; while it is non-null, both checks in TrySave go to
        /// it instead of checkProduct.
        /// </summary>
        private NetShop.Common.CheckProductOfAmazon checkProductOfAmazon;

        /// <summary>
        /// 批量修改数量
        /// </summary>
        public EditNumsUCL(NetShopEngine.SysInfoEnum sysInfo)
        {
            InitializeComponent();
            this.txtNewNums.Tag = new Control[] { this.txtNewNums };

            checkProduct = NetShop.Common.CheckProductFactory.GetCheckProduct(sysInfo);
            if (sysInfo == NetShopEngine.SysInfoEnum.Amazon)
            {
                checkProductOfAmazon = new NetShop.Common.CheckProductOfAmazon();
            }
        }

        #region IBatchEditCommonUCL 成员

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            //按ProductId分组（用于处理sellAttribute）
            Dictionary<int, List<EntityCustom>> keyDictionary = new Dictionary<int, List<EntityCustom>>();
            List<EntityCustom> entityCustomList;
            foreach (var tempBatchInfo in lstNewBatchEditInfo)
            {
                entityCustomList = new List<EntityCustom>();
                // Rows sharing an id are treated as sell-attribute variants of one product; the
                // list created above is only stored when the id is new. E.g. ids 7, 7, 9 give {7:
                // two rows, 9: one row}.
                if (keyDictionary.ContainsKey(tempBatchInfo.GetInt("id")))
                {
                    keyDictionary[tempBatchInfo.GetInt("id")].Add(tempBatchInfo);
                }
                else
                {
                    entityCustomList.Add(tempBatchInfo);
                    keyDictionary.Add(tempBatchInfo.GetInt("id"), entityCustomList);
                }
            }

            string newItemNums = this.txtNewNums.Text.Trim();       //最终的新数量

            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            string checke = string.Empty;

            if (checkProductOfAmazon != null)//针对amazon
            {
                checke = checkProductOfAmazon.CheckSpNums(newItemNums);
            }
            else
            {
                checke = checkProduct.CheckSpNums(newItemNums);
            }
            int sellAttributeNumber;//一个商品下的销售属性个数           
            foreach (int tempId in keyDictionary.Keys)
            {
                //销售属性的个数
                sellAttributeNumber = keyDictionary[tempId].Count;

                foreach (var tempBatchInfo in keyDictionary[tempId])
                {
                    // The typed value itself failed, so every row is marked failed; checkResult
                    // ends up holding the last message, and each id is listed once even though it
                    // repeats across rows.
                    if (!String.IsNullOrEmpty(checke))//验证失败
                    {
                        checkResult = checke;

                        if (!lstCheckFailIds.Contains(tempBatchInfo.GetInt("id")))
                        {
                            lstCheckFailIds.Add(tempBatchInfo.GetInt("id"));
                        }
                        // DBNull clears both quantity fields so a failed row keeps no stale
                        // quantity.
                        tempBatchInfo["sellnums"] = System.DBNull.Value;
                        tempBatchInfo["nums"] = System.DBNull.Value;
                    }
                    else
                    {
                        // Worked example: typed "10" and three rows with id 7 give a group count
                        // of 3, so each of those rows gets nums "30" and sellnums "10".
                        string resultNum = (DataConvert.ToInt(newItemNums) * sellAttributeNumber).ToString();
                        string checkeResultNum;
                        // The total is validated too, so a value that passes alone can still fail
                        // once multiplied by the number of variants.
                        if (checkProductOfAmazon != null)//针对amazon
                        {
                            checkeResultNum = checkProductOfAmazon.CheckSpNums(resultNum);
                        }
                        else
                        {
                            checkeResultNum = checkProduct.CheckSpNums(resultNum);
                        }
                        if (!String.IsNullOrEmpty(checkeResultNum))//验证失败
                        {
                            checkResult = checkeResultNum;

                            if (!lstCheckFailIds.Contains(tempBatchInfo.GetInt("id")))
                            {
                                lstCheckFailIds.Add(tempBatchInfo.GetInt("id"));
                            }
                            tempBatchInfo["sellnums"] = System.DBNull.Value;
                            tempBatchInfo["nums"] = System.DBNull.Value;
                        }
                        else
                        {
                            tempBatchInfo["nums"] = resultNum;
                            tempBatchInfo["sellnums"] = newItemNums;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the typed quantity; the checkers chosen in the constructor stay as they are.
        /// </summary>
        public void Reset()
        {
            this.txtNewNums.Text = String.Empty ;
        }
        #endregion
    }
}
