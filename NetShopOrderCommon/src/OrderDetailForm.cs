/*
 * Shows one order in a dialog. The constructor loads the order's DataSet through
 * OrderDetailController and hands it to the embedded OrderDetailUCL. The save button asks that
 * control for a filled OrderSaveMessageDTO, then passes it back to the same controller.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// 订单详情界面
    /// </summary>
    public class OrderDetailForm : Form
    {
        private OrderDetailController controller;
        private OrderDetailUCL orderDetailUCL1;
        private MyButton btnSave;
        private MyButton btnOK;

        public OrderDetailForm(string orderId)
        {
            // Must run first, because it creates orderDetailUCL1, which BindOrder is called on
            // below.
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.controller = new OrderDetailController();
            DataSet dsDetail;
            // dsDetail is bound as returned; a null or empty set makes BindOrder clear the fields
            // instead of failing.
            this.controller.BindDetail(orderId, out dsDetail);
            this.orderDetailUCL1.BindOrder(dsDetail);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            OrderSaveMessageDTO dto = new OrderSaveMessageDTO();
            // On false the control has already shown its own error, so nothing is saved and no
            // success box appears.
            if (this.orderDetailUCL1.GetSaveMessage(ref dto))
            {
                this.controller.SaveMessage(dto);
                MessageBox.Show("保存成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.orderDetailUCL1 = new OrderDetailUCL();
            this.btnSave = new MyButton();
            this.btnOK = new MyButton();
            this.SuspendLayout();
            // 
            // orderDetailUCL1
            // 
            this.orderDetailUCL1.Location = new Point(6, 6);
            this.orderDetailUCL1.Size = new Size(780, 360);
            this.orderDetailUCL1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(630, 374);
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(711, 374);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "关闭";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // OrderDetailForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(792, 405);
            this.Controls.Add(this.orderDetailUCL1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "订单详情";
            this.ResumeLayout(false);
        }
    }
}
