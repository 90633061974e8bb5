namespace NetShop.Client
{
    partial class EditDescription3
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
            this.rtxtCutFragment = new System.Windows.Forms.RichTextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rdoFoot = new System.Windows.Forms.RadioButton();
            this.rdoHead = new System.Windows.Forms.RadioButton();
            this.chkIgnoreLineBreak1 = new System.Windows.Forms.CheckBox();
            this.chkIgnoreBlank1 = new System.Windows.Forms.CheckBox();
            this.chkIgnoreDBC1 = new System.Windows.Forms.CheckBox();
            this.chkIgnoreCase1 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtxtCutFragment
            // 
            this.rtxtCutFragment.DetectUrls = false;
            this.rtxtCutFragment.Dock = System.Windows.Forms.DockStyle.Top;
            this.rtxtCutFragment.Location = new System.Drawing.Point(0, 68);
            this.rtxtCutFragment.Name = "rtxtCutFragment";
            this.rtxtCutFragment.Size = new System.Drawing.Size(577, 124);
            this.rtxtCutFragment.TabIndex = 4;
            this.rtxtCutFragment.Text = "";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rdoFoot);
            this.panel5.Controls.Add(this.rdoHead);
            this.panel5.Controls.Add(this.chkIgnoreLineBreak1);
            this.panel5.Controls.Add(this.chkIgnoreBlank1);
            this.panel5.Controls.Add(this.chkIgnoreDBC1);
            this.panel5.Controls.Add(this.chkIgnoreCase1);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(577, 68);
            this.panel5.TabIndex = 3;
            // 
            // rdoFoot
            // 
            this.rdoFoot.AutoSize = true;
            this.rdoFoot.Location = new System.Drawing.Point(84, 50);
            this.rdoFoot.Name = "rdoFoot";
            this.rdoFoot.Size = new System.Drawing.Size(359, 16);
            this.rdoFoot.TabIndex = 1;
            this.rdoFoot.TabStop = true;
            this.rdoFoot.Text = "删除尾部，去除所输入的源码之后的所有源码(输入部分不去除)";
            this.rdoFoot.UseVisualStyleBackColor = true;
            // 
            // rdoHead
            // 
            this.rdoHead.AutoSize = true;
            this.rdoHead.Checked = true;
            this.rdoHead.Location = new System.Drawing.Point(84, 28);
            this.rdoHead.Name = "rdoHead";
            this.rdoHead.Size = new System.Drawing.Size(359, 16);
            this.rdoHead.TabIndex = 1;
            this.rdoHead.TabStop = true;
            this.rdoHead.Text = "删除首部，去除所输入的源码之前的所有源码(输入部分不去除)";
            this.rdoHead.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreLineBreak1
            // 
            this.chkIgnoreLineBreak1.AutoSize = true;
            this.chkIgnoreLineBreak1.Checked = true;
            this.chkIgnoreLineBreak1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIgnoreLineBreak1.Location = new System.Drawing.Point(366, 6);
            this.chkIgnoreLineBreak1.Name = "chkIgnoreLineBreak1";
            this.chkIgnoreLineBreak1.Size = new System.Drawing.Size(84, 16);
            this.chkIgnoreLineBreak1.TabIndex = 0;
            this.chkIgnoreLineBreak1.Text = "忽略换行符";
            this.chkIgnoreLineBreak1.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreBlank1
            // 
            this.chkIgnoreBlank1.AutoSize = true;
            this.chkIgnoreBlank1.Checked = true;
            this.chkIgnoreBlank1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIgnoreBlank1.Location = new System.Drawing.Point(272, 6);
            this.chkIgnoreBlank1.Name = "chkIgnoreBlank1";
            this.chkIgnoreBlank1.Size = new System.Drawing.Size(84, 16);
            this.chkIgnoreBlank1.TabIndex = 0;
            this.chkIgnoreBlank1.Text = "忽略空格符";
            this.chkIgnoreBlank1.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreDBC1
            // 
            this.chkIgnoreDBC1.AutoSize = true;
            this.chkIgnoreDBC1.Checked = true;
            this.chkIgnoreDBC1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIgnoreDBC1.Location = new System.Drawing.Point(178, 6);
            this.chkIgnoreDBC1.Name = "chkIgnoreDBC1";
            this.chkIgnoreDBC1.Size = new System.Drawing.Size(84, 16);
            this.chkIgnoreDBC1.TabIndex = 0;
            this.chkIgnoreDBC1.Text = "忽略全半角";
            this.chkIgnoreDBC1.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreCase1
            // 
            this.chkIgnoreCase1.AutoSize = true;
            this.chkIgnoreCase1.Checked = true;
            this.chkIgnoreCase1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIgnoreCase1.Location = new System.Drawing.Point(84, 6);
            this.chkIgnoreCase1.Name = "chkIgnoreCase1";
            this.chkIgnoreCase1.Size = new System.Drawing.Size(84, 16);
            this.chkIgnoreCase1.TabIndex = 0;
            this.chkIgnoreCase1.Text = "忽略大小写";
            this.chkIgnoreCase1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "去除位置:";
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
            // EditDescription3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.rtxtCutFragment);
            this.Controls.Add(this.panel5);
            this.Name = "EditDescription3";
            this.Size = new System.Drawing.Size(577, 214);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.RichTextBox rtxtCutFragment;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton rdoFoot;
        private System.Windows.Forms.RadioButton rdoHead;
        private System.Windows.Forms.CheckBox chkIgnoreLineBreak1;
        private System.Windows.Forms.CheckBox chkIgnoreBlank1;
        private System.Windows.Forms.CheckBox chkIgnoreDBC1;
        private System.Windows.Forms.CheckBox chkIgnoreCase1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
    }
}
