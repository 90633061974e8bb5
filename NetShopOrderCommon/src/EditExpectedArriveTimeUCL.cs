/*
 * Lets the user pick an expected arrival time in days for a batch bill edit and writes it into
 * every edited entity; the combo box starts on its third item, 3天, both on construction and after
 * Reset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Common;
using Renrafen.CommonUtil;
using DataUtil;

namespace NetShop.OrderCommon
{
    public partial class EditExpectedArriveTimeUCL : UserControl, IBatchBillEditCommonUCL
    {
        public EditExpectedArriveTimeUCL()
        {
            InitializeComponent();
            this.cmbArriveTime.SelectedIndex = 2;
        }

        #region IBatchBillEditCommonUCL 成员

        /// <summary>
        /// Never rejects input: checkResult stays empty and the fail id list is returned empty.
        /// </summary>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            string arriveTimeStr = this.cmbArriveTime.SelectedItem.ToString();
            // The text before the last 天 is the day count, e.g. "10天" gives "10" and then 10.
            int dayNumber = DataConvert.ToInt(arriveTimeStr.Substring(0, arriveTimeStr.LastIndexOf("天")));
            foreach (EntityCustom customInfo in lstNewBatchEditInfo)
            {
                customInfo["deliveryDays"] = dayNumber.ToString();
            }
        }

        public void Reset()
        {
            this.cmbArriveTime.SelectedIndex = 2;
        }

        #endregion
    }
}
