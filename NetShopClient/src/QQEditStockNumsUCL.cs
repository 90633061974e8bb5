/*
 * User control for batch-editing stock quantity. TrySave collects each row's itemStockId and
 * checks the one entered quantity through CheckstockNums. A non-empty result counts as failure:
 * every id is reported as failed and no row is changed. Otherwise every row's stockCount gets the
 * entered text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Common;

namespace NetShop.Client
{
    public partial class QQEditStockNumsUCL : BaseUC, IBatchEditCommonUCL
    {
        private CheckProductOfObdeVio checkProduct;

        public QQEditStockNumsUCL()
        {
            InitializeComponent();
            checkProduct = new CheckProductOfObdeVio();
        }

        /// <summary>
        /// 批量编辑保存
        /// </summary>
        /// <param name="lstNewBatchEditInfo"></param>
        /// <param name="checkResult"></param>
        /// <param name="lstCheckFailIds"></param>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            List<int> itemStockIds = new List<int>();
            foreach (EntityCustom ec in lstNewBatchEditInfo)
            {
                itemStockIds.Add(ec.GetInt("itemStockId"));

            }
            #region 检验编辑数据
            // One check covers the whole batch, so a failure flags every row and leaves all rows
            // untouched.
            checkResult = checkProduct.CheckstockNums(txtNums.Text);
            if (!string.IsNullOrEmpty(checkResult))
            {
                //检验时用了批量编辑数据条数
                lstCheckFailIds.AddRange(itemStockIds);
                return;
            }

            #endregion
            foreach (EntityCustom ec in lstNewBatchEditInfo)
            {
                // The raw text box string is stored, not a parsed number.
                ec["stockCount"] = txtNums.Text;
            }

        }

        public void Reset()
        {
            txtNums.Text = string.Empty;
        }
    }
}
