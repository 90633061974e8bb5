namespace NetShop.Client
{
    partial class AmazonUpdateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonUpdateForm));
            this.cbBase = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPrice = new System.Windows.Forms.CheckBox();
            this.cbNum = new System.Windows.Forms.CheckBox();
            this.cbPic = new System.Windows.Forms.CheckBox();
            this.cbChild = new System.Windows.Forms.CheckBox();
            this.cbAll = new System.Windows.Forms.CheckBox();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnSave = new NetShop.Controls.MyButton();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.txtInfo = new NetShop.Controls.MyLabel();
            this.myGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbBase
            // 
            this.cbBase.AutoSize = true;
            this.cbBase.Enabled = false;
            this.cbBase.Location = new System.Drawing.Point(17, 92);
            this.cbBase.Name = "cbBase";
            this.cbBase.Size = new System.Drawing.Size(156, 16);
            this.cbBase.TabIndex = 0;
            this.cbBase.Text = "基本信息(名称，属性等)";
            this.cbBase.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(13, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(329, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "勾选更新项，保存，上传可以同步网上的库存数量和图片信息";
            // 
            // cbPrice
            // 
            this.cbPrice.AutoSize = true;
            this.cbPrice.Checked = true;
            this.cbPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrice.Location = new System.Drawing.Point(17, 20);
            this.cbPrice.Name = "cbPrice";
            this.cbPrice.Size = new System.Drawing.Size(180, 16);
            this.cbPrice.TabIndex = 2;
            this.cbPrice.Text = "价格(价格，特价，特价日期)";
            this.cbPrice.UseVisualStyleBackColor = true;
            // 
            // cbNum
            // 
            this.cbNum.AutoSize = true;
            this.cbNum.Checked = true;
            this.cbNum.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNum.Location = new System.Drawing.Point(17, 46);
            this.cbNum.Name = "cbNum";
            this.cbNum.Size = new System.Drawing.Size(48, 16);
            this.cbNum.TabIndex = 3;
            this.cbNum.Text = "数量";
            this.cbNum.UseVisualStyleBackColor = true;
            // 
            // cbPic
            // 
            this.cbPic.AutoSize = true;
            this.cbPic.Location = new System.Drawing.Point(17, 70);
            this.cbPic.Name = "cbPic";
            this.cbPic.Size = new System.Drawing.Size(48, 16);
            this.cbPic.TabIndex = 4;
            this.cbPic.Text = "图片";
            this.cbPic.UseVisualStyleBackColor = true;
            // 
            // cbChild
            // 
            this.cbChild.AutoSize = true;
            this.cbChild.Location = new System.Drawing.Point(69, 167);
            this.cbChild.Name = "cbChild";
            this.cbChild.Size = new System.Drawing.Size(60, 16);
            this.cbChild.TabIndex = 5;
            this.cbChild.Text = "子商品";
            this.cbChild.UseVisualStyleBackColor = true;
            this.cbChild.Visible = false;
            // 
            // cbAll
            // 
            this.cbAll.AutoSize = true;
            this.cbAll.Location = new System.Drawing.Point(15, 164);
            this.cbAll.Name = "cbAll";
            this.cbAll.Size = new System.Drawing.Size(48, 16);
            this.cbAll.TabIndex = 6;
            this.cbAll.Text = "全部";
            this.cbAll.UseVisualStyleBackColor = true;
            this.cbAll.Visible = false;
            this.cbAll.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(309, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(219, 160);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "确定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.txtInfo);
            this.myGroupBox1.Controls.Add(this.cbPrice);
            this.myGroupBox1.Controls.Add(this.cbNum);
            this.myGroupBox1.Controls.Add(this.cbPic);
            this.myGroupBox1.Controls.Add(this.cbBase);
            this.myGroupBox1.Location = new System.Drawing.Point(13, 35);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(371, 119);
            this.myGroupBox1.TabIndex = 10;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "更新项";
            // 
            // txtInfo
            // 
            this.txtInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.txtInfo.AutoSize = true;
            this.txtInfo.ForeColor = System.Drawing.Color.Blue;
            this.txtInfo.Location = new System.Drawing.Point(186, 95);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ShowSuffix = false;
            this.txtInfo.Size = new System.Drawing.Size(137, 12);
            this.txtInfo.SuffixColor = System.Drawing.Color.Red;
            this.txtInfo.SuffixText = "";
            this.txtInfo.TabIndex = 31;
            this.txtInfo.Text = "亚马逊网上商品不可更新";
            // 
            // AmazonUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 198);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbAll);
            this.Controls.Add(this.cbChild);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.myGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AmazonUpdateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请选择改动的商品内容";
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbBase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbPrice;
        private System.Windows.Forms.CheckBox cbNum;
        private System.Windows.Forms.CheckBox cbPic;
        private System.Windows.Forms.CheckBox cbChild;
        private System.Windows.Forms.CheckBox cbAll;
        private Controls.MyButton btnSave;
        private Controls.MyButton btnCancel;
        private Controls.MyGroupBox myGroupBox1;
        private Controls.MyLabel txtInfo;


        /// <summary>
        /// 商品集成度
        /// 
        /// </summary>
        public int integrity;

        public int Parentid;
    }
}
