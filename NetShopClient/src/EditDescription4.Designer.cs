namespace NetShop.Client
{
    partial class EditDescription4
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
            this.rtxtFoot = new System.Windows.Forms.RichTextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnEditFoot = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.rtxtHead = new System.Windows.Forms.RichTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnEditHead = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtxtFoot
            // 
            this.rtxtFoot.DetectUrls = false;
            this.rtxtFoot.Location = new System.Drawing.Point(0, 134);
            this.rtxtFoot.Name = "rtxtFoot";
            this.rtxtFoot.Size = new System.Drawing.Size(569, 81);
            this.rtxtFoot.TabIndex = 8;
            this.rtxtFoot.Text = "";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnEditFoot);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Location = new System.Drawing.Point(0, 103);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(577, 26);
            this.panel7.TabIndex = 7;
            // 
            // btnEditFoot
            // 
            this.btnEditFoot.Location = new System.Drawing.Point(494, 2);
            this.btnEditFoot.Name = "btnEditFoot";
            this.btnEditFoot.Size = new System.Drawing.Size(75, 23);
            this.btnEditFoot.TabIndex = 2;
            this.btnEditFoot.Text = "编辑尾部";
            this.btnEditFoot.UseVisualStyleBackColor = false;
            this.btnEditFoot.Click += new System.EventHandler(this.btnEditFoot_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "尾部添加:";
            // 
            // rtxtHead
            // 
            this.rtxtHead.DetectUrls = false;
            this.rtxtHead.Location = new System.Drawing.Point(0, 29);
            this.rtxtHead.Name = "rtxtHead";
            this.rtxtHead.Size = new System.Drawing.Size(569, 68);
            this.rtxtHead.TabIndex = 6;
            this.rtxtHead.Text = "";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnEditHead);
            this.panel6.Controls.Add(this.label7);
            this.panel6.Location = new System.Drawing.Point(0, 2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(577, 26);
            this.panel6.TabIndex = 5;
            // 
            // btnEditHead
            // 
            this.btnEditHead.Location = new System.Drawing.Point(494, 2);
            this.btnEditHead.Name = "btnEditHead";
            this.btnEditHead.Size = new System.Drawing.Size(75, 23);
            this.btnEditHead.TabIndex = 1;
            this.btnEditHead.Text = "编辑首部";
            this.btnEditHead.UseVisualStyleBackColor = false;
            this.btnEditHead.Click += new System.EventHandler(this.btnEditHead_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "首部添加:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(3, 218);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(377, 12);
            this.label3.TabIndex = 17;
            this.label3.Text = "提示：使用此高级功能,面向Html源码,操作不慎可能导至页面显示异常";
            // 
            // EditDescription4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.rtxtFoot);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.rtxtHead);
            this.Controls.Add(this.panel6);
            this.Name = "EditDescription4";
            this.Size = new System.Drawing.Size(577, 232);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RichTextBox rtxtFoot;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnEditFoot;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RichTextBox rtxtHead;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnEditHead;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
    }
}
