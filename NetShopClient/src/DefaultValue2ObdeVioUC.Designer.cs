namespace NetShop.Client
{
    partial class DefaultValue2ObdeVioUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.VatInvoice = new System.Windows.Forms.CheckBox();
            this.PlainInvoice = new System.Windows.Forms.CheckBox();
            this.CannotReturned = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.EstimateDispatch = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.StockState = new System.Windows.Forms.ComboBox();
            this.BuyLimit = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Weight = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // VatInvoice
            // 
            this.VatInvoice.AutoSize = true;
            this.VatInvoice.Location = new System.Drawing.Point(8, 18);
            this.VatInvoice.Name = "VatInvoice";
            this.VatInvoice.Size = new System.Drawing.Size(109, 16);
            this.VatInvoice.TabIndex = 4;
            this.VatInvoice.Text = "可提供增值发票";
            this.VatInvoice.UseVisualStyleBackColor = true;
            // 
            // PlainInvoice
            // 
            this.PlainInvoice.AutoSize = true;
            this.PlainInvoice.Location = new System.Drawing.Point(124, 18);
            this.PlainInvoice.Name = "PlainInvoice";
            this.PlainInvoice.Size = new System.Drawing.Size(109, 16);
            this.PlainInvoice.TabIndex = 5;
            this.PlainInvoice.Text = "可提供普通发票";
            this.PlainInvoice.UseVisualStyleBackColor = true;
            // 
            // CannotReturned
            // 
            this.CannotReturned.AutoSize = true;
            this.CannotReturned.Location = new System.Drawing.Point(240, 18);
            this.CannotReturned.Name = "CannotReturned";
            this.CannotReturned.Size = new System.Drawing.Size(73, 16);
            this.CannotReturned.TabIndex = 6;
            this.CannotReturned.Text = "不可退货";
            this.CannotReturned.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label8.Location = new System.Drawing.Point(137, 78);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 27;
            this.label8.Text = "克";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label6.Location = new System.Drawing.Point(132, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(221, 12);
            this.label6.TabIndex = 26;
            this.label6.Text = "天。建议格式为：2-3，表示2-3天内发货";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label5.Location = new System.Drawing.Point(135, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(209, 12);
            this.label5.TabIndex = 25;
            this.label5.Text = "0表示不限购，大于0时，表示限购数量";
            // 
            // EstimateDispatch
            // 
            this.EstimateDispatch.Location = new System.Drawing.Point(59, 135);
            this.EstimateDispatch.Name = "EstimateDispatch";
            this.EstimateDispatch.Size = new System.Drawing.Size(71, 21);
            this.EstimateDispatch.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "限购数量";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "发货时间";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "商品重量";
            // 
            // StockState
            // 
            this.StockState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StockState.FormattingEnabled = true;
            this.StockState.Location = new System.Drawing.Point(59, 105);
            this.StockState.Name = "StockState";
            this.StockState.Size = new System.Drawing.Size(71, 20);
            this.StockState.TabIndex = 22;
            // 
            // BuyLimit
            // 
            this.BuyLimit.Location = new System.Drawing.Point(59, 46);
            this.BuyLimit.Name = "BuyLimit";
            this.BuyLimit.Size = new System.Drawing.Size(71, 21);
            this.BuyLimit.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 21;
            this.label3.Text = "库存状态";
            // 
            // Weight
            // 
            this.Weight.Location = new System.Drawing.Point(59, 73);
            this.Weight.Name = "Weight";
            this.Weight.Size = new System.Drawing.Size(71, 21);
            this.Weight.TabIndex = 20;
            // 
            // DefaultValue2ObdeVioUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.EstimateDispatch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.StockState);
            this.Controls.Add(this.BuyLimit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Weight);
            this.Controls.Add(this.VatInvoice);
            this.Controls.Add(this.PlainInvoice);
            this.Controls.Add(this.CannotReturned);
            this.Name = "DefaultValue2ObdeVioUC";
            this.Size = new System.Drawing.Size(352, 168);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox VatInvoice;
        private System.Windows.Forms.CheckBox PlainInvoice;
        private System.Windows.Forms.CheckBox CannotReturned;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox EstimateDispatch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox StockState;
        private System.Windows.Forms.TextBox BuyLimit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Weight;
    }
}
