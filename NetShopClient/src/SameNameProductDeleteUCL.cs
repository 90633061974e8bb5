/*
 * A user control that deletes duplicate products for groups listed in a DataTable passed by the
 * host. It offers two strategies: keep one highest-priority product per group, or delete only the
 * duplicates in a state chosen from the combo box. It also offers two scopes: delete locally only,
 * or locally and in the shop. On Load the combo is filled from a state table. The host then calls
 * Delete, which turns the radio choices into an isDel code and walks the rows of itemCountDt by
 * their "id" column.
 */
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using System;
using System.Data;
using System.Windows.Forms;

namespace NetShop.Client
{
    public class SameNameProductDeleteUCL : UserControl
    {
        private MyComboBox mycmbSelectType;
        private MyLabel myLabel1;
        private MyLabel myLabel2;
        private MyLabel myLabel3;
        private MyLabel myLabel4;
        private MyLabel myLabel5;
        private MyLabel myLabel7;
        private MyPanel myPanel1;
        private MyRadioButton myRbtDeleteOnLocal;
        private MyRadioButton myRbtDeleteOnLocalAndTB;
        private MyRadioButton myRbtDeleteOneType;
        private MyRadioButton myRbtHoldOne;
        private MyPanel myPanel2;
        private SameNameController Controller;
        /// <summary>
        /// Each row must have an "id" column, which is passed to the controller as the duplicate
        /// group key.
        /// </summary>
        private DataTable itemCountDt;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.mycmbSelectType = new NetShop.Controls.MyComboBox();
            this.myRbtDeleteOneType = new NetShop.Controls.MyRadioButton();
            this.myRbtHoldOne = new NetShop.Controls.MyRadioButton();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myRbtDeleteOnLocalAndTB = new NetShop.Controls.MyRadioButton();
            this.myRbtDeleteOnLocal = new NetShop.Controls.MyRadioButton();
            this.myPanel2.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.myLabel5);
            this.myPanel2.Controls.Add(this.myLabel4);
            this.myPanel2.Controls.Add(this.myLabel3);
            this.myPanel2.Controls.Add(this.myLabel2);
            this.myPanel2.Controls.Add(this.mycmbSelectType);
            this.myPanel2.Controls.Add(this.myRbtDeleteOneType);
            this.myPanel2.Controls.Add(this.myRbtHoldOne);
            this.myPanel2.Location = new System.Drawing.Point(4, 1);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(362, 122);
            this.myPanel2.TabIndex = 3;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.ForeColor = System.Drawing.Color.Blue;
            this.myLabel5.Location = new System.Drawing.Point(23, 104);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(269, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 65;
            this.myLabel5.Text = "在检测出的重复商品中，批量删除选中状态的商品";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.ForeColor = System.Drawing.Color.Blue;
            this.myLabel4.Location = new System.Drawing.Point(21, 57);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(305, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 64;
            this.myLabel4.Text = "相同状态商品的优先级：商品创建时间越早，优先级越高";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Blue;
            this.myLabel3.Location = new System.Drawing.Point(189, 13);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(113, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 63;
            this.myLabel3.Text = "(优先级规则如下：)";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.ForeColor = System.Drawing.Color.Blue;
            this.myLabel2.Location = new System.Drawing.Point(21, 35);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(335, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 62;
            this.myLabel2.Text = "不同状态商品的优先级：在售 > 售完 > 库存 > 待上传新商品";
            // 
            // mycmbSelectType
            // 
            this.mycmbSelectType.FormattingEnabled = true;
            this.mycmbSelectType.Location = new System.Drawing.Point(177, 80);
            this.mycmbSelectType.Name = "mycmbSelectType";
            this.mycmbSelectType.Size = new System.Drawing.Size(100, 20);
            this.mycmbSelectType.TabIndex = 2;
            // 
            // myRbtDeleteOneType
            // 
            this.myRbtDeleteOneType.AutoSize = true;
            this.myRbtDeleteOneType.Location = new System.Drawing.Point(8, 81);
            this.myRbtDeleteOneType.Name = "myRbtDeleteOneType";
            this.myRbtDeleteOneType.Size = new System.Drawing.Size(167, 16);
            this.myRbtDeleteOneType.TabIndex = 1;
            this.myRbtDeleteOneType.TabStop = true;
            this.myRbtDeleteOneType.Text = "仅删除指定状态的重复商品";
            this.myRbtDeleteOneType.UseVisualStyleBackColor = true;
            // 
            // myRbtHoldOne
            // 
            this.myRbtHoldOne.AutoSize = true;
            this.myRbtHoldOne.Checked = true;
            this.myRbtHoldOne.Location = new System.Drawing.Point(8, 11);
            this.myRbtHoldOne.Name = "myRbtHoldOne";
            this.myRbtHoldOne.Size = new System.Drawing.Size(179, 16);
            this.myRbtHoldOne.TabIndex = 0;
            this.myRbtHoldOne.TabStop = true;
            this.myRbtHoldOne.Text = "仅保留一条优先级最高的商品";
            this.myRbtHoldOne.UseVisualStyleBackColor = true;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.myLabel1);
            this.myPanel1.Controls.Add(this.myLabel7);
            this.myPanel1.Controls.Add(this.myRbtDeleteOnLocalAndTB);
            this.myPanel1.Controls.Add(this.myRbtDeleteOnLocal);
            this.myPanel1.Location = new System.Drawing.Point(6, 142);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(360, 70);
            this.myPanel1.TabIndex = 4;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.Color.Red;
            this.myLabel1.Location = new System.Drawing.Point(177, 47);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(149, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 61;
            this.myLabel1.Text = "(删除后，请执行上传操作)";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(6, 2);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(53, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 56;
            this.myLabel7.Text = "删除方式";
            // 
            // myRbtDeleteOnLocalAndTB
            // 
            this.myRbtDeleteOnLocalAndTB.AutoSize = true;
            this.myRbtDeleteOnLocalAndTB.Location = new System.Drawing.Point(8, 46);
            this.myRbtDeleteOnLocalAndTB.Name = "myRbtDeleteOnLocalAndTB";
            this.myRbtDeleteOnLocalAndTB.Size = new System.Drawing.Size(167, 16);
            this.myRbtDeleteOnLocalAndTB.TabIndex = 1;
            this.myRbtDeleteOnLocalAndTB.TabStop = true;
            this.myRbtDeleteOnLocalAndTB.Text = "在本系统和网店中同时删除";
            this.myRbtDeleteOnLocalAndTB.UseVisualStyleBackColor = true;
            // 
            // myRbtDeleteOnLocal
            // 
            this.myRbtDeleteOnLocal.AutoSize = true;
            this.myRbtDeleteOnLocal.Checked = true;
            this.myRbtDeleteOnLocal.Location = new System.Drawing.Point(8, 23);
            this.myRbtDeleteOnLocal.Name = "myRbtDeleteOnLocal";
            this.myRbtDeleteOnLocal.Size = new System.Drawing.Size(323, 16);
            this.myRbtDeleteOnLocal.TabIndex = 0;
            this.myRbtDeleteOnLocal.TabStop = true;
            this.myRbtDeleteOnLocal.Text = "仅在本系统中删除（此操作，不会在网店中删除该商品）";
            this.myRbtDeleteOnLocal.UseVisualStyleBackColor = true;
            // 
            // SameNameProductDeleteUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myPanel2);
            this.Name = "SameNameProductDeleteUCL";
            this.Size = new System.Drawing.Size(387, 236);
            this.Load += new System.EventHandler(this.SameNameProductDelete_Load);
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The table and controller are stored before InitializeComponent, which hooks the Load
        /// handler that fills the combo.
        /// </summary>
        public SameNameProductDeleteUCL(DataTable Dt)
        {
            this.itemCountDt = Dt;
            this.Controller = new SameNameController();
            InitializeComponent();
        }

        private void SameNameProductDelete_Load(object sender, EventArgs e)
        {
            DataTable dt = GetProductStateTable();
            mycmbSelectType.DataSource = dt;
            mycmbSelectType.DisplayMember = "state";
            mycmbSelectType.ValueMember = "value";
            // The value is a string so that it matches the string "value" column built in
            // GetProductStateTable.
            mycmbSelectType.SelectedValue = ((int)ProductStateEnum.Sale).ToString();
        }
        /// <summary>
        /// 开始删除
        /// </summary>
        public void Delete()
        {
            // isDel is 1 for local only and 2 for local and shop; the same code goes to both
            // delete strategies.
            int isDel = 0;
            if (this.myRbtDeleteOnLocal.Checked)
            {
                isDel = 1; //仅本地
            }
            else
            {
                isDel = 2; //本地和淘宝同时
                // This static flag on ShopDoctorForm is set only when the shop deletion is chosen.
                ShopDoctorForm.needShowBalloon = true;
            }

            //仅保留一条优先级最高的
            if (this.myRbtHoldOne.Checked)
            {
                DeleteSameNameOrSameCodeProcuctHoldOnlyOne(isDel);
            }
            //仅删除指定状态的重复商品
            else
            {
                // SelectedValue holds the enum number as a string, and it becomes the state filter
                // below.
                DeleteSameNameOrSameCodeProductByState(this.mycmbSelectType.SelectedValue.ToString(), isDel);
            }
        }
        /// <summary>
        /// 　商品状态
        /// </summary>
        /// <returns></returns>
        private DataTable GetProductStateTable()
        {
            // Both columns are untyped, so values are stored as strings; the enum's integer is
            // converted with ToString to line up with SelectedValue.
            DataTable dt = new DataTable();
            dt.Columns.Add("state");
            dt.Columns.Add("value");
            dt.Rows.Add(new object[] { ProductStateGetter.GetProudctStateName(ProductStateEnum.UploadSucc), ((int)ProductStateEnum.UploadSucc).ToString() });
            dt.Rows.Add(new object[] { ProductStateGetter.GetProudctStateName(ProductStateEnum.None), ((int)ProductStateEnum.None).ToString() });
            dt.Rows.Add(new object[] { ProductStateGetter.GetProudctStateName(ProductStateEnum.InStorage), ((int)ProductStateEnum.InStorage).ToString() });
            dt.Rows.Add(new object[] { ProductStateGetter.GetProudctStateName(ProductStateEnum.NotReady), ((int)ProductStateEnum.NotReady).ToString() });
            dt.Rows.Add(new object[] { ProductStateGetter.GetProudctStateName(ProductStateEnum.Sale), ((int)ProductStateEnum.Sale).ToString() });
            return dt;
        }
        /// <summary>
        /// 删除指定状态的同名款或同名码重复商品
        /// </summary>
        private void DeleteSameNameOrSameCodeProductByState(string state, int isDel)
        {
            foreach (DataRow rowItem in this.itemCountDt.Rows)
            {
                // A fresh table is used per group so that rows from one group never reach the next
                // filter.
                DataTable subDt = new DataTable();
                this.Controller.GetCheckSameNameInfoByID(
                    Convert.ToString(rowItem["id"].ToString()),
                    ref subDt);

                // The filter is built by concatenation: for a state string S it reads state = 'S'.
                // Every matching row is deleted, and none is kept back.
                DataRow[] rowArry = subDt.Select("state = '" + state + "'");
                foreach (DataRow row in rowArry)
                {
                    // productId is converted with DataConvert.ToInt before being passed to
                    // DeleteProduct.
                    int itemId = DataConvert.ToInt(row["productId"].ToString());
                    this.Controller.DeleteProduct(itemId, isDel);
                }
            }
        }
        /// <summary>
        /// 删除相同name或相同code产品，仅保留一个
        /// </summary>
        private void DeleteSameNameOrSameCodeProcuctHoldOnlyOne(int isDel)
        {
            // The controller is replaced with a new instance before the loop, unlike the by-state
            // path, which reuses the one made in the constructor.
            Controller = new SameNameController();
            foreach (DataRow rowItem in this.itemCountDt.Rows)
            {
                string id = rowItem["id"].ToString();
                // Which product survives in each group is decided inside
                // DeleteAllSameNameOrSameCodeProduct; this loop only passes the group id and
                // isDel.
                this.Controller.DeleteAllSameNameOrSameCodeProduct(id, isDel);
            }
        }
    }
}
