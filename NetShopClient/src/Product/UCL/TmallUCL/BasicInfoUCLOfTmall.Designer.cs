namespace NetShop.Client.Product.UCL.TmallUCL
{
    partial class BasicInfoUCLOfTmall
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbPrdBaseInfo = new NetShop.Controls.MyGroupBox();
            this.DtP_DateTime = new NetShop.Controls.MyDateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txt_PackingList = new NetShop.Controls.MyTextBox();
            this.lblPackingList = new NetShop.Controls.MyLabel();
            this.lblPriceUnit = new NetShop.Controls.MyLabel();
            this.lblPrice = new NetShop.Controls.MyLabel();
            this.txtPrice = new NetShop.Controls.MyTextBox();
            this.lblPrdName = new NetShop.Controls.MyLabel();
            this.cmbPrdName = new NetShop.Controls.MyComboBox();
            this.gbPhotoInfo = new NetShop.Controls.MyGroupBox();
            this.picImg = new NetShop.Controls.MyPictureBox();
            this.btnEdit = new NetShop.Controls.MyButton();
            this.flpImg = new System.Windows.Forms.FlowLayoutPanel();
            this.btnLargePhoto = new NetShop.Controls.MyButton();
            this.btnAdd = new NetShop.Controls.MyButton();
            this.btnDelete = new NetShop.Controls.MyButton();
            this.gbPrdBaseInfo.SuspendLayout();
            this.gbPhotoInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).BeginInit();
            this.SuspendLayout();
            // 
            // gbPrdBaseInfo
            // 
            this.gbPrdBaseInfo.Controls.Add(this.DtP_DateTime);
            this.gbPrdBaseInfo.Controls.Add(this.label1);
            this.gbPrdBaseInfo.Controls.Add(this.myLabel2);
            this.gbPrdBaseInfo.Controls.Add(this.myLabel1);
            this.gbPrdBaseInfo.Controls.Add(this.txt_PackingList);
            this.gbPrdBaseInfo.Controls.Add(this.lblPackingList);
            this.gbPrdBaseInfo.Controls.Add(this.lblPriceUnit);
            this.gbPrdBaseInfo.Controls.Add(this.lblPrice);
            this.gbPrdBaseInfo.Controls.Add(this.txtPrice);
            this.gbPrdBaseInfo.Controls.Add(this.lblPrdName);
            this.gbPrdBaseInfo.Controls.Add(this.cmbPrdName);
            this.gbPrdBaseInfo.Location = new System.Drawing.Point(2, 3);
            this.gbPrdBaseInfo.MinimumSize = new System.Drawing.Size(502, 70);
            this.gbPrdBaseInfo.Name = "gbPrdBaseInfo";
            this.gbPrdBaseInfo.Size = new System.Drawing.Size(502, 90);
            this.gbPrdBaseInfo.TabIndex = 66;
            this.gbPrdBaseInfo.TabStop = false;
            this.gbPrdBaseInfo.Text = "基本信息";
            // 
            // DtP_DateTime
            // 
            this.DtP_DateTime.Checked = false;
            this.DtP_DateTime.CustomFormat = "yyyy-MM-dd";
            this.DtP_DateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtP_DateTime.Location = new System.Drawing.Point(280, 37);
            this.DtP_DateTime.Name = "DtP_DateTime";
            this.DtP_DateTime.ShowCheckBox = true;
            this.DtP_DateTime.Size = new System.Drawing.Size(119, 21);
            this.DtP_DateTime.TabIndex = 92;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(396, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 90;
            this.label1.Text = "(鞋城类目下可选)";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(224, 42);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 88;
            this.myLabel2.Text = "上市时间";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.Color.Blue;
            this.myLabel1.Location = new System.Drawing.Point(235, 68);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(101, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 87;
            this.myLabel1.Text = "(管控类目下必须)";
            // 
            // txt_PackingList
            // 
            this.txt_PackingList.Location = new System.Drawing.Point(73, 63);
            this.txt_PackingList.Name = "txt_PackingList";
            this.txt_PackingList.ShowWaterMark = false;
            this.txt_PackingList.Size = new System.Drawing.Size(156, 21);
            this.txt_PackingList.TabIndex = 86;
            this.txt_PackingList.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt_PackingList.WaterMarkText = "";
            // 
            // lblPackingList
            // 
            this.lblPackingList.AutoSize = true;
            this.lblPackingList.Location = new System.Drawing.Point(14, 66);
            this.lblPackingList.Name = "lblPackingList";
            this.lblPackingList.ShowSuffix = false;
            this.lblPackingList.Size = new System.Drawing.Size(53, 12);
            this.lblPackingList.SuffixColor = System.Drawing.Color.Red;
            this.lblPackingList.SuffixText = "";
            this.lblPackingList.TabIndex = 85;
            this.lblPackingList.Text = "包装清单";
            // 
            // lblPriceUnit
            // 
            this.lblPriceUnit.AutoSize = true;
            this.lblPriceUnit.Location = new System.Drawing.Point(202, 42);
            this.lblPriceUnit.Name = "lblPriceUnit";
            this.lblPriceUnit.ShowSuffix = false;
            this.lblPriceUnit.Size = new System.Drawing.Size(17, 12);
            this.lblPriceUnit.SuffixColor = System.Drawing.Color.Red;
            this.lblPriceUnit.SuffixText = "";
            this.lblPriceUnit.TabIndex = 84;
            this.lblPriceUnit.Text = "元";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(8, 40);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.ShowSuffix = true;
            this.lblPrice.Size = new System.Drawing.Size(59, 12);
            this.lblPrice.SuffixColor = System.Drawing.Color.Red;
            this.lblPrice.SuffixText = "*";
            this.lblPrice.TabIndex = 83;
            this.lblPrice.Text = "市场价格*";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(73, 37);
            this.txtPrice.MaxLength = 19;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ShowWaterMark = false;
            this.txtPrice.Size = new System.Drawing.Size(125, 21);
            this.txtPrice.TabIndex = 82;
            this.txtPrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrice.WaterMarkText = "";
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // lblPrdName
            // 
            this.lblPrdName.AutoSize = true;
            this.lblPrdName.Location = new System.Drawing.Point(8, 17);
            this.lblPrdName.Name = "lblPrdName";
            this.lblPrdName.ShowSuffix = true;
            this.lblPrdName.Size = new System.Drawing.Size(59, 12);
            this.lblPrdName.SuffixColor = System.Drawing.Color.Red;
            this.lblPrdName.SuffixText = "*";
            this.lblPrdName.TabIndex = 81;
            this.lblPrdName.Text = "商品名称*";
            // 
            // cmbPrdName
            // 
            this.cmbPrdName.FormattingEnabled = true;
            this.cmbPrdName.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.cmbPrdName.Location = new System.Drawing.Point(73, 13);
            this.cmbPrdName.MaxLength = 255;
            this.cmbPrdName.Name = "cmbPrdName";
            this.cmbPrdName.Size = new System.Drawing.Size(420, 20);
            this.cmbPrdName.TabIndex = 80;
            // 
            // gbPhotoInfo
            // 
            this.gbPhotoInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPhotoInfo.Controls.Add(this.picImg);
            this.gbPhotoInfo.Controls.Add(this.btnEdit);
            this.gbPhotoInfo.Controls.Add(this.flpImg);
            this.gbPhotoInfo.Controls.Add(this.btnLargePhoto);
            this.gbPhotoInfo.Controls.Add(this.btnAdd);
            this.gbPhotoInfo.Controls.Add(this.btnDelete);
            this.gbPhotoInfo.Location = new System.Drawing.Point(3, 99);
            this.gbPhotoInfo.MinimumSize = new System.Drawing.Size(149, 138);
            this.gbPhotoInfo.Name = "gbPhotoInfo";
            this.gbPhotoInfo.Size = new System.Drawing.Size(264, 221);
            this.gbPhotoInfo.TabIndex = 68;
            this.gbPhotoInfo.TabStop = false;
            this.gbPhotoInfo.Text = "商品图片";
            // 
            // picImg
            // 
            this.picImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImg.Location = new System.Drawing.Point(7, 17);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(173, 173);
            this.picImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImg.TabIndex = 2;
            this.picImg.TabStop = false;
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(185, 117);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(43, 25);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "替换";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // flpImg
            // 
            this.flpImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpImg.Location = new System.Drawing.Point(9, 195);
            this.flpImg.Name = "flpImg";
            this.flpImg.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flpImg.Size = new System.Drawing.Size(90, 20);
            this.flpImg.TabIndex = 4;
            // 
            // btnLargePhoto
            // 
            this.btnLargePhoto.Enabled = false;
            this.btnLargePhoto.Location = new System.Drawing.Point(185, 167);
            this.btnLargePhoto.Name = "btnLargePhoto";
            this.btnLargePhoto.Size = new System.Drawing.Size(43, 25);
            this.btnLargePhoto.TabIndex = 3;
            this.btnLargePhoto.Text = "查看";
            this.btnLargePhoto.UseVisualStyleBackColor = true;
            this.btnLargePhoto.Click += new System.EventHandler(this.btnLargePhoto_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(185, 17);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(43, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(185, 67);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(43, 23);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // BasicInfoUCLOfTmall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbPhotoInfo);
            this.Controls.Add(this.gbPrdBaseInfo);
            this.Name = "BasicInfoUCLOfTmall";
            this.Size = new System.Drawing.Size(505, 330);
            this.gbPrdBaseInfo.ResumeLayout(false);
            this.gbPrdBaseInfo.PerformLayout();
            this.gbPhotoInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// mygroupbox
        /// </summary>
        private NetShop.Controls.MyGroupBox gbPrdBaseInfo;
        /// <summary>
        /// mylabelPrdName
        /// </summary>
        private NetShop.Controls.MyLabel lblPrdName;
        /// <summary>
        /// mycombobox
        /// </summary>
        private NetShop.Controls.MyComboBox cmbPrdName;
        /// <summary>
        /// mylabelPrice
        /// </summary>
        private NetShop.Controls.MyLabel lblPrice;
        /// <summary>
        /// mytextbox
        /// </summary>
        private NetShop.Controls.MyTextBox txtPrice;
        /// <summary>
        /// mylabelpriceunit
        /// </summary>
        private NetShop.Controls.MyLabel lblPriceUnit;
        /// <summary>
        /// mygroupbox
        /// </summary>
        private NetShop.Controls.MyGroupBox gbPhotoInfo;
        /// <summary>
        /// mybutton
        /// </summary>
        private NetShop.Controls.MyButton btnEdit;
        /// <summary>
        /// flowlayoutPanel
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpImg;
        /// <summary>
        /// myButton
        /// </summary>
        private NetShop.Controls.MyButton btnLargePhoto;
        /// <summary>
        /// mypictureBox
        /// </summary>
        private NetShop.Controls.MyPictureBox picImg;
        /// <summary>
        /// myButton
        /// </summary>
        private NetShop.Controls.MyButton btnAdd;
        /// <summary>
        /// myButton
        /// </summary>
        private NetShop.Controls.MyButton btnDelete;
        /// <summary>
        /// myLabel
        /// </summary>
        private NetShop.Controls.MyLabel lblPackingList;
        /// <summary>
        /// 包装清单文本框
        /// </summary>
        private NetShop.Controls.MyTextBox txt_PackingList;
        /// <summary>
        /// 声明一个我的标签对象
        /// </summary>
        private NetShop.Controls.MyLabel myLabel1;
        /// <summary>
        /// 标签2
        /// </summary>
        private NetShop.Controls.MyLabel myLabel2;
        private System.Windows.Forms.Label label1;
        private NetShop.Controls.MyDateTimePicker DtP_DateTime;
        /// <summary>
        /// 标签
        /// </summary>
        private System.Windows.Forms.Control currentPhotoLabel;
        /// <summary>
        /// Photo管理器
        /// </summary>
        private PhotoManager photoManager;
        /// <summary>
        /// if photo modified,=true 
        /// </summary>
        private bool photoModified;
    }
}
