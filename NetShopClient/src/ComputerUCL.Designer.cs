namespace NetShop.Client
{
    partial class ComputerUCL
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.myTimer1 = new NetShop.Controls.MyTimer();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.btnCheck = new NetShop.Controls.MyButton();
            this.progressBar = new NetShop.Controls.MyProgressBar();
            this.lb_time = new NetShop.Controls.MyLabel();
            this.lb_title = new NetShop.Controls.MyLabel();
            this.lb_timeTitle = new NetShop.Controls.MyLabel();
            this.lb_sp = new NetShop.Controls.MyLabel();
            this.lb_errorNum = new NetShop.Controls.MyLabel();
            this.lb_countTitle = new NetShop.Controls.MyLabel();
            this.lb_errorName = new NetShop.Controls.MyLabel();
            this.lb_count = new NetShop.Controls.MyLabel();
            this.btn_close = new System.Windows.Forms.Button();
            this.dgv_itemComputer = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.image = new System.Windows.Forms.DataGridViewImageColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_itemComputer)).BeginInit();
            this.SuspendLayout();
            // 
            // myTimer1
            // 
            this.myTimer1.Tick += new System.EventHandler(this.myTimer1_Tick);
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.btnCheck);
            this.myPanel1.Controls.Add(this.progressBar);
            this.myPanel1.Controls.Add(this.lb_time);
            this.myPanel1.Controls.Add(this.lb_title);
            this.myPanel1.Controls.Add(this.lb_timeTitle);
            this.myPanel1.Controls.Add(this.lb_sp);
            this.myPanel1.Controls.Add(this.lb_errorNum);
            this.myPanel1.Controls.Add(this.lb_countTitle);
            this.myPanel1.Controls.Add(this.lb_errorName);
            this.myPanel1.Controls.Add(this.lb_count);
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(794, 70);
            this.myPanel1.TabIndex = 30;
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(714, 26);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(70, 23);
            this.btnCheck.TabIndex = 1;
            this.btnCheck.Text = "检测";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(10, 27);
            this.progressBar.Maximum = 1000;
            this.progressBar.Name = "progressBar";  
            this.progressBar.Size = new System.Drawing.Size(696, 20);
            this.progressBar.TabIndex = 13;
            // 
            // lb_time
            // 
            this.lb_time.AutoSize = true;
            this.lb_time.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_time.ForeColor = System.Drawing.Color.Black;
            this.lb_time.Location = new System.Drawing.Point(624, 52);
            this.lb_time.Name = "lb_time";
            this.lb_time.ShowSuffix = false;
            this.lb_time.Size = new System.Drawing.Size(53, 12);
            this.lb_time.SuffixColor = System.Drawing.Color.Red;
            this.lb_time.SuffixText = "";
            this.lb_time.TabIndex = 21;
            this.lb_time.Text = "00:00:25";
            this.lb_time.Visible = false;
            // 
            // lb_title
            // 
            this.lb_title.AutoSize = true;
            this.lb_title.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_title.ForeColor = System.Drawing.Color.Black;
            this.lb_title.Location = new System.Drawing.Point(10, 6);
            this.lb_title.Name = "lb_title";
            this.lb_title.ShowSuffix = false;
            this.lb_title.Size = new System.Drawing.Size(53, 12);
            this.lb_title.SuffixColor = System.Drawing.Color.Red;
            this.lb_title.SuffixText = "";
            this.lb_title.TabIndex = 14;
            this.lb_title.Text = "性能检测";
            // 
            // lb_timeTitle
            // 
            this.lb_timeTitle.AutoSize = true;
            this.lb_timeTitle.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_timeTitle.ForeColor = System.Drawing.Color.Black;
            this.lb_timeTitle.Location = new System.Drawing.Point(553, 52);
            this.lb_timeTitle.Name = "lb_timeTitle";
            this.lb_timeTitle.ShowSuffix = false;
            this.lb_timeTitle.Size = new System.Drawing.Size(65, 12);
            this.lb_timeTitle.SuffixColor = System.Drawing.Color.Red;
            this.lb_timeTitle.SuffixText = "";
            this.lb_timeTitle.TabIndex = 20;
            this.lb_timeTitle.Text = "已用时间：";
            this.lb_timeTitle.Visible = false;
            // 
            // lb_sp
            // 
            this.lb_sp.AutoSize = true;
            this.lb_sp.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_sp.ForeColor = System.Drawing.Color.Black;
            this.lb_sp.Location = new System.Drawing.Point(76, 6);
            this.lb_sp.Name = "lb_sp";
            this.lb_sp.ShowSuffix = false;
            this.lb_sp.Size = new System.Drawing.Size(77, 12);
            this.lb_sp.SuffixColor = System.Drawing.Color.Red;
            this.lb_sp.SuffixText = "";
            this.lb_sp.TabIndex = 15;
            this.lb_sp.Text = "检测商品信息";
            this.lb_sp.Visible = false;
            // 
            // lb_errorNum
            // 
            this.lb_errorNum.AutoSize = true;
            this.lb_errorNum.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_errorNum.ForeColor = System.Drawing.Color.Red;
            this.lb_errorNum.Location = new System.Drawing.Point(359, 52);
            this.lb_errorNum.Name = "lb_errorNum";
            this.lb_errorNum.ShowSuffix = false;
            this.lb_errorNum.Size = new System.Drawing.Size(11, 12);
            this.lb_errorNum.SuffixColor = System.Drawing.Color.Red;
            this.lb_errorNum.SuffixText = "";
            this.lb_errorNum.TabIndex = 19;
            this.lb_errorNum.Text = "0";
            this.lb_errorNum.Visible = false;
            // 
            // lb_countTitle
            // 
            this.lb_countTitle.AutoSize = true;
            this.lb_countTitle.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_countTitle.ForeColor = System.Drawing.Color.Black;
            this.lb_countTitle.Location = new System.Drawing.Point(10, 52);
            this.lb_countTitle.Name = "lb_countTitle";
            this.lb_countTitle.ShowSuffix = false;
            this.lb_countTitle.Size = new System.Drawing.Size(65, 12);
            this.lb_countTitle.SuffixColor = System.Drawing.Color.Red;
            this.lb_countTitle.SuffixText = "";
            this.lb_countTitle.TabIndex = 16;
            this.lb_countTitle.Text = "检测对象：";
            this.lb_countTitle.Visible = false;
            // 
            // lb_errorName
            // 
            this.lb_errorName.AutoSize = true;
            this.lb_errorName.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_errorName.ForeColor = System.Drawing.Color.Black;
            this.lb_errorName.Location = new System.Drawing.Point(288, 52);
            this.lb_errorName.Name = "lb_errorName";
            this.lb_errorName.ShowSuffix = false;
            this.lb_errorName.Size = new System.Drawing.Size(65, 12);
            this.lb_errorName.SuffixColor = System.Drawing.Color.Red;
            this.lb_errorName.SuffixText = "";
            this.lb_errorName.TabIndex = 18;
            this.lb_errorName.Text = "需要优化：";
            this.lb_errorName.Visible = false;
            // 
            // lb_count
            // 
            this.lb_count.AutoSize = true;
            this.lb_count.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_count.ForeColor = System.Drawing.Color.Black;
            this.lb_count.Location = new System.Drawing.Point(76, 52);
            this.lb_count.Name = "lb_count";
            this.lb_count.ShowSuffix = false;
            this.lb_count.Size = new System.Drawing.Size(11, 12);
            this.lb_count.SuffixColor = System.Drawing.Color.Red;
            this.lb_count.SuffixText = "";
            this.lb_count.TabIndex = 17;
            this.lb_count.Text = "0";
            this.lb_count.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(709, 478);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 58;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // dgv_itemComputer
            // 
            this.dgv_itemComputer.AllowUserToAddRows = false;
            this.dgv_itemComputer.AllowUserToDeleteRows = false;
            this.dgv_itemComputer.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Info;
            this.dgv_itemComputer.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_itemComputer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_itemComputer.BackgroundColor = System.Drawing.Color.White;
            this.dgv_itemComputer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv_itemComputer.CheckBoxColumnVisible = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_itemComputer.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_itemComputer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_itemComputer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.image,
            this.name,
            this.reason,
            this.edit});
            this.dgv_itemComputer.Location = new System.Drawing.Point(8, 76);
            this.dgv_itemComputer.Name = "dgv_itemComputer";
            this.dgv_itemComputer.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_itemComputer.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_itemComputer.RowHeadersWidth = 60;
            this.dgv_itemComputer.RowTemplate.Height = 18;
            this.dgv_itemComputer.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_itemComputer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_itemComputer.Size = new System.Drawing.Size(776, 396);
            this.dgv_itemComputer.TabIndex = 59;
            this.dgv_itemComputer.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_itemComputer_CellMouseDown);
            // 
            // image
            // 
            this.image.HeaderText = "";
            this.image.Name = "image";
            this.image.ReadOnly = true;
            this.image.Width = 25;
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.name.DefaultCellStyle = dataGridViewCellStyle5;
            this.name.FillWeight = 58.83721F;
            this.name.HeaderText = "检测对象";
            this.name.MinimumWidth = 10;
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // reason
            // 
            this.reason.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.reason.DefaultCellStyle = dataGridViewCellStyle6;
            this.reason.FillWeight = 58.83721F;
            this.reason.HeaderText = "检测结果";
            this.reason.MinimumWidth = 10;
            this.reason.Name = "reason";
            this.reason.ReadOnly = true;
            // 
            // edit
            // 
            this.edit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.edit.DefaultCellStyle = dataGridViewCellStyle7;
            this.edit.FillWeight = 102.3256F;
            this.edit.HeaderText = "处理";
            this.edit.MinimumWidth = 60;
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.edit.Text = "";
            this.edit.VisitedLinkColor = System.Drawing.Color.Blue;
            this.edit.Width = 80;
            // 
            // ComputerUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgv_itemComputer);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.myPanel1);
            this.Name = "ComputerUCL";
            this.Size = new System.Drawing.Size(794, 510);
            this.Tag = "";
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_itemComputer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.MyTimer myTimer1;
        private Controls.MyPanel myPanel1;
        private Controls.MyProgressBar progressBar;
        private Controls.MyLabel lb_time;
        private Controls.MyLabel lb_title;
        private Controls.MyLabel lb_timeTitle;
        private Controls.MyLabel lb_sp;
        private Controls.MyLabel lb_errorNum;
        private Controls.MyLabel lb_countTitle;
        private Controls.MyLabel lb_errorName;
        private Controls.MyLabel lb_count;
        private Controls.MyButton btnCheck;
        private System.Windows.Forms.Button btn_close;
        private Controls.MyDataGridViewWithCheckBox dgv_itemComputer;
        private System.Windows.Forms.DataGridViewImageColumn image;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn reason;
        private System.Windows.Forms.DataGridViewLinkColumn edit;

    }
}
