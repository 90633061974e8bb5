/*
 * Batch-edit panel that writes one shipping-time text into every listing passed to it. TrySave
 * collects each item's "itemStockId", has CheckProductOfObdeVio check the text box once, and then
 * either reports every id as failed or stores the text in each entity's "stockestimatedispatch"
 * field. An empty check result means the text passed. Reset empties the box so the panel can be
 * reused.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataUtil;
using NetShop.Common;

namespace NetShop.Client
{
    /// <summary>
    /// 发货时间编辑
    /// </summary>
    public class QQEditStockestimatedispatchUCL : BaseUC, IBatchEditCommonUCL
    {
        /// <summary>
        /// 验证库存预计发货时间
        /// </summary>
        private CheckProductOfObdeVio checkProduct;
        private IContainer components;
        private Controls.MyLabel myLabel1;
        private Controls.MyLabel myLabel2;
        private Controls.MyTextBox txtNewTime;

        public QQEditStockestimatedispatchUCL()
        {
            InitializeComponent();
            // One checker is built per panel and reused by every TrySave call.
            checkProduct = new CheckProductOfObdeVio();
        }

        #region IBatchEditCommonUCL 成员

        /// <summary>
        /// 保存前进行检查
        /// </summary>
        /// <param name="lstNewBatchEditInfo">可以被进行修改的商品列表</param>
        /// <param name="checkResult">检查结果</param>
        /// <param name="lstCheckFailIds">检查后不通过的结果列表，此列表中的IDS会从前台界面中的lstNewBatchEditInfo删除</param>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            // Both out values are set before any work, so on success the caller gets an empty
            // message and an empty, non-null fail list.
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            var idList = new List<int>();
            foreach (var item in lstNewBatchEditInfo)
            {
                // Ids are gathered before the check so that a failure can report them all at once.
                idList.Add(item.GetInt("itemStockId"));
            }
            // The same text applies to every listing, so it is checked once; a failure belongs to
            // the whole batch, not to any one item.
            checkResult = checkProduct.CheckStockestimatedispatch(this.txtNewTime.Text);
            if (!string.IsNullOrEmpty(checkResult))
            {
                // On a failed check every id is reported as failed and no entity is written, so
                // the batch is all or nothing, even for an empty list.
                lstCheckFailIds.AddRange(idList);
                return;
            }
            foreach (var entity in lstNewBatchEditInfo)
            {
                // Reached only after the check passes; the text is stored as typed.
                entity["stockestimatedispatch"] = txtNewTime.Text;
            }
        }

        /// <summary>
        /// 重置文本框
        /// </summary>
        public void Reset()
        {
            this.txtNewTime.Text = string.Empty;
        }


        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three controls and their layout are built here; txtNewTime is the only control
        /// TrySave and Reset read or write.
        /// </summary>
        private void InitializeComponent()
        {
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.txtNewTime = new NetShop.Controls.MyTextBox();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(25, 29);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(77, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "商品发货时间";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.ForeColor = System.Drawing.Color.Blue;
            this.myLabel2.Location = new System.Drawing.Point(50, 79);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(281, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "注：发货时间为整数或整数区间值（如：1或者1-2）";
            // 
            // txtNewTime
            // 
            this.txtNewTime.Location = new System.Drawing.Point(108, 26);
            this.txtNewTime.Name = "txtNewTime";
            this.txtNewTime.ShowWaterMark = false;
            this.txtNewTime.Size = new System.Drawing.Size(100, 21);
            this.txtNewTime.TabIndex = 2;
            this.txtNewTime.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNewTime.WaterMarkText = "";
            // 
            // QQEditStockestimatedispatchUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtNewTime);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.Name = "QQEditStockestimatedispatchUCL";
            this.Size = new System.Drawing.Size(559, 286);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
