/*
 * User control that reads one return-point percentage and applies it to every product in a batch
 * edit. The host calls TrySave to validate and write the value, and Reset to clear the input;
 * validation goes to the checker that CheckProductFactory picks for the sysInfo given at
 * construction.
 */
using System;
using System.Collections.Generic;

using NetShop.Common;
using System.Windows.Forms;
using DataUtil;

namespace NetShop.Client
{
    public partial class EditAuctionPointUCL : BaseUC, IBatchEditCommonUCL
    {
        private ICheckProduct checkProduct;
        private int sysId;

        public EditAuctionPointUCL(NetShopEngine.SysInfoEnum sysInfo)
        {
            InitializeComponent();
            this.sysId = (int)sysInfo;
            this.checkProduct = CheckProductFactory.GetCheckProduct(sysInfo);
        }

        #region IBatchEditCommonUCL Members

        /// <summary>
        /// Checks the same trimmed text once per entity. On failure it collects the entity's id,
        /// sets auctionPoint to 0 and keeps the last message in checkResult; on success it stores
        /// the percentage times ten, so "5" becomes 50. An empty list leaves checkResult empty and
        /// lstCheckFailIds empty.
        /// </summary>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult,out List<int> lstCheckFailIds)
        {
            string auctionPoint = string.Empty;
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            string checkResultTemp = string.Empty;
            foreach (EntityCustom beanData in lstNewBatchEditInfo)
            {
                auctionPoint = this.txtNewAuctionPoints.Text.Trim();
                checkResultTemp = this.checkProduct.CheckSpAuctionPoint(auctionPoint);
                if (!string.IsNullOrEmpty(checkResultTemp))
                {
                    checkResult = checkResultTemp;
                    lstCheckFailIds.Add(beanData.GetInt("id"));
                    beanData["auctionPoint"] = 0;
                }
                else
                {
                    beanData["auctionPoint"] = Renrafen.CommonUtil.DataConvert.ToDecimal(auctionPoint) * 10;
                }
            }
        }

        public void Reset()
        {
            this.txtNewAuctionPoints.Text = string.Empty;
        }

        #endregion
    }
}
