namespace NetShop.OrderCommon
{
    partial class AddDelivertyTmpForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddDelivertyTmpForm));
            this.lblTmpName = new NetShop.Controls.MyLabel();
            this.txtTmpName = new NetShop.Controls.MyTextBox();
            this.cobBaseTmp = new NetShop.Controls.MyComboBox();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnOk = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // lblTmpName
            // 
            this.lblTmpName.AutoSize = true;
            this.lblTmpName.Location = new System.Drawing.Point(12, 15);
            this.lblTmpName.Name = "lblTmpName";
            this.lblTmpName.ShowSuffix = false;
            this.lblTmpName.Size = new System.Drawing.Size(53, 12);
            this.lblTmpName.SuffixColor = System.Drawing.Color.Red;
            this.lblTmpName.SuffixText = "";
            this.lblTmpName.TabIndex = 15;
            this.lblTmpName.Text = "模板名称";
            // 
            // txtTmpName
            // 
            this.txtTmpName.Location = new System.Drawing.Point(71, 12);
            this.txtTmpName.Name = "txtTmpName";
            this.txtTmpName.ShowWaterMark = false;
            this.txtTmpName.Size = new System.Drawing.Size(170, 21);
            this.txtTmpName.TabIndex = 14;
            this.txtTmpName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTmpName.WaterMarkText = "";
            // 
            // cobBaseTmp
            // 
            this.cobBaseTmp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobBaseTmp.FormattingEnabled = true;
            this.cobBaseTmp.Items.AddRange(new object[] {
            "发货单",
            "亚马逊发货单"});
            this.cobBaseTmp.Location = new System.Drawing.Point(71, 56);
            this.cobBaseTmp.Name = "cobBaseTmp";
            this.cobBaseTmp.Size = new System.Drawing.Size(170, 20);
            this.cobBaseTmp.TabIndex = 20;
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(11, 59);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(53, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 21;
            this.myLabel7.Text = "基础模板";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(166, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(71, 112);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 22;
            this.btnOk.Text = "保存";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // AddDelivertyTmpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 172);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cobBaseTmp);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.lblTmpName);
            this.Controls.Add(this.txtTmpName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddDelivertyTmpForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form2";
            this.Load += new System.EventHandler(this.AddDelivertyTmpForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NetShop.Controls.MyLabel lblTmpName;
        private NetShop.Controls.MyTextBox txtTmpName;
        private NetShop.Controls.MyComboBox cobBaseTmp;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyButton btnOk;
    }
}
