namespace NetShop.Client
{
    partial class EditDescription2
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
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnLookAtRes = new System.Windows.Forms.Button();
            this.chkIgnoreLineBreak = new System.Windows.Forms.CheckBox();
            this.chkIgnoreBlank = new System.Windows.Forms.CheckBox();
            this.chkIgnoreDBC = new System.Windows.Forms.CheckBox();
            this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rtxtFragment = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnLookAtRes);
            this.panel5.Controls.Add(this.chkIgnoreLineBreak);
            this.panel5.Controls.Add(this.chkIgnoreBlank);
            this.panel5.Controls.Add(this.chkIgnoreDBC);
            this.panel5.Controls.Add(this.chkIgnoreCase);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(577, 26);
            this.panel5.TabIndex = 0;
            // 
            // btnLookAtRes
            // 
            this.btnLookAtRes.Location = new System.Drawing.Point(466, 2);
            this.btnLookAtRes.Name = "btnLookAtRes";
            this.btnLookAtRes.Size = new System.Drawing.Size(96, 22);
            this.btnLookAtRes.TabIndex = 1;
            this.btnLookAtRes.Text = "查看匹配结果";
            this.btnLookAtRes.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreLineBreak
            // 
            this.chkIgnoreLineBreak.AutoSize = true;
            this.chkIgnoreLineBreak.Checked = true;
            this.chkIgnoreLineBreak.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIgnoreLineBreak.Location = new System.Drawing.Point(366, 6);
            this.chkIgnoreLineBreak.Name = "chkIgnoreLineBreak";
            this.chkIgnoreLineBreak.Size = new System.Drawing.Size(84, 16);
            this.chkIgnoreLineBreak.TabIndex = 0;
            this.chkIgnoreLineBreak.Text = "忽略换行符";
            this.chkIgnoreLineBreak.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreBlank
            // 
            this.chkIgnoreBlank.AutoSize = true;
            this.chkIgnoreBlank.Checked = true;
            this.chkIgnoreBlank.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIgnoreBlank.Location = new System.Drawing.Point(272, 6);
            this.chkIgnoreBlank.Name = "chkIgnoreBlank";
            this.chkIgnoreBlank.Size = new System.Drawing.Size(84, 16);
            this.chkIgnoreBlank.TabIndex = 0;
            this.chkIgnoreBlank.Text = "忽略空格符";
            this.chkIgnoreBlank.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreDBC
            // 
            this.chkIgnoreDBC.AutoSize = true;
            this.chkIgnoreDBC.Checked = true;
            this.chkIgnoreDBC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIgnoreDBC.Location = new System.Drawing.Point(178, 6);
            this.chkIgnoreDBC.Name = "chkIgnoreDBC";
            this.chkIgnoreDBC.Size = new System.Drawing.Size(84, 16);
            this.chkIgnoreDBC.TabIndex = 0;
            this.chkIgnoreDBC.Text = "忽略全半角";
            this.chkIgnoreDBC.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreCase
            // 
            this.chkIgnoreCase.AutoSize = true;
            this.chkIgnoreCase.Checked = true;
            this.chkIgnoreCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIgnoreCase.Location = new System.Drawing.Point(84, 6);
            this.chkIgnoreCase.Name = "chkIgnoreCase";
            this.chkIgnoreCase.Size = new System.Drawing.Size(84, 16);
            this.chkIgnoreCase.TabIndex = 0;
            this.chkIgnoreCase.Text = "忽略大小写";
            this.chkIgnoreCase.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "查找Html源码:";
            // 
            // rtxtFragment
            // 
            this.rtxtFragment.DetectUrls = false;
            this.rtxtFragment.Location = new System.Drawing.Point(0, 28);
            this.rtxtFragment.Name = "rtxtFragment";
            this.rtxtFragment.Size = new System.Drawing.Size(577, 70);
            this.rtxtFragment.TabIndex = 1;
            this.rtxtFragment.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "替换为源码:";
            // 
            // richTextBox2
            // 
            this.richTextBox2.DetectUrls = false;
            this.richTextBox2.Location = new System.Drawing.Point(0, 118);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(577, 74);
            this.richTextBox2.TabIndex = 3;
            this.richTextBox2.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(4, 195);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(377, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "提示：使用此高级功能,面向Html源码,操作不慎可能导至页面显示异常";
            // 
            // EditDescription2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.richTextBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rtxtFragment);
            this.Controls.Add(this.panel5);
            this.Name = "EditDescription2";
            this.Size = new System.Drawing.Size(577, 214);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnLookAtRes;
        private System.Windows.Forms.CheckBox chkIgnoreLineBreak;
        private System.Windows.Forms.CheckBox chkIgnoreBlank;
        private System.Windows.Forms.CheckBox chkIgnoreDBC;
        private System.Windows.Forms.CheckBox chkIgnoreCase;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox rtxtFragment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.Label label3;
    }
}
