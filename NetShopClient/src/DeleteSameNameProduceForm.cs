/*
 * Hosts a SameNameProductDeleteUCL control, built from the DataTable given to the constructor,
 * inside the panel, and lets the user confirm or cancel a bulk delete. The delete button asks for
 * confirmation, calls the control's Delete, shows a success message and closes with
 * DialogResult.Yes. Cancel closes with DialogResult.No, so the caller can read the outcome from
 * the dialog result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NetShop.OperateUtil;
using NetShop.Controls;

namespace  NetShop.Client
{
    public partial class DeleteSameNameProduceForm : BaseForm
    {
        private SameNameProductDeleteUCL sameNamedelete;
        private DataTable itemCountDt; 
        public DeleteSameNameProduceForm(DataTable dt)
        {
            this.Icon = LoginOnLine.GetIcon();
            itemCountDt = dt;
            InitializeComponent();
            // InitUCL must run after InitializeComponent, because it adds the control to myPanel,
            // which InitializeComponent creates; called earlier, myPanel would still be null.
            InitUCL(itemCountDt);
        }

        /// <summary>
        /// 初始化UCL，将主页面添加到页面Pnl.
        /// </summary>
        /// <param name="itemCountDt"></param>
        private void InitUCL(DataTable itemCountDt)
        {

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeleteSameNameProduct_FormClosing);
            sameNamedelete = new SameNameProductDeleteUCL(itemCountDt);
            sameNamedelete.Dock = DockStyle.Fill;
            myPanel.Controls.Add(sameNamedelete);
        }


        /// <summary>
        /// 删除重名商品点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myBtnDelete_Click(object sender, EventArgs e)
        {
           DialogResult dr= MessageBox.Show("确定要删除吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
           // Answering No leaves the form open and deletes nothing.
           if (dr == DialogResult.Yes) 
           { 
                sameNamedelete.Delete();
                MessageBox.Show("删除成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.Yes;
                this.Close();
          }
           
        }

       
        /// <summary>
        /// 取消按钮点击.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myBtnCancel_Click(object sender, EventArgs e)
        {
            // No tells the caller that nothing was deleted.
            this.DialogResult = DialogResult.No;
            this.Close();
        }
        /// <summary>
        /// 关闭事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteSameNameProduct_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
