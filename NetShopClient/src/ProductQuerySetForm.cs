/*
 * Collects product search filters in a modal dialog and returns them as a ProductListQuery in Tag
 * with result OK. The constructor stores SysId and ShopId, then fills every combo box and the
 * custom-category tree for that system and shop. Load then resets the filter boxes to their first
 * entry and clears the price and date fields. Every list starts with "不限" at index 0, and a search
 * copies a filter only when a later entry is chosen. The seller-code box shares a grey hint text
 * with its key handlers and the search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Common;

namespace NetShop.Client
{
    /// <summary>
    /// The fields are the dialog's controls. components owns the image list that was created with
    /// it, and Dispose releases that list.
    /// </summary>
    public class ProductQuerySetForm : BaseDialog
    {
        private System.ComponentModel.IContainer components;
        private NetShop.Controls.MyButton btnSearch;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyLabel label1;
        private NetShop.Controls.MyGroupBox groupBox1;
        private NetShop.Controls.MyLabel label2;
        private NetShop.Controls.MyButton btnSysSort;
        private NetShop.Controls.MyLabel label3;
        private NetShop.Controls.MyComboBox cobNewOrOld;
        private NetShop.Controls.MyComboBox cobSellType;
        private NetShop.Controls.MyLabel label4;
        private NetShop.Controls.MyComboBox cobIsTicket;
        private NetShop.Controls.MyLabel label5;
        private NetShop.Controls.MyComboBox cobIsRepair;
        private NetShop.Controls.MyLabel label6;
        private NetShop.Controls.MyComboBox cobIsRmd;
        private NetShop.Controls.MyLabel label7;
        private NetShop.Controls.MyGroupBox groupBox2;
        private NetShop.Controls.MyGroupBox groupBox3;
        private NetShop.Controls.MyLabel label9;
        private NetShop.Controls.MyTextBox txtPriceMin;
        private NetShop.Controls.MyTextBox txtPriceMax;
        private NetShop.Controls.MyLabel label11;
        private NetShop.Controls.MyDateTimePicker dtStart;
        private NetShop.Controls.MyDateTimePicker dtEnd;
        private NetShop.Controls.MyCheckBox chkModifyDateMin;
        private NetShop.Controls.MyCheckBox chkModifyDateMax;
        private NetShop.Controls.MyLabel label12;
        private NetShop.Controls.MyComboBox cobState;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtItemName;
        private System.Windows.Forms.ImageList imageList1;
        private NetShop.Controls.MyStateTreeView tvShopSorts;
        private NetShop.Controls.MyTextBox txt_sellCode;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyComboBox cobDiscount;
        private NetShop.Controls.MyLabel lb_text;
        private NetShop.Controls.MyComboBox cobSort;

        /// <summary>
        /// 系统Id
        /// </summary>
        private int SysId { set; get; }

        /// <summary>
        /// 商铺Id
        /// </summary>
        private int ShopId { set; get; }

        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is assigned only in InitializeComponent, so the null check covers a
            // dispose before it ran; the base dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three groups: basic filters at the top, the custom-category tree at the lower
        /// left, and the price and modification-date filters at the lower right. The seller-code
        /// box starts with the grey hint text that the key handlers and the search compare against.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductQuerySetForm));
            this.btnSearch = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.label1 = new NetShop.Controls.MyLabel();
            this.groupBox1 = new NetShop.Controls.MyGroupBox();
            this.cobSort = new NetShop.Controls.MyComboBox();
            this.cobDiscount = new NetShop.Controls.MyComboBox();
            this.lb_text = new NetShop.Controls.MyLabel();
            this.txt_sellCode = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.cobState = new NetShop.Controls.MyComboBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.cobIsRmd = new NetShop.Controls.MyComboBox();
            this.txtItemName = new NetShop.Controls.MyTextBox();
            this.label7 = new NetShop.Controls.MyLabel();
            this.cobIsRepair = new NetShop.Controls.MyComboBox();
            this.label6 = new NetShop.Controls.MyLabel();
            this.cobIsTicket = new NetShop.Controls.MyComboBox();
            this.label5 = new NetShop.Controls.MyLabel();
            this.cobSellType = new NetShop.Controls.MyComboBox();
            this.label4 = new NetShop.Controls.MyLabel();
            this.cobNewOrOld = new NetShop.Controls.MyComboBox();
            this.label3 = new NetShop.Controls.MyLabel();
            this.btnSysSort = new NetShop.Controls.MyButton();
            this.label2 = new NetShop.Controls.MyLabel();
            this.groupBox2 = new NetShop.Controls.MyGroupBox();
            this.tvShopSorts = new NetShop.Controls.MyStateTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox3 = new NetShop.Controls.MyGroupBox();
            this.label12 = new NetShop.Controls.MyLabel();
            this.dtEnd = new NetShop.Controls.MyDateTimePicker();
            this.chkModifyDateMax = new NetShop.Controls.MyCheckBox();
            this.txtPriceMax = new NetShop.Controls.MyTextBox();
            this.txtPriceMin = new NetShop.Controls.MyTextBox();
            this.dtStart = new NetShop.Controls.MyDateTimePicker();
            this.chkModifyDateMin = new NetShop.Controls.MyCheckBox();
            this.label11 = new NetShop.Controls.MyLabel();
            this.label9 = new NetShop.Controls.MyLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            //
            // btnSearch
            //
            this.btnSearch.Location = new System.Drawing.Point(398, 370);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 30;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(479, 370);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 24);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 2;
            this.label1.Text = "商品名称";
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.cobSort);
            this.groupBox1.Controls.Add(this.cobDiscount);
            this.groupBox1.Controls.Add(this.lb_text);
            this.groupBox1.Controls.Add(this.txt_sellCode);
            this.groupBox1.Controls.Add(this.myLabel2);
            this.groupBox1.Controls.Add(this.cobState);
            this.groupBox1.Controls.Add(this.myLabel1);
            this.groupBox1.Controls.Add(this.cobIsRmd);
            this.groupBox1.Controls.Add(this.txtItemName);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cobIsRepair);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cobIsTicket);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cobSellType);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cobNewOrOld);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnSysSort);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(542, 148);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本条件";
            //
            // cobSort
            //
            this.cobSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobSort.FormattingEnabled = true;
            this.cobSort.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.cobSort.Location = new System.Drawing.Point(70, 48);
            this.cobSort.Name = "cobSort";
            this.cobSort.Size = new System.Drawing.Size(400, 20);
            this.cobSort.TabIndex = 23;
            //
            // cobDiscount
            //
            this.cobDiscount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobDiscount.FormattingEnabled = true;
            this.cobDiscount.Location = new System.Drawing.Point(423, 73);
            this.cobDiscount.Name = "cobDiscount";
            this.cobDiscount.Size = new System.Drawing.Size(105, 20);
            this.cobDiscount.TabIndex = 21;
            //
            // lb_text
            //
            this.lb_text.AutoSize = true;
            this.lb_text.Location = new System.Drawing.Point(364, 78);
            this.lb_text.Name = "lb_text";
            this.lb_text.ShowSuffix = false;
            this.lb_text.Size = new System.Drawing.Size(53, 12);
            this.lb_text.SuffixColor = System.Drawing.Color.Red;
            this.lb_text.SuffixText = "";
            this.lb_text.TabIndex = 22;
            this.lb_text.Text = "会员打折";
            //
            // txt_sellCode
            //
            this.txt_sellCode.ForeColor = System.Drawing.Color.Gray;
            this.txt_sellCode.Location = new System.Drawing.Point(68, 72);
            this.txt_sellCode.Name = "txt_sellCode";
            this.txt_sellCode.ShowWaterMark = false;
            this.txt_sellCode.Size = new System.Drawing.Size(280, 21);
            this.txt_sellCode.TabIndex = 20;
            this.txt_sellCode.Text = "不区分字母大小写，若输入多个编码请用(,)隔开";
            this.txt_sellCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt_sellCode.WaterMarkText = "";
            this.txt_sellCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_sellCode_KeyDown);
            this.txt_sellCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_sellCode_KeyUp);
            //
            // myLabel2
            //
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(9, 75);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 19;
            this.myLabel2.Text = "商家编码";
            //
            // cobState
            //
            this.cobState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobState.FormattingEnabled = true;
            this.cobState.Items.AddRange(new object[] {
            "不限",
            "在售商品",
            "库存商品",
            "违规商品",
            "售完商品",
            "待上传新商品",
            "已删除商品"});
            this.cobState.Location = new System.Drawing.Point(68, 97);
            this.cobState.Name = "cobState";
            this.cobState.Size = new System.Drawing.Size(105, 20);
            this.cobState.TabIndex = 6;
            //
            // myLabel1
            //
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(9, 102);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 15;
            this.myLabel1.Text = "商品状态";
            //
            // cobIsRmd
            //
            this.cobIsRmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobIsRmd.FormattingEnabled = true;
            this.cobIsRmd.Location = new System.Drawing.Point(68, 120);
            this.cobIsRmd.Name = "cobIsRmd";
            this.cobIsRmd.Size = new System.Drawing.Size(105, 20);
            this.cobIsRmd.TabIndex = 6;
            //
            // txtItemName
            //
            this.txtItemName.Location = new System.Drawing.Point(68, 21);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.ShowWaterMark = false;
            this.txtItemName.Size = new System.Drawing.Size(460, 21);
            this.txtItemName.TabIndex = 13;
            this.txtItemName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtItemName.WaterMarkText = "";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 125);
            this.label7.Name = "label7";
            this.label7.ShowSuffix = false;
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.SuffixColor = System.Drawing.Color.Red;
            this.label7.SuffixText = "";
            this.label7.TabIndex = 15;
            this.label7.Text = "橱窗推荐";
            //
            // cobIsRepair
            //
            this.cobIsRepair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobIsRepair.FormattingEnabled = true;
            this.cobIsRepair.Location = new System.Drawing.Point(243, 120);
            this.cobIsRepair.Name = "cobIsRepair";
            this.cobIsRepair.Size = new System.Drawing.Size(105, 20);
            this.cobIsRepair.TabIndex = 8;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(208, 126);
            this.label6.Name = "label6";
            this.label6.ShowSuffix = false;
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.SuffixColor = System.Drawing.Color.Red;
            this.label6.SuffixText = "";
            this.label6.TabIndex = 13;
            this.label6.Text = "保修";
            //
            // cobIsTicket
            //
            this.cobIsTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobIsTicket.FormattingEnabled = true;
            this.cobIsTicket.Location = new System.Drawing.Point(423, 119);
            this.cobIsTicket.Name = "cobIsTicket";
            this.cobIsTicket.Size = new System.Drawing.Size(105, 20);
            this.cobIsTicket.TabIndex = 9;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(388, 122);
            this.label5.Name = "label5";
            this.label5.ShowSuffix = false;
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.SuffixColor = System.Drawing.Color.Red;
            this.label5.SuffixText = "";
            this.label5.TabIndex = 11;
            this.label5.Text = "发票";
            //
            // cobSellType
            //
            this.cobSellType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobSellType.FormattingEnabled = true;
            this.cobSellType.Items.AddRange(new object[] {
            "不限",
            "待上传商品",
            "上传失败商品"});
            this.cobSellType.Location = new System.Drawing.Point(243, 97);
            this.cobSellType.Name = "cobSellType";
            this.cobSellType.Size = new System.Drawing.Size(105, 20);
            this.cobSellType.TabIndex = 5;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(184, 102);
            this.label4.Name = "label4";
            this.label4.ShowSuffix = false;
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.SuffixColor = System.Drawing.Color.Red;
            this.label4.SuffixText = "";
            this.label4.TabIndex = 9;
            this.label4.Text = "出售方式";
            //
            // cobNewOrOld
            //
            this.cobNewOrOld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobNewOrOld.FormattingEnabled = true;
            this.cobNewOrOld.Location = new System.Drawing.Point(423, 96);
            this.cobNewOrOld.Name = "cobNewOrOld";
            this.cobNewOrOld.Size = new System.Drawing.Size(105, 20);
            this.cobNewOrOld.TabIndex = 4;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(364, 101);
            this.label3.Name = "label3";
            this.label3.ShowSuffix = false;
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.SuffixColor = System.Drawing.Color.Red;
            this.label3.SuffixText = "";
            this.label3.TabIndex = 7;
            this.label3.Text = "新旧程度";
            //
            // btnSysSort
            //
            this.btnSysSort.Location = new System.Drawing.Point(476, 45);
            this.btnSysSort.Name = "btnSysSort";
            this.btnSysSort.Size = new System.Drawing.Size(52, 23);
            this.btnSysSort.TabIndex = 3;
            this.btnSysSort.Text = "选择";
            this.btnSysSort.UseVisualStyleBackColor = true;
            this.btnSysSort.Click += new System.EventHandler(this.btnSysSort_Click);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 51);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 4;
            this.label2.Text = "商品类目";
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.tvShopSorts);
            this.groupBox2.Location = new System.Drawing.Point(12, 161);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(269, 204);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "自定义分类";
            //
            // tvShopSorts
            //
            this.tvShopSorts.CheckBoxes = true;
            this.tvShopSorts.CheckedImageIndex = 2;
            this.tvShopSorts.ImageIndex = 0;
            this.tvShopSorts.ImageList = this.imageList1;
            this.tvShopSorts.IndeterminateImageIndex = 3;
            this.tvShopSorts.Location = new System.Drawing.Point(6, 18);
            this.tvShopSorts.Name = "tvShopSorts";
            this.tvShopSorts.SelectedImageIndex = 1;
            this.tvShopSorts.Size = new System.Drawing.Size(257, 179);
            this.tvShopSorts.StateImageList = this.imageList1;
            this.tvShopSorts.TabIndex = 7;
            this.tvShopSorts.UncheckedImageIndex = 4;
            this.tvShopSorts.UseCustomImages = true;
            //
            // imageList1
            //
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.dtEnd);
            this.groupBox3.Controls.Add(this.chkModifyDateMax);
            this.groupBox3.Controls.Add(this.txtPriceMax);
            this.groupBox3.Controls.Add(this.txtPriceMin);
            this.groupBox3.Controls.Add(this.dtStart);
            this.groupBox3.Controls.Add(this.chkModifyDateMin);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new System.Drawing.Point(287, 161);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(267, 204);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "其他条件";
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(155, 17);
            this.label12.Name = "label12";
            this.label12.ShowSuffix = false;
            this.label12.Size = new System.Drawing.Size(11, 12);
            this.label12.SuffixColor = System.Drawing.Color.Red;
            this.label12.SuffixText = "";
            this.label12.TabIndex = 19;
            this.label12.Text = "-";
            //
            // dtEnd
            //
            this.dtEnd.CustomFormat = "yyyy-MM-dd";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(120, 63);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(133, 21);
            this.dtEnd.TabIndex = 18;
            //
            // chkModifyDateMax
            //
            this.chkModifyDateMax.AutoSize = true;
            this.chkModifyDateMax.Location = new System.Drawing.Point(69, 66);
            this.chkModifyDateMax.Name = "chkModifyDateMax";
            this.chkModifyDateMax.Size = new System.Drawing.Size(48, 16);
            this.chkModifyDateMax.TabIndex = 17;
            this.chkModifyDateMax.Text = "最晚";
            this.chkModifyDateMax.UseVisualStyleBackColor = true;
            this.chkModifyDateMax.CheckedChanged += new System.EventHandler(this.chkModifyDateMax_CheckedChanged);
            //
            // txtPriceMax
            //
            this.txtPriceMax.Location = new System.Drawing.Point(168, 14);
            this.txtPriceMax.Name = "txtPriceMax";
            this.txtPriceMax.ShowWaterMark = false;
            this.txtPriceMax.Size = new System.Drawing.Size(85, 21);
            this.txtPriceMax.TabIndex = 14;
            this.txtPriceMax.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPriceMax.WaterMarkText = "";
            //
            // txtPriceMin
            //
            this.txtPriceMin.Location = new System.Drawing.Point(66, 14);
            this.txtPriceMin.Name = "txtPriceMin";
            this.txtPriceMin.ShowWaterMark = false;
            this.txtPriceMin.Size = new System.Drawing.Size(85, 21);
            this.txtPriceMin.TabIndex = 13;
            this.txtPriceMin.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPriceMin.WaterMarkText = "";
            //
            // dtStart
            //
            this.dtStart.CustomFormat = "yyyy-MM-dd ";
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(120, 39);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(133, 21);
            this.dtStart.TabIndex = 16;
            //
            // chkModifyDateMin
            //
            this.chkModifyDateMin.AutoSize = true;
            this.chkModifyDateMin.Location = new System.Drawing.Point(69, 43);
            this.chkModifyDateMin.Name = "chkModifyDateMin";
            this.chkModifyDateMin.Size = new System.Drawing.Size(48, 16);
            this.chkModifyDateMin.TabIndex = 15;
            this.chkModifyDateMin.Text = "最早";
            this.chkModifyDateMin.UseVisualStyleBackColor = true;
            this.chkModifyDateMin.CheckedChanged += new System.EventHandler(this.chkModifyDateMin_CheckedChanged);
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 44);
            this.label11.Name = "label11";
            this.label11.ShowSuffix = false;
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.SuffixColor = System.Drawing.Color.Red;
            this.label11.SuffixText = "";
            this.label11.TabIndex = 11;
            this.label11.Text = "修改时间";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 19);
            this.label9.Name = "label9";
            this.label9.ShowSuffix = false;
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.SuffixColor = System.Drawing.Color.Red;
            this.label9.SuffixText = "";
            this.label9.TabIndex = 5;
            this.label9.Text = "商品价格";
            //
            // ProductQuerySetForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 402);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSearch);
            this.Name = "ProductQuerySetForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询商品";
            this.Load += new System.EventHandler(this.ProductQuerySetForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="State"></param>
        public ProductQuerySetForm(NodeProductStateEnum State, SysInfoEnum sysId, int shopId)
        {
            // This must run first, because every later step fills controls that it creates.
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            // SysId and ShopId must be set before Initial and InitializeTreeView, because both
            // read them.
            SysId = (int)sysId;
            ShopId = shopId;
            Initial(State);
            InitializeTreeView();
        }

        /// <summary>
        /// GetCommonSorts must return a table with sortId and name columns, because the blank row
        /// and the later inserts write to both.
        /// </summary>
        private void InitializeSortCombBox(int sysId)
        {
            DataTable dtSort = null;
            ProductBaseController productBaseController = new ProductBaseController();
            // The sort list is fetched each time the dialog is built. cobSort is bound only to
            // this table, so btnSysSort_Click can cast its DataSource back to a DataTable.
            dtSort = productBaseController.GetCommonSorts(sysId);
            DataRow dr = dtSort.NewRow();
            dr["sortId"] = 0;
            dr["name"] = string.Empty;
            // Row 0 is a blank entry with sortId 0. It means no category, and btnSearch_Click
            // skips it through SelectedIndex > 0.
            dtSort.Rows.InsertAt(dr, 0);
            // AcceptChanges marks the inserted blank row as unchanged, so the table holds no
            // pending additions when it is bound.
            dtSort.AcceptChanges();
            this.cobSort.DisplayMember = "name";
            this.cobSort.ValueMember = "sortId";
            // DisplayMember and ValueMember are set before DataSource, so the box binds once with
            // the right columns.
            this.cobSort.DataSource = dtSort;
        }

        /// <summary>
        /// 橱窗推荐
        /// </summary>
        /// <param name="box"></param>
        /// <param name="typeCode"></param>
        private void InitIsRmd(ComboBox box, string typeCode)
        {
            DataTable dt = FormUtil.GetEnumDt(typeCode, SysId);

            IList<Bean> nItems = new List<Bean>();

            // The -1 on "不限" is never sent, because the search skips index 0.
            nItems.Add(new Bean("不限", "-1"));

            // A null table leaves only "不限", so this filter can never be applied.
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The value column is ignored here. A row becomes "是"/True only when its name
                    // is exactly "橱窗推荐的商品"; every other row becomes "否"/False.
                    if (dt.Rows[i]["enumItemName"].ToString().Trim() == "橱窗推荐的商品")
                    {
                        nItems.Add(new Bean("是", "True"));
                    }
                    else
                    {
                        nItems.Add(new Bean("否", "False"));
                    }
                }
            }

            box.DataSource = nItems;
            box.DisplayMember = "Name";
            box.ValueMember = "Value";
        }

        /// <summary>
        /// 打折
        /// </summary>
        /// <param name="box"></param>
        private void InitDiscount(ComboBox box)
        {
            // Only SysId 1 and 2 fill this box. For any other SysId it stays empty with
            // SelectedIndex -1, so Discount is never set.
            if (SysId == (int)SysInfoEnum.Taobao)
            {
                // The label follows the system, so the same box filters on member discount here
                // and on cash on delivery below. Both send "true" or "false" as Discount.
                this.lb_text.Text = "会员打折";
                IList<Bean> nItems = new List<Bean>();

                nItems.Add(new Bean("不限", "-1"));
                nItems.Add(new Bean("打折", "true"));
                nItems.Add(new Bean("不打折", "false"));

                box.DataSource = nItems;
                box.DisplayMember = "Name";
                box.ValueMember = "Value";
            }
            else if (SysId == (int)SysInfoEnum.Ralsavel)
            {
                this.lb_text.Text = "货到付款";
                IList<Bean> nItems = new List<Bean>();

                nItems.Add(new Bean("不限", "-1"));
                nItems.Add(new Bean("支持", "true"));
                nItems.Add(new Bean("不支持", "false"));

                box.DataSource = nItems;
                box.DisplayMember = "Name";
                box.ValueMember = "Value";
            }
        }

        /// <summary>
        /// 绑定CobBox
        /// </summary>
        /// <param name="box"></param>
        /// <param name="typeCode"></param>
        private void InitComboBox(ComboBox box, string typeCode)
        {
            DataTable dt = FormUtil.GetEnumDt(typeCode, SysId);

            IList<Bean> nItems = new List<Bean>();

            // As in InitIsRmd, a null enum table leaves only "不限", so the filter is shown but
            // cannot narrow the search.
            nItems.Add(new Bean("不限", "-1"));

            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row shows its enumItemName and sends its value column. For example, a
                    // row named "A" with value 5 shows "A" and queries with "5".
                    nItems.Add(new Bean(dt.Rows[i]["enumItemName"].ToString(), dt.Rows[i]["value"].ToString()));
                }
            }

            box.DataSource = nItems;
            box.DisplayMember = "Name";
            box.ValueMember = "Value";
        }

        /// <param name="state"></param>
        private void Initial(NodeProductStateEnum state)
        {
            InitializeSortCombBox(SysId);
            // 新旧程度
            InitComboBox(cobNewOrOld, "xjcd"); //second hand
            // 出售方式
            InitComboBox(cobSellType, "cslx"); //sell type
            // 橱窗推荐
            InitIsRmd(cobIsRmd, "cctj"); //show window commended
            // 发票
            InitComboBox(cobIsTicket, "ywfp"); //have tickets
            // 保修
            InitComboBox(cobIsRepair, "ywbx");
            // 打折
            InitDiscount(cobDiscount);

            //拍拍无发票，橱窗推荐，保修，货到付款,会员打折
            if (SysId != 6)
            {
                // For any other SysId the three enum filters and their labels are enabled. lb_text
                // and cobDiscount are not touched on this path, so they keep their designer state.
                this.cobIsTicket.Enabled = true;
                this.cobIsRepair.Enabled = true;
                this.cobIsRmd.Enabled = true;
                this.label5.Enabled = true;
                this.label6.Enabled = true;
                this.label7.Enabled = true;
            }
            else
            {
                // For SysId 6 the invoice, warranty, window-display and discount filters are
                // greyed out. The user cannot change them, so they keep the first-entry selection
                // and the search adds none of these filters.
                this.cobIsTicket.Enabled = false;
                this.cobIsRepair.Enabled = false;
                this.cobIsRmd.Enabled = false;
                this.label5.Enabled = false;
                this.label6.Enabled = false;
                this.label7.Enabled = false;
                this.lb_text.Enabled = false;
                this.cobDiscount.Enabled = false;
            }

            // The state list is built from NodeProductStateEnum rather than from an enum table,
            // with 0 for "不限". Each value is the enum's integer as a string, which the search
            // turns back into a number with Convert.ToInt32.
            IList<Bean> cstates = new List<Bean>();
            cstates.Add(new Bean("不限", 0.ToString()));
            cstates.Add(new Bean(NodeProductStateGetter.GetNodeProductStateName(NodeProductStateEnum.ForSell), ((int)NodeProductStateEnum.ForSell).ToString()));
            cstates.Add(new Bean(NodeProductStateGetter.GetNodeProductStateName(NodeProductStateEnum.OffShelf), ((int)NodeProductStateEnum.OffShelf).ToString()));
            cstates.Add(new Bean(NodeProductStateGetter.GetNodeProductStateName(NodeProductStateEnum.IllegalOffShelf), ((int)NodeProductStateEnum.IllegalOffShelf).ToString()));
            cstates.Add(new Bean(NodeProductStateGetter.GetNodeProductStateName(NodeProductStateEnum.SoldOut), ((int)NodeProductStateEnum.SoldOut).ToString()));
            cstates.Add(new Bean(NodeProductStateGetter.GetNodeProductStateName(NodeProductStateEnum.WaitingUpload), ((int)NodeProductStateEnum.WaitingUpload).ToString()));
            cstates.Add(new Bean(NodeProductStateGetter.GetNodeProductStateName(NodeProductStateEnum.Deleted), ((int)NodeProductStateEnum.Deleted).ToString()));

            cobState.DataSource = cstates;
            cobState.DisplayMember = "Name";
            cobState.ValueMember = "Value";
            // The state passed by the caller is preselected. InitialForm does not reset this box,
            // so the preselection survives Load.
            cobState.SelectedValue = ((int)state).ToString();
        }

        /// <summary>
        /// 加载商品分类
        /// </summary>
        public void InitializeTreeView()
        {
            ChooseShopSortController controller = new ChooseShopSortController();
            // The tree is cleared first, so calling this public method again rebuilds the tree
            // instead of adding duplicate nodes.
            this.tvShopSorts.Nodes.Clear();
            DataTable dtShopSort = controller.GetShopSortDt(ShopId);
            // A null parent with parentId 0 attaches the top-level sorts directly to the tree.
            AddChildNode(null, dtShopSort, 0);
        }

        /// <summary>
        /// 添加子节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="dtShopSort"></param>
        /// <param name="parentId"></param>
        public void AddChildNode(NetShop.Controls.MyStateTreeNode node, DataTable dtShopSort, int parentId)
        {
            // The tree is built depth first in the order Select returns rows. For rows (id 1,
            // parent 0), (id 2, parent 1) and (id 3, parent 0), the result is root 1 with child 2,
            // then root 3.
            int nodeId = 0;
            string nodeText = string.Empty;
            DataRow[] drshopSorts = null;
            NetShop.Controls.MyStateTreeNode childNode = null;
            // Top-level sorts have parentId 0. Rows must form a tree: a row whose parent is
            // missing is never shown, and a cycle never ends the recursion.
            drshopSorts = dtShopSort.Select(string.Format("parentId={0}", parentId));
            foreach (DataRow drShopSort in drshopSorts)
            {
                childNode = new NetShop.Controls.MyStateTreeNode();
                // The sort id is kept in Tag and read back by GetSelectedShopSortsInfo.
                nodeId = DataConvert.ToInt(drShopSort["id"]);
                // sortName is shown as the text. The row id becomes the Tag and also the parentId
                // searched for at the next level down.
                nodeText = drShopSort["sortName"].ToString();
                childNode.Text = nodeText;
                childNode.Tag = nodeId;
                childNode.IsContainer = true;
                // The subtree is built before the node is attached to its parent or to the tree.
                AddChildNode(childNode, dtShopSort, nodeId);

                if (node == null)
                {
                    this.tvShopSorts.Nodes.Add(childNode);
                }
                else
                {
                    node.Nodes.Add(childNode);
                }
            }
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitialForm()
        {
            // This runs on Load, after the constructor has bound every list, so index 0 ("不限")
            // exists in each box.
            this.cobIsRepair.SelectedIndex = 0;
            this.cobIsRmd.SelectedIndex = 0;
            this.cobIsTicket.SelectedIndex = 0;
            this.cobNewOrOld.SelectedIndex = 0;
            this.cobSellType.SelectedIndex = 0;
            // Only these fields are reset on Load. The name, seller code, category, state,
            // discount and tree checks keep what the constructor set.
            this.txtPriceMax.Text = "";
            this.txtPriceMin.Text = "";
            this.chkModifyDateMin.Checked = false;
            this.chkModifyDateMax.Checked = false;
            // The pickers are disabled explicitly here. The checkboxes start unchecked, so
            // CheckedChanged would not fire to do it.
            this.dtStart.Enabled = false;
            this.dtEnd.Enabled = false;
        }
        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new query is built on each click, so filters from an earlier rejected click never
            // carry over. Only fields whose control holds a real choice are assigned.
            ProductListQuery setQueryEntity = new ProductListQuery();
            setQueryEntity.SysId = SysId;
            // SysId and ShopId are always set, so the query stays tied to the dialog's shop even
            // when no filter is chosen.
            setQueryEntity.ShopId = ShopId;

            try
            {
                string name = this.txtItemName.Text.Trim();
                // A name made only of spaces counts as empty and leaves Name unset.
                if (name.Length > 0)
                {
                    setQueryEntity.Name = name;
                }

                // 商家编码
                string sellCode = this.txt_sellCode.Text.Trim();
                // The hint text shown in the box is never sent as a code. This literal must match
                // the one in InitializeComponent, KeyDown and KeyUp, or the hint would be queried
                // as a seller code.
                if (!string.IsNullOrEmpty(sellCode) && !sellCode.Contains("不区分字母大小写，若输入多个编码请用(,)隔开"))
                {
                    // The trimmed text is sent whole, so several comma-separated codes arrive as
                    // one string, for example "A1, b2".
                    setQueryEntity.code = sellCode;
                }

                // 商品类目
                if (this.cobSort.SelectedIndex > 0)
                {
                    // SelectedValue is the sortId of the chosen row, either from GetCommonSorts or
                    // added through btnSysSort_Click.
                    setQueryEntity.ItemSort = this.cobSort.SelectedValue.ToString();
                }

                // 保修
                if (this.cobIsRepair.SelectedIndex > 0)
                {
                    setQueryEntity.IsRepair = FormUtil.GetCobSelectedItemValue(this.cobIsRepair);
                }

                // 橱窗推荐
                if (this.cobIsRmd.SelectedIndex > 0)
                {
                    setQueryEntity.IsRmd = FormUtil.GetCobSelectedItemValue(this.cobIsRmd);
                }

                // 发票
                if (this.cobIsTicket.SelectedIndex > 0)
                {
                    setQueryEntity.IsTicket = FormUtil.GetCobSelectedItemValue(this.cobIsTicket);
                }

                // 新旧程度
                if (this.cobNewOrOld.SelectedIndex > 0)
                {
                    setQueryEntity.NewOrOld = FormUtil.GetCobSelectedItemValue(this.cobNewOrOld);
                }

                // 出售方式
                if (this.cobSellType.SelectedIndex > 0)
                {
                    setQueryEntity.SellType = FormUtil.GetCobSelectedItemValue(this.cobSellType);
                }

                // 商品状态
                if (this.cobState.SelectedIndex > 0)
                {
                    // "不限" carries value 0 and sits at index 0, so ItemState is only set for a
                    // real state.
                    setQueryEntity.ItemState = Convert.ToInt32(FormUtil.GetCobSelectedItemValue(this.cobState));
                }

                // This marker is set on every search, whatever filters are chosen.
                setQueryEntity.ItemStateSerch = "QuerySet";

                if (this.cobDiscount.SelectedIndex > 0)
                {
                    setQueryEntity.Discount = FormUtil.GetCobSelectedItemValue(this.cobDiscount);
                }

                // 商品价格
                decimal maxPrice;
                if (this.txtPriceMax.Text.Trim().Length > 0)
                {
                    maxPrice = new Decimal();
                    try
                    {
                        // Text such as "12a" throws FormatException, and a number too large for
                        // decimal throws OverflowException. The bare catch handles both the same
                        // way.
                        maxPrice = Convert.ToDecimal(this.txtPriceMax.Text.Trim());
                    }
                    catch
                    {
                        MessageBox.Show("请正确填写价格", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Returning here leaves DialogResult unset, so the dialog stays open for
                        // correction and Tag keeps its earlier value.
                        return;
                    }
                    // The maximum is re-serialized from the parsed decimal, using the current
                    // culture.
                    setQueryEntity.MaxPrice = maxPrice.ToString();
                }

                if (this.txtPriceMin.Text.Trim().Length > 0)
                {
                    try
                    {
                        Convert.ToDecimal(this.txtPriceMin.Text.Trim());
                    }
                    catch
                    {
                        MessageBox.Show("请正确填写价格", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Unlike the maximum, the minimum is stored exactly as typed once it parses.
                    // For example, "1,000" passes the check and is sent as "1,000", while the same
                    // text in the maximum box is sent as "1000".
                    setQueryEntity.MinPrice = this.txtPriceMin.Text.Trim();
                }

                // 修改时间
                if (this.chkModifyDateMax.Checked == true)
                {
                    // Only the date part is sent, without the time. The picker's display format
                    // does not affect this value.
                    setQueryEntity.EndTime = this.dtEnd.Value.ToString("yyyy-MM-dd");
                }
                // Each date bound is sent on its own, so either one can be used without the other.
                if (this.chkModifyDateMin.Checked == true)
                {
                    setQueryEntity.StartTime = this.dtStart.Value.ToString("yyyy-MM-dd");
                }

                // 分类
                IList<int> shopSorts = new List<int>();
                // Starting from null walks every root of tvShopSorts and fills the list in tree
                // order.
                GetSelectedShopSortsInfo(null, ref shopSorts);

                if (shopSorts.Count > 0)
                {
                    // When no sort is checked, ShopSort is left unset, so the query does not
                    // filter by custom category.
                    setQueryEntity.ShopSort = shopSorts;
                }

                // The caller reads the filled query from Tag once the result is OK. Setting
                // DialogResult closes a dialog shown with ShowDialog.
                this.Tag = setQueryEntity;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any other failure while building the query is only shown. DialogResult stays
                // unset, so the dialog remains open and Tag keeps its earlier value.
                MessageBox.Show("查询失败，" + ex.Message);
            }
        }

        /// <summary>
        /// 获取打勾节点的分类Id
        /// </summary>
        /// <param name="node"></param>
        /// <param name="shopSortList"></param>
        public void GetSelectedShopSortsInfo(NetShop.Controls.MyStateTreeNode node, ref IList<int> shopSortList)
        {
            // For a checked parent A with a checked child B and an unchecked child C, only B's id
            // is added.
            TreeNodeCollection childNode = null;
            // A null node starts the walk at the tree's roots. The loop then visits each root as
            // an ordinary node.
            if (node == null)
            {
                childNode = this.tvShopSorts.Nodes;
            }
            else
            {
                childNode = node.Nodes;
                // Only checked leaf nodes are collected. A checked parent adds nothing itself and
                // contributes only through its checked children.
                if (childNode.Count == 0 && node.CheckState == CheckState.Checked)
                {
                    // DataConvert.ToInt turns the Tag set by AddChildNode back into the sort id.
                    shopSortList.Add(DataConvert.ToInt(node.Tag));
                    return;
                }
            }
            foreach (NetShop.Controls.MyStateTreeNode oneNode in childNode)
            {
                // The same list is passed down the recursion, so ids collect across all branches.
                GetSelectedShopSortsInfo(oneNode, ref shopSortList);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing Tag means a cancelled dialog never hands back a query.
            this.Tag = null;
            DialogResult = DialogResult.Cancel;
            // Close also ends the form when it was shown with Show, where setting DialogResult
            // alone would not close it.
            this.Close();
        }

        /// <summary>
        /// 修改时间 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkModifyDateMin_CheckedChanged(object sender, EventArgs e)
        {
            // Each picker is usable only while its checkbox is ticked, which matches the search:
            // it reads a date only when that checkbox is checked.
            if (this.chkModifyDateMin.Checked)
            {
                this.dtStart.Enabled = true;
            }
            else
            {
                this.dtStart.Enabled = false;
            }
        }

        /// <summary>
        /// 修改时间 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkModifyDateMax_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkModifyDateMax.Checked)
            {
                this.dtEnd.Enabled = true;
            }
            else
            {
                this.dtEnd.Enabled = false;
            }
        }

        private void btnSysSort_Click(object sender, EventArgs e)
        {
            try
            {
                // The catalog picker opens for the current SysId, and its SortId is read only
                // after OK.
                ProductCatalogChoose frmCatalog = new ProductCatalogChoose(SysId);
                DialogResult res = frmCatalog.ShowDialog();
                if (res == DialogResult.OK)
                {
                    // The text shown for a picked category is its path and name joined by ">>".
                    Entity entityProductSort = new Entity("sys_sysSort").FindByKey(frmCatalog.SortId);
                    string sortTxt = entityProductSort.GetString("path") + ">>" + entityProductSort.GetString("name");

                    //新的商品分类如果还没有添加到商品类目的下拉列表框，需要添加上
                    DataTable dtSort = cobSort.DataSource as DataTable;
                    // The category is added only if its sortId is not already listed, so picking
                    // the same category twice does not duplicate the row.
                    if (dtSort != null && dtSort.Select("sortId=" + frmCatalog.SortId).Length <= 0)
                    {
                        DataRow dr = dtSort.NewRow();
                        dr["sortId"] = frmCatalog.SortId;
                        dr["name"] = sortTxt;
                        // The new category goes in at index 1 so the blank row stays at index 0.
                        // The SelectedIndex > 0 test in btnSearch_Click then still treats it as a
                        // real choice.
                        dtSort.Rows.InsertAt(dr, 1);
                        dtSort.AcceptChanges();
                    }
                    // The chosen sort is selected whether it was just added or was already listed,
                    // and it is matched by its id as a string.
                    AppUtil.SelectCobItem(this.cobSort, frmCatalog.SortId.ToString());
                }
            }
            catch (Exception ex)
            {
                // Any failure in choosing a category is logged and reported here, and the current
                // selection is left as it was.
                ExceptionLog.WriteLog(ex, "选择类目失败,");
                // The error is logged before it is shown, so a failed lookup of the sort entity
                // leaves a record as well as the message.
                MessageBox.Show("选择类目失败," + ex.Message);
            }
        }

        private void ProductQuerySetForm_Load(object sender, EventArgs e)
        {
            // Resetting on Load rather than in the constructor means these defaults override any
            // selection made between construction and showing.
            InitialForm();
        }

        private void txt_sellCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Contains is used rather than equality, so any text that still includes the hint is
            // cleared as a whole.
            if (this.txt_sellCode.Text.Contains("不区分字母大小写，若输入多个编码请用(,)隔开"))
            {
                // KeyDown fires before the key is applied, so the first keystroke replaces the
                // hint rather than being appended to it.
                txt_sellCode.Text = "";
                // Black marks real input. KeyUp restores the grey colour together with the hint.
                txt_sellCode.ForeColor = Color.Black;
            }
        }

        private void txt_sellCode_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyUp runs after the key is applied, so deleting the last character, for example
            // with Backspace, brings the hint straight back, and the next KeyDown clears it again.
            if (string.IsNullOrEmpty(this.txt_sellCode.Text))
            {
                // When the box is emptied, the grey hint comes back, and the search treats the box
                // as blank.
                txt_sellCode.Text = "不区分字母大小写，若输入多个编码请用(,)隔开";
                txt_sellCode.ForeColor = Color.Gray;
            }
        }

    }
}
