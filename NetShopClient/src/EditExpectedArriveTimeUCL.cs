/*
 * Lets the user choose an expected arrival time in days for a batch of bills. When TrySave is
 * called, it writes that day count into the "deliveryDays" field of every record. Both the
 * constructor and Reset select the third entry, "3天", as the default.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;


namespace NetShop.Client
{
    /// <summary>
    /// 编辑预计到达时间UCL
    /// </summary>
    public partial class EditExpectedArriveTimeUCL : BaseUC, IBatchBillEditCommonUCL
    {
        #region//构造
        /// <summary>
        /// 构造函数
        /// </summary>
        public EditExpectedArriveTimeUCL()
        {
            InitializeComponent();
            // Index 2 is "3天"; this assumes the designer list keeps at least three entries.
            this.cmbArriveTime.SelectedIndex = 2;
 
        }
        #endregion

        #region//IBatchBillEditCommonUCL 成员

        /// <summary>
        /// 尝试保存
        /// </summary>
        /// <param name="lstNewBatchEditInfo">修改后的信息</param>
        /// <param name="checkResult">校验结果</param>
        /// <param name="lstCheckFailIds">校验未通过编号</param>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo,
            out string checkResult, out List<int> lstCheckFailIds)
        {
            // Nothing here can fail validation, so the result text is always empty and the failure
            // list is always empty.
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            // 到达时间
            string strValue = this.cmbArriveTime.SelectedItem.ToString();
            // The number is the text before the last "天"; for example, "10天" gives LastIndexOf 2,
            // so Substring(0, 2) returns "10", which converts to 10.
            int intDeliveryDays = DataConvert.ToInt( strValue.Substring( 0 , strValue.LastIndexOf("天") ) );
            foreach (EntityCustom entBatchEditInfo in lstNewBatchEditInfo)
            {
                // Every record gets the same value, stored as a string, overwriting any earlier
                // value.
                entBatchEditInfo["deliveryDays"] = intDeliveryDays.ToString();
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            // Matches the constructor's default.
            this.cmbArriveTime.SelectedIndex = 2;
        }
        #endregion
    }
}
