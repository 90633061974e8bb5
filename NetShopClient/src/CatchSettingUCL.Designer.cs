namespace NetShop.Client
{
    partial class CatchSettingUCL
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
            this.chkShow = new NetShop.Controls.MyCheckBox();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.rbFromRenrafen = new NetShop.Controls.MyRadioButton();
            this.rbFromToolbox = new NetShop.Controls.MyRadioButton();
            this.myGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkShow
            // 
            this.chkShow.AutoSize = true;
            this.chkShow.Location = new System.Drawing.Point(10, 22);
            this.chkShow.Name = "chkShow";
            this.chkShow.Size = new System.Drawing.Size(108, 16);
            this.chkShow.TabIndex = 0;
            this.chkShow.Text = "显示选择方式框";
            this.chkShow.UseVisualStyleBackColor = true;
            this.chkShow.CheckedChanged += new System.EventHandler(this.chkShow_CheckedChanged);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.rbFromRenrafen);
            this.myGroupBox1.Controls.Add(this.rbFromToolbox);
            this.myGroupBox1.Controls.Add(this.chkShow);
            this.myGroupBox1.Location = new System.Drawing.Point(0, 3);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(340, 105);
            this.myGroupBox1.TabIndex = 8;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "抓取方式";
            // 
            // rbFromRenrafen
            // 
            this.rbFromRenrafen.AutoSize = true;
            this.rbFromRenrafen.Checked = true;
            this.rbFromRenrafen.Location = new System.Drawing.Point(11, 79);
            this.rbFromRenrafen.Name = "rbFromRenrafen";
            this.rbFromRenrafen.Size = new System.Drawing.Size(119, 16);
            this.rbFromRenrafen.TabIndex = 14;
            this.rbFromRenrafen.TabStop = true;
            this.rbFromRenrafen.Text = "从甩手掌柜中抓取";
            this.rbFromRenrafen.UseVisualStyleBackColor = true;
            this.rbFromRenrafen.CheckedChanged += new System.EventHandler(this.rbFromRenrafen_CheckedChanged);
            // 
            // rbFromToolbox
            // 
            this.rbFromToolbox.AutoSize = true;
            this.rbFromToolbox.Location = new System.Drawing.Point(11, 51);
            this.rbFromToolbox.Name = "rbFromToolbox";
            this.rbFromToolbox.Size = new System.Drawing.Size(107, 16);
            this.rbFromToolbox.TabIndex = 13;
            this.rbFromToolbox.Text = "从工具箱中抓取";
            this.rbFromToolbox.UseVisualStyleBackColor = true;
            this.rbFromToolbox.CheckedChanged += new System.EventHandler(this.rbFromToolbox_CheckedChanged);
            // 
            // CatchSettingUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myGroupBox1);
            this.Name = "CatchSettingUCL";
            this.Size = new System.Drawing.Size(364, 339);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private NetShop.Controls.MyCheckBox chkShow;
        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyRadioButton rbFromRenrafen;
        private NetShop.Controls.MyRadioButton rbFromToolbox;
    }
}
