namespace NetShop.OrderCommon
{
    partial class SetColunmSortForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetColunmSortForm));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.btnMoveLeftAll = new NetShop.Controls.MyButton();
            this.btnMoveLeft = new NetShop.Controls.MyButton();
            this.btnDown = new NetShop.Controls.MyPictureBox();
            this.btnMoveRightAll = new NetShop.Controls.MyButton();
            this.btnUp = new NetShop.Controls.MyPictureBox();
            this.btnMoveRight = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnOK = new NetShop.Controls.MyButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.myListView1 = new NetShop.Controls.MyListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.dgSelectSortColunm = new NetShop.Controls.MyListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnSortUp = new NetShop.Controls.MyPictureBox();
            this.btnSortDown = new NetShop.Controls.MyPictureBox();
            this.myToolTip1 = new NetShop.Controls.MyToolTip();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSortUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSortDown)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(10, 12);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "可用字段";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(353, 12);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(65, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 3;
            this.myLabel2.Text = "已选用字段";
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.btnMoveLeftAll);
            this.myPanel1.Controls.Add(this.btnMoveLeft);
            this.myPanel1.Controls.Add(this.btnDown);
            this.myPanel1.Controls.Add(this.btnMoveRightAll);
            this.myPanel1.Controls.Add(this.btnUp);
            this.myPanel1.Controls.Add(this.btnMoveRight);
            this.myPanel1.Location = new System.Drawing.Point(258, 34);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(83, 339);
            this.myPanel1.TabIndex = 4;
            // 
            // btnMoveLeftAll
            // 
            this.btnMoveLeftAll.Location = new System.Drawing.Point(15, 282);
            this.btnMoveLeftAll.Name = "btnMoveLeftAll";
            this.btnMoveLeftAll.Size = new System.Drawing.Size(55, 21);
            this.btnMoveLeftAll.TabIndex = 29;
            this.btnMoveLeftAll.Text = "<<";
            this.btnMoveLeftAll.UseVisualStyleBackColor = true;
            this.btnMoveLeftAll.Click += new System.EventHandler(this.btnMoveLeftAll_Click);
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.Location = new System.Drawing.Point(15, 245);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(55, 21);
            this.btnMoveLeft.TabIndex = 28;
            this.btnMoveLeft.Text = "<";
            this.btnMoveLeft.UseVisualStyleBackColor = true;
            this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
            // 
            // btnDown
            // 
            this.btnDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDown.Image = NetShop.OrderCommon.Properties.Resources.工作区_排序_下;
            this.btnDown.Location = new System.Drawing.Point(31, 174);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(16, 16);
            this.btnDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnDown.TabIndex = 17;
            this.btnDown.TabStop = false;
            this.myToolTip1.SetToolTip(this.btnDown, "下移字段");
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnMoveRightAll
            // 
            this.btnMoveRightAll.Location = new System.Drawing.Point(15, 74);
            this.btnMoveRightAll.Name = "btnMoveRightAll";
            this.btnMoveRightAll.Size = new System.Drawing.Size(55, 21);
            this.btnMoveRightAll.TabIndex = 27;
            this.btnMoveRightAll.Text = ">>";
            this.btnMoveRightAll.UseVisualStyleBackColor = true;
            this.btnMoveRightAll.Click += new System.EventHandler(this.btnMoveRightAll_Click);
            // 
            // btnUp
            // 
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUp.Image = NetShop.OrderCommon.Properties.Resources.工作区_排序_上;
            this.btnUp.Location = new System.Drawing.Point(31, 140);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(16, 16);
            this.btnUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnUp.TabIndex = 16;
            this.btnUp.TabStop = false;
            this.myToolTip1.SetToolTip(this.btnUp, "上移字段");
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.Location = new System.Drawing.Point(15, 35);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(55, 21);
            this.btnMoveRight.TabIndex = 26;
            this.btnMoveRight.Text = ">";
            this.btnMoveRight.UseVisualStyleBackColor = true;
            this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(519, 379);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(438, 379);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "正在上传.PNG");
            this.imageList1.Images.SetKeyName(1, "正在下载.png");
            // 
            // myListView1
            // 
            this.myListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.myListView1.FullRowSelect = true;
            this.myListView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.myListView1.Location = new System.Drawing.Point(5, 34);
            this.myListView1.MultiSelect = false;
            this.myListView1.Name = "myListView1";
            this.myListView1.Size = new System.Drawing.Size(247, 339);
            this.myListView1.TabIndex = 15;
            this.myListView1.UseCompatibleStateImageBehavior = false;
            this.myListView1.SelectedIndexChanged += new System.EventHandler(this.myListView1_SelectedIndexChanged);
            // 
            // dgSelectSortColunm
            // 
            this.dgSelectSortColunm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.dgSelectSortColunm.FullRowSelect = true;
            this.dgSelectSortColunm.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem2});
            this.dgSelectSortColunm.Location = new System.Drawing.Point(347, 34);
            this.dgSelectSortColunm.MultiSelect = false;
            this.dgSelectSortColunm.Name = "dgSelectSortColunm";
            this.dgSelectSortColunm.Size = new System.Drawing.Size(247, 339);
            this.dgSelectSortColunm.SmallImageList = this.imageList1;
            this.dgSelectSortColunm.TabIndex = 15;
            this.dgSelectSortColunm.UseCompatibleStateImageBehavior = false;
            this.dgSelectSortColunm.View = System.Windows.Forms.View.List;
            this.dgSelectSortColunm.SelectedIndexChanged += new System.EventHandler(this.dgSelectSortColunm_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 180;
            // 
            // btnSortUp
            // 
            this.btnSortUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSortUp.Image = NetShop.OrderCommon.Properties.Resources.SortAsc;
            this.btnSortUp.Location = new System.Drawing.Point(534, 8);
            this.btnSortUp.Name = "btnSortUp";
            this.btnSortUp.Size = new System.Drawing.Size(20, 20);
            this.btnSortUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnSortUp.TabIndex = 18;
            this.btnSortUp.TabStop = false;
            this.myToolTip1.SetToolTip(this.btnSortUp, "升序排序");
            this.btnSortUp.Click += new System.EventHandler(this.btnSortUp_Click);
            // 
            // btnSortDown
            // 
            this.btnSortDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSortDown.Image = NetShop.OrderCommon.Properties.Resources.SortDesc;
            this.btnSortDown.Location = new System.Drawing.Point(566, 8);
            this.btnSortDown.Name = "btnSortDown";
            this.btnSortDown.Size = new System.Drawing.Size(20, 20);
            this.btnSortDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnSortDown.TabIndex = 19;
            this.btnSortDown.TabStop = false;
            this.myToolTip1.SetToolTip(this.btnSortDown, "降序排序");
            this.btnSortDown.Click += new System.EventHandler(this.btnSortDown_Click);
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Blue;
            this.myLabel3.Location = new System.Drawing.Point(457, 12);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(65, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 20;
            this.myLabel3.Text = "设置升降序";
            // 
            // SetColunmSortForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 411);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.btnSortDown);
            this.Controls.Add(this.btnSortUp);
            this.Controls.Add(this.dgSelectSortColunm);
            this.Controls.Add(this.myListView1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetColunmSortForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置排序";
            this.Load += new System.EventHandler(this.SetColunmSortForm_Load);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSortUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSortDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyButton btnMoveRightAll;
        private NetShop.Controls.MyButton btnMoveRight;
        private NetShop.Controls.MyButton btnMoveLeftAll;
        private NetShop.Controls.MyButton btnMoveLeft;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyButton btnOK;
        private NetShop.Controls.MyListView myListView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private NetShop.Controls.MyListView dgSelectSortColunm;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ImageList imageList1;
        private NetShop.Controls.MyPictureBox btnUp;
        private NetShop.Controls.MyPictureBox btnDown;
        private NetShop.Controls.MyPictureBox btnSortUp;
        private NetShop.Controls.MyPictureBox btnSortDown;
        private NetShop.Controls.MyToolTip myToolTip1;
        private NetShop.Controls.MyLabel myLabel3;
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}
