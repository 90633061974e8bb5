/*
 * User control for batch-setting stock sale state from a two-item combo box. The constructor must
 * call InitializeComponent before InitialState, because the combo box is created there. TrySave
 * fails the whole batch when nothing is selected. Otherwise it writes the selected code to
 * stockSaleState on every row. Reset selects the first option.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Common;

namespace NetShop.Client
{
    public partial class QQEditStockSaleStateUCL : BaseUC, IBatchEditCommonUCL
    {
        private CheckProductOfObdeVio checkproduct;

        public QQEditStockSaleStateUCL()
        {
            InitializeComponent();
           checkproduct = new CheckProductOfObdeVio();
           InitialState();
        }
        /// <summary>
        /// 初始化库存状态
        /// </summary>
        void InitialState()
        {
            // Each Bean pairs a display name with a state code; DisplayMember and ValueMember
            // below bind to its Name and Value, so the combo shows the name and SelectedValue
            // returns the code.
            List<Bean> lstStockSaleState = new List<Bean>();
            Bean bean = new Bean("在售", "STOCK_STATE_SELLING");
            lstStockSaleState.Add(bean);
            bean = new Bean("存货", "STOCK_STATE_INSTOCK");
            lstStockSaleState.Add(bean);

            cbxStockSaleState.DataSource = lstStockSaleState;
            cbxStockSaleState.DisplayMember = "Name";
            cbxStockSaleState.ValueMember = "Value";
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
            // A negative index means nothing is selected; the message is returned and every
            // collected itemStockId is reported as failed.
            if (cbxStockSaleState.SelectedIndex < 0)
            {
                checkResult = "请选择库存状态";
                //检验时用了批量编辑数据条数
                lstCheckFailIds.AddRange(itemStockIds);
                return;
            }
            #endregion
            foreach (EntityCustom ec in lstNewBatchEditInfo)
            {
                // Writes the bound state code, such as STOCK_STATE_SELLING, rather than the
                // displayed name.
                ec["stockSaleState"] = cbxStockSaleState.SelectedValue.ToString();
            }
           
        }

        public void Reset()
        {
            // Index 0 is the first bound option ("在售"), which needs InitialState to have filled
            // the list already.
            cbxStockSaleState.SelectedIndex = 0;
        }
    }
}
