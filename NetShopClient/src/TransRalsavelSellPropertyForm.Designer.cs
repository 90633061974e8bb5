namespace NetShop.Client
{
    partial class TransRalsavelSellPropertyForm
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

        private void InitializeComponent()
        {
            this.stepPanel = new NetShop.Controls.MyPanel();
            this.lblTittle = new NetShop.Controls.MyLabel();
            this.btnPreStep = new NetShop.Controls.MyButton();
            this.btnNextStep = new NetShop.Controls.MyButton();
            this.btnOK = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // stepPanel
            // 
            this.stepPanel.Location = new System.Drawing.Point(8, 31);
            this.stepPanel.Name = "stepPanel";
            this.stepPanel.Size = new System.Drawing.Size(791, 420);
            this.stepPanel.TabIndex = 0;
            // 
            // lblTittle
            // 
            this.lblTittle.AutoSize = true;
            this.lblTittle.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTittle.Location = new System.Drawing.Point(13, 8);
            this.lblTittle.Name = "lblTittle";
            this.lblTittle.ShowSuffix = false;
            this.lblTittle.Size = new System.Drawing.Size(169, 19);
            this.lblTittle.SuffixColor = System.Drawing.Color.Red;
            this.lblTittle.SuffixText = "";
            this.lblTittle.TabIndex = 1;
            this.lblTittle.Text = "商品库存系统升级";
            // 
            // btnPreStep
            // 
            this.btnPreStep.Location = new System.Drawing.Point(8, 457);
            this.btnPreStep.Name = "btnPreStep";
            this.btnPreStep.Size = new System.Drawing.Size(75, 23);
            this.btnPreStep.TabIndex = 2;
            this.btnPreStep.Text = "上一步";
            this.btnPreStep.UseVisualStyleBackColor = true;
            this.btnPreStep.Click += new System.EventHandler(this.btnPreStep_Click);
            // 
            // btnNextStep
            // 
            this.btnNextStep.Location = new System.Drawing.Point(724, 457);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(75, 23);
            this.btnNextStep.TabIndex = 3;
            this.btnNextStep.Text = "下一步";
            this.btnNextStep.UseVisualStyleBackColor = true;
            this.btnNextStep.Click += new System.EventHandler(this.btnNextStep_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(724, 457);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // TransRalsavelSellPropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 488);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnNextStep);
            this.Controls.Add(this.btnPreStep);
            this.Controls.Add(this.lblTittle);
            this.Controls.Add(this.stepPanel);
            this.Name = "TransRalsavelSellPropertyForm";
            this.Text = "拍拍销售属性转换";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyPanel stepPanel;
        private NetShop.Controls.MyLabel lblTittle;
        private NetShop.Controls.MyButton btnPreStep;
        private NetShop.Controls.MyButton btnNextStep;
        private NetShop.Controls.MyButton btnOK;
    }
}
