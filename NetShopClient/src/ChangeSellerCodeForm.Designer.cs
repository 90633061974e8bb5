namespace NetShop.Client
{
    partial class ChangeSellerCodeForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txt_newSellerCode = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.btnCommit = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.lb_message = new NetShop.Controls.MyLabel();
            this.txt_oldSellerCode = new NetShop.Controls.MyTextBox();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(9, 13);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(65, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "原商品编码";
            // 
            // txt_newSellerCode
            // 
            this.txt_newSellerCode.Location = new System.Drawing.Point(85, 42);
            this.txt_newSellerCode.MaxLength = 100;
            this.txt_newSellerCode.Name = "txt_newName";
            this.txt_newSellerCode.ShowWaterMark = false;
            this.txt_newSellerCode.Size = new System.Drawing.Size(400, 21);
            this.txt_newSellerCode.TabIndex = 1;
            this.txt_newSellerCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt_newSellerCode.WaterMarkText = "";
            this.txt_newSellerCode.TextChanged += new System.EventHandler(this.txt_newName_TextChanged);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(9, 45);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = true;
            this.myLabel2.Size = new System.Drawing.Size(71, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "*";
            this.myLabel2.TabIndex = 2;
            this.myLabel2.Text = "新商品编码*";
            // 
            // btnCommit
            // 
            this.btnCommit.Location = new System.Drawing.Point(336, 101);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.TabIndex = 3;
            this.btnCommit.Text = "确定";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(417, 101);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lb_message
            // 
            this.lb_message.AutoSize = true;
            this.lb_message.ForeColor = System.Drawing.Color.Blue;
            this.lb_message.Location = new System.Drawing.Point(61, 75);
            this.lb_message.Name = "lb_message";
            this.lb_message.ShowSuffix = false;
            this.lb_message.Size = new System.Drawing.Size(281, 12);
            this.lb_message.SuffixColor = System.Drawing.Color.Red;
            this.lb_message.SuffixText = "";
            this.lb_message.TabIndex = 7;
            this.lb_message.Text = "你已输入0个字符，商品编码小于100字符(50个汉字)";
            // 
            // txt_oldSellerCode
            // 
            this.txt_oldSellerCode.BackColor = System.Drawing.Color.White;
            this.txt_oldSellerCode.Location = new System.Drawing.Point(85, 10);
            this.txt_oldSellerCode.Name = "txt_oldName";
            this.txt_oldSellerCode.ReadOnly = true;
            this.txt_oldSellerCode.ShowWaterMark = false;
            this.txt_oldSellerCode.Size = new System.Drawing.Size(400, 21);
            this.txt_oldSellerCode.TabIndex = 8;
            this.txt_oldSellerCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt_oldSellerCode.WaterMarkText = "";
            // 
            // ChangeSellerCodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 136);
            this.Controls.Add(this.txt_oldSellerCode);
            this.Controls.Add(this.lb_message);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCommit);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.txt_newSellerCode);
            this.Controls.Add(this.myLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeSellerCodeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改商品编号";
            this.Load += new System.EventHandler(this.ChangeSellerCodeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txt_newSellerCode;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyButton btnCommit;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyLabel lb_message;
        private NetShop.Controls.MyTextBox txt_oldSellerCode;
    }
}
