namespace NetShop.Client.ObdeVio.Trade.Form
{
    partial class QQOrderRemarkForm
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

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle priceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle numsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle feeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle totalStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QQOrderRemarkForm));
            this.btnCommit = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.rbt_0 = new NetShop.Controls.MyRadioButton();
            this.lb_message = new NetShop.Controls.MyLabel();
            this.txt_remarkContent = new NetShop.Controls.MyTextBox();
            this.label5 = new NetShop.Controls.MyLabel();
            this.pictureBox5 = new NetShop.Controls.MyPictureBox();
            this.rbt_5 = new NetShop.Controls.MyRadioButton();
            this.pictureBox4 = new NetShop.Controls.MyPictureBox();
            this.rbt_4 = new NetShop.Controls.MyRadioButton();
            this.pictureBox3 = new NetShop.Controls.MyPictureBox();
            this.rbt_3 = new NetShop.Controls.MyRadioButton();
            this.pictureBox2 = new NetShop.Controls.MyPictureBox();
            this.rbt_2 = new NetShop.Controls.MyRadioButton();
            this.pictureBox1 = new NetShop.Controls.MyPictureBox();
            this.rbt_1 = new NetShop.Controls.MyRadioButton();
            this.label4 = new NetShop.Controls.MyLabel();
            this.productGUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1 = new NetShop.Controls.MyDataGridView();
            this.productId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productOnlineKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productSellProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.photo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txt_tradeTime = new NetShop.Controls.MyTextBox();
            this.label3 = new NetShop.Controls.MyLabel();
            this.txt_buyerNick = new NetShop.Controls.MyTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label2 = new NetShop.Controls.MyLabel();
            this.txt_ordercode = new NetShop.Controls.MyTextBox();
            this.label1 = new NetShop.Controls.MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCommit
            // 
            this.btnCommit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCommit.ForeColor = System.Drawing.Color.Black;
            this.btnCommit.Location = new System.Drawing.Point(627, 414);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.TabIndex = 53;
            this.btnCommit.Text = "保存";
            this.toolTip1.SetToolTip(this.btnCommit, "保存到本地数据库");
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(708, 414);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 54;
            this.btnCancel.Text = "取消";
            this.toolTip1.SetToolTip(this.btnCancel, "取消并关闭窗体");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rbt_0
            // 
            this.rbt_0.AutoSize = true;
            this.rbt_0.Location = new System.Drawing.Point(313, 254);
            this.rbt_0.Name = "rbt_0";
            this.rbt_0.Size = new System.Drawing.Size(14, 13);
            this.rbt_0.TabIndex = 52;
            this.rbt_0.TabStop = true;
            this.rbt_0.UseVisualStyleBackColor = true;
            this.rbt_0.Visible = false;
            // 
            // lb_message
            // 
            this.lb_message.AutoSize = true;
            this.lb_message.BackColor = System.Drawing.SystemColors.Control;
            this.lb_message.ForeColor = System.Drawing.Color.Blue;
            this.lb_message.Location = new System.Drawing.Point(73, 395);
            this.lb_message.Name = "lb_message";
            this.lb_message.ShowSuffix = false;
            this.lb_message.Size = new System.Drawing.Size(431, 12);
            this.lb_message.SuffixColor = System.Drawing.Color.Red;
            this.lb_message.SuffixText = "";
            this.lb_message.TabIndex = 51;
            this.lb_message.Text = "您已经输入了 0 个字符,总共可以输入250字符。提示：备注内容只能自己看到。";
            // 
            // txt_remarkContent
            // 
            this.txt_remarkContent.Location = new System.Drawing.Point(75, 281);
            this.txt_remarkContent.MaxLength = 250;
            this.txt_remarkContent.Multiline = true;
            this.txt_remarkContent.Name = "txt_remarkContent";
            this.txt_remarkContent.ShowWaterMark = false;
            this.txt_remarkContent.Size = new System.Drawing.Size(708, 106);
            this.txt_remarkContent.TabIndex = 50;
            this.txt_remarkContent.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt_remarkContent.WaterMarkText = "";
            this.txt_remarkContent.TextChanged += new System.EventHandler(this.txt_remarkContent_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 281);
            this.label5.Name = "label5";
            this.label5.ShowSuffix = false;
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.SuffixColor = System.Drawing.Color.Red;
            this.label5.SuffixText = "";
            this.label5.TabIndex = 49;
            this.label5.Text = "备注内容";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = NetShop.Client.Properties.Resources.备注_5;
            this.pictureBox5.Location = new System.Drawing.Point(286, 254);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(12, 12);
            this.pictureBox5.TabIndex = 48;
            this.pictureBox5.TabStop = false;
            // 
            // rbt_5
            // 
            this.rbt_5.AutoSize = true;
            this.rbt_5.Location = new System.Drawing.Point(265, 254);
            this.rbt_5.Name = "rbt_5";
            this.rbt_5.Size = new System.Drawing.Size(14, 13);
            this.rbt_5.TabIndex = 47;
            this.rbt_5.TabStop = true;
            this.rbt_5.UseVisualStyleBackColor = true;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = NetShop.Client.Properties.Resources.备注_4;
            this.pictureBox4.Location = new System.Drawing.Point(238, 254);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(12, 12);
            this.pictureBox4.TabIndex = 46;
            this.pictureBox4.TabStop = false;
            // 
            // rbt_4
            // 
            this.rbt_4.AutoSize = true;
            this.rbt_4.Location = new System.Drawing.Point(217, 254);
            this.rbt_4.Name = "rbt_4";
            this.rbt_4.Size = new System.Drawing.Size(14, 13);
            this.rbt_4.TabIndex = 45;
            this.rbt_4.TabStop = true;
            this.rbt_4.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = NetShop.Client.Properties.Resources.备注_3;
            this.pictureBox3.Location = new System.Drawing.Point(192, 254);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(12, 12);
            this.pictureBox3.TabIndex = 44;
            this.pictureBox3.TabStop = false;
            // 
            // rbt_3
            // 
            this.rbt_3.AutoSize = true;
            this.rbt_3.Location = new System.Drawing.Point(171, 254);
            this.rbt_3.Name = "rbt_3";
            this.rbt_3.Size = new System.Drawing.Size(14, 13);
            this.rbt_3.TabIndex = 43;
            this.rbt_3.TabStop = true;
            this.rbt_3.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = NetShop.Client.Properties.Resources.备注_2;
            this.pictureBox2.Location = new System.Drawing.Point(146, 254);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(12, 12);
            this.pictureBox2.TabIndex = 42;
            this.pictureBox2.TabStop = false;
            // 
            // rbt_2
            // 
            this.rbt_2.AutoSize = true;
            this.rbt_2.Location = new System.Drawing.Point(125, 254);
            this.rbt_2.Name = "rbt_2";
            this.rbt_2.Size = new System.Drawing.Size(14, 13);
            this.rbt_2.TabIndex = 41;
            this.rbt_2.TabStop = true;
            this.rbt_2.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = NetShop.Client.Properties.Resources.备注_1;
            this.pictureBox1.Location = new System.Drawing.Point(101, 254);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(12, 12);
            this.pictureBox1.TabIndex = 40;
            this.pictureBox1.TabStop = false;
            // 
            // rbt_1
            // 
            this.rbt_1.AutoSize = true;
            this.rbt_1.Location = new System.Drawing.Point(80, 254);
            this.rbt_1.Name = "rbt_1";
            this.rbt_1.Size = new System.Drawing.Size(14, 13);
            this.rbt_1.TabIndex = 39;
            this.rbt_1.TabStop = true;
            this.rbt_1.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 255);
            this.label4.Name = "label4";
            this.label4.ShowSuffix = true;
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.SuffixColor = System.Drawing.Color.Red;
            this.label4.SuffixText = "*";
            this.label4.TabIndex = 38;
            this.label4.Text = "备注标记*";
            // 
            // productGUID
            // 
            this.productGUID.DataPropertyName = "productGUID";
            this.productGUID.HeaderText = "productGUID";
            this.productGUID.Name = "productGUID";
            this.productGUID.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.productId,
            this.productOnlineKey,
            this.productSellProperty,
            this.photo,
            this.Column1,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.productGUID});
            defaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = defaultStyle;
            this.dataGridView1.Location = new System.Drawing.Point(11, 44);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 40;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(772, 200);
            this.dataGridView1.TabIndex = 37;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // productId
            // 
            this.productId.DataPropertyName = "productId";
            this.productId.HeaderText = "productId";
            this.productId.Name = "productId";
            this.productId.Visible = false;
            // 
            // productOnlineKey
            // 
            this.productOnlineKey.DataPropertyName = "productOnlineKey";
            this.productOnlineKey.HeaderText = "productOnlineKey";
            this.productOnlineKey.Name = "productOnlineKey";
            this.productOnlineKey.Visible = false;
            // 
            // productSellProperty
            // 
            this.productSellProperty.DataPropertyName = "productSellProperty";
            this.productSellProperty.HeaderText = "productSellProperty";
            this.productSellProperty.Name = "productSellProperty";
            this.productSellProperty.Visible = false;
            // 
            // photo
            // 
            this.photo.DataPropertyName = "photo";
            this.photo.HeaderText = "photo";
            this.photo.Name = "photo";
            this.photo.Visible = false;
            // 
            // Column1
            // 
            this.Column1.ActiveLinkColor = System.Drawing.Color.Blue;
            this.Column1.DataPropertyName = "productName";
            this.Column1.HeaderText = "商品名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.Width = 250;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "price";
            priceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column3.DefaultCellStyle = priceStyle;
            this.Column3.HeaderText = "单价(元)";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 120;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "nums";
            numsStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            numsStyle.Format = "N2";
            this.Column4.DefaultCellStyle = numsStyle;
            this.Column4.HeaderText = "数量";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 120;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "adjustFee";
            feeStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            feeStyle.Format = "N2";
            feeStyle.NullValue = null;
            this.Column5.DefaultCellStyle = feeStyle;
            this.Column5.HeaderText = "运费";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 120;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column6.DataPropertyName = "totalPrice";
            totalStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            totalStyle.Format = "N2";
            this.Column6.DefaultCellStyle = totalStyle;
            this.Column6.HeaderText = "小计(元)";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // txt_tradeTime
            // 
            this.txt_tradeTime.Location = new System.Drawing.Point(623, 10);
            this.txt_tradeTime.Name = "txt_tradeTime";
            this.txt_tradeTime.ReadOnly = true;
            this.txt_tradeTime.ShowWaterMark = false;
            this.txt_tradeTime.Size = new System.Drawing.Size(160, 21);
            this.txt_tradeTime.TabIndex = 36;
            this.txt_tradeTime.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt_tradeTime.WaterMarkText = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(561, 14);
            this.label3.Name = "label3";
            this.label3.ShowSuffix = false;
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.SuffixColor = System.Drawing.Color.Red;
            this.label3.SuffixText = "";
            this.label3.TabIndex = 35;
            this.label3.Text = "下单时间";
            // 
            // txt_buyerNick
            // 
            this.txt_buyerNick.Location = new System.Drawing.Point(374, 10);
            this.txt_buyerNick.Name = "txt_buyerNick";
            this.txt_buyerNick.ReadOnly = true;
            this.txt_buyerNick.ShowWaterMark = false;
            this.txt_buyerNick.Size = new System.Drawing.Size(160, 21);
            this.txt_buyerNick.TabIndex = 34;
            this.txt_buyerNick.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt_buyerNick.WaterMarkText = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(316, 14);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 33;
            this.label2.Text = "买家昵称";
            // 
            // txt_ordercode
            // 
            this.txt_ordercode.Location = new System.Drawing.Point(71, 12);
            this.txt_ordercode.Name = "txt_ordercode";
            this.txt_ordercode.ReadOnly = true;
            this.txt_ordercode.ShowWaterMark = false;
            this.txt_ordercode.Size = new System.Drawing.Size(220, 21);
            this.txt_ordercode.TabIndex = 32;
            this.txt_ordercode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt_ordercode.WaterMarkText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 31;
            this.label1.Text = "订单编号";
            // 
            // QQOrderRemarkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 447);
            this.Controls.Add(this.btnCommit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.rbt_0);
            this.Controls.Add(this.lb_message);
            this.Controls.Add(this.txt_remarkContent);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.rbt_5);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.rbt_4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.rbt_3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.rbt_2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.rbt_1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txt_tradeTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_buyerNick);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_ordercode);
            this.Controls.Add(this.label1);
            this.Name = "QQOrderRemarkForm";
            this.ShowInTaskbar = false;
            this.Text = "QQOrderRemarkForm";
            this.Load += new System.EventHandler(this.QQOrderRemarkForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private NetShop.Controls.MyButton btnCommit;
        private System.Windows.Forms.ToolTip toolTip1;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyRadioButton rbt_0;
        private NetShop.Controls.MyLabel lb_message;
        private NetShop.Controls.MyTextBox txt_remarkContent;
        private NetShop.Controls.MyLabel label5;
        private NetShop.Controls.MyPictureBox pictureBox5;
        private NetShop.Controls.MyRadioButton rbt_5;
        private NetShop.Controls.MyPictureBox pictureBox4;
        private NetShop.Controls.MyRadioButton rbt_4;
        private NetShop.Controls.MyPictureBox pictureBox3;
        private NetShop.Controls.MyRadioButton rbt_3;
        private NetShop.Controls.MyPictureBox pictureBox2;
        private NetShop.Controls.MyRadioButton rbt_2;
        private NetShop.Controls.MyPictureBox pictureBox1;
        private NetShop.Controls.MyRadioButton rbt_1;
        private NetShop.Controls.MyLabel label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn productGUID;
        private NetShop.Controls.MyDataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn productId;
        private System.Windows.Forms.DataGridViewTextBoxColumn productOnlineKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn productSellProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn photo;
        private System.Windows.Forms.DataGridViewLinkColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private NetShop.Controls.MyTextBox txt_tradeTime;
        private NetShop.Controls.MyLabel label3;
        private NetShop.Controls.MyTextBox txt_buyerNick;
        private NetShop.Controls.MyLabel label2;
        private NetShop.Controls.MyTextBox txt_ordercode;
        private NetShop.Controls.MyLabel label1;
    }
}
