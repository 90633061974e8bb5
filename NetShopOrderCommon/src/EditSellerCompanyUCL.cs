/*
 * Batch-edit panel that writes one trimmed seller company name into the SellerCompany field of
 * every supplied entity. TrySave reports no failures: it returns an empty check result and an
 * empty id list.
 */
using System; using Renrafen.CommonUtil; using DataUtil; using NetShop.Common; using NetShop.OperateUtil; 
using System.Collections.Generic;
using System.Windows.Forms;

namespace NetShop.OrderCommon
{
    public partial class EditSellerCompanyUCL : UserControl, IBatchBillEditCommonUCL
    {
        public EditSellerCompanyUCL()
        {
            InitializeComponent();
        }

        public  void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            var sellerCompany = this.txtSellerCompany.Text.Trim();
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            foreach (var item in lstNewBatchEditInfo)
            {
                checkResult = string.Empty;
                item["SellerCompany"] = sellerCompany;
            }
        }

        /// <summary>
        /// Clears the input so the panel can start empty for the next batch.
        /// </summary>
        public void Reset()
        {
            this.txtSellerCompany.Text = string.Empty;
        }
    }
}
