namespace NetShop.Client
{
    partial class EditAddressUCL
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.btnOpenTree = new NetShop.Controls.MyButton();
            this.txtAddress = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.btnOpenTree);
            this.myPanel1.Controls.Add(this.txtAddress);
            this.myPanel1.Controls.Add(this.myLabel1);
            this.myPanel1.Location = new System.Drawing.Point(3, 3);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(562, 144);
            this.myPanel1.TabIndex = 0;
            // 
            // btnOpenTree
            // 
            this.btnOpenTree.Location = new System.Drawing.Point(254, 10);
            this.btnOpenTree.Name = "btnOpenTree";
            this.btnOpenTree.Size = new System.Drawing.Size(60, 23);
            this.btnOpenTree.TabIndex = 2;
            this.btnOpenTree.Text = "选择";
            this.btnOpenTree.UseVisualStyleBackColor = true;
            this.btnOpenTree.Click += new System.EventHandler(this.btnOpenTree_Click);
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(65, 12);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(174, 21);
            this.txtAddress.TabIndex = 1;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(18, 15);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(41, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "所在地";
            // 
            // EditAddressUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myPanel1);
            this.Name = "EditAddressUCL";
            this.Size = new System.Drawing.Size(571, 150);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.MyPanel myPanel1;
        private Controls.MyButton btnOpenTree;
        private Controls.MyTextBox txtAddress;
        private Controls.MyLabel myLabel1;
    }
}
