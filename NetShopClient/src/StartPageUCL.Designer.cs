namespace NetShop.Client
{
    partial class StartPageUCL
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.pannelOtherInfo = new NetShop.Controls.MyPanel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.lklblUnfinishUpload = new NetShop.Controls.MyLinkLabel();
            this.myPictureBox7 = new NetShop.Controls.MyPictureBox();
            this.lklblSynFail = new NetShop.Controls.MyLinkLabel();
            this.myPictureBox6 = new NetShop.Controls.MyPictureBox();
            this.lklblDownFail = new NetShop.Controls.MyLinkLabel();
            this.myPictureBox5 = new NetShop.Controls.MyPictureBox();
            this.lklblUploadFail = new NetShop.Controls.MyLinkLabel();
            this.myPictureBox4 = new NetShop.Controls.MyPictureBox();
            this.lklblWaitSyn = new NetShop.Controls.MyLinkLabel();
            this.myPictureBox3 = new NetShop.Controls.MyPictureBox();
            this.lklblUnfinishDown = new NetShop.Controls.MyLinkLabel();
            this.myPictureBox2 = new NetShop.Controls.MyPictureBox();
            this.lklblWaitUpload = new NetShop.Controls.MyLinkLabel();
            this.myPictureBox1 = new NetShop.Controls.MyPictureBox();
            this.lblSynch = new NetShop.Controls.MyLabel();
            this.lblDownload = new NetShop.Controls.MyLabel();
            this.lblUpload = new NetShop.Controls.MyLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.lblUp = new NetShop.Controls.MyLabel();
            this.lblDown = new NetShop.Controls.MyLabel();
            this.lblOrder = new NetShop.Controls.MyLabel();
            this.myPictureBox10 = new NetShop.Controls.MyPictureBox();
            this.lblItem = new NetShop.Controls.MyLabel();
            this.pannelShopInfo = new NetShop.Controls.MyPanel();
            this.innerPannelShops = new NetShop.Controls.MyPanel();
            this.obdeVioEditSellPropertyUCL1 = new NetShop.Client.ObdeVioEditSellPropertyUCL();
            this.innerPannelNoShop = new NetShop.Controls.MyPanel();
            this.lklblAddNewShop = new NetShop.Controls.MyLinkLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.lnkDetail = new NetShop.Controls.MyLinkLabel();
            this.pannelOtherInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).BeginInit();
            this.myPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox10)).BeginInit();
            this.pannelShopInfo.SuspendLayout();
            this.innerPannelShops.SuspendLayout();
            this.innerPannelNoShop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pannelOtherInfo
            // 
            this.pannelOtherInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pannelOtherInfo.AutoScroll = true;
            this.pannelOtherInfo.BackColor = System.Drawing.Color.White;
            this.pannelOtherInfo.Controls.Add(this.myLabel3);
            this.pannelOtherInfo.Controls.Add(this.myPanel2);
            this.pannelOtherInfo.Controls.Add(this.lklblUnfinishUpload);
            this.pannelOtherInfo.Controls.Add(this.myPictureBox7);
            this.pannelOtherInfo.Controls.Add(this.lklblSynFail);
            this.pannelOtherInfo.Controls.Add(this.myPictureBox6);
            this.pannelOtherInfo.Controls.Add(this.lklblDownFail);
            this.pannelOtherInfo.Controls.Add(this.myPictureBox5);
            this.pannelOtherInfo.Controls.Add(this.lklblUploadFail);
            this.pannelOtherInfo.Controls.Add(this.myPictureBox4);
            this.pannelOtherInfo.Controls.Add(this.lklblWaitSyn);
            this.pannelOtherInfo.Controls.Add(this.myPictureBox3);
            this.pannelOtherInfo.Controls.Add(this.lklblUnfinishDown);
            this.pannelOtherInfo.Controls.Add(this.myPictureBox2);
            this.pannelOtherInfo.Controls.Add(this.lklblWaitUpload);
            this.pannelOtherInfo.Controls.Add(this.myPictureBox1);
            this.pannelOtherInfo.Controls.Add(this.lblSynch);
            this.pannelOtherInfo.Controls.Add(this.lblDownload);
            this.pannelOtherInfo.Controls.Add(this.lblUpload);
            this.pannelOtherInfo.Location = new System.Drawing.Point(16, 505);
            this.pannelOtherInfo.Name = "pannelOtherInfo";
            this.pannelOtherInfo.Size = new System.Drawing.Size(846, 124);
            this.pannelOtherInfo.TabIndex = 37;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel3.ForeColor = System.Drawing.Color.Black;
            this.myLabel3.Image = global::NetShop.Client.Properties.Resources.工作区_待办;
            this.myLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel3.Location = new System.Drawing.Point(4, 3);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Padding = new System.Windows.Forms.Padding(0, 10, 10, 10);
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(125, 34);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 21;
            this.myLabel3.Text = "      待办事项";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // myPanel2
            // 
            this.myPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel2.AutoSize = true;
            this.myPanel2.BackColor = System.Drawing.Color.Gainsboro;
            this.myPanel2.Location = new System.Drawing.Point(8, 40);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(639, 1);
            this.myPanel2.TabIndex = 20;
            // 
            // lklblUnfinishUpload
            // 
            this.lklblUnfinishUpload.AutoSize = true;
            this.lklblUnfinishUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lklblUnfinishUpload.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblUnfinishUpload.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lklblUnfinishUpload.Location = new System.Drawing.Point(463, 48);
            this.lklblUnfinishUpload.Name = "lklblUnfinishUpload";
            this.lklblUnfinishUpload.Size = new System.Drawing.Size(41, 12);
            this.lklblUnfinishUpload.TabIndex = 16;
            this.lklblUnfinishUpload.Text = "未完成";
            this.lklblUnfinishUpload.Click += new System.EventHandler(this.lklblUnfinishUpload_Click);
            // 
            // myPictureBox7
            // 
            this.myPictureBox7.BackgroundImage = global::NetShop.Client.Properties.Resources.起始页_上传未完成;
            this.myPictureBox7.Location = new System.Drawing.Point(441, 46);
            this.myPictureBox7.Name = "myPictureBox7";
            this.myPictureBox7.Size = new System.Drawing.Size(16, 16);
            this.myPictureBox7.TabIndex = 15;
            this.myPictureBox7.TabStop = false;
            // 
            // lklblSynFail
            // 
            this.lklblSynFail.AutoSize = true;
            this.lklblSynFail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lklblSynFail.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblSynFail.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lklblSynFail.Location = new System.Drawing.Point(705, 77);
            this.lklblSynFail.Name = "lklblSynFail";
            this.lklblSynFail.Size = new System.Drawing.Size(53, 12);
            this.lklblSynFail.TabIndex = 14;
            this.lklblSynFail.Text = "同步失败";
            this.lklblSynFail.Visible = false;
            // 
            // myPictureBox6
            // 
            this.myPictureBox6.BackgroundImage = global::NetShop.Client.Properties.Resources.起始页_失败;
            this.myPictureBox6.Location = new System.Drawing.Point(683, 76);
            this.myPictureBox6.Name = "myPictureBox6";
            this.myPictureBox6.Size = new System.Drawing.Size(16, 16);
            this.myPictureBox6.TabIndex = 13;
            this.myPictureBox6.TabStop = false;
            this.myPictureBox6.Visible = false;
            // 
            // lklblDownFail
            // 
            this.lklblDownFail.AutoSize = true;
            this.lklblDownFail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lklblDownFail.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblDownFail.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lklblDownFail.Location = new System.Drawing.Point(280, 80);
            this.lklblDownFail.Name = "lklblDownFail";
            this.lklblDownFail.Size = new System.Drawing.Size(53, 12);
            this.lklblDownFail.TabIndex = 12;
            this.lklblDownFail.Text = "下载失败";
            this.lklblDownFail.Click += new System.EventHandler(this.lklblDownFail_Click);
            // 
            // myPictureBox5
            // 
            this.myPictureBox5.BackgroundImage = global::NetShop.Client.Properties.Resources.起始页_失败;
            this.myPictureBox5.Location = new System.Drawing.Point(258, 79);
            this.myPictureBox5.Name = "myPictureBox5";
            this.myPictureBox5.Size = new System.Drawing.Size(16, 16);
            this.myPictureBox5.TabIndex = 11;
            this.myPictureBox5.TabStop = false;
            // 
            // lklblUploadFail
            // 
            this.lklblUploadFail.AutoSize = true;
            this.lklblUploadFail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lklblUploadFail.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblUploadFail.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lklblUploadFail.Location = new System.Drawing.Point(280, 48);
            this.lklblUploadFail.Name = "lklblUploadFail";
            this.lklblUploadFail.Size = new System.Drawing.Size(53, 12);
            this.lklblUploadFail.TabIndex = 10;
            this.lklblUploadFail.Text = "上传失败";
            this.lklblUploadFail.Click += new System.EventHandler(this.lklblUploadFail_Click);
            // 
            // myPictureBox4
            // 
            this.myPictureBox4.BackgroundImage = global::NetShop.Client.Properties.Resources.起始页_失败;
            this.myPictureBox4.Location = new System.Drawing.Point(258, 47);
            this.myPictureBox4.Name = "myPictureBox4";
            this.myPictureBox4.Size = new System.Drawing.Size(16, 16);
            this.myPictureBox4.TabIndex = 9;
            this.myPictureBox4.TabStop = false;
            // 
            // lklblWaitSyn
            // 
            this.lklblWaitSyn.AutoSize = true;
            this.lklblWaitSyn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lklblWaitSyn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblWaitSyn.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lklblWaitSyn.Location = new System.Drawing.Point(521, 77);
            this.lklblWaitSyn.Name = "lklblWaitSyn";
            this.lklblWaitSyn.Size = new System.Drawing.Size(41, 12);
            this.lklblWaitSyn.TabIndex = 8;
            this.lklblWaitSyn.Text = "待处理";
            this.lklblWaitSyn.Visible = false;
            // 
            // myPictureBox3
            // 
            this.myPictureBox3.BackgroundImage = global::NetShop.Client.Properties.Resources.起始页_等待;
            this.myPictureBox3.Location = new System.Drawing.Point(499, 75);
            this.myPictureBox3.Name = "myPictureBox3";
            this.myPictureBox3.Size = new System.Drawing.Size(16, 16);
            this.myPictureBox3.TabIndex = 7;
            this.myPictureBox3.TabStop = false;
            this.myPictureBox3.Visible = false;
            // 
            // lklblUnfinishDown
            // 
            this.lklblUnfinishDown.AutoSize = true;
            this.lklblUnfinishDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lklblUnfinishDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblUnfinishDown.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lklblUnfinishDown.Location = new System.Drawing.Point(96, 80);
            this.lklblUnfinishDown.Name = "lklblUnfinishDown";
            this.lklblUnfinishDown.Size = new System.Drawing.Size(41, 12);
            this.lklblUnfinishDown.TabIndex = 6;
            this.lklblUnfinishDown.Text = "未完成";
            this.lklblUnfinishDown.Click += new System.EventHandler(this.lklblUnfinishDown_Click);
            // 
            // myPictureBox2
            // 
            this.myPictureBox2.BackgroundImage = global::NetShop.Client.Properties.Resources.起始页_下载未完成;
            this.myPictureBox2.Location = new System.Drawing.Point(74, 78);
            this.myPictureBox2.Name = "myPictureBox2";
            this.myPictureBox2.Size = new System.Drawing.Size(16, 16);
            this.myPictureBox2.TabIndex = 5;
            this.myPictureBox2.TabStop = false;
            // 
            // lklblWaitUpload
            // 
            this.lklblWaitUpload.AutoSize = true;
            this.lklblWaitUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lklblWaitUpload.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblWaitUpload.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lklblWaitUpload.Location = new System.Drawing.Point(96, 48);
            this.lklblWaitUpload.Name = "lklblWaitUpload";
            this.lklblWaitUpload.Size = new System.Drawing.Size(41, 12);
            this.lklblWaitUpload.TabIndex = 4;
            this.lklblWaitUpload.Text = "待上传";
            this.lklblWaitUpload.Click += new System.EventHandler(this.lklblWaitUpload_Click);
            // 
            // myPictureBox1
            // 
            this.myPictureBox1.BackgroundImage = global::NetShop.Client.Properties.Resources.起始页_等待;
            this.myPictureBox1.Location = new System.Drawing.Point(74, 46);
            this.myPictureBox1.Name = "myPictureBox1";
            this.myPictureBox1.Size = new System.Drawing.Size(16, 16);
            this.myPictureBox1.TabIndex = 3;
            this.myPictureBox1.TabStop = false;
            // 
            // lblSynch
            // 
            this.lblSynch.AutoSize = true;
            this.lblSynch.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSynch.Location = new System.Drawing.Point(442, 77);
            this.lblSynch.Name = "lblSynch";
            this.lblSynch.ShowSuffix = false;
            this.lblSynch.Size = new System.Drawing.Size(29, 12);
            this.lblSynch.SuffixColor = System.Drawing.Color.Red;
            this.lblSynch.SuffixText = "";
            this.lblSynch.TabIndex = 2;
            this.lblSynch.Text = "同步";
            this.lblSynch.Visible = false;
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDownload.Location = new System.Drawing.Point(17, 80);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.ShowSuffix = false;
            this.lblDownload.Size = new System.Drawing.Size(29, 12);
            this.lblDownload.SuffixColor = System.Drawing.Color.Red;
            this.lblDownload.SuffixText = "";
            this.lblDownload.TabIndex = 1;
            this.lblDownload.Text = "下载";
            // 
            // lblUpload
            // 
            this.lblUpload.AutoSize = true;
            this.lblUpload.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpload.Location = new System.Drawing.Point(17, 48);
            this.lblUpload.Name = "lblUpload";
            this.lblUpload.ShowSuffix = false;
            this.lblUpload.Size = new System.Drawing.Size(29, 12);
            this.lblUpload.SuffixColor = System.Drawing.Color.Red;
            this.lblUpload.SuffixText = "";
            this.lblUpload.TabIndex = 0;
            this.lblUpload.Text = "上传";
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.myLabel8.Location = new System.Drawing.Point(15, 38);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(149, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 39;
            this.myLabel8.Text = "最适合多店卖家的管理工具";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel7.Location = new System.Drawing.Point(13, 6);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(210, 24);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 38;
            this.myLabel7.Text = "欢迎使用网店管理";
            // 
            // myPanel3
            // 
            this.myPanel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.myPanel3.Controls.Add(this.lblUp);
            this.myPanel3.Controls.Add(this.lblDown);
            this.myPanel3.Controls.Add(this.lblOrder);
            this.myPanel3.Controls.Add(this.myPictureBox10);
            this.myPanel3.Controls.Add(this.lblItem);
            this.myPanel3.Location = new System.Drawing.Point(184, 187);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(508, 309);
            this.myPanel3.TabIndex = 40;
            // 
            // lblUp
            // 
            this.lblUp.AutoSize = true;
            this.lblUp.BackColor = System.Drawing.Color.Transparent;
            this.lblUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUp.Image = global::NetShop.Client.Properties.Resources.主工具栏_上传;
            this.lblUp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblUp.Location = new System.Drawing.Point(203, 165);
            this.lblUp.Name = "lblUp";
            this.lblUp.ShowSuffix = false;
            this.lblUp.Size = new System.Drawing.Size(77, 60);
            this.lblUp.SuffixColor = System.Drawing.Color.Red;
            this.lblUp.SuffixText = "";
            this.lblUp.TabIndex = 27;
            this.lblUp.Text = "\r\n\r\n\r\n\r\n上传网店数据";
            this.lblUp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblUp.Click += new System.EventHandler(this.lblUp_Click);
            // 
            // lblDown
            // 
            this.lblDown.AutoSize = true;
            this.lblDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDown.Image = global::NetShop.Client.Properties.Resources.主工具栏_下载;
            this.lblDown.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblDown.Location = new System.Drawing.Point(203, 70);
            this.lblDown.Name = "lblDown";
            this.lblDown.ShowSuffix = false;
            this.lblDown.Size = new System.Drawing.Size(77, 60);
            this.lblDown.SuffixColor = System.Drawing.Color.Red;
            this.lblDown.SuffixText = "";
            this.lblDown.TabIndex = 26;
            this.lblDown.Text = "\r\n\r\n\r\n\r\n下载网店数据";
            this.lblDown.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblDown.Click += new System.EventHandler(this.lblDown_Click);
            // 
            // lblOrder
            // 
            this.lblOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOrder.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblOrder.Image = global::NetShop.Client.Properties.Resources.进销存_起始页_报表;
            this.lblOrder.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblOrder.Location = new System.Drawing.Point(419, 109);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblOrder.ShowSuffix = false;
            this.lblOrder.Size = new System.Drawing.Size(100, 92);
            this.lblOrder.SuffixColor = System.Drawing.Color.Red;
            this.lblOrder.SuffixText = "";
            this.lblOrder.TabIndex = 58;
            this.lblOrder.Text = "\r\n\r\n\r\n\r\n\r\n 订单 ";
            this.lblOrder.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // myPictureBox10
            // 
            this.myPictureBox10.BackgroundImage = global::NetShop.Client.Properties.Resources.箭头_右左;
            this.myPictureBox10.Location = new System.Drawing.Point(73, 116);
            this.myPictureBox10.Name = "myPictureBox10";
            this.myPictureBox10.Size = new System.Drawing.Size(350, 61);
            this.myPictureBox10.TabIndex = 23;
            this.myPictureBox10.TabStop = false;
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.BackColor = System.Drawing.Color.Transparent;
            this.lblItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblItem.Image = global::NetShop.Client.Properties.Resources.进销存_采购_退货;
            this.lblItem.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblItem.Location = new System.Drawing.Point(-27, 116);
            this.lblItem.Name = "lblItem";
            this.lblItem.Padding = new System.Windows.Forms.Padding(50, 0, 50, 0);
            this.lblItem.ShowSuffix = false;
            this.lblItem.Size = new System.Drawing.Size(129, 84);
            this.lblItem.SuffixColor = System.Drawing.Color.Red;
            this.lblItem.SuffixText = "";
            this.lblItem.TabIndex = 29;
            this.lblItem.Text = "\r\n\r\n\r\n\r\n\r\n\r\n商品";
            this.lblItem.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pannelShopInfo
            // 
            this.pannelShopInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pannelShopInfo.AutoScroll = true;
            this.pannelShopInfo.BackColor = System.Drawing.Color.White;
            this.pannelShopInfo.Controls.Add(this.innerPannelShops);
            this.pannelShopInfo.Controls.Add(this.innerPannelNoShop);
            this.pannelShopInfo.Controls.Add(this.myLabel1);
            this.pannelShopInfo.Location = new System.Drawing.Point(222, 6);
            this.pannelShopInfo.Name = "pannelShopInfo";
            this.pannelShopInfo.Size = new System.Drawing.Size(640, 44);
            this.pannelShopInfo.TabIndex = 42;
            // 
            // innerPannelShops
            // 
            this.innerPannelShops.BackColor = System.Drawing.Color.White;
            this.innerPannelShops.Controls.Add(this.obdeVioEditSellPropertyUCL1);
            this.innerPannelShops.Location = new System.Drawing.Point(70, 7);
            this.innerPannelShops.Name = "innerPannelShops";
            this.innerPannelShops.Size = new System.Drawing.Size(517, 31);
            this.innerPannelShops.TabIndex = 2;
            // 
            // obdeVioEditSellPropertyUCL1
            // 
            this.obdeVioEditSellPropertyUCL1.Location = new System.Drawing.Point(140, 18);
            this.obdeVioEditSellPropertyUCL1.Name = "obdeVioEditSellPropertyUCL1";
            this.obdeVioEditSellPropertyUCL1.Size = new System.Drawing.Size(357, 190);
            this.obdeVioEditSellPropertyUCL1.TabIndex = 0;
            // 
            // innerPannelNoShop
            // 
            this.innerPannelNoShop.Controls.Add(this.lklblAddNewShop);
            this.innerPannelNoShop.Controls.Add(this.myLabel2);
            this.innerPannelNoShop.Location = new System.Drawing.Point(61, 3);
            this.innerPannelNoShop.Name = "innerPannelNoShop";
            this.innerPannelNoShop.Size = new System.Drawing.Size(529, 38);
            this.innerPannelNoShop.TabIndex = 1;
            // 
            // lklblAddNewShop
            // 
            this.lklblAddNewShop.AutoSize = true;
            this.lklblAddNewShop.Location = new System.Drawing.Point(195, 15);
            this.lklblAddNewShop.Name = "lklblAddNewShop";
            this.lklblAddNewShop.Size = new System.Drawing.Size(77, 12);
            this.lklblAddNewShop.TabIndex = 1;
            this.lklblAddNewShop.TabStop = true;
            this.lklblAddNewShop.Text = "立即添加网店";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel2.ForeColor = System.Drawing.Color.Red;
            this.myLabel2.Location = new System.Drawing.Point(11, 15);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(173, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 0;
            this.myLabel2.Text = "您当前没有网店，请先添加网店";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel1.Location = new System.Drawing.Point(17, 16);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(29, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "网店";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel4.ForeColor = System.Drawing.Color.MediumBlue;
            this.myLabel4.Location = new System.Drawing.Point(15, 61);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(737, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 43;
            this.myLabel4.Text = "基础版收费标准：对于淘宝店，试用7天，以后10元/月，每个淘宝店都需订购；对于亚马逊店，基础版10元/月;对于拍拍店，基础版5元/月。";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel5.ForeColor = System.Drawing.Color.MediumBlue;
            this.myLabel5.Location = new System.Drawing.Point(15, 83);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(599, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 44;
            this.myLabel5.Text = "标准版收费标准：其中一个网店订购了标准版后，其他已订购基础版的网店都可以使用标准版的功能，30元/月。";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel6.ForeColor = System.Drawing.Color.Red;
            this.myLabel6.Location = new System.Drawing.Point(15, 107);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(287, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 45;
            this.myLabel6.Text = "淘宝公告：7月31日之后外部相册图片将陆续无法使用";
            this.myLabel6.Visible = false;
            // 
            // lnkDetail
            // 
            this.lnkDetail.AutoSize = true;
            this.lnkDetail.Location = new System.Drawing.Point(308, 107);
            this.lnkDetail.Name = "lnkDetail";
            this.lnkDetail.Size = new System.Drawing.Size(53, 12);
            this.lnkDetail.TabIndex = 46;
            this.lnkDetail.TabStop = true;
            this.lnkDetail.Text = "点击详情";
            this.lnkDetail.Visible = false;
            this.lnkDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDetail_LinkClicked);
            // 
            // StartPageUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lnkDetail);
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.pannelShopInfo);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.myPanel3);
            this.Controls.Add(this.pannelOtherInfo);
            this.Name = "StartPageUCL";
            this.Size = new System.Drawing.Size(865, 632);
            this.pannelOtherInfo.ResumeLayout(false);
            this.pannelOtherInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).EndInit();
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox10)).EndInit();
            this.pannelShopInfo.ResumeLayout(false);
            this.pannelShopInfo.PerformLayout();
            this.innerPannelShops.ResumeLayout(false);
            this.innerPannelNoShop.ResumeLayout(false);
            this.innerPannelNoShop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NetShop.Controls.MyPanel pannelOtherInfo;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyLinkLabel lklblUnfinishUpload;
        private NetShop.Controls.MyPictureBox myPictureBox7;
        private NetShop.Controls.MyLinkLabel lklblSynFail;
        private NetShop.Controls.MyPictureBox myPictureBox6;
        private NetShop.Controls.MyLinkLabel lklblDownFail;
        private NetShop.Controls.MyPictureBox myPictureBox5;
        private NetShop.Controls.MyLinkLabel lklblUploadFail;
        private NetShop.Controls.MyPictureBox myPictureBox4;
        private NetShop.Controls.MyLinkLabel lklblWaitSyn;
        private NetShop.Controls.MyPictureBox myPictureBox3;
        private NetShop.Controls.MyLinkLabel lklblUnfinishDown;
        private NetShop.Controls.MyPictureBox myPictureBox2;
        private NetShop.Controls.MyLinkLabel lklblWaitUpload;
        private NetShop.Controls.MyPictureBox myPictureBox1;
        private NetShop.Controls.MyLabel lblSynch;
        private NetShop.Controls.MyLabel lblDownload;
        private NetShop.Controls.MyLabel lblUpload;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyPanel myPanel3;
        private NetShop.Controls.MyLabel lblOrder;
        private NetShop.Controls.MyLabel lblItem;
        private NetShop.Controls.MyLabel lblUp;
        private NetShop.Controls.MyLabel lblDown;
        private NetShop.Controls.MyPanel pannelShopInfo;
        private NetShop.Controls.MyPanel innerPannelShops;
        private NetShop.Client.ObdeVioEditSellPropertyUCL obdeVioEditSellPropertyUCL1;
        private NetShop.Controls.MyPanel innerPannelNoShop;
        private NetShop.Controls.MyLinkLabel lklblAddNewShop;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyPictureBox myPictureBox10;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLinkLabel lnkDetail;
    }
}
