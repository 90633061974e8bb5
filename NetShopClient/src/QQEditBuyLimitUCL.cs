/*
 * Applies one purchase-limit value to a batch of product entities. TrySave copies the text box
 * value into each entity's "buyLimit". If the box is empty, it instead marks every entity as
 * failed and clears that field. Reset empties the box for the next batch.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Common;
using Renrafen.CommonUtil;
using NetShop.Controls;
using DataUtil;

namespace NetShop.Client
{
    public partial class QQEditBuyLimitUCL : BaseUC, IBatchEditCommonUCL
    {
        #region 属性定义
        /// <summary>
        /// 检查商品其属性的验证类
        /// </summary>
        private CheckProductOfObdeVio checkProduct;
        #endregion

        #region 构造函数及初始化相关
        /// <summary>
        /// 批量修改限购数量界面构造
        /// </summary>
        public QQEditBuyLimitUCL():base()
        {
            InitializeComponent();
            this.checkProduct = new CheckProductOfObdeVio();
        }
        #endregion

        #region 业务处理相关
        /// <summary>
        /// The text is stored as entered, without numeric parsing, so the check covers only an
        /// empty box.
        /// </summary>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string buyLimit = txtBuyLimit.Text;
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            string checkFailString = string.Empty;
           
            if (string.IsNullOrEmpty(txtBuyLimit.Text))
            {
                checkFailString = "请输入限购数量";
            }

            foreach (EntityCustom item in lstNewBatchEditInfo)
            {
                // The check is outside the loop's data, so a failure applies to all entities
                // alike; an empty batch leaves checkResult empty even when the box is blank.
                if (!string.IsNullOrEmpty(checkFailString))
                {
                    checkResult = checkFailString;
                    lstCheckFailIds.Add(item.GetInt("id"));
                    // A failed entity gets null rather than a stale limit.
                    item["buyLimit"] = null;
                    continue;
                }

                item["buyLimit"] = buyLimit;
            }
        }

        public void Reset()
        {
            txtBuyLimit.Text = string.Empty;
        }
        #endregion
    }
}
