/*
 * Shows one order's details in a fixed-size dialog. The constructor asks the embedded detail
 * control's controller for the order's DataSet, binds it, and then flags the control as opened
 * from this dialog. When the form loads, it forwards to the control's own load handler. The single
 * button closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using NetShop.Amazon;
using NetShop.Common;
using NetShop.Controls;
using System.Drawing;
using NetShop.OperateUtil;
using DataUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 订单详情界面
    /// </summary>
    public class AmazonOrderDetailForm : Form
    {
        private System.ComponentModel.IContainer components;
        private MyButton btnOK;
        private AmazonOrderDetailUCL amazonOrderDetailUCL1;

        #region 释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 界面设计
        /// <summary>
        /// Equal MinimumSize and MaximumSize (854x428), together with FixedDialog, stop resizing;
        /// the outer size is the 848x398 client area plus 6 by 30 pixels of frame.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonOrderDetailForm));
            this.btnOK = new NetShop.Controls.MyButton();
            this.amazonOrderDetailUCL1 = new NetShop.Client.AmazonOrderDetailUCL();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(761, 361);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "关闭";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // amazonOrderDetailUCL1
            // 
            this.amazonOrderDetailUCL1.AutoSize = true;
            this.amazonOrderDetailUCL1.Location = new System.Drawing.Point(0, 12);
            this.amazonOrderDetailUCL1.Name = "amazonOrderDetailUCL1";
            this.amazonOrderDetailUCL1.Size = new System.Drawing.Size(836, 343);
            this.amazonOrderDetailUCL1.TabIndex = 2;
            // 
            // AmazonOrderDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 398);
            this.Controls.Add(this.amazonOrderDetailUCL1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(854, 428);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(854, 428);
            this.Name = "AmazonOrderDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "订单详情";
            this.Load += new System.EventHandler(this.AmazonOrderDetailForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 构造函数
        public AmazonOrderDetailForm(string orderId)
        {
            InitializeComponent();

            // This runs after InitializeComponent, so no designer setting overwrites the icon.
            this.Icon = LoginOnLine.GetIcon();

            DataSet lstDetail;
            // BindDetail fills lstDetail through the out parameter, so it must run before
            // BindOrder uses it.
            amazonOrderDetailUCL1.controller.BindDetail(orderId, out lstDetail);
            amazonOrderDetailUCL1.BindOrder(lstDetail);//加载数据
            // Set after the data is bound, so it marks how the control was opened rather than
            // affecting the binding above.
            amazonOrderDetailUCL1.SetIsOrderDetailFrom(true);//标识从自动匹配过来，里面的厂商效验要特殊处理
        }
        #endregion

        #region 事件
        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closing ends the dialog and returns control to whoever showed it.
            Close();
        }
        /// <summary>
        /// The control's load handler runs with the form as sender.
        /// </summary>
        private void AmazonOrderDetailForm_Load(object sender, EventArgs e)
        {
            // This runs on first display, after the constructor has already bound the order, so
            // the control's load logic sees the data.
            amazonOrderDetailUCL1.AmazonOrderDetailUCLL_Load(sender, e);
        }
        #endregion
    }
}
