namespace NetShop.OrderCommon
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using DataUtil;
    using NetShop.Client.Controller;
    using NetShop.Client.DTO;
    using NetShop.Common;
    using NetShop.Controls;
    using NetShop.OperateUtil;
    using System.Windows.Forms;
    using grproLib;
    using Renrafen.CommonUtil;

    /// <summary>
    /// 快递及发货单打印窗体类
    /// </summary>
    public class DeliveryAndLogisticsPrintForm : System.Windows.Forms.Form
    {
        #region ========控件=========
        /// <summary>
        /// 
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyGroupBox grbPrintType;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyRadioButton robPrintSeparate;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyRadioButton robPrintCombine;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyGroupBox grpLigistics;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyTextBox tbBatchPost;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyGroupBox myGroupBox3;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyButton btnChoose;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyButton btnSetLogisticsPrinter;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyTextBox txtLogisticsPrinter;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyLabel lblPrinter;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyLabel lblDownOffset;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyRadioButton robLogisticsTransverse;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyRadioButton roblogisticsLongitudinal;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyLabel lblRightOffset;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyLabel lblMms1;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyTextBox txtTopOffset;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyLabel lblMms2;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyTextBox txtleftOffset;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyButton btnManageLogisticsTemplate;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyComboBox cobTmpList;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyLabel lblTemplate;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyGroupBox grpDelivery;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyButton btnSetDeliveryPrinter;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyTextBox txtDeliveryPrinter;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyLabel myLabel1;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyRadioButton robDeliverytTransverse;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyRadioButton robDeliveryLongitudinal;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyButton btnPrintDelivery;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyButton btnPrintLogistics;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyButton btnClose;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyButton btnLogisticsPre;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyButton btnDeliveryPre;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyLabel myLabel2;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyComboBox cmbDeliveryTmpList;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyButton btnDeliveryTmpManage;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyTextBox txtLgstNum;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyLabel lblLgstNum;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyComboBox cobRude;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyLabel lblAdd;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Controls.MyCheckBox chkAutoGenerateMailNo;
        #endregion

        #region ========实体========

        /// <summary>
        /// 
        /// </summary>
        private DataUtil.Entity _shop;

        #endregion

        #region ========字段========

        /// <summary>
        /// 
        /// </summary>
        protected GridppReport _deliveryReport;

        /// <summary>
        /// 
        /// </summary>
        protected GridppReport _logisticsReport;

        /// <summary>
        /// 
        /// </summary>
        private NetShop.Client.Controller.DeliveryAndLogisticsPrintController _controller;

        /// <summary>
        /// 
        /// </summary>
        private DeliveryTmpController deliveryTmpController;

        /// <summary>
        /// 
        /// </summary>
        private IList<DataUtil.Entity> _orderEntities;

        /// <summary>
        /// 
        /// </summary>
        private DeliveryAddressDTO _deliveryAddressDto;

        /// <summary>
        /// 
        /// </summary>
        private LogisticsTemplateDTO _selectedLogisticsTemplateDTO;

        /// <summary>
        /// 
        /// </summary>
        private int _logisticsCompanyId;

        /// <summary>
        /// 
        /// </summary>
        private int _shopId;

        /// <summary>
        /// 
        /// </summary>
        private int _sysId;

        /// <summary>
        /// 
        /// </summary>
        private Dictionary<string, List<DataUtil.Entity>> _receiverInfo2Orders;

        /// <summary>
        /// 
        /// </summary>
        private Dictionary<string, List<DataUtil.Entity>> _receiverInfo3Orders;

        /// <summary>
        /// 
        /// </summary>
        private bool isDeliveryPrinted;

        /// <summary>
        /// 
        /// </summary>
        private string deliveryReportFileName;

        /// <summary>
        /// 
        /// </summary>
        private string selecDeliveryTemplateName;

        /// <summary>
        /// 
        /// </summary>
        private OrderListController orderListController = new OrderListController();

        /// <summary>
        /// 
        /// </summary>
        private AddLgstTmpController addLgstTmpController = new AddLgstTmpController();

        /// <summary>
        /// 
        /// </summary>
        private string logisticsCompanyTemp;
        #endregion

        #region ========方法========


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetShop.OrderCommon.DeliveryAndLogisticsPrintForm));
            this.grbPrintType = new NetShop.Controls.MyGroupBox();
            this.robPrintSeparate = new NetShop.Controls.MyRadioButton();
            this.robPrintCombine = new NetShop.Controls.MyRadioButton();
            this.grpLigistics = new NetShop.Controls.MyGroupBox();
            this.txtLgstNum = new NetShop.Controls.MyTextBox();
            this.lblLgstNum = new NetShop.Controls.MyLabel();
            this.cobRude = new NetShop.Controls.MyComboBox();
            this.lblAdd = new NetShop.Controls.MyLabel();
            this.chkAutoGenerateMailNo = new NetShop.Controls.MyCheckBox();
            this.btnLogisticsPre = new NetShop.Controls.MyButton();
            this.btnManageLogisticsTemplate = new NetShop.Controls.MyButton();
            this.cobTmpList = new NetShop.Controls.MyComboBox();
            this.lblTemplate = new NetShop.Controls.MyLabel();
            this.lblDownOffset = new NetShop.Controls.MyLabel();
            this.robLogisticsTransverse = new NetShop.Controls.MyRadioButton();
            this.roblogisticsLongitudinal = new NetShop.Controls.MyRadioButton();
            this.lblRightOffset = new NetShop.Controls.MyLabel();
            this.lblMms1 = new NetShop.Controls.MyLabel();
            this.txtTopOffset = new NetShop.Controls.MyTextBox();
            this.lblMms2 = new NetShop.Controls.MyLabel();
            this.txtleftOffset = new NetShop.Controls.MyTextBox();
            this.btnSetLogisticsPrinter = new NetShop.Controls.MyButton();
            this.txtLogisticsPrinter = new NetShop.Controls.MyTextBox();
            this.lblPrinter = new NetShop.Controls.MyLabel();
            this.tbBatchPost = new NetShop.Controls.MyTextBox();
            this.myGroupBox3 = new NetShop.Controls.MyGroupBox();
            this.btnChoose = new NetShop.Controls.MyButton();
            this.grpDelivery = new NetShop.Controls.MyGroupBox();
            this.btnDeliveryTmpManage = new NetShop.Controls.MyButton();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.cmbDeliveryTmpList = new NetShop.Controls.MyComboBox();
            this.btnDeliveryPre = new NetShop.Controls.MyButton();
            this.robDeliverytTransverse = new NetShop.Controls.MyRadioButton();
            this.robDeliveryLongitudinal = new NetShop.Controls.MyRadioButton();
            this.btnSetDeliveryPrinter = new NetShop.Controls.MyButton();
            this.txtDeliveryPrinter = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.btnPrintDelivery = new NetShop.Controls.MyButton();
            this.btnPrintLogistics = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.grbPrintType.SuspendLayout();
            this.grpLigistics.SuspendLayout();
            this.myGroupBox3.SuspendLayout();
            this.grpDelivery.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbPrintType
            // 
            this.grbPrintType.Controls.Add(this.robPrintSeparate);
            this.grbPrintType.Controls.Add(this.robPrintCombine);
            this.grbPrintType.Controls.Add(this.lblMms2);
            this.grbPrintType.Controls.Add(this.txtleftOffset);
            this.grbPrintType.Controls.Add(this.lblDownOffset);
            this.grbPrintType.Controls.Add(this.txtTopOffset);
            this.grbPrintType.Controls.Add(this.lblRightOffset);
            this.grbPrintType.Controls.Add(this.lblMms1);
            this.grbPrintType.Location = new System.Drawing.Point(20, 12);
            this.grbPrintType.Name = "grbPrintType";
            this.grbPrintType.Size = new System.Drawing.Size(574, 51);
            this.grbPrintType.TabIndex = 0;
            this.grbPrintType.TabStop = false;
            this.grbPrintType.Text = "打印设置";
            // 
            // robPrintSeparate
            // 
            this.robPrintSeparate.AutoSize = true;
            this.robPrintSeparate.Location = new System.Drawing.Point(75, 23);
            this.robPrintSeparate.Name = "robPrintSeparate";
            this.robPrintSeparate.Size = new System.Drawing.Size(71, 16);
            this.robPrintSeparate.TabIndex = 5;
            this.robPrintSeparate.TabStop = true;
            this.robPrintSeparate.Text = "分开打印";
            this.robPrintSeparate.UseVisualStyleBackColor = true;
            // 
            // robPrintCombine
            // 
            this.robPrintCombine.AutoSize = true;
            this.robPrintCombine.Location = new System.Drawing.Point(250, 23);
            this.robPrintCombine.Name = "robPrintCombine";
            this.robPrintCombine.Size = new System.Drawing.Size(71, 16);
            this.robPrintCombine.TabIndex = 6;
            this.robPrintCombine.TabStop = true;
            this.robPrintCombine.Text = "合并打印";
            this.robPrintCombine.UseVisualStyleBackColor = true;
            this.robPrintCombine.CheckedChanged += new System.EventHandler(this.robPrintCombine_CheckedChanged);
            // 
            // grpLigistics
            // 
            this.grpLigistics.Controls.Add(this.txtLgstNum);
            this.grpLigistics.Controls.Add(this.lblLgstNum);
            this.grpLigistics.Controls.Add(this.cobRude);
            this.grpLigistics.Controls.Add(this.lblAdd);
            this.grpLigistics.Controls.Add(this.chkAutoGenerateMailNo);
            this.grpLigistics.Controls.Add(this.btnLogisticsPre);
            this.grpLigistics.Controls.Add(this.btnManageLogisticsTemplate);
            this.grpLigistics.Controls.Add(this.cobTmpList);
            this.grpLigistics.Controls.Add(this.lblTemplate);
            this.grpLigistics.Controls.Add(this.robLogisticsTransverse);
            this.grpLigistics.Controls.Add(this.roblogisticsLongitudinal);
            this.grpLigistics.Controls.Add(this.btnSetLogisticsPrinter);
            this.grpLigistics.Controls.Add(this.txtLogisticsPrinter);
            this.grpLigistics.Controls.Add(this.lblPrinter);
            this.grpLigistics.Location = new System.Drawing.Point(20, 216);
            this.grpLigistics.Name = "grpLigistics";
            this.grpLigistics.Size = new System.Drawing.Size(574, 141);
            this.grpLigistics.TabIndex = 0;
            this.grpLigistics.TabStop = false;
            this.grpLigistics.Text = "快递单信息";
            // 
            // txtLgstNum
            // 
            this.txtLgstNum.Location = new System.Drawing.Point(196, 75);
            this.txtLgstNum.MaxLength = 18;
            this.txtLgstNum.Name = "txtLgstNum";
            this.txtLgstNum.ShowWaterMark = false;
            this.txtLgstNum.Size = new System.Drawing.Size(136, 21);
            this.txtLgstNum.TabIndex = 220;
            this.txtLgstNum.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLgstNum.WaterMarkText = "";
            // 
            // lblLgstNum
            // 
            this.lblLgstNum.AutoSize = true;
            this.lblLgstNum.Location = new System.Drawing.Point(125, 81);
            this.lblLgstNum.Name = "lblLgstNum";
            this.lblLgstNum.ShowSuffix = false;
            this.lblLgstNum.Size = new System.Drawing.Size(65, 12);
            this.lblLgstNum.SuffixColor = System.Drawing.Color.Red;
            this.lblLgstNum.SuffixText = "";
            this.lblLgstNum.TabIndex = 221;
            this.lblLgstNum.Text = "起始单号：";
            // 
            // cobRude
            // 
            this.cobRude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobRude.FormattingEnabled = true;
            this.cobRude.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cobRude.Location = new System.Drawing.Point(453, 75);
            this.cobRude.Name = "cobRude";
            this.cobRude.Size = new System.Drawing.Size(104, 20);
            this.cobRude.TabIndex = 218;
            // 
            // lblAdd
            // 
            this.lblAdd.AutoSize = true;
            this.lblAdd.Location = new System.Drawing.Point(338, 81);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.ShowSuffix = false;
            this.lblAdd.Size = new System.Drawing.Size(107, 12);
            this.lblAdd.SuffixColor = System.Drawing.Color.Red;
            this.lblAdd.SuffixText = "";
            this.lblAdd.TabIndex = 219;
            this.lblAdd.Text = "运单号规则：增加+";
            // 
            // chkAutoGenerateMailNo
            // 
            this.chkAutoGenerateMailNo.AutoSize = true;
            this.chkAutoGenerateMailNo.Location = new System.Drawing.Point(11, 80);
            this.chkAutoGenerateMailNo.Name = "chkAutoGenerateMailNo";
            this.chkAutoGenerateMailNo.Size = new System.Drawing.Size(108, 16);
            this.chkAutoGenerateMailNo.TabIndex = 217;
            this.chkAutoGenerateMailNo.Text = "自动生成运单号";
            this.chkAutoGenerateMailNo.UseVisualStyleBackColor = true;
            // 
            // btnLogisticsPre
            // 
            this.btnLogisticsPre.Location = new System.Drawing.Point(452, 101);
            this.btnLogisticsPre.Name = "btnLogisticsPre";
            this.btnLogisticsPre.Size = new System.Drawing.Size(105, 23);
            this.btnLogisticsPre.TabIndex = 45;
            this.btnLogisticsPre.Text = "打印预览";
            this.btnLogisticsPre.UseVisualStyleBackColor = true;
            this.btnLogisticsPre.Click += new System.EventHandler(this.btnLogisticsPre_Click);
            // 
            // btnManageLogisticsTemplate
            // 
            this.btnManageLogisticsTemplate.Location = new System.Drawing.Point(452, 44);
            this.btnManageLogisticsTemplate.Name = "btnManageLogisticsTemplate";
            this.btnManageLogisticsTemplate.Size = new System.Drawing.Size(105, 23);
            this.btnManageLogisticsTemplate.TabIndex = 43;
            this.btnManageLogisticsTemplate.Text = "管理";
            this.btnManageLogisticsTemplate.UseVisualStyleBackColor = true;
            this.btnManageLogisticsTemplate.Click += new System.EventHandler(this.btnManageLogisticsTemplate_Click);
            // 
            // cobTmpList
            // 
            this.cobTmpList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTmpList.FormattingEnabled = true;
            this.cobTmpList.Location = new System.Drawing.Point(74, 46);
            this.cobTmpList.Name = "cobTmpList";
            this.cobTmpList.Size = new System.Drawing.Size(361, 20);
            this.cobTmpList.TabIndex = 42;
            this.cobTmpList.SelectedIndexChanged += new System.EventHandler(this.cobTmpList_SelectedIndexChanged);
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point(5, 49);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.ShowSuffix = false;
            this.lblTemplate.Size = new System.Drawing.Size(53, 12);
            this.lblTemplate.SuffixColor = System.Drawing.Color.Red;
            this.lblTemplate.SuffixText = "";
            this.lblTemplate.TabIndex = 44;
            this.lblTemplate.Text = "选择模板";
            // 
            // lblDownOffset
            // 
            this.lblDownOffset.AutoSize = true;
            this.lblDownOffset.Location = new System.Drawing.Point(329, 26);
            this.lblDownOffset.Name = "lblDownOffset";
            this.lblDownOffset.ShowSuffix = false;
            this.lblDownOffset.Size = new System.Drawing.Size(41, 12);
            this.lblDownOffset.SuffixColor = System.Drawing.Color.Red;
            this.lblDownOffset.SuffixText = "";
            this.lblDownOffset.TabIndex = 37;
            this.lblDownOffset.Text = "下偏移";
            this.lblDownOffset.Visible = false;
            // 
            // robLogisticsTransverse
            // 
            this.robLogisticsTransverse.AutoSize = true;
            this.robLogisticsTransverse.Location = new System.Drawing.Point(78, 108);
            this.robLogisticsTransverse.Name = "robLogisticsTransverse";
            this.robLogisticsTransverse.Size = new System.Drawing.Size(71, 16);
            this.robLogisticsTransverse.TabIndex = 40;
            this.robLogisticsTransverse.TabStop = true;
            this.robLogisticsTransverse.Text = "横向打印";
            this.robLogisticsTransverse.UseVisualStyleBackColor = true;
            // 
            // roblogisticsLongitudinal
            // 
            this.roblogisticsLongitudinal.AutoSize = true;
            this.roblogisticsLongitudinal.Location = new System.Drawing.Point(250, 108);
            this.roblogisticsLongitudinal.Name = "roblogisticsLongitudinal";
            this.roblogisticsLongitudinal.Size = new System.Drawing.Size(71, 16);
            this.roblogisticsLongitudinal.TabIndex = 41;
            this.roblogisticsLongitudinal.TabStop = true;
            this.roblogisticsLongitudinal.Text = "纵向打印";
            this.roblogisticsLongitudinal.UseVisualStyleBackColor = true;
            // 
            // lblRightOffset
            // 
            this.lblRightOffset.AutoSize = true;
            this.lblRightOffset.Location = new System.Drawing.Point(329, 15);
            this.lblRightOffset.Name = "lblRightOffset";
            this.lblRightOffset.ShowSuffix = false;
            this.lblRightOffset.Size = new System.Drawing.Size(41, 12);
            this.lblRightOffset.SuffixColor = System.Drawing.Color.Red;
            this.lblRightOffset.SuffixText = "";
            this.lblRightOffset.TabIndex = 34;
            this.lblRightOffset.Text = "右偏移";
            this.lblRightOffset.Visible = false;
            // 
            // lblMms1
            // 
            this.lblMms1.AutoSize = true;
            this.lblMms1.Location = new System.Drawing.Point(480, 15);
            this.lblMms1.Name = "lblMms1";
            this.lblMms1.ShowSuffix = false;
            this.lblMms1.Size = new System.Drawing.Size(29, 12);
            this.lblMms1.SuffixColor = System.Drawing.Color.Red;
            this.lblMms1.SuffixText = "";
            this.lblMms1.TabIndex = 35;
            this.lblMms1.Text = "毫米";
            this.lblMms1.Visible = false;
            // 
            // txtTopOffset
            // 
            this.txtTopOffset.Location = new System.Drawing.Point(376, 23);
            this.txtTopOffset.MaxLength = 5;
            this.txtTopOffset.Name = "txtTopOffset";
            this.txtTopOffset.ShowWaterMark = false;
            this.txtTopOffset.Size = new System.Drawing.Size(98, 21);
            this.txtTopOffset.TabIndex = 39;
            this.txtTopOffset.Text = "0";
            this.txtTopOffset.Visible = false;
            this.txtTopOffset.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTopOffset.WaterMarkText = "";
            // 
            // lblMms2
            // 
            this.lblMms2.AutoSize = true;
            this.lblMms2.Location = new System.Drawing.Point(480, 27);
            this.lblMms2.Name = "lblMms2";
            this.lblMms2.ShowSuffix = false;
            this.lblMms2.Size = new System.Drawing.Size(29, 12);
            this.lblMms2.SuffixColor = System.Drawing.Color.Red;
            this.lblMms2.SuffixText = "";
            this.lblMms2.TabIndex = 38;
            this.lblMms2.Text = "毫米";
            this.lblMms2.Visible = false;
            // 
            // txtleftOffset
            // 
            this.txtleftOffset.Location = new System.Drawing.Point(376, 12);
            this.txtleftOffset.MaxLength = 5;
            this.txtleftOffset.Name = "txtleftOffset";
            this.txtleftOffset.ShowWaterMark = false;
            this.txtleftOffset.Size = new System.Drawing.Size(98, 21);
            this.txtleftOffset.TabIndex = 36;
            this.txtleftOffset.Text = "0";
            this.txtleftOffset.Visible = false;
            this.txtleftOffset.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtleftOffset.WaterMarkText = "";
            // 
            // btnSetLogisticsPrinter
            // 
            this.btnSetLogisticsPrinter.Location = new System.Drawing.Point(452, 15);
            this.btnSetLogisticsPrinter.Name = "btnSetLogisticsPrinter";
            this.btnSetLogisticsPrinter.Size = new System.Drawing.Size(105, 23);
            this.btnSetLogisticsPrinter.TabIndex = 32;
            this.btnSetLogisticsPrinter.Text = "设置打印机";
            this.btnSetLogisticsPrinter.UseVisualStyleBackColor = true;
            this.btnSetLogisticsPrinter.Click += new System.EventHandler(this.btnSetLogisticsPrinter_Click);
            // 
            // txtLogisticsPrinter
            // 
            this.txtLogisticsPrinter.Location = new System.Drawing.Point(75, 17);
            this.txtLogisticsPrinter.Name = "txtLogisticsPrinter";
            this.txtLogisticsPrinter.ReadOnly = true;
            this.txtLogisticsPrinter.ShowWaterMark = false;
            this.txtLogisticsPrinter.Size = new System.Drawing.Size(360, 21);
            this.txtLogisticsPrinter.TabIndex = 31;
            this.txtLogisticsPrinter.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLogisticsPrinter.WaterMarkText = "";
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(18, 20);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.ShowSuffix = false;
            this.lblPrinter.Size = new System.Drawing.Size(41, 12);
            this.lblPrinter.SuffixColor = System.Drawing.Color.Red;
            this.lblPrinter.SuffixText = "";
            this.lblPrinter.TabIndex = 33;
            this.lblPrinter.Text = "打印机";
            // 
            // tbBatchPost
            // 
            this.tbBatchPost.AcceptsTab = true;
            this.tbBatchPost.Location = new System.Drawing.Point(15, 20);
            this.tbBatchPost.Multiline = true;
            this.tbBatchPost.Name = "tbBatchPost";
            this.tbBatchPost.ReadOnly = true;
            this.tbBatchPost.ShowWaterMark = false;
            this.tbBatchPost.Size = new System.Drawing.Size(542, 88);
            this.tbBatchPost.TabIndex = 9;
            this.tbBatchPost.WaterMarkColor = System.Drawing.Color.Gray;
            this.tbBatchPost.WaterMarkText = "";
            // 
            // myGroupBox3
            // 
            this.myGroupBox3.Controls.Add(this.btnChoose);
            this.myGroupBox3.Controls.Add(this.tbBatchPost);
            this.myGroupBox3.Location = new System.Drawing.Point(20, 68);
            this.myGroupBox3.Name = "myGroupBox3";
            this.myGroupBox3.Size = new System.Drawing.Size(574, 143);
            this.myGroupBox3.TabIndex = 33;
            this.myGroupBox3.TabStop = false;
            this.myGroupBox3.Text = "发货人信息";
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new System.Drawing.Point(452, 114);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(105, 23);
            this.btnChoose.TabIndex = 10;
            this.btnChoose.Text = "选择发货人信息";
            this.btnChoose.UseVisualStyleBackColor = true;
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // grpDelivery
            // 
            this.grpDelivery.Controls.Add(this.btnDeliveryTmpManage);
            this.grpDelivery.Controls.Add(this.myLabel2);
            this.grpDelivery.Controls.Add(this.cmbDeliveryTmpList);
            this.grpDelivery.Controls.Add(this.btnDeliveryPre);
            this.grpDelivery.Controls.Add(this.robDeliverytTransverse);
            this.grpDelivery.Controls.Add(this.robDeliveryLongitudinal);
            this.grpDelivery.Controls.Add(this.btnSetDeliveryPrinter);
            this.grpDelivery.Controls.Add(this.txtDeliveryPrinter);
            this.grpDelivery.Controls.Add(this.myLabel1);
            this.grpDelivery.Location = new System.Drawing.Point(20, 363);
            this.grpDelivery.Name = "grpDelivery";
            this.grpDelivery.Size = new System.Drawing.Size(574, 114);
            this.grpDelivery.TabIndex = 0;
            this.grpDelivery.TabStop = false;
            this.grpDelivery.Text = "发货单信息";
            // 
            // btnDeliveryTmpManage
            // 
            this.btnDeliveryTmpManage.Location = new System.Drawing.Point(453, 47);
            this.btnDeliveryTmpManage.Name = "btnDeliveryTmpManage";
            this.btnDeliveryTmpManage.Size = new System.Drawing.Size(104, 23);
            this.btnDeliveryTmpManage.TabIndex = 49;
            this.btnDeliveryTmpManage.Text = "管理";
            this.btnDeliveryTmpManage.UseVisualStyleBackColor = true;
            this.btnDeliveryTmpManage.Click += new System.EventHandler(this.btnDeliveryTmpManage_Click);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(10, 53);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 48;
            this.myLabel2.Text = "选择模板";
            // 
            // cmbDeliveryTmpList
            // 
            this.cmbDeliveryTmpList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeliveryTmpList.FormattingEnabled = true;
            this.cmbDeliveryTmpList.Location = new System.Drawing.Point(74, 50);
            this.cmbDeliveryTmpList.Name = "cmbDeliveryTmpList";
            this.cmbDeliveryTmpList.Size = new System.Drawing.Size(348, 20);
            this.cmbDeliveryTmpList.TabIndex = 47;
            this.cmbDeliveryTmpList.SelectedIndexChanged += new System.EventHandler(this.cmbDeliveryTmpList_SelectedIndexChanged);
            // 
            // btnDeliveryPre
            // 
            this.btnDeliveryPre.Location = new System.Drawing.Point(453, 76);
            this.btnDeliveryPre.Name = "btnDeliveryPre";
            this.btnDeliveryPre.Size = new System.Drawing.Size(104, 23);
            this.btnDeliveryPre.TabIndex = 46;
            this.btnDeliveryPre.Text = "打印预览";
            this.btnDeliveryPre.UseVisualStyleBackColor = true;
            this.btnDeliveryPre.Click += new System.EventHandler(this.btnDeliveryPre_Click);
            // 
            // robDeliverytTransverse
            // 
            this.robDeliverytTransverse.AutoSize = true;
            this.robDeliverytTransverse.Location = new System.Drawing.Point(78, 83);
            this.robDeliverytTransverse.Name = "robDeliverytTransverse";
            this.robDeliverytTransverse.Size = new System.Drawing.Size(71, 16);
            this.robDeliverytTransverse.TabIndex = 34;
            this.robDeliverytTransverse.TabStop = true;
            this.robDeliverytTransverse.Text = "横向打印";
            this.robDeliverytTransverse.UseVisualStyleBackColor = true;
            // 
            // robDeliveryLongitudinal
            // 
            this.robDeliveryLongitudinal.AutoSize = true;
            this.robDeliveryLongitudinal.Location = new System.Drawing.Point(250, 83);
            this.robDeliveryLongitudinal.Name = "robDeliveryLongitudinal";
            this.robDeliveryLongitudinal.Size = new System.Drawing.Size(71, 16);
            this.robDeliveryLongitudinal.TabIndex = 35;
            this.robDeliveryLongitudinal.TabStop = true;
            this.robDeliveryLongitudinal.Text = "纵向打印";
            this.robDeliveryLongitudinal.UseVisualStyleBackColor = true;
            // 
            // btnSetDeliveryPrinter
            // 
            this.btnSetDeliveryPrinter.Location = new System.Drawing.Point(453, 19);
            this.btnSetDeliveryPrinter.Name = "btnSetDeliveryPrinter";
            this.btnSetDeliveryPrinter.Size = new System.Drawing.Size(104, 23);
            this.btnSetDeliveryPrinter.TabIndex = 32;
            this.btnSetDeliveryPrinter.Text = "设置打印机";
            this.btnSetDeliveryPrinter.UseVisualStyleBackColor = true;
            this.btnSetDeliveryPrinter.Click += new System.EventHandler(this.btnSetDeliveryPrinter_Click);
            // 
            // txtDeliveryPrinter
            // 
            this.txtDeliveryPrinter.Location = new System.Drawing.Point(74, 20);
            this.txtDeliveryPrinter.Name = "txtDeliveryPrinter";
            this.txtDeliveryPrinter.ReadOnly = true;
            this.txtDeliveryPrinter.ShowWaterMark = false;
            this.txtDeliveryPrinter.Size = new System.Drawing.Size(348, 21);
            this.txtDeliveryPrinter.TabIndex = 31;
            this.txtDeliveryPrinter.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtDeliveryPrinter.WaterMarkText = "";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(15, 23);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(41, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 33;
            this.myLabel1.Text = "打印机";
            // 
            // btnPrintDelivery
            // 
            this.btnPrintDelivery.Enabled = false;
            this.btnPrintDelivery.Location = new System.Drawing.Point(387, 493);
            this.btnPrintDelivery.Name = "btnPrintDelivery";
            this.btnPrintDelivery.Size = new System.Drawing.Size(92, 23);
            this.btnPrintDelivery.TabIndex = 32;
            this.btnPrintDelivery.Text = "打印发货单";
            this.btnPrintDelivery.UseVisualStyleBackColor = true;
            this.btnPrintDelivery.Click += new System.EventHandler(this.btnPrintDelivery_Click);
            // 
            // btnPrintLogistics
            // 
            this.btnPrintLogistics.Location = new System.Drawing.Point(289, 493);
            this.btnPrintLogistics.Name = "btnPrintLogistics";
            this.btnPrintLogistics.Size = new System.Drawing.Size(92, 23);
            this.btnPrintLogistics.TabIndex = 32;
            this.btnPrintLogistics.Text = "打印快递单";
            this.btnPrintLogistics.UseVisualStyleBackColor = true;
            this.btnPrintLogistics.Click += new System.EventHandler(this.btnPrintLogistics_Click);
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(485, 493);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 23);
            this.btnClose.TabIndex = 32;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DeliveryAndLogisticsPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 549);
            this.Controls.Add(this.myGroupBox3);
            this.Controls.Add(this.grpLigistics);
            this.Controls.Add(this.btnPrintLogistics);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrintDelivery);
            this.Controls.Add(this.grpDelivery);
            this.Controls.Add(this.grbPrintType);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeliveryAndLogisticsPrintForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "快递单/发货单套打";
            this.Load += new System.EventHandler(this.DeliveryAndLogisticsPrintForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeliveryAndLogisticsPrintForm_FormClosing);
            this.grbPrintType.ResumeLayout(false);
            this.grbPrintType.PerformLayout();
            this.grpLigistics.ResumeLayout(false);
            this.grpLigistics.PerformLayout();
            this.myGroupBox3.ResumeLayout(false);
            this.myGroupBox3.PerformLayout();
            this.grpDelivery.ResumeLayout(false);
            this.grpDelivery.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        private Entity Shop
        {
            get
            {
                if (_shop == null)
                {
                    _shop = _controller.GetShopInfoByShopId(_shopId);
                }
                return _shop;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <summary>
        /// 选中订单的快递单和发货单打印
        /// </summary>
        public DeliveryAndLogisticsPrintForm(int sysId, int shopId, List<int> orderIds)
        {
            this._sysId = sysId;
            this._shopId = shopId;
            this._controller = new NetShop.Client.Controller.DeliveryAndLogisticsPrintController();
            this.deliveryTmpController = new DeliveryTmpController();
            this._orderEntities = new List<DataUtil.Entity>();
            foreach (int orderId in orderIds)
            {
                DataUtil.Entity order = new DataUtil.Entity("bill_order").FindByKey(orderId);
                if (order != null)
                {
                    this._orderEntities.Add(order);
                }
            }
            this._logisticsReport = new GridppReportClass();
            this._logisticsReport.FetchRecord += new GRFetchRecordEventHandler(_logisticsReport_FetchRecord);
            this._deliveryReport = new GridppReportClass();
            this._deliveryReport.FetchRecord += new GRFetchRecordEventHandler(_deliveryReport_FetchRecord);
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
        }

        private void _logisticsReport_FetchRecord()
        {
            DataTable dt = this.GetTemplatePrintData();
            GridReportUtil.FillRecordToReport(_logisticsReport, dt);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private DataTable GetTemplatePrintData()
        {
            if (robPrintSeparate.Checked)
            {
                return _controller.GetCombimeLogisticsPrintDatatable(_receiverInfo3Orders, _selectedLogisticsTemplateDTO, _deliveryAddressDto);
            }
            else
            {
                return _controller.GetCombimeLogisticsPrintDatatable(_receiverInfo2Orders, _selectedLogisticsTemplateDTO, _deliveryAddressDto);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void _deliveryReport_FetchRecord()
        {
            DataTable dt = GetDeliveryPrintData();
            GridReportUtil.FillRecordToReport(_deliveryReport, dt);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private DataTable GetDeliveryPrintData()
        {
            if (robPrintSeparate.Checked)
            {
                return _controller.GetCombineDeliveryPrintDatatable(_receiverInfo3Orders, Shop, _deliveryAddressDto);
            }
            else
            {
                return _controller.GetCombineDeliveryPrintDatatable(_receiverInfo2Orders, Shop, _deliveryAddressDto);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeliveryAndLogisticsPrintForm_Load(object sender, EventArgs e)
        {
            string isMerge = UserConfig.GetUserConfig("NetShopClient", "LogisticsAndDeliveryPrint", "MergePrint", "true", LoginOnLine.CurLoginUser.UserName.Trim());
            if (!string.IsNullOrEmpty(isMerge))
            {
                if (DataConvert.ToBoolean(isMerge))
                {
                    this.robPrintCombine.Checked = true;
                }
                else
                {
                    this.robPrintSeparate.Checked = true;
                    this.robPrintCombine_CheckedChanged(null, null);
                }
            }
            else
            {
                this.robPrintCombine.Checked = true;
            }

            this.InitalDeliveryAddress();
            {
                string userPrinter = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "Printer", "", LoginOnLine.CurLoginUser.UserName.Trim());
                if (string.IsNullOrEmpty(userPrinter))
                {
                    this.txtLogisticsPrinter.Text = string.IsNullOrEmpty(_logisticsReport.Printer.PrinterName) ? "" : _logisticsReport.Printer.PrinterName;
                }
                else
                {
                    this.txtLogisticsPrinter.Text = userPrinter;
                    _logisticsReport.Printer.PrinterName = this.txtLogisticsPrinter.Text;
                }
            }

            {
                string leftOffSet = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "LeftOffSet", "0", LoginOnLine.CurLoginUser.UserName.Trim());
                this.txtleftOffset.Text = string.IsNullOrEmpty(leftOffSet) ? "0" : leftOffSet;
                string topOffset = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "TopOffSet", "0", LoginOnLine.CurLoginUser.UserName.Trim());
                this.txtTopOffset.Text = string.IsNullOrEmpty(topOffset) ? "0" : topOffset;
            }

            {
                string direction = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "Direction", "Horizontal", LoginOnLine.CurLoginUser.UserName.Trim());
                if (!string.IsNullOrEmpty(direction))
                {
                    if (direction.ToLower() == "horizontal")
                    {
                        this.robLogisticsTransverse.Checked = true;
                    }
                    else
                    {
                        this.roblogisticsLongitudinal.Checked = true;
                    }
                }
                else
                {
                    this.robLogisticsTransverse.Checked = true;
                }
            }
            InitialLogisticsTemplate();
            {
                string userTemplate = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "PrintTmp", "", LoginOnLine.CurLoginUser.UserName.Trim());
                if (this.cobTmpList.Items.Count > 0)
                {
                    if (!string.IsNullOrEmpty(userTemplate))
                    {
                        this.cobTmpList.SelectedValue = DataConvert.ToInt(userTemplate);
                    }
                    else
                    {
                        this.cobTmpList.SelectedIndex = 0;
                    }
                }
            }

            this.chkAutoGenerateMailNo.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "autoGenerateMailNo", "true", LoginOnLine.CurLoginUser.UserName.Trim()));
            //初始化发货单打印信息
            {
                string userPrinter = UserConfig.GetUserConfig("NetShopStock", "SaleCheckOut", "printer", "");
                if (string.IsNullOrEmpty(userPrinter))
                {
                    this.txtDeliveryPrinter.Text = string.IsNullOrEmpty(_deliveryReport.Printer.PrinterName) ? "" : _deliveryReport.Printer.PrinterName;
                }
                else
                {
                    this.txtDeliveryPrinter.Text = userPrinter;
                    _deliveryReport.Printer.PrinterName = this.txtDeliveryPrinter.Text;
                }
            }

            string sDirection = UserConfig.GetUserConfig("NetShopStock", "SaleCheckOut", "Direction", "Vertical", LoginOnLine.CurLoginUser.UserName.Trim());

            if (!string.IsNullOrEmpty(sDirection))
            {
                if (sDirection.ToLower() == "horizontal")
                {
                    this.robDeliverytTransverse.Checked = true;
                }
                else
                {
                    this.robDeliveryLongitudinal.Checked = true;
                }
            }
            else
            {
                this.robDeliverytTransverse.Checked = true;
            }
            this.InitialDeliveryTemplate();
        }

        /// <summary>
        /// 
        /// </summary>
        private void InitialDeliveryTemplate()
        {
            List<DeliveryTemplateDTO> systmpList = deliveryTmpController.GetSystemTmpList(false);
            this.cmbDeliveryTmpList.DisplayMember = "TmpName";
            this.cmbDeliveryTmpList.ValueMember = "TmpId";
            cmbDeliveryTmpList.DataSource = systmpList;
            if (cmbDeliveryTmpList.Items.Count > 0)
            {
                if (!string.IsNullOrEmpty(selecDeliveryTemplateName))
                {
                    this.cmbDeliveryTmpList.Text = selecDeliveryTemplateName;
                }
                else
                {
                    cmbDeliveryTmpList.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void InitialLogisticsTemplate()
        {
            int selectTemplateId = 0;
            if (this._selectedLogisticsTemplateDTO != null)
            {
                selectTemplateId = this._selectedLogisticsTemplateDTO.LogisticsId;
            }
            IList<LogisticsTemplateDTO> tempList = this._controller.GetShowLogisticsTemplate();
            this.cobTmpList.DataSource = tempList;
            this.cobTmpList.DisplayMember = "logisticsCode";
            this.cobTmpList.ValueMember = "LogisticsId";
            if (this.cobTmpList.Items.Count > 0)
            {
                if (selectTemplateId > 0)
                {
                    this.cobTmpList.SelectedValue = selectTemplateId;
                }
                else
                {
                    this.cobTmpList.SelectedIndex = 0;
                }
            }

        }
        /// <summary>
        /// 
        /// </summary>
        private void InitalDeliveryAddress()
        {
            foreach (DataUtil.Entity entOrder in _orderEntities)
            {
                if (_deliveryAddressDto == null)
                {
                    _deliveryAddressDto = this._controller.GetDeliveryAddressDto(entOrder.GetInt("deliveryaddressId"));
                }
                if (_logisticsCompanyId <= 0)
                {
                    int logisticsCompanyId = entOrder.GetInt("logisticsCompanyId");
                    if (logisticsCompanyId > 0)
                    {
                        _logisticsCompanyId = _controller.GetLogisticsCompanyIdBy(logisticsCompanyId);
                    }
                }
            }

            if (_deliveryAddressDto == null)
            {
                _deliveryAddressDto = _controller.GetDefaultDeliveryAddressDto(_shopId);
            }
            this.ShowDeliveryAddress();
        }

        /// <summary>
        /// 
        /// </summary>
        private void ShowDeliveryAddress()
        {
            if (_deliveryAddressDto != null)
            {
                this.tbBatchPost.Text = "姓名：" + _deliveryAddressDto.DeliveryName + "        所在地区：" + _deliveryAddressDto.Address + "\r\n" +
                    "电话：" + _deliveryAddressDto.Telephone + "        手机：" + _deliveryAddressDto.Mobile + "      邮编：" + _deliveryAddressDto.Zip +
                    "\r\n详细地址：" + _deliveryAddressDto.StreetAddress;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            EditDeliveryAddressFrom editDeliveryAddressFrom = new EditDeliveryAddressFrom(_deliveryAddressDto == null ? 0 : _deliveryAddressDto.ID, _shopId, _sysId.ToString());

            if (editDeliveryAddressFrom.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this._deliveryAddressDto = editDeliveryAddressFrom.Tag as DeliveryAddressDTO;
                this.ShowDeliveryAddress();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void robPrintCombine_CheckedChanged(object sender, EventArgs e)
        {
            if (this.robPrintCombine.Checked)
            {
                //合并打印
                if (_receiverInfo2Orders == null)
                {
                    _receiverInfo2Orders = new Dictionary<string, List<DataUtil.Entity>>();
                    foreach (DataUtil.Entity ent in _orderEntities)
                    {
                        string hashKey = ent.GetString("buyerAccount") + "&" + ent.GetString("receivername") + "&" + ent.GetString("receiverStreetAddress") + "&" + ent.GetString("deliveryPrintNo");
                        if (_receiverInfo2Orders.ContainsKey(hashKey))
                        {
                            _receiverInfo2Orders[hashKey].Add(ent);
                        }
                        else
                        {
                            List<DataUtil.Entity> ents = new List<DataUtil.Entity>();
                            ents.Add(ent);
                            _receiverInfo2Orders.Add(hashKey, ents);
                        }
                    }
                }
                this.robPrintCombine.Text = "合并后打印 " + _receiverInfo2Orders.Count.ToString() + " 单";
                this.robPrintSeparate.Text = "分开打印";
            }
            else
            {
                this.robPrintCombine.Text = "合并后打印";
                //分开打印
                if (_receiverInfo3Orders == null)
                {
                    _receiverInfo3Orders = new Dictionary<string, List<DataUtil.Entity>>();
                    for (int i = 0; i < _orderEntities.Count; i++)
                    {
                        DataUtil.Entity ent = _orderEntities[i];

                        string hashKey = ent.GetString("deliveryPrintNo");
                        if (string.IsNullOrEmpty(hashKey))
                        {
                            hashKey = CodeGenerator.GetNextCode(CodeRuleEnum.deliverNo);
                        }
                        if (_receiverInfo3Orders.ContainsKey(hashKey))
                        {
                            _receiverInfo3Orders[hashKey].Add(ent);
                        }
                        else
                        {
                            List<DataUtil.Entity> ents = new List<DataUtil.Entity>();
                            ents.Add(ent);
                            _receiverInfo3Orders.Add(hashKey, ents);
                        }
                    }
                }
                this.robPrintSeparate.Text = "分开打印" + _receiverInfo3Orders.Count.ToString() + " 单";
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetLogisticsPrinter_Click(object sender, EventArgs e)
        {
            PrintDialog printDialog = new PrintDialog();
            if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _logisticsReport.Printer.PrinterName = printDialog.PrinterSettings.PrinterName;
                this.txtLogisticsPrinter.Text = printDialog.PrinterSettings.PrinterName;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDeliveryPrinter_Click(object sender, EventArgs e)
        {
            PrintDialog printDialog = new PrintDialog();
            if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _deliveryReport.Printer.PrinterName = printDialog.PrinterSettings.PrinterName;
                this.txtDeliveryPrinter.Text = printDialog.PrinterSettings.PrinterName;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintLogistics_Click(object sender, EventArgs e)
        {
            if (this._selectedLogisticsTemplateDTO == null)
            {
                System.Windows.Forms.MessageBox.Show("请选择快递单模板");
                return;
            }
            else
            {
                string sReportFile = AppConfig.CurrentDomainDirectory + "Report\\\\" + this._selectedLogisticsTemplateDTO.LogisticsCode + ".grf";
                if (System.IO.File.Exists(sReportFile))
                {
                    this._logisticsReport.LoadFromFile(sReportFile);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
                    return;
                }
                if (string.IsNullOrEmpty(this.txtLogisticsPrinter.Text))
                {
                    System.Windows.Forms.MessageBox.Show("请选择快递单打印机");
                    return;
                }
                else if (this.cobRude.Visible && this.cobRude.SelectedItem == null && !string.IsNullOrEmpty(this.txtLgstNum.Text) && this._orderEntities.Count > 1)
                {
                    System.Windows.Forms.MessageBox.Show("请选择运单号规则");
                    return;
                }
                else
                {
                    string strMerge = "false";
                    if (this.robPrintCombine.Checked)
                    {
                        strMerge = "true";
                    }
                    UserConfig.SetUserConfig("NetShopClient", "LogisticsAndDeliveryPrint", "MergePrint", strMerge, LoginOnLine.CurLoginUser.UserName.Trim());
                    UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "PrintTmp", this.cobTmpList.SelectedValue.ToString(), LoginOnLine.CurLoginUser.UserName.Trim());
                    UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "autoGenerateMailNo", "true", LoginOnLine.CurLoginUser.UserName.Trim());
                    UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "Printer", this.txtLogisticsPrinter.Text, LoginOnLine.CurLoginUser.UserName.Trim());

                    UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "LeftOffSet", DataConvert.ToInt(this.txtleftOffset.Text).ToString(), LoginOnLine.CurLoginUser.UserName.Trim());
                    UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "TopOffSet", DataConvert.ToInt(this.txtTopOffset.Text).ToString(), LoginOnLine.CurLoginUser.UserName.Trim());
                    {
                        string sDirection = "Vertical";
                        if (this.robLogisticsTransverse.Checked)
                        {
                            sDirection = "Horizontal";
                        }
                        UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "Direction", sDirection, LoginOnLine.CurLoginUser.UserName.Trim());
                    }
                    this.SavePrintNo();

                    #region 套打程序打印快递单
                    this._logisticsReport.Printer.PrinterName = txtLogisticsPrinter.Text;

                    if (robLogisticsTransverse.Checked)
                    {
                        this._logisticsReport.Printer.PaperOrientation = GRPaperOrientation.grpoLandscape;
                    }
                    else
                    {
                        this._logisticsReport.Printer.PaperOrientation = GRPaperOrientation.grpoPortrait;
                    }
                    //加载模板纸张大小
                    this._logisticsReport.Printer.PaperSize = DataConvert.ToShort("256");//自定义纸
                    Entity ent = addLgstTmpController.GetShipCompanyEnt(DataConvert.ToInt(this.cobTmpList.SelectedValue));
                    if (ent != null)
                    {
                        this._logisticsReport.Printer.PaperLength = DataConvert.ToDouble(ent.GetString("height")) / 10;
                        this._logisticsReport.Printer.PaperWidth = DataConvert.ToDouble(ent.GetString("width")) / 10;
                    }
                    else
                    {
                        //加载默认纸张大小
                        this._logisticsReport.Printer.PaperLength = 12.7;//纸张长度 单位：厘米
                        this._logisticsReport.Printer.PaperWidth = 23.1;//纸张宽度 单位：厘米
                    }
                    this._logisticsReport.Print(false);//打印
                    #endregion

                    this.grbPrintType.Enabled = false;
                    this.btnChoose.Enabled = false;
                    this.grpLigistics.Enabled = false;
                    this.btnPrintLogistics.Enabled = false;
                    this.btnPrintDelivery.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 保存打印的快递单
        /// </summary>
        private void SavePrintNo()
        {
            string deliveryNoForMerge = string.Empty;
            string deliveryNoForSeparate = string.Empty;

            if (this.robPrintCombine.Checked)
            {
                //合并打印
                if (_receiverInfo2Orders.Count > 0)
                {
                    foreach (string hashKey in _receiverInfo2Orders.Keys)
                    {
                        deliveryNoForSeparate = string.Empty;
                        if (isDeliveryPrinted)
                        {
                            deliveryNoForMerge = CodeGenerator.GetNextCode(CodeRuleEnum.deliverNo);
                        }
                        foreach (DataUtil.Entity ent in _receiverInfo2Orders[hashKey])
                        {
                            if (!string.IsNullOrEmpty(deliveryNoForMerge))
                            {
                                ent["deliveryPrintNo"] = deliveryNoForMerge;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(DataConvert.ToString(ent["deliveryPrintNo"])))
                                {
                                    if (string.IsNullOrEmpty(deliveryNoForSeparate))
                                    {
                                        deliveryNoForSeparate = CodeGenerator.GetNextCode(CodeRuleEnum.deliverNo);
                                    }
                                    ent["deliveryPrintNo"] = deliveryNoForSeparate;
                                }
                            }
                            ent["modifytime"] = DateTime.Now;
                            ent.UpdateByKey();
                        }
                    }
                }
            }
            else
            {
                //分开打印
                if (_receiverInfo3Orders.Count > 0)
                {
                    foreach (string hashKey in _receiverInfo3Orders.Keys)
                    {
                        deliveryNoForSeparate = string.Empty;
                        foreach (DataUtil.Entity ent in _receiverInfo3Orders[hashKey])
                        {
                            ent["deliveryPrintNo"] = hashKey;
                            ent["modifytime"] = DateTime.Now;
                            ent.UpdateByKey();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintDelivery_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(deliveryReportFileName))
            {
                System.Windows.Forms.MessageBox.Show("请选择发货单模板");
                return;
            }
            string sReportFile = AppConfig.CurrentDomainDirectory + "Report\\\\" + deliveryReportFileName + ".grf";
            if (System.IO.File.Exists(sReportFile))
            {
                this._deliveryReport.LoadFromFile(sReportFile);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("选择的发货单模板不存在，可能已经丢失。");
                return;
            }
            if (string.IsNullOrEmpty(this.txtDeliveryPrinter.Text))
            {
                System.Windows.Forms.MessageBox.Show("请选择发货单打印机");
                return;
            }

            SaveOrderInfo();

            //保存打印选项
            UserConfig.SetUserConfig("NetShopStock", "SaleCheckOut", "printer", this.txtDeliveryPrinter.Text, LoginOnLine.CurLoginUser.UserName.Trim());
            string sDirection = "Vertical";
            if (this.robDeliverytTransverse.Checked)
            {
                sDirection = "Horizontal";
            }
            UserConfig.SetUserConfig("NetShopStock", "SaleCheckOut", "Direction", sDirection, LoginOnLine.CurLoginUser.UserName.Trim());

            _deliveryReport.Printer.PrinterName = this.txtDeliveryPrinter.Text;
            //加载模板纸张大小
            _deliveryReport.Printer.PaperSize = DataConvert.ToShort(_deliveryReport.DesignPaperSize.ToString());
            _deliveryReport.Printer.PaperName = _deliveryReport.DesignPaperName;
            _deliveryReport.Printer.PaperOrientation = _deliveryReport.DesignPaperOrientation;
            _deliveryReport.Printer.PaperLength = DataConvert.ToDouble(_deliveryReport.DesignPaperLength.ToString());//纸张长度 单位：厘米
            _deliveryReport.Printer.PaperWidth = DataConvert.ToDouble(_deliveryReport.DesignPaperWidth.ToString());//纸张宽度 单位：厘米

            _deliveryReport.Printer.RightMargin = DataConvert.ToDouble(_deliveryReport.DesignRightMargin.ToString());//设置打印的右边距离
            _deliveryReport.Printer.TopMargin = DataConvert.ToDouble(_deliveryReport.DesignTopMargin.ToString());//设置打印的上边距离
            _deliveryReport.Printer.LeftMargin = DataConvert.ToDouble(_deliveryReport.DesignLeftMargin.ToString());//设置打印的左边距离
            _deliveryReport.Printer.BottomMargin = DataConvert.ToDouble(_deliveryReport.DesignBottomMargin.ToString());//设置打印的下边距离

            if (robDeliverytTransverse.Checked)
            {
                this._deliveryReport.Printer.PaperOrientation = GRPaperOrientation.grpoLandscape;
            }
            else
            {
                this._deliveryReport.Printer.PaperOrientation = GRPaperOrientation.grpoPortrait;
            }

            this._deliveryReport.Print(false);//打印
            this.btnPrintDelivery.Enabled = false;
            this.grpDelivery.Enabled = false;
            this.btnClose.Enabled = true;

            #region 保存发票打印模板，作为默认模板
            UserConfig.SetUserConfig("NetShopClient", "invoiceTmp", _shopId.ToString(), deliveryReportFileName);
            #endregion

            #region
            Dictionary<string, List<DataUtil.Entity>> kcSaleCheckCodeOrders = new Dictionary<string, List<DataUtil.Entity>>();

            foreach (DataUtil.Entity ent in _orderEntities)
            {
                string key = ent.GetString("kcSaleCheckCode");
                if (kcSaleCheckCodeOrders.ContainsKey(key))
                {
                    kcSaleCheckCodeOrders[key].Add(ent);
                }
                else
                {
                    List<DataUtil.Entity> ents = new List<DataUtil.Entity>();
                    ents.Add(ent);
                    kcSaleCheckCodeOrders.Add(key, ents);
                }
            }

            #endregion

            OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.PrintInvoice, string.Empty); //记录操作
        }

        /// <summary>
        /// 
        /// </summary>
        private void SaveOrderInfo()
        {
            Entity minNoEnt = _orderEntities[0];
            Entity maxNoEnt = _orderEntities[0];

            foreach (DataUtil.Entity ent in _orderEntities)
            {
                string sDeliveryPrintNo = ent.GetString("deliveryPrintNo");
                if (DataConvert.ToLong(sDeliveryPrintNo) > minNoEnt.GetLong("deliveryPrintNo"))
                {
                    minNoEnt = ent;
                }
                if (DataConvert.ToLong(sDeliveryPrintNo) < maxNoEnt.GetLong("deliveryPrintNo"))
                {
                    maxNoEnt = ent;
                }
            }
           
            {
                int logisticsCompanyId = 0;//快递公司id

                string logisticsCompany = string.Empty;

                if (this._selectedLogisticsTemplateDTO != null)
                {
                    Entity entSys = this._controller.GetSysLogisticsCompanyBy(_selectedLogisticsTemplateDTO.ShipCompanyId, _sysId);
                    if (entSys != null)
                    {
                        logisticsCompanyId = entSys.GetInt("id");
                        if (entSys.GetString("name").Contains("其他") || entSys.GetString("name").Contains("其它"))
                        {
                            if (!string.IsNullOrEmpty(logisticsCompanyTemp))
                            {
                                logisticsCompany = logisticsCompanyTemp.Replace("系统-", "");
                            }
                            else
                            {
                                logisticsCompany = entSys.GetString("name");
                            }
                        }
                        else
                        {
                            logisticsCompany = entSys.GetString("name");
                        }
                    }
                }
                {
                    Dictionary<string, string> newWayBill = new Dictionary<string, string>();

                    string lgstNum = this.txtLgstNum.Text.ToString();
                    ListComparer<Entity> listComparer = new ListComparer<Entity>("deliveryPrintNo");
                    List<Entity> sortOrders = _orderEntities as List<Entity>;
                    sortOrders.Sort(listComparer);
                    foreach (DataUtil.Entity ent in sortOrders)
                    {
                        string newDlyNO = ent.GetString("deliveryPrintNo");
                        //获取选择的物流信息
                        if (this._deliveryAddressDto != null)
                        {
                            ent["deliveryaddressid"] = this._deliveryAddressDto.ID;
                            ent["deliveryaddress"] =
                                this._deliveryAddressDto.Address + " " + this._deliveryAddressDto.StreetAddress + "，" + this._deliveryAddressDto.Zip + "，" + this._deliveryAddressDto.DeliveryName + "，" + _deliveryAddressDto.Telephone + "，" + _deliveryAddressDto.Mobile;
                        }
                        ent["logisticsCompanyId"] = logisticsCompanyId;
                        ent["logisticsCompany"] = logisticsCompany;
                        if (newWayBill.ContainsKey(newDlyNO))
                        {
                            ent["logisticsNo"] = newWayBill[newDlyNO];
                        }
                        else
                        {
                            if (GetLogistNums(this.cobTmpList.Text, maxNoEnt.GetString("deliveryPrintNo"), newDlyNO, lgstNum, out lgstNum))
                            {
                                ent["logisticsNo"] = lgstNum;
                            }
                            else
                            {
                                ent["logisticsNo"] = string.Empty;
                            }
                            newWayBill.Add(newDlyNO, lgstNum);
                        }

                        ent["isDeliveryPrinted"] = true;
                        //标志已打印快递单
                        ent["isPrinted"] = true;
                        ent["modifytime"] = DateTime.Now;
                        ent.UpdateByKey();
                    }
                    orderListController.SaveLastMailNo(minNoEnt.GetString("logisticsNo"), logisticsCompanyId);
                }
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnManageLogisticsTemplate_Click(object sender, EventArgs e)
        {
            LogisticsTemplateForm2 form = new LogisticsTemplateForm2(this.cobTmpList.Text);
            form.ShowDialog();
            this.InitialLogisticsTemplate();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeliveryAndLogisticsPrintForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.btnClose.Enabled)
            {
                if (this.btnPrintLogistics.Enabled)
                {
                    if (System.Windows.Forms.MessageBox.Show("快递单尚未打印，请先打印快递单", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                    {
                        e.Cancel = true;
                    }
                }
                else if (this.btnPrintDelivery.Enabled)
                {
                    if (System.Windows.Forms.MessageBox.Show("发货单尚未打印，请先打发货单", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cobTmpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._selectedLogisticsTemplateDTO = this.cobTmpList.SelectedItem as LogisticsTemplateDTO;
            if (this._selectedLogisticsTemplateDTO != null)
            {
                int ComID = this._selectedLogisticsTemplateDTO.ShipCompanyId;
                string deliveryWay = this.cobTmpList.Text.ToString();
                logisticsCompanyTemp = this.cobTmpList.Text.ToString();
                if (deliveryWay.ToLower().Contains("ems") || deliveryWay.Contains("邮政"))
                {
                    this.lblAdd.Visible = false;
                    this.cobRude.Visible = false;
                }
                else if (deliveryWay.Contains("宅急送"))
                {
                    this.lblAdd.Visible = false;
                    this.cobRude.Visible = false;
                }
                else if (deliveryWay.Contains("顺丰"))
                {
                    this.lblAdd.Visible = false;
                    this.cobRude.Visible = false;
                }
                else
                {
                    this.lblAdd.Visible = true;
                    this.cobRude.Visible = true;
                }
                DataUtil.Entity ent = this.orderListController.GetShipCompany(ComID);
                if (ent != null)
                {
                    string lastMailNo = ent.GetString("lastMailNo");
                    if (!string.IsNullOrEmpty(lastMailNo))
                    {
                        string newLastDlyNO = string.Empty;
                        //获取选择的物流信息
                        if (GetLogistNums(this.cobTmpList.Text.ToString(), "1", "2", lastMailNo, out newLastDlyNO))
                        {
                            this.txtLgstNum.Text = newLastDlyNO;
                        }
                        else
                        {
                            this.txtLgstNum.Text = string.Empty;
                        }
                    }
                    else
                    {
                        this.txtLgstNum.Text = string.Empty;
                    }
                }
                else
                {
                    this.txtLgstNum.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="newDlyWay"></param>
        /// <param name="minDeliveryNo"></param>
        /// <param name="currentDeliveryNo"></param>
        /// <param name="lgstNum"></param>
        /// <param name="sFWorkNo"></param>
        /// <returns></returns>
        private bool GetLogistNums(string newDlyWay, string minDeliveryNo, string currentDeliveryNo, string lgstNum, out string sFWorkNo)
        {
            sFWorkNo = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(currentDeliveryNo) && currentDeliveryNo != "0" && DataConvert.ToLong(currentDeliveryNo) != DataConvert.ToLong(minDeliveryNo))
                {
                    if (newDlyWay.ToLower().Contains("ems") || newDlyWay.Contains("邮政"))
                    {
                        sFWorkNo = DlyNoHelper.EMSAdd(lgstNum, 1);
                    }
                    else if (newDlyWay.Contains("宅急送"))
                    {
                        sFWorkNo = DlyNoHelper.ZJSAdd(lgstNum, 1);
                    }
                    else if (newDlyWay.Contains("顺丰"))
                    {
                        sFWorkNo = DlyNoHelper.GetSFWorkNo(lgstNum, 1);
                    }
                    else
                    {
                        sFWorkNo = TextHelper.StrNoAdd(lgstNum, 1, this.cobRude.SelectedItem.ToString());

                    }
                }
                else
                {
                    sFWorkNo = this.txtLgstNum.Text;
                }
                return true;
            }
            catch (Exception exp)
            {
                Log.WriteLog(exp.Message);
                return false;
            }
        }

        /// <summary>
        /// 外模快件打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogisticsPre_Click(object sender, EventArgs e)
        {
            if (this._selectedLogisticsTemplateDTO == null)
            {
                System.Windows.Forms.MessageBox.Show("请选择快递单模板");
                return;
            }
            else
            {
                string sReportFile = AppConfig.CurrentDomainDirectory + "Report\\\\" + this._selectedLogisticsTemplateDTO.LogisticsCode + ".grf";
                if (System.IO.File.Exists(sReportFile))
                {
                    this._logisticsReport.LoadFromFile(sReportFile);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
                    return;
                }
                if (string.IsNullOrEmpty(this.txtLogisticsPrinter.Text))
                {
                    System.Windows.Forms.MessageBox.Show("请选择快递单打印机");
                    return;
                }
                else
                {
                    this._logisticsReport.Printer.PaperSize = DataConvert.ToShort("256");
                    #region

                    //加载模板纸张大小
                    Entity ent = addLgstTmpController.GetShipCompanyEnt(DataConvert.ToInt(this.cobTmpList.SelectedValue));
                    if (ent != null)
                    {
                        this._logisticsReport.Printer.PaperLength = DataConvert.ToDouble(ent.GetString("height")) / 10;
                        this._logisticsReport.Printer.PaperWidth = DataConvert.ToDouble(ent.GetString("width")) / 10;
                        this._logisticsReport.Printer.PrintOffsetX = DataConvert.ToDouble(ent.GetString("leftOffSet")) / 10;
                        this._logisticsReport.Printer.PrintOffsetY = DataConvert.ToDouble(ent.GetString("topOffset")) / 10;
                    }
                    else
                    {
                        //加载默认纸张大小
                        this._logisticsReport.Printer.PaperLength = 12.7;//纸张长度 单位：厘米
                        this._logisticsReport.Printer.PaperWidth = 23.1;//纸张宽度 单位：厘米
                    }

                    this._logisticsReport.Printer.PrinterName = this.txtLogisticsPrinter.Text;

                    if (robLogisticsTransverse.Checked)
                    {
                        this._logisticsReport.Printer.PaperOrientation = GRPaperOrientation.grpoLandscape;
                    }
                    else
                    {
                        this._logisticsReport.Printer.PaperOrientation = GRPaperOrientation.grpoPortrait;
                    }
                    #endregion
                    ReportPrintViewer reportPrintViewer = new ReportPrintViewer();
                    reportPrintViewer.AttachReport(this._logisticsReport);
                    reportPrintViewer.ShowDialog();
                }

            }
        }

        /// <summary>
        /// 发货单打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeliveryPre_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(deliveryReportFileName))
            {
                System.Windows.Forms.MessageBox.Show("请选择发货单模板");
                return;
            }
            string sReportFile = AppConfig.CurrentDomainDirectory + "Report\\\\" + deliveryReportFileName + ".grf";
            if (System.IO.File.Exists(sReportFile))
            {
                this._deliveryReport.LoadFromFile(sReportFile);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("选择的发货单模板不存在，可能已经丢失。");
                return;
            }
            if (string.IsNullOrEmpty(this.txtDeliveryPrinter.Text))
            {
                System.Windows.Forms.MessageBox.Show("请选择发货单打印机");
                return;
            }

            string paperSize = UserConfig.GetUserConfig("AppConfig", "Logistics", "PaperSize", "A4");
            if (!string.IsNullOrEmpty(paperSize))
            {
                if (paperSize == "Other")
                {
                    _deliveryReport.Printer.PaperSize = DataConvert.ToShort("256");
                    _deliveryReport.Printer.PaperLength = DataConvert.ToDouble(UserConfig.GetUserConfig("AppConfig", "Logistics", "PaperHeigth", "99")) / 10;//纸张长度 单位：厘米
                    _deliveryReport.Printer.PaperWidth = DataConvert.ToDouble(UserConfig.GetUserConfig("AppConfig", "Logistics", "PaperWith", "210")) / 10;//纸张宽度 单位：厘米
                }
                else
                {
                    _deliveryReport.Printer.PaperName = paperSize;
                }
            }

            _deliveryReport.Printer.PrinterName = this.txtDeliveryPrinter.Text;

            if (robDeliverytTransverse.Checked)
            {
                this._deliveryReport.Printer.PaperOrientation = GRPaperOrientation.grpoLandscape;
            }
            else
            {
                this._deliveryReport.Printer.PaperOrientation = GRPaperOrientation.grpoPortrait;
            }

            this._deliveryReport.Printer.BottomMargin = DataConvert.ToDouble(UserConfig.GetUserConfig("AppConfig", "Logistics", "PrintOffsetB", "4.0")) / 10;//设置打印的下边偏移量
            this._deliveryReport.Printer.TopMargin = DataConvert.ToDouble(UserConfig.GetUserConfig("AppConfig", "Logistics", "PrintOffsetT", "5.0")) / 10;// 设置打印的上边距离  
            this._deliveryReport.Printer.LeftMargin = DataConvert.ToDouble(UserConfig.GetUserConfig("AppConfig", "Logistics", "PrintOffsetL", "4.0")) / 10;//设置打印的左边距离
            this._deliveryReport.Printer.RightMargin = DataConvert.ToDouble(UserConfig.GetUserConfig("AppConfig", "Logistics", "PrintOffsetR", "5.0")) / 10;//设置打印的右边距离 

            ReportPrintViewer reportPrintViewer = new ReportPrintViewer();
            reportPrintViewer.AttachReport(this._deliveryReport);
            reportPrintViewer.ShowDialog();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeliveryTmpManage_Click(object sender, EventArgs e)
        {
            DelivertyTemplateForm deliveryTmpEditForm = new DelivertyTemplateForm(this.cmbDeliveryTmpList.Text);
            deliveryTmpEditForm.ShowDialog();
            //有操作都刷新列表
            this.InitialDeliveryTemplate();
        }

        /// <summary>
        /// 打印模板选择变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDeliveryTmpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            //查找报表模板文件名
            this.deliveryReportFileName = this.cmbDeliveryTmpList.Text;
        }
        #endregion
    }
}
