namespace NetShop.Client
{
    partial class EditDeliveryAddressFrom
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new NetShop.Controls.MyDataGridView();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnCommit = new NetShop.Controls.MyButton();
            this.lblMessage = new NetShop.Controls.MyLabel();
            this.btnDownload = new NetShop.Controls.MyButton();
            this.tmrRefresh = new NetShop.Controls.MyTimer();
            this.btnDelAddr = new NetShop.Controls.MyButton();
            this.btnEditAddr = new NetShop.Controls.MyButton();
            this.btnNewAddr = new NetShop.Controls.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(9, 10);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(704, 260);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(639, 289);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 71;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCommit
            // 
            this.btnCommit.Location = new System.Drawing.Point(558, 289);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.TabIndex = 70;
            this.btnCommit.Text = "确定";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Blue;
            this.lblMessage.Location = new System.Drawing.Point(196, 294);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ShowSuffix = false;
            this.lblMessage.Size = new System.Drawing.Size(0, 12);
            this.lblMessage.SuffixColor = System.Drawing.Color.Blue;
            this.lblMessage.SuffixText = "";
            this.lblMessage.TabIndex = 72;
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(90, 289);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(75, 23);
            this.btnDownload.TabIndex = 73;
            this.btnDownload.Text = "下载地址";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 500;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // btnDelAddr
            // 
            this.btnDelAddr.Location = new System.Drawing.Point(435, 289);
            this.btnDelAddr.Name = "btnDelAddr";
            this.btnDelAddr.Size = new System.Drawing.Size(75, 23);
            this.btnDelAddr.TabIndex = 74;
            this.btnDelAddr.Text = "删除地址";
            this.btnDelAddr.UseVisualStyleBackColor = true;
            this.btnDelAddr.Visible = false;
            this.btnDelAddr.Click += new System.EventHandler(this.btnDelAddr_Click);
            // 
            // btnEditAddr
            // 
            this.btnEditAddr.Location = new System.Drawing.Point(354, 289);
            this.btnEditAddr.Name = "btnEditAddr";
            this.btnEditAddr.Size = new System.Drawing.Size(75, 23);
            this.btnEditAddr.TabIndex = 75;
            this.btnEditAddr.Text = "编辑地址";
            this.btnEditAddr.UseVisualStyleBackColor = true;
            this.btnEditAddr.Visible = false;
            this.btnEditAddr.Click += new System.EventHandler(this.btnEditAddr_Click);
            // 
            // btnNewAddr
            // 
            this.btnNewAddr.Location = new System.Drawing.Point(9, 289);
            this.btnNewAddr.Name = "btnNewAddr";
            this.btnNewAddr.Size = new System.Drawing.Size(75, 23);
            this.btnNewAddr.TabIndex = 76;
            this.btnNewAddr.Text = "新建地址";
            this.btnNewAddr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNewAddr.UseVisualStyleBackColor = true;
            this.btnNewAddr.Click += new System.EventHandler(this.btnNewAddr_Click);
            // 
            // EditDeliveryAddressFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 324);
            this.Controls.Add(this.btnNewAddr);
            this.Controls.Add(this.btnEditAddr);
            this.Controls.Add(this.btnDelAddr);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCommit);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditDeliveryAddressFrom";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择地址";
            this.Load += new System.EventHandler(this.EditDeliveryAddressFrom_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditDeliveryAddressFrom_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyDataGridView dataGridView1;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyButton btnCommit;
        private NetShop.Controls.MyLabel lblMessage;
        private NetShop.Controls.MyButton btnDownload;
        private NetShop.Controls.MyTimer tmrRefresh;
        private NetShop.Controls.MyButton btnDelAddr;
        private NetShop.Controls.MyButton btnEditAddr;
        private NetShop.Controls.MyButton btnNewAddr;
    }
}
