namespace NetShop.OrderCommon
{
    partial class BatchOrderUCL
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtBuyerNick = new NetShop.Controls.MyTextBox();
            this.label7 = new NetShop.Controls.MyLabel();
            this.txtTradeTime = new NetShop.Controls.MyTextBox();
            this.label3 = new NetShop.Controls.MyLabel();
            this.txtOrderCode = new NetShop.Controls.MyTextBox();
            this.label4 = new NetShop.Controls.MyLabel();
            this.label1 = new NetShop.Controls.MyLabel();
            this.label2 = new NetShop.Controls.MyLabel();
            this.txtBuyerMessage = new NetShop.Controls.MyTextBox();
            this.txtSellerMessage = new NetShop.Controls.MyTextBox();
            this.dgvOrder = new NetShop.Controls.MyDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBuyerNick
            // 
            this.txtBuyerNick.Location = new System.Drawing.Point(612, 3);
            this.txtBuyerNick.Name = "txtBuyerNick";
            this.txtBuyerNick.ReadOnly = true;
            this.txtBuyerNick.ShowWaterMark = false;
            this.txtBuyerNick.Size = new System.Drawing.Size(144, 21);
            this.txtBuyerNick.TabIndex = 12;
            this.txtBuyerNick.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerNick.WaterMarkText = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(553, 6);
            this.label7.Name = "label7";
            this.label7.ShowSuffix = false;
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.SuffixColor = System.Drawing.Color.Red;
            this.label7.SuffixText = "";
            this.label7.TabIndex = 14;
            this.label7.Text = "买家昵称";
            // 
            // txtTradeTime
            // 
            this.txtTradeTime.Location = new System.Drawing.Point(349, 3);
            this.txtTradeTime.Name = "txtTradeTime";
            this.txtTradeTime.ReadOnly = true;
            this.txtTradeTime.ShowWaterMark = false;
            this.txtTradeTime.Size = new System.Drawing.Size(188, 21);
            this.txtTradeTime.TabIndex = 11;
            this.txtTradeTime.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTradeTime.WaterMarkText = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(290, 6);
            this.label3.Name = "label3";
            this.label3.ShowSuffix = false;
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.SuffixColor = System.Drawing.Color.Red;
            this.label3.SuffixText = "";
            this.label3.TabIndex = 12;
            this.label3.Text = "下单时间";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(78, 3);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.ReadOnly = true;
            this.txtOrderCode.ShowWaterMark = false;
            this.txtOrderCode.Size = new System.Drawing.Size(200, 21);
            this.txtOrderCode.TabIndex = 10;
            this.txtOrderCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOrderCode.WaterMarkText = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(6, 6);
            this.label4.Name = "label4";
            this.label4.ShowSuffix = false;
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.SuffixColor = System.Drawing.Color.Red;
            this.label4.SuffixText = "";
            this.label4.TabIndex = 10;
            this.label4.Text = "订单编号";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 217);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 16;
            this.label1.Text = "买家留言";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 262);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 17;
            this.label2.Text = "我的附言";
            // 
            // txtBuyerMessage
            // 
            this.txtBuyerMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBuyerMessage.Location = new System.Drawing.Point(78, 214);
            this.txtBuyerMessage.Multiline = true;
            this.txtBuyerMessage.Name = "txtBuyerMessage";
            this.txtBuyerMessage.ReadOnly = true;
            this.txtBuyerMessage.ShowWaterMark = false;
            this.txtBuyerMessage.Size = new System.Drawing.Size(680, 39);
            this.txtBuyerMessage.TabIndex = 14;
            this.txtBuyerMessage.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerMessage.WaterMarkText = "";
            // 
            // txtSellerMessage
            // 
            this.txtSellerMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSellerMessage.Location = new System.Drawing.Point(78, 259);
            this.txtSellerMessage.Multiline = true;
            this.txtSellerMessage.Name = "txtSellerMessage";
            this.txtSellerMessage.ShowWaterMark = false;
            this.txtSellerMessage.Size = new System.Drawing.Size(680, 42);
            this.txtSellerMessage.TabIndex = 15;
            this.txtSellerMessage.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSellerMessage.WaterMarkText = "";
            // 
            // dgvOrder
            // 
            this.dgvOrder.AllowUserToResizeColumns = false;
            this.dgvOrder.AllowUserToResizeRows = false;
            this.dgvOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOrder.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOrder.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOrder.Location = new System.Drawing.Point(9, 30);
            this.dgvOrder.Name = "dgvOrder";
            this.dgvOrder.RowHeadersVisible = false;
            this.dgvOrder.RowTemplate.Height = 50;
            this.dgvOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrder.Size = new System.Drawing.Size(749, 177);
            this.dgvOrder.TabIndex = 13;
            this.dgvOrder.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrder_CellContentClick);
            // 
            // BatchOrderUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.dgvOrder);
            this.Controls.Add(this.txtSellerMessage);
            this.Controls.Add(this.txtBuyerMessage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBuyerNick);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtTradeTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtOrderCode);
            this.Controls.Add(this.label4);
            this.Name = "BatchOrderUCL";
            this.Size = new System.Drawing.Size(759, 304);
            this.Load += new System.EventHandler(this.BatchOrderUCL_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private NetShop.Controls.MyTextBox txtBuyerNick;
        private NetShop.Controls.MyLabel label7;
        private NetShop.Controls.MyTextBox txtTradeTime;
        private NetShop.Controls.MyLabel label3;
        private NetShop.Controls.MyTextBox txtOrderCode;
        private NetShop.Controls.MyLabel label4;
        private NetShop.Controls.MyLabel label1;
        private NetShop.Controls.MyLabel label2;
        private NetShop.Controls.MyTextBox txtBuyerMessage;
        private NetShop.Controls.MyTextBox txtSellerMessage;
        private NetShop.Controls.MyDataGridView dgvOrder;
    }
}
