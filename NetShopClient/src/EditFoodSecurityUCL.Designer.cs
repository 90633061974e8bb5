using System;
using System.Collections.Generic;
using System.Windows.Forms;

//------------------------------------------------------------------------------
//  功能：食品卫生安全相关信息-批量编辑(专用)
//------------------------------------------------------------------------------

namespace NetShop.Client
{
    public class EditFoodSecurityUCL : BaseUC, IBatchEditCommonUCL
    {
        private NetShop.Common.ICheckProduct checkProduct;
        
        private DataUtil.Entity entSp_foodSecurity;

        private int sysId;

        public EditFoodSecurityUCL(NetShopEngine.SysInfoEnum sysInfo)
        {
            InitializeComponent();

            this.sysId = (int)sysInfo;

            this.checkProduct = NetShop.Common.CheckProductFactory.GetCheckProduct(sysInfo);
        }

        #region IBatchEditCommonUCL 成员

        public void TrySave(System.Collections.Generic.IList<DataUtil.EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            checkResult = string.Empty;

            lstCheckFailIds = new List<int>();
            string errResult = string.Empty;
            string prdLicenseNo = this.txtprdLicenseNo.Text.Trim();
            string designCode = this.txtdesignCode.Text.Trim();
            string factory = this.txtfactory.Text.Trim();
            string factorySite = this.txtfactorySite.Text.Trim();
            string contact = this.txtcontact.Text.Trim();
            string mix = this.txtmix.Text.Trim();
            string planStorage = this.txtplanStorage.Text.Trim();
            string period = this.txtperiod.Text.Trim();
            string foodAdditive = this.txtfoodAdditive.Text.Trim();
            string supplier = this.txtsupplier.Text.Trim();

            foreach (DataUtil.EntityCustom info in lstNewBatchEditInfo)
            {
                errResult = string.Empty;


                this.entSp_foodSecurity = new DataUtil.Entity("sp_foodSecurity");

                if (prdLicenseNo == "不打算修改")
                {
                    entSp_foodSecurity["prdLicenseNo"] = info["prdLicenseNo"];
                }
                else
                {
                    entSp_foodSecurity["prdLicenseNo"] = prdLicenseNo;
                }

                if (designCode == "不打算修改")
                {
                    entSp_foodSecurity["designCode"] = info["designCode"];
                }
                else
                {
                    entSp_foodSecurity["designCode"] = designCode;
                }

                if (factory == "不打算修改")
                {
                    entSp_foodSecurity["factory"] = info["factory"];
                }
                else
                {
                    entSp_foodSecurity["factory"] = factory;
                }

                if (factorySite == "不打算修改")
                {
                    entSp_foodSecurity["factorySite"] = info["factorySite"];
                }
                else
                {
                    entSp_foodSecurity["factorySite"] = factorySite;
                }

                if (contact == "不打算修改")
                {
                    entSp_foodSecurity["contact"] = info["contact"];
                }
                else
                {
                    entSp_foodSecurity["contact"] = contact;
                }

                if (mix == "不打算修改")
                {
                    entSp_foodSecurity["mix"] = info["mix"];
                }
                else
                {
                    entSp_foodSecurity["mix"] = mix;
                }

                if (planStorage == "不打算修改")
                {
                    entSp_foodSecurity["planStorage"] = info["planStorage"];
                }
                else
                {
                    entSp_foodSecurity["planStorage"] = planStorage;
                }

                if (period == "不打算修改")
                {
                    entSp_foodSecurity["period"] = info["period"];
                }
                else
                {
                    entSp_foodSecurity["period"] = period;
                }

                if (foodAdditive == "不打算修改")
                {
                    entSp_foodSecurity["foodAdditive"] = info["foodAdditive"];
                }
                else
                {
                    entSp_foodSecurity["foodAdditive"] = foodAdditive;
                }

                if (supplier == "不打算修改")
                {
                    entSp_foodSecurity["supplier"] = info["supplier"];
                }
                else
                {
                    entSp_foodSecurity["supplier"] = supplier;
                }

                if (dtproductDateStart.Checked)
                {
                    entSp_foodSecurity["productDateStart"] = this.dtproductDateStart.Value;
                }
                else
                {
                    entSp_foodSecurity["productDateStart"] = info["productDateStart"];
                }

                if (dtproductDateEnd.Checked)
                {
                    entSp_foodSecurity["productDateEnd"] = this.dtproductDateEnd.Value;
                }
                else
                {
                    entSp_foodSecurity["productDateEnd"] = info["productDateEnd"];
                }

                if (this.dtstockDateStart.Checked)
                {
                    entSp_foodSecurity["stockDateStart"] = this.dtstockDateStart.Value;
                }
                else
                {
                    entSp_foodSecurity["stockDateStart"] = info["stockDateStart"];
                }


                if (this.dtstockDateEnd.Checked)
                {
                    entSp_foodSecurity["stockDateEnd"] = this.dtstockDateEnd.Value;
                }
                else
                {
                    entSp_foodSecurity["stockDateEnd"] = info["stockDateEnd"];
                }

                errResult = this.checkProduct.CheckFoodSecurity(this.entSp_foodSecurity, "&");

                if (!string.IsNullOrEmpty(errResult))
                {
                    checkResult = checkResult + "&" + errResult;
                    lstCheckFailIds.Add(info.GetInt("id"));
                    continue;
                }

                info["prdLicenseNo"] = this.entSp_foodSecurity["prdLicenseNo"];
                info["designCode"] = this.entSp_foodSecurity["designCode"];
                info["factory"] = this.entSp_foodSecurity["factory"];
                info["factorySite"] = this.entSp_foodSecurity["factorySite"];
                info["contact"] = this.entSp_foodSecurity["contact"];
                info["mix"] = this.entSp_foodSecurity["mix"];
                info["planStorage"] = this.entSp_foodSecurity["planStorage"];
                info["period"] = this.entSp_foodSecurity["period"];
                info["foodAdditive"] = this.entSp_foodSecurity["foodAdditive"];
                info["supplier"] = this.entSp_foodSecurity["supplier"];
                info["productDateStart"] = this.entSp_foodSecurity["productDateStart"];
                info["productDateEnd"] = this.entSp_foodSecurity["productDateEnd"];
                info["stockDateStart"] = this.entSp_foodSecurity["stockDateStart"];
                info["stockDateEnd"] = this.entSp_foodSecurity["stockDateEnd"];

            }
        }

        public void Reset()
        {
            this.txtprdLicenseNo.Text = "不打算修改";
            this.txtdesignCode.Text = "不打算修改";
            this.txtfactory.Text = "不打算修改";
            this.txtfactorySite.Text = "不打算修改";
            this.txtcontact.Text = "不打算修改";
            this.txtmix.Text = "不打算修改";
            this.txtplanStorage.Text = "不打算修改";
            this.txtperiod.Text = "不打算修改";
            this.txtfoodAdditive.Text = "不打算修改";
            this.txtsupplier.Text = "不打算修改";
            dtproductDateStart.Value = System.DateTime.Now;
            dtproductDateStart.Checked = false;
            dtproductDateEnd.Value = System.DateTime.Now;
            dtproductDateEnd.Checked = false;
            dtstockDateStart.Value = System.DateTime.Now;
            dtstockDateStart.Checked = false;
            dtstockDateEnd.Value = System.DateTime.Now;
            dtstockDateEnd.Checked = false;
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlFoodSecurity = new NetShop.Controls.MyPanel();
            this.tablayoutView = new NetShop.Controls.MyTableLayoutPanel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.txtprdLicenseNo = new NetShop.Controls.MyTextBox();
            this.txtdesignCode = new NetShop.Controls.MyTextBox();
            this.txtfactory = new NetShop.Controls.MyTextBox();
            this.txtcontact = new NetShop.Controls.MyTextBox();
            this.txtfactorySite = new NetShop.Controls.MyTextBox();
            this.txtmix = new NetShop.Controls.MyTextBox();
            this.txtplanStorage = new NetShop.Controls.MyTextBox();
            this.txtsupplier = new NetShop.Controls.MyTextBox();
            this.txtfoodAdditive = new NetShop.Controls.MyTextBox();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.dtstockDateEnd = new NetShop.Controls.MyDateTimePicker();
            this.dtstockDateStart = new NetShop.Controls.MyDateTimePicker();
            this.myLabel13 = new NetShop.Controls.MyLabel();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.dtproductDateEnd = new NetShop.Controls.MyDateTimePicker();
            this.myLabel14 = new NetShop.Controls.MyLabel();
            this.dtproductDateStart = new NetShop.Controls.MyDateTimePicker();
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.lblDate = new NetShop.Controls.MyLabel();
            this.txtperiod = new NetShop.Controls.MyTextBox();
            this.pnlFoodSecurity.SuspendLayout();
            this.tablayoutView.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFoodSecurity
            // 
            this.pnlFoodSecurity.AutoScroll = true;
            this.pnlFoodSecurity.BackColor = System.Drawing.Color.White;
            this.pnlFoodSecurity.Controls.Add(this.tablayoutView);
            this.pnlFoodSecurity.Location = new System.Drawing.Point(3, 4);
            this.pnlFoodSecurity.Name = "pnlFoodSecurity";
            this.pnlFoodSecurity.Size = new System.Drawing.Size(584, 170);
            this.pnlFoodSecurity.TabIndex = 0;
            // 
            // tablayoutView
            // 
            this.tablayoutView.AutoSize = true;
            this.tablayoutView.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tablayoutView.ColumnCount = 2;
            this.tablayoutView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tablayoutView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 458F));
            this.tablayoutView.Controls.Add(this.myLabel1, 0, 0);
            this.tablayoutView.Controls.Add(this.myLabel2, 0, 1);
            this.tablayoutView.Controls.Add(this.myLabel3, 0, 2);
            this.tablayoutView.Controls.Add(this.myLabel4, 0, 3);
            this.tablayoutView.Controls.Add(this.myLabel5, 0, 4);
            this.tablayoutView.Controls.Add(this.myLabel6, 0, 5);
            this.tablayoutView.Controls.Add(this.myLabel7, 0, 6);
            this.tablayoutView.Controls.Add(this.myLabel8, 0, 7);
            this.tablayoutView.Controls.Add(this.myLabel9, 0, 8);
            this.tablayoutView.Controls.Add(this.myLabel10, 0, 9);
            this.tablayoutView.Controls.Add(this.myLabel11, 0, 10);
            this.tablayoutView.Controls.Add(this.myLabel12, 0, 11);
            this.tablayoutView.Controls.Add(this.txtprdLicenseNo, 1, 0);
            this.tablayoutView.Controls.Add(this.txtdesignCode, 1, 1);
            this.tablayoutView.Controls.Add(this.txtfactory, 1, 2);
            this.tablayoutView.Controls.Add(this.txtcontact, 1, 3);
            this.tablayoutView.Controls.Add(this.txtfactorySite, 1, 4);
            this.tablayoutView.Controls.Add(this.txtmix, 1, 5);
            this.tablayoutView.Controls.Add(this.txtplanStorage, 1, 6);
            this.tablayoutView.Controls.Add(this.txtsupplier, 1, 8);
            this.tablayoutView.Controls.Add(this.txtfoodAdditive, 1, 9);
            this.tablayoutView.Controls.Add(this.myPanel1, 1, 11);
            this.tablayoutView.Controls.Add(this.myPanel2, 1, 10);
            this.tablayoutView.Controls.Add(this.myPanel3, 1, 7);
            this.tablayoutView.Location = new System.Drawing.Point(4, 3);
            this.tablayoutView.Name = "tablayoutView";
            this.tablayoutView.RowCount = 12;
            this.tablayoutView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tablayoutView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tablayoutView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tablayoutView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tablayoutView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tablayoutView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tablayoutView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tablayoutView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tablayoutView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tablayoutView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tablayoutView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tablayoutView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tablayoutView.Size = new System.Drawing.Size(561, 314);
            this.tablayoutView.TabIndex = 0;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(4, 7);
            this.myLabel1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(65, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "许可证编码";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(4, 33);
            this.myLabel2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(65, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "产品标准号";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(4, 59);
            this.myLabel3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(29, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 2;
            this.myLabel3.Text = "厂名";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(4, 85);
            this.myLabel4.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(77, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 3;
            this.myLabel4.Text = "厂家联系方式";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(4, 111);
            this.myLabel5.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(29, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 4;
            this.myLabel5.Text = "厂址";
            this.myLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(4, 137);
            this.myLabel6.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(41, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 5;
            this.myLabel6.Text = "配料表";
            this.myLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(4, 163);
            this.myLabel7.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(53, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 6;
            this.myLabel7.Text = "储存方法";
            this.myLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(4, 189);
            this.myLabel8.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(41, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 7;
            this.myLabel8.Text = "保质期";
            this.myLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Location = new System.Drawing.Point(4, 215);
            this.myLabel9.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.ShowSuffix = false;
            this.myLabel9.Size = new System.Drawing.Size(41, 12);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "";
            this.myLabel9.TabIndex = 8;
            this.myLabel9.Text = "供应商";
            this.myLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Location = new System.Drawing.Point(4, 241);
            this.myLabel10.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(65, 12);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 9;
            this.myLabel10.Text = "食品添加剂";
            this.myLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Location = new System.Drawing.Point(4, 267);
            this.myLabel11.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.ShowSuffix = false;
            this.myLabel11.Size = new System.Drawing.Size(53, 12);
            this.myLabel11.SuffixColor = System.Drawing.Color.Red;
            this.myLabel11.SuffixText = "";
            this.myLabel11.TabIndex = 10;
            this.myLabel11.Text = "生产日期";
            this.myLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Location = new System.Drawing.Point(4, 293);
            this.myLabel12.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(53, 12);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 11;
            this.myLabel12.Text = "进货日期";
            this.myLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtprdLicenseNo
            // 
            this.txtprdLicenseNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtprdLicenseNo.Location = new System.Drawing.Point(105, 7);
            this.txtprdLicenseNo.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtprdLicenseNo.Name = "txtprdLicenseNo";
            this.txtprdLicenseNo.ShowWaterMark = false;
            this.txtprdLicenseNo.Size = new System.Drawing.Size(264, 14);
            this.txtprdLicenseNo.TabIndex = 12;
            this.txtprdLicenseNo.Text = "不打算修改";
            this.txtprdLicenseNo.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtprdLicenseNo.WaterMarkText = "";
            // 
            // txtdesignCode
            // 
            this.txtdesignCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtdesignCode.Location = new System.Drawing.Point(105, 33);
            this.txtdesignCode.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtdesignCode.Name = "txtdesignCode";
            this.txtdesignCode.ShowWaterMark = false;
            this.txtdesignCode.Size = new System.Drawing.Size(264, 14);
            this.txtdesignCode.TabIndex = 13;
            this.txtdesignCode.Text = "不打算修改";
            this.txtdesignCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtdesignCode.WaterMarkText = "";
            // 
            // txtfactory
            // 
            this.txtfactory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtfactory.Location = new System.Drawing.Point(105, 59);
            this.txtfactory.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtfactory.Name = "txtfactory";
            this.txtfactory.ShowWaterMark = false;
            this.txtfactory.Size = new System.Drawing.Size(264, 14);
            this.txtfactory.TabIndex = 14;
            this.txtfactory.Text = "不打算修改";
            this.txtfactory.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtfactory.WaterMarkText = "";
            // 
            // txtcontact
            // 
            this.txtcontact.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtcontact.Location = new System.Drawing.Point(105, 85);
            this.txtcontact.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtcontact.Name = "txtcontact";
            this.txtcontact.ShowWaterMark = false;
            this.txtcontact.Size = new System.Drawing.Size(264, 14);
            this.txtcontact.TabIndex = 15;
            this.txtcontact.Text = "不打算修改";
            this.txtcontact.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtcontact.WaterMarkText = "";
            // 
            // txtfactorySite
            // 
            this.txtfactorySite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtfactorySite.Location = new System.Drawing.Point(105, 111);
            this.txtfactorySite.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtfactorySite.Name = "txtfactorySite";
            this.txtfactorySite.ShowWaterMark = false;
            this.txtfactorySite.Size = new System.Drawing.Size(431, 14);
            this.txtfactorySite.TabIndex = 16;
            this.txtfactorySite.Text = "不打算修改";
            this.txtfactorySite.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtfactorySite.WaterMarkText = "";
            // 
            // txtmix
            // 
            this.txtmix.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtmix.Location = new System.Drawing.Point(105, 137);
            this.txtmix.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtmix.Name = "txtmix";
            this.txtmix.ShowWaterMark = false;
            this.txtmix.Size = new System.Drawing.Size(431, 14);
            this.txtmix.TabIndex = 17;
            this.txtmix.Text = "不打算修改";
            this.txtmix.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtmix.WaterMarkText = "";
            // 
            // txtplanStorage
            // 
            this.txtplanStorage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtplanStorage.Location = new System.Drawing.Point(105, 163);
            this.txtplanStorage.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtplanStorage.Name = "txtplanStorage";
            this.txtplanStorage.ShowWaterMark = false;
            this.txtplanStorage.Size = new System.Drawing.Size(264, 14);
            this.txtplanStorage.TabIndex = 18;
            this.txtplanStorage.Text = "不打算修改";
            this.txtplanStorage.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtplanStorage.WaterMarkText = "";
            // 
            // txtsupplier
            // 
            this.txtsupplier.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtsupplier.Location = new System.Drawing.Point(105, 215);
            this.txtsupplier.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtsupplier.Name = "txtsupplier";
            this.txtsupplier.ShowWaterMark = false;
            this.txtsupplier.Size = new System.Drawing.Size(264, 14);
            this.txtsupplier.TabIndex = 20;
            this.txtsupplier.Text = "不打算修改";
            this.txtsupplier.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtsupplier.WaterMarkText = "";
            // 
            // txtfoodAdditive
            // 
            this.txtfoodAdditive.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtfoodAdditive.Location = new System.Drawing.Point(105, 241);
            this.txtfoodAdditive.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtfoodAdditive.Name = "txtfoodAdditive";
            this.txtfoodAdditive.ShowWaterMark = false;
            this.txtfoodAdditive.Size = new System.Drawing.Size(264, 14);
            this.txtfoodAdditive.TabIndex = 21;
            this.txtfoodAdditive.Text = "不打算修改";
            this.txtfoodAdditive.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtfoodAdditive.WaterMarkText = "";
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.dtstockDateEnd);
            this.myPanel1.Controls.Add(this.dtstockDateStart);
            this.myPanel1.Controls.Add(this.myLabel13);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.Location = new System.Drawing.Point(102, 287);
            this.myPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(458, 26);
            this.myPanel1.TabIndex = 25;
            // 
            // dtstockDateEnd
            // 
            this.dtstockDateEnd.Checked = false;
            this.dtstockDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtstockDateEnd.Location = new System.Drawing.Point(155, 2);
            this.dtstockDateEnd.Name = "dtstockDateEnd";
            this.dtstockDateEnd.ShowCheckBox = true;
            this.dtstockDateEnd.Size = new System.Drawing.Size(132, 21);
            this.dtstockDateEnd.TabIndex = 25;
            // 
            // dtstockDateStart
            // 
            this.dtstockDateStart.Checked = false;
            this.dtstockDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtstockDateStart.Location = new System.Drawing.Point(3, 4);
            this.dtstockDateStart.Name = "dtstockDateStart";
            this.dtstockDateStart.ShowCheckBox = true;
            this.dtstockDateStart.Size = new System.Drawing.Size(132, 21);
            this.dtstockDateStart.TabIndex = 22;
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Location = new System.Drawing.Point(139, 8);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.ShowSuffix = false;
            this.myLabel13.Size = new System.Drawing.Size(11, 12);
            this.myLabel13.SuffixColor = System.Drawing.Color.Red;
            this.myLabel13.SuffixText = "";
            this.myLabel13.TabIndex = 24;
            this.myLabel13.Text = "-";
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.dtproductDateEnd);
            this.myPanel2.Controls.Add(this.myLabel14);
            this.myPanel2.Controls.Add(this.dtproductDateStart);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel2.Location = new System.Drawing.Point(102, 261);
            this.myPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(458, 25);
            this.myPanel2.TabIndex = 26;
            // 
            // dtproductDateEnd
            // 
            this.dtproductDateEnd.Checked = false;
            this.dtproductDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtproductDateEnd.Location = new System.Drawing.Point(155, 2);
            this.dtproductDateEnd.Name = "dtproductDateEnd";
            this.dtproductDateEnd.ShowCheckBox = true;
            this.dtproductDateEnd.Size = new System.Drawing.Size(132, 21);
            this.dtproductDateEnd.TabIndex = 2;
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.Location = new System.Drawing.Point(139, 7);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.ShowSuffix = false;
            this.myLabel14.Size = new System.Drawing.Size(11, 12);
            this.myLabel14.SuffixColor = System.Drawing.Color.Red;
            this.myLabel14.SuffixText = "";
            this.myLabel14.TabIndex = 1;
            this.myLabel14.Text = "-";
            // 
            // dtproductDateStart
            // 
            this.dtproductDateStart.Checked = false;
            this.dtproductDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtproductDateStart.Location = new System.Drawing.Point(3, 2);
            this.dtproductDateStart.Name = "dtproductDateStart";
            this.dtproductDateStart.ShowCheckBox = true;
            this.dtproductDateStart.Size = new System.Drawing.Size(132, 21);
            this.dtproductDateStart.TabIndex = 0;
            // 
            // myPanel3
            // 
            this.myPanel3.Controls.Add(this.lblDate);
            this.myPanel3.Controls.Add(this.txtperiod);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel3.Location = new System.Drawing.Point(102, 183);
            this.myPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(458, 25);
            this.myPanel3.TabIndex = 27;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(106, 6);
            this.lblDate.Name = "lblDate";
            this.lblDate.ShowSuffix = false;
            this.lblDate.Size = new System.Drawing.Size(17, 12);
            this.lblDate.SuffixColor = System.Drawing.Color.Red;
            this.lblDate.SuffixText = "";
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "天";
            // 
            // txtperiod
            // 
            this.txtperiod.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtperiod.Location = new System.Drawing.Point(4, 6);
            this.txtperiod.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtperiod.Name = "txtperiod";
            this.txtperiod.ShowWaterMark = false;
            this.txtperiod.Size = new System.Drawing.Size(100, 14);
            this.txtperiod.TabIndex = 0;
            this.txtperiod.Text = "不打算修改";
            this.txtperiod.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtperiod.WaterMarkText = "";
            // 
            // EditFoodSecurityUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFoodSecurity);
            this.Name = "EditFoodSecurityUCL";
            this.Size = new System.Drawing.Size(594, 359);
            this.pnlFoodSecurity.ResumeLayout(false);
            this.pnlFoodSecurity.PerformLayout();
            this.tablayoutView.ResumeLayout(false);
            this.tablayoutView.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyPanel pnlFoodSecurity;
        private NetShop.Controls.MyTableLayoutPanel tablayoutView;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyLabel myLabel9;
        private NetShop.Controls.MyLabel myLabel10;
        private NetShop.Controls.MyLabel myLabel11;
        private NetShop.Controls.MyLabel myLabel12;
        private NetShop.Controls.MyTextBox txtprdLicenseNo;
        private NetShop.Controls.MyTextBox txtdesignCode;
        private NetShop.Controls.MyTextBox txtfactory;
        private NetShop.Controls.MyTextBox txtcontact;
        private NetShop.Controls.MyTextBox txtfactorySite;
        private NetShop.Controls.MyTextBox txtmix;
        private NetShop.Controls.MyTextBox txtplanStorage;
        private NetShop.Controls.MyTextBox txtsupplier;
        private NetShop.Controls.MyTextBox txtfoodAdditive;
        private NetShop.Controls.MyDateTimePicker dtstockDateStart;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyDateTimePicker dtstockDateEnd;
        private NetShop.Controls.MyLabel myLabel13;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyDateTimePicker dtproductDateEnd;
        private NetShop.Controls.MyLabel myLabel14;
        private NetShop.Controls.MyDateTimePicker dtproductDateStart;
        private NetShop.Controls.MyPanel myPanel3;
        private NetShop.Controls.MyTextBox txtperiod;
        private NetShop.Controls.MyLabel lblDate;
    }
}
