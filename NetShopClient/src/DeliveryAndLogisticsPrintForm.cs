/*
 * Runs a two-step print job for a batch of orders: express waybills first, then delivery notes,
 * and after the delivery notes it creates sale check-out records. On load it restores each user's
 * saved settings from UserConfig (merge mode, printers, offsets, orientation). It also works out a
 * sender address and a logistics company from the orders and fills the waybill template list.
 * Print data comes from the controller, one row per order or grouped by receiver depending on the
 * merge radio button, and is fed to the Grid++ reports. Printing the waybill locks the upper
 * settings and enables the delivery button; printing the delivery note saves address, company and
 * printed flags to every order and then enables Close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NetShop.Common;
using NetShop.Controls;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using grproLib;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Stock.Controller;

namespace NetShop.Client
{
    /// <summary>
    /// 物流快递单套打
    /// </summary>
    public class DeliveryAndLogisticsPrintForm : Form
    {

        #region 变量定义

        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components;
        private NetShop.Controls.MyGroupBox grbPrintType;
        private MyRadioButton robPrintSeparate;
        private MyRadioButton robPrintCombine;
        private MyGroupBox grpLigistics;
        private MyTextBox tbBatchPost;
        private MyGroupBox myGroupBox3;
        private MyButton btnChoose;
        private MyButton btnSetLogisticsPrinter;
        private MyTextBox txtLogisticsPrinter;
        private MyLabel lblPrinter;
        private MyLabel lblDownOffset;
        private MyRadioButton robLogisticsTransverse;
        private MyRadioButton roblogisticsLongitudinal;
        private MyLabel lblRightOffset;
        private MyLabel lblMms1;
        private MyTextBox txtTopOffset;
        private MyLabel lblMms2;
        private MyTextBox txtleftOffset;
        private MyButton btnManageLogisticsTemplate;
        private MyComboBox cobTmpList;
        private MyLabel lblTemplate;
        private MyGroupBox grpDelivery;
        private MyButton btnSetDeliveryPrinter;
        private MyTextBox txtDeliveryPrinter;
        private MyLabel myLabel1;
        private MyRadioButton robDeliverytTransverse;
        private MyRadioButton robDeliveryLongitudinal;
        private MyButton btnPrintDelivery;
        private MyButton btnPrintLogistics;
        private MyButton btnClose;
        private MyButton btnLogisticsPre;
        private MyButton btnDeliveryPre;

        /// <summary>
        /// Both reports get their template file reloaded from disk on every print or preview, and
        /// get their printer name from the matching read-only text box.
        /// </summary>
        protected GridppReport _deliveryReport;//发货单
        protected GridppReport _logisticsReport;//快递单

        /// <summary>
        /// Supplies every lookup (shop, addresses, templates, logistics companies) and the
        /// DataTables that fill the reports.
        /// </summary>
        private DeliveryAndLogisticsPrintController _controller;
        /// <summary>
        /// Orders being printed; Load enumerates them at once in InitalDeliveryAddress, so they
        /// must be set before the form loads.
        /// </summary>
        private IList<Entity> _orderEntities;
        /// <summary>
        /// Sender address; stays null if no order and no shop default yields one, and then
        /// ShowDeliveryAddress and SaveOrderInfo leave address data untouched.
        /// </summary>
        private DeliveryAddressDTO _deliveryAddressDto;
        /// <summary>
        /// Set only by cobTmpList_SelectedIndexChanged; while it is null, waybill print and preview
        /// stop with a prompt.
        /// </summary>
        private LogisticsTemplateDTO _selectedLogisticsTemplateDTO;
        /// <summary>
        /// Company id found from the orders, used once in Load to preselect a matching template; 0
        /// means none was found.
        /// </summary>
        private int _logisticsCompanyId;

        private int _shopId;
        /// <summary>
        /// Passed to the address editor and the logistics company lookup; the value 5 switches both
        /// delivery buttons to the alternative delivery template file.
        /// </summary>
        private int _sysId;

        /// <summary>
        /// Orders grouped by receiver key for merged printing; built once, the first time the merge
        /// radio becomes checked, and reused after that.
        /// </summary>
        private Dictionary<string, List<Entity>> _receiverInfo2Orders;
        /// <summary>
        /// Backing field of Shop; null until first access.
        /// </summary>
        private Entity _shop = null;
        #endregion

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

        #region 代码生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeliveryAndLogisticsPrintForm));
            this.grbPrintType = new MyGroupBox();
            this.robPrintSeparate = new MyRadioButton();
            this.robPrintCombine = new MyRadioButton();
            this.grpLigistics = new MyGroupBox();
            this.btnLogisticsPre = new MyButton();
            this.btnManageLogisticsTemplate = new MyButton();
            this.cobTmpList = new MyComboBox();
            this.lblTemplate = new MyLabel();
            this.lblDownOffset = new MyLabel();
            this.robLogisticsTransverse = new MyRadioButton();
            this.roblogisticsLongitudinal = new MyRadioButton();
            this.lblRightOffset = new MyLabel();
            this.lblMms1 = new MyLabel();
            this.txtTopOffset = new MyTextBox();
            this.lblMms2 = new MyLabel();
            this.txtleftOffset = new MyTextBox();
            this.btnSetLogisticsPrinter = new MyButton();
            this.txtLogisticsPrinter = new MyTextBox();
            this.lblPrinter = new MyLabel();
            this.tbBatchPost = new MyTextBox();
            this.myGroupBox3 = new MyGroupBox();
            this.btnChoose = new MyButton();
            this.grpDelivery = new MyGroupBox();
            this.btnDeliveryPre = new MyButton();
            this.robDeliverytTransverse = new MyRadioButton();
            this.robDeliveryLongitudinal = new MyRadioButton();
            this.btnSetDeliveryPrinter = new MyButton();
            this.txtDeliveryPrinter = new MyTextBox();
            this.myLabel1 = new MyLabel();
            this.btnPrintDelivery = new MyButton();
            this.btnPrintLogistics = new MyButton();
            this.btnClose = new MyButton();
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
            this.grbPrintType.Location = new System.Drawing.Point(20, 12);
            this.grbPrintType.Name = "grbPrintType";
            this.grbPrintType.Size = new System.Drawing.Size(545, 51);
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
            this.grpLigistics.Controls.Add(this.btnLogisticsPre);
            this.grpLigistics.Controls.Add(this.btnManageLogisticsTemplate);
            this.grpLigistics.Controls.Add(this.cobTmpList);
            this.grpLigistics.Controls.Add(this.lblTemplate);
            this.grpLigistics.Controls.Add(this.lblDownOffset);
            this.grpLigistics.Controls.Add(this.robLogisticsTransverse);
            this.grpLigistics.Controls.Add(this.roblogisticsLongitudinal);
            this.grpLigistics.Controls.Add(this.lblRightOffset);
            this.grpLigistics.Controls.Add(this.lblMms1);
            this.grpLigistics.Controls.Add(this.txtTopOffset);
            this.grpLigistics.Controls.Add(this.lblMms2);
            this.grpLigistics.Controls.Add(this.txtleftOffset);
            this.grpLigistics.Controls.Add(this.btnSetLogisticsPrinter);
            this.grpLigistics.Controls.Add(this.txtLogisticsPrinter);
            this.grpLigistics.Controls.Add(this.lblPrinter);
            this.grpLigistics.Location = new System.Drawing.Point(20, 216);
            this.grpLigistics.Name = "grpLigistics";
            this.grpLigistics.Size = new System.Drawing.Size(545, 114);
            this.grpLigistics.TabIndex = 0;
            this.grpLigistics.TabStop = false;
            this.grpLigistics.Text = "快递单信息";
            // 
            // btnManageLogisticsTemplate
            // 
            this.btnManageLogisticsTemplate.Location = new System.Drawing.Point(434, 44);
            this.btnManageLogisticsTemplate.Name = "btnManageLogisticsTemplate";
            this.btnManageLogisticsTemplate.Size = new System.Drawing.Size(92, 23);
            this.btnManageLogisticsTemplate.TabIndex = 43;
            this.btnManageLogisticsTemplate.Text = "管理";
            this.btnManageLogisticsTemplate.UseVisualStyleBackColor = true;
            this.btnManageLogisticsTemplate.Click += new System.EventHandler(this.btnManageLogisticsTemplate_Click);
            // 
            // cobTmpList
            // 
            this.cobTmpList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTmpList.FormattingEnabled = true;
            this.cobTmpList.Location = new System.Drawing.Point(75, 46);
            this.cobTmpList.Name = "cobTmpList";
            this.cobTmpList.Size = new System.Drawing.Size(348, 20);
            this.cobTmpList.TabIndex = 42;
            this.cobTmpList.SelectedIndexChanged += new System.EventHandler(this.cobTmpList_SelectedIndexChanged);
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point(6, 49);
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
            this.lblDownOffset.Location = new System.Drawing.Point(129, 101);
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
            this.robLogisticsTransverse.Location = new System.Drawing.Point(75, 76);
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
            this.roblogisticsLongitudinal.Location = new System.Drawing.Point(247, 76);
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
            this.lblRightOffset.Location = new System.Drawing.Point(129, 90);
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
            this.lblMms1.Location = new System.Drawing.Point(280, 90);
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
            this.txtTopOffset.Location = new System.Drawing.Point(176, 98);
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
            this.lblMms2.Location = new System.Drawing.Point(280, 102);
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
            this.txtleftOffset.Location = new System.Drawing.Point(176, 87);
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
            this.btnSetLogisticsPrinter.Location = new System.Drawing.Point(434, 15);
            this.btnSetLogisticsPrinter.Name = "btnSetLogisticsPrinter";
            this.btnSetLogisticsPrinter.Size = new System.Drawing.Size(92, 23);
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
            this.txtLogisticsPrinter.Size = new System.Drawing.Size(348, 21);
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
            this.tbBatchPost.Size = new System.Drawing.Size(511, 88);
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
            this.myGroupBox3.Size = new System.Drawing.Size(545, 143);
            this.myGroupBox3.TabIndex = 33;
            this.myGroupBox3.TabStop = false;
            this.myGroupBox3.Text = "发货人信息";
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new System.Drawing.Point(421, 114);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(105, 23);
            this.btnChoose.TabIndex = 10;
            this.btnChoose.Text = "选择发货人信息";
            this.btnChoose.UseVisualStyleBackColor = true;
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // grpDelivery
            // 
            this.grpDelivery.Controls.Add(this.btnDeliveryPre);
            this.grpDelivery.Controls.Add(this.robDeliverytTransverse);
            this.grpDelivery.Controls.Add(this.robDeliveryLongitudinal);
            this.grpDelivery.Controls.Add(this.btnSetDeliveryPrinter);
            this.grpDelivery.Controls.Add(this.txtDeliveryPrinter);
            this.grpDelivery.Controls.Add(this.myLabel1);
            this.grpDelivery.Location = new System.Drawing.Point(21, 336);
            this.grpDelivery.Name = "grpDelivery";
            this.grpDelivery.Size = new System.Drawing.Size(545, 82);
            this.grpDelivery.TabIndex = 0;
            this.grpDelivery.TabStop = false;
            this.grpDelivery.Text = "发货单信息";
            // 
            // robDeliverytTransverse
            // 
            this.robDeliverytTransverse.AutoSize = true;
            this.robDeliverytTransverse.Location = new System.Drawing.Point(74, 50);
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
            this.robDeliveryLongitudinal.Location = new System.Drawing.Point(246, 50);
            this.robDeliveryLongitudinal.Name = "robDeliveryLongitudinal";
            this.robDeliveryLongitudinal.Size = new System.Drawing.Size(71, 16);
            this.robDeliveryLongitudinal.TabIndex = 35;
            this.robDeliveryLongitudinal.TabStop = true;
            this.robDeliveryLongitudinal.Text = "纵向打印";
            this.robDeliveryLongitudinal.UseVisualStyleBackColor = true;
            // 
            // btnSetDeliveryPrinter
            // 
            this.btnSetDeliveryPrinter.Location = new System.Drawing.Point(433, 18);
            this.btnSetDeliveryPrinter.Name = "btnSetDeliveryPrinter";
            this.btnSetDeliveryPrinter.Size = new System.Drawing.Size(92, 23);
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
            this.btnPrintDelivery.Location = new System.Drawing.Point(356, 445);
            this.btnPrintDelivery.Name = "btnPrintDelivery";
            this.btnPrintDelivery.Size = new System.Drawing.Size(92, 23);
            this.btnPrintDelivery.TabIndex = 32;
            this.btnPrintDelivery.Text = "打印发货单";
            this.btnPrintDelivery.UseVisualStyleBackColor = true;
            this.btnPrintDelivery.Click += new System.EventHandler(this.btnPrintDelivery_Click);
            // 
            // btnPrintLogistics
            // 
            this.btnPrintLogistics.Location = new System.Drawing.Point(258, 445);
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
            this.btnClose.Location = new System.Drawing.Point(454, 445);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 23);
            this.btnClose.TabIndex = 32;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnLogisticsPre
            // 
            this.btnLogisticsPre.Location = new System.Drawing.Point(434, 73);
            this.btnLogisticsPre.Name = "btnLogisticsPre";
            this.btnLogisticsPre.Size = new System.Drawing.Size(92, 23);
            this.btnLogisticsPre.TabIndex = 45;
            this.btnLogisticsPre.Text = "打印预览";
            this.btnLogisticsPre.UseVisualStyleBackColor = true;
            this.btnLogisticsPre.Click += new System.EventHandler(this.btnLogisticsPre_Click);
            // 
            // btnDeliveryPre
            // 
            this.btnDeliveryPre.Location = new System.Drawing.Point(433, 47);
            this.btnDeliveryPre.Name = "btnDeliveryPre";
            this.btnDeliveryPre.Size = new System.Drawing.Size(92, 23);
            this.btnDeliveryPre.TabIndex = 46;
            this.btnDeliveryPre.Text = "打印预览";
            this.btnDeliveryPre.UseVisualStyleBackColor = true;
            this.btnDeliveryPre.Click += new System.EventHandler(this.btnDeliveryPre_Click);
            // 
            // DeliveryAndLogisticsPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 480);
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

        #region 初始化

        /// <summary>
        /// Lazily loads the shop entity once per form; if the controller returns null, the lookup
        /// is repeated on the next access.
        /// </summary>
        private Entity Shop
        {
            get
            {
                if (null == _shop)
                {
                    _shop = _controller.GetShopInfoByShopId(_shopId);
                }
                return _shop;
            }
        }


        /// <summary>
        /// report控件填充记录
        /// </summary>
        private void _logisticsReport_FetchRecord()
        {
            // The table is built fresh on each fetch, so its rows follow the merge mode, template
            // and sender address current at print or preview time.
            DataTable _dt = GetTemplatePrintData();
            GridReportUtil.FillRecordToReport(_logisticsReport, _dt);
        }

        /// <summary>
        /// 获取物流模板打印数据
        /// </summary>
        /// <returns></returns>
        private DataTable GetTemplatePrintData()
        {
            // Separate mode gives one source per order; merged mode uses the receiver groups that
            // robPrintCombine_CheckedChanged built when that radio was checked.
            if (robPrintSeparate.Checked)
            {
                return _controller.GetSplitLogisticsPrintDatatable(_orderEntities, _selectedLogisticsTemplateDTO, _deliveryAddressDto);
            }
            else
            {
                return _controller.GetCombimeLogisticsPrintDatatable(_receiverInfo2Orders, _selectedLogisticsTemplateDTO, _deliveryAddressDto);
            }
        }

        /// <summary>
        /// report控件填充记录
        /// </summary>
        private void _deliveryReport_FetchRecord()
        {
            DataTable _dt = GetDeliveryPrintData();
            GridReportUtil.FillRecordToReport(_deliveryReport, _dt);
        }

        /// <summary>
        /// 获取物流发货单打印数据
        /// </summary>
        /// <returns></returns>
        private DataTable GetDeliveryPrintData()
        {
            // Same mode switch as the waybill data, with the shop entity added for the delivery
            // note contents.
            if (robPrintSeparate.Checked)
            {
                return _controller.GetSplitDeliveryPrintDatatable(_orderEntities, Shop, _deliveryAddressDto);
            }
            else
            {
                return _controller.GetCombineDeliveryPrintDatatable(_receiverInfo2Orders,Shop ,_deliveryAddressDto);
            }
        }
        #endregion


        /// <summary>
        /// The steps run in order: merge mode, sender address and company, waybill printer,
        /// offsets, orientation, template list, then delivery printer and orientation.
        /// InitalDeliveryAddress must come before the template preselection because it sets
        /// _logisticsCompanyId.
        /// </summary>
        private void DeliveryAndLogisticsPrintForm_Load(object sender, EventArgs e)
        {
            #region 加载合并打印设置
            // The stored default is "true", and an empty value also falls back to merged printing.
            string mix = UserConfig.GetUserConfig("NetShopClient", "LogisticsAndDeliveryPrint",
                "MergePrint", "true", LoginOnLine.CurLoginUser.UserName.Trim());
            if (!string.IsNullOrEmpty(mix))
            {
                if (DataConvert.ToBoolean(mix))
                {
                    // Checking this radio raises robPrintCombine_CheckedChanged, which builds the
                    // receiver groups and puts the group count in the label.
                    robPrintCombine.Checked = true;
                }
                else
                {
                    robPrintSeparate.Checked = true;
                }
            }
            else
            {
                robPrintCombine.Checked = true;
            }
            #endregion

            #region 加载快递单模板设置
            InitalDeliveryAddress();
            string printer = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "Printer", "", LoginOnLine.CurLoginUser.UserName.Trim());
            // With no saved printer, the text box only shows whatever printer the report already
            // has; a saved name is applied to the report as well.
            if (string.IsNullOrEmpty(printer))
            {
                #region 初始化快递单打印机
                txtLogisticsPrinter.Text = string.IsNullOrEmpty(_logisticsReport.Printer.PrinterName) ? "" : _logisticsReport.Printer.PrinterName;
                #endregion
            }
            else
            {
                #region 初始化快递打印的打印机
                txtLogisticsPrinter.Text = printer;
                _logisticsReport.Printer.PrinterName = txtLogisticsPrinter.Text;
                #endregion
            }

            #region 用户配置的快递单偏移，如果没有配置，快递单偏移初始化为0
            // The offset boxes are hidden in the designer, but their values are still loaded here
            // and saved back as integers when the waybill prints.
            string leftOffset = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "LeftOffSet",
                "0", LoginOnLine.CurLoginUser.UserName.Trim());
            txtleftOffset.Text = string.IsNullOrEmpty(leftOffset) ? "0" : leftOffset;

            string upOffset = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "TopOffSet",
                "0", LoginOnLine.CurLoginUser.UserName.Trim());
            txtTopOffset.Text = string.IsNullOrEmpty(upOffset) ? "0" : upOffset;

            #endregion

            #region 加载用户打印设置
            // Only "horizontal" (any case) selects landscape; any other non-empty value selects
            // portrait, and an empty value falls back to landscape.
            string printType = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "Direction",
                "Horizontal", LoginOnLine.CurLoginUser.UserName.Trim());
            if (!string.IsNullOrEmpty(printType))
            {
                if (printType.ToLower() == "horizontal")
                {
                    robLogisticsTransverse.Checked = true;
                }
                else
                {
                    roblogisticsLongitudinal.Checked = true;
                }
            }
            else
            {
                robLogisticsTransverse.Checked = true;
            }
            #endregion

            // Preselects the first template whose ShipCompanyId equals the company id resolved
            // from the orders.
            InitialLogisticsTemplate();
            if (_logisticsCompanyId > 0)
            {
                // The items are LogisticsTemplateDTO objects because the combo's DataSource is a
                // List of them.
                foreach (LogisticsTemplateDTO temp in cobTmpList.Items)
                {
                    if (temp.ShipCompanyId == _logisticsCompanyId)
                    {
                        cobTmpList.SelectedItem = temp;
                        break;
                    }
                }
            }

            // Falls back to the first template when no company matched or nothing is selected.
            if (cobTmpList.Items.Count > 0 && cobTmpList.SelectedIndex < 0)
            {
                cobTmpList.SelectedIndex = 0;
            }


            #endregion

            #region 加载发货单模板设置

            // Delivery-note settings are kept under a separate application and section from the
            // waybill settings, keyed by the same user name.
            string sss = UserConfig.GetUserConfig("NetShopStock", "SaleCheckOut", "printer",
                    "", LoginOnLine.CurLoginUser.UserName.Trim());
            if (string.IsNullOrEmpty(sss))
            {
                #region 初始化发货单打印机
                txtDeliveryPrinter.Text = string.IsNullOrEmpty(_deliveryReport.Printer.PrinterName) ? "" : _deliveryReport.Printer.PrinterName;
                #endregion
            }
            else
            {
                #region 初始化发货单打印机
                txtDeliveryPrinter.Text = sss;
                _deliveryReport.Printer.PrinterName = txtDeliveryPrinter.Text;
                #endregion
            }


            #region 加载用户打印设置
            // The saved default is "Vertical", yet an empty stored value falls back to landscape
            // below.
            string direction = UserConfig.GetUserConfig("NetShopStock", "SaleCheckOut", "Direction",
                "Vertical", LoginOnLine.CurLoginUser.UserName.Trim());
            if (!string.IsNullOrEmpty(direction))
            {
                if (direction.ToLower() == "horizontal")
                {
                    robDeliverytTransverse.Checked = true;
                }
                else
                {
                    robDeliveryLongitudinal.Checked = true;
                }
            }
            else
            {
                robDeliverytTransverse.Checked = true;
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// 初始化物流模板
        /// </summary>
        private void InitialLogisticsTemplate()
        {
            // Remembers the current template id so that a rebind (for example after the manage
            // dialog) restores the same selection.
            int _curId = 0;
            if (null != _selectedLogisticsTemplateDTO)
            {
                _curId = _selectedLogisticsTemplateDTO.LogisticsId;
            }
            List<LogisticsTemplateDTO> list = _controller.GetShowLogisticsTemplate();
            // Selection changes reach _selectedLogisticsTemplateDTO only through
            // cobTmpList_SelectedIndexChanged.
            cobTmpList.DataSource = list;
            cobTmpList.DisplayMember = "logisticsCode";
            cobTmpList.ValueMember = "LogisticsId";
            if (cobTmpList.Items.Count > 0)
            {
                if (_curId > 0)
                {
                    // Selects by LogisticsId; the ValueMember must name that property for this to
                    // match.
                    cobTmpList.SelectedValue = _curId;
                }
                else
                {
                    cobTmpList.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 初始化发货地址
        /// </summary>
        private void InitalDeliveryAddress()
        {

            // The first order that yields an address wins. The first positive logisticsCompanyId
            // that maps to a positive company id also wins. Example: orders with company ids 0, 12
            // and 7 look up only 12 if it maps to a positive id; if it maps to 0, 7 is tried next.
            foreach (Entity item in _orderEntities)
            {
                if (null == _deliveryAddressDto)
                {
                    _deliveryAddressDto = _controller.GetDeliveryAddressDto(item.GetInt("deliveryaddressId"));
                }
                if (_logisticsCompanyId <= 0)
                {
                    int deliveryId = item.GetInt("logisticsCompanyId");
                    if (deliveryId > 0)
                    {
                        _logisticsCompanyId = _controller.GetLogisticsCompanyIdBy(deliveryId);
                    }
                }
            }
            // No order produced an address, so the shop's default sender address is used.
            if (null == _deliveryAddressDto)
            {
                _deliveryAddressDto = _controller.GetDefaultDeliveryAddressDto(_shopId);
            }
            ShowDeliveryAddress();
        }

        /// <summary>
        /// 显示发货地址
        /// </summary>
        private void ShowDeliveryAddress()
        {
            if (null != _deliveryAddressDto)
            {
                // Two display lines joined by CRLF for the multiline read-only box; with a null
                // address, the box keeps its previous text.
                tbBatchPost.Text = "姓名：" + _deliveryAddressDto.DeliveryName + "        所在地区：" + _deliveryAddressDto.Address
                    + "\r\n电话：" + _deliveryAddressDto.Telephone + "        手机：" + _deliveryAddressDto.Mobile +
                    "      邮编：" + _deliveryAddressDto.Zip + "\r\n详细地址：" + _deliveryAddressDto.StreetAddress;
            }
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            // The editor gets the current address id (0 when none), the shop id, and the system id
            // as a string.
            EditDeliveryAddressFrom deliveryAddressFrom = new EditDeliveryAddressFrom(
                null == _deliveryAddressDto ? 0 : _deliveryAddressDto.ID, _shopId, _sysId.ToString());
            if (deliveryAddressFrom.ShowDialog() == DialogResult.OK)
            {
                // The editor hands back its chosen address through Tag; a Tag that is not a
                // DeliveryAddressDTO sets the field to null, and the box keeps its old text.
                _deliveryAddressDto = deliveryAddressFrom.Tag as DeliveryAddressDTO;
                ShowDeliveryAddress();
            }
        }

        /// <summary>
        /// Runs both when merged mode is checked and when it is unchecked, and keeps both radio
        /// labels showing the count for the active mode.
        /// </summary>
        private void robPrintCombine_CheckedChanged(object sender, EventArgs e)
        {
            if (robPrintCombine.Checked)
            {
                // Groups are built once; later switches reuse the cached dictionary.
                if (null == _receiverInfo2Orders)
                {
                    _receiverInfo2Orders = new Dictionary<string, List<Entity>>();
                    foreach (Entity item in _orderEntities)
                    {
                        // Orders that match on buyer account, receiver name and street address
                        // share one merged waybill. Example: three orders where two match give 2
                        // groups, so the label reads 合并后打印 2 单.
                        string key = item.GetString("buyerAccount") + "&"
                            + item.GetString("receivername") + "&" + item.GetString("receiverStreetAddress");

                        if (_receiverInfo2Orders.ContainsKey(key))
                        {
                            _receiverInfo2Orders[key].Add(item);
                        }
                        else
                        {
                            List<Entity> _templist = new List<Entity>();
                            _templist.Add(item);
                            _receiverInfo2Orders.Add(key, _templist);
                        }
                    }
                }
                robPrintCombine.Text = "合并后打印 " + _receiverInfo2Orders.Count + " 单";
                robPrintSeparate.Text = "分开打印";
            }
            else
            {
                robPrintCombine.Text = "合并后打印";
                // Separate mode shows the raw order count, treating a null list as 0.
                robPrintSeparate.Text = "分开打印" + (null == _orderEntities ? 0 : _orderEntities.Count) + " 单";
            }
        }

        private void btnSetLogisticsPrinter_Click(object sender, EventArgs e)
        {
            // The chosen printer is applied to the report and the text box at once; cancelling the
            // dialog changes neither. It is persisted only when the waybill actually prints.
            System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _logisticsReport.Printer.PrinterName = dialog.PrinterSettings.PrinterName;
                txtLogisticsPrinter.Text = dialog.PrinterSettings.PrinterName;
            }
        }

        private void btnSetDeliveryPrinter_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _deliveryReport.Printer.PrinterName = dialog.PrinterSettings.PrinterName;
                txtDeliveryPrinter.Text = dialog.PrinterSettings.PrinterName;
            }
        }

        /// <summary>
        /// Checks run in order: a template is selected, its .grf file exists, a printer is set.
        /// Settings are saved only after all three pass.
        /// </summary>
        private void btnPrintLogistics_Click(object sender, EventArgs e)
        {
            if (null == _selectedLogisticsTemplateDTO)
            {
                MessageBox.Show("请选择快递单模板");
                return;
            }
            // The template file is looked up as Report\<LogisticsCode>.grf under the application
            // directory.
            string path = AppConfig.CurrentDomainDirectory + @"Report\\" + _selectedLogisticsTemplateDTO.LogisticsCode + ".grf";
            if (File.Exists(path))
            {
                _logisticsReport.LoadFromFile(path);
            }
            else
            {
                MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
                return;
            }

            if (string.IsNullOrEmpty(txtLogisticsPrinter.Text))
            {
                MessageBox.Show("请选择快递单打印机");
                return;
            }

            string print = "false";
            if (robPrintCombine.Checked)
            {
                print = "true";
            }
            UserConfig.SetUserConfig("NetShopClient", "LogisticsAndDeliveryPrint",
                "MergePrint", print, LoginOnLine.CurLoginUser.UserName.Trim());
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "Printer",
                txtLogisticsPrinter.Text, LoginOnLine.CurLoginUser.UserName.Trim());
            // Offsets are stored through DataConvert.ToInt, so the saved value is an integer
            // string whatever was typed.
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "LeftOffSet",
                DataConvert.ToInt(txtleftOffset.Text).ToString(), LoginOnLine.CurLoginUser.UserName.Trim());
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "TopOffSet",
                DataConvert.ToInt(txtTopOffset.Text).ToString(), LoginOnLine.CurLoginUser.UserName.Trim());
            string direction = "Vertical";
            if (robLogisticsTransverse.Checked)
            {
                direction = "Horizontal";
            }
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "Direction",
                direction, LoginOnLine.CurLoginUser.UserName.Trim());

            _logisticsReport.Printer.PrinterName = txtLogisticsPrinter.Text;
            if (robLogisticsTransverse.Checked)
            {
                _logisticsReport.Printer.PaperOrientation = GRPaperOrientation.grpoLandscape;
            }
            else
            {
                _logisticsReport.Printer.PaperOrientation = GRPaperOrientation.grpoPortrait;
            }
            _logisticsReport.Print(false);
            // Locks the merge mode, sender address and waybill settings so the delivery note and
            // SaveOrderInfo use the same values the waybill was printed with.
            grbPrintType.Enabled = false;
            btnChoose.Enabled = false;
            grpLigistics.Enabled = false;
            btnPrintLogistics.Enabled = false;
            btnPrintDelivery.Enabled = true; 
        }

        private void btnPrintDelivery_Click(object sender, EventArgs e)
        {
            string path;
            // A system id of 5 selects the alternative delivery template; every other id uses the
            // standard one.
            if(_sysId == 5)
            {
                path = AppConfig.CurrentDomainDirectory + @"Report\\" + "亚马逊发货单.grf";
            }
            else
            {
                path = AppConfig.CurrentDomainDirectory + @"Report\\" + "发货单.grf";
            }
            
            if (File.Exists(path))
            {
                _deliveryReport.LoadFromFile(path);
            }
            else
            {
                MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
                return;
            }

            if (string.IsNullOrEmpty(txtDeliveryPrinter.Text))
            {
                MessageBox.Show("请选择发货单打印机");
                return;
            }

            // Writes the sender address, logistics company and printed flags to every order before
            // the delivery report prints.
            SaveOrderInfo();//保存所有订单的发货地址和物流公司
            UserConfig.SetUserConfig("NetShopStock", "SaleCheckOut", "printer",
                txtDeliveryPrinter.Text, LoginOnLine.CurLoginUser.UserName.Trim());
            string direction = "Vertical";
            if (robDeliverytTransverse.Checked)
            {
                direction = "Horizontal";
            }
            UserConfig.SetUserConfig("NetShopStock", "SaleCheckOut", "Direction",
                direction, LoginOnLine.CurLoginUser.UserName.Trim());

            _deliveryReport.Printer.PrinterName = txtDeliveryPrinter.Text;
            if (robDeliverytTransverse.Checked)
            {
                _deliveryReport.Printer.PaperOrientation = GRPaperOrientation.grpoLandscape;
            }
            else
            {
                _deliveryReport.Printer.PaperOrientation = GRPaperOrientation.grpoPortrait;
            }
            _deliveryReport.Print(false);
            btnPrintDelivery.Enabled = false;
            grpDelivery.Enabled = false;//发货单的打印状态

            //打印销售出库
            Dictionary<string, List<Entity>> mySaleCheckCodeCollection = new Dictionary<string, List<Entity>>();
            // Groups orders by kcSaleCheckCode so that each check code gets one entry. Example:
            // codes A, A, B give {A: 2 orders, B: 1 order}.
            string myCode;
            List<Entity> _MyOrderlist;
            foreach (Entity _OrderItem in _orderEntities)
            {
                myCode = _OrderItem.GetString("kcSaleCheckCode");
                if (mySaleCheckCodeCollection.ContainsKey(myCode))
                {
                    mySaleCheckCodeCollection[myCode].Add(_OrderItem);
                }
                else
                {
                    _MyOrderlist = new List<Entity>();
                    _MyOrderlist.Add(_OrderItem);
                    mySaleCheckCodeCollection.Add(myCode, _MyOrderlist);
                }
            }
            SaleCheckController _SaleCheckController = new SaleCheckController();
            // Sale records are created after the delivery report has been sent to print.
            _SaleCheckController.CreateSaleInfo(mySaleCheckCodeCollection);
            // Enabling Close marks the job complete; FormClosing uses this flag to skip its
            // prompts.
            btnClose.Enabled = true;

            // Logs the delivery-note print as a user operation with no extra detail.
            OperateRecordOpt.AddOperateRecord(0,
                OperateRecordOpt.UserOperateEnum.订单_发货单打印, string.Empty);
        }

        //保存发货地址和物流公司到订单
        private void SaveOrderInfo()
        {
            // Each order gets the sender address id and text, the mapped logistics company, both
            // printed flags and the current time. It is then saved with its own UpdateByKey call.
            // The address text reads "Address StreetAddress，Zip，Name，Telephone，Mobile".
            Entity _logisticsCompany;
            foreach (Entity item in _orderEntities)
            {
                if (null != _deliveryAddressDto)
                {
                    item["deliveryaddressid"] = _deliveryAddressDto.ID;
                    item["deliveryaddress"] = _deliveryAddressDto.Address + " " +
                        _deliveryAddressDto.StreetAddress + "，" + _deliveryAddressDto.Zip + "，"
                        + _deliveryAddressDto.DeliveryName + "，" + _deliveryAddressDto.Telephone +
                        "，" + _deliveryAddressDto.Mobile + "";
                }

                if (null != _selectedLogisticsTemplateDTO)
                {
                    // Maps the template's ShipCompanyId to this system's company record; the
                    // arguments are the same for every order, so each order gets the same company.
                    _logisticsCompany = _controller.GetSysLogisticsCompanyBy(_selectedLogisticsTemplateDTO.ShipCompanyId, _sysId);
                    if (null != _logisticsCompany)
                    {
                        item["logisticsCompanyId"] = _logisticsCompany["id"];
                        item["logisticsCompany"] = _logisticsCompany["name"];
                    }
                }
                item["isDeliveryPrinted"] = true;
                item["isPrinted"] = true;
                item["modifytime"] = DateTime.Now;
                item.UpdateByKey();
            }
        }

        /// <summary>
        /// Opens the template manager with the current template's display text, then rebinds the
        /// list, keeping the selection by id.
        /// </summary>
        private void btnManageLogisticsTemplate_Click(object sender, EventArgs e)
        {
            LogisticsTemplateForm2 form = new LogisticsTemplateForm2(cobTmpList.Text);
            form.ShowDialog();
            InitialLogisticsTemplate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// While Close is still disabled, a prompt names the first unfinished step (waybill, then
        /// delivery note); OK cancels the close and Cancel lets the form close.
        /// </summary>
        private void DeliveryAndLogisticsPrintForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!btnClose.Enabled)
            {
                if (btnPrintLogistics.Enabled)
                {
                    if (MessageBox.Show("快递单尚未打印，请先打印快递单", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        e.Cancel = true;
                    }
                }
                else if (btnPrintDelivery.Enabled)
                {
                    if (MessageBox.Show("发货单尚未打印，请先打发货单", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// The as-cast yields null when nothing is selected, which print and preview then treat as
        /// no template.
        /// </summary>
        private void cobTmpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selectedLogisticsTemplateDTO = cobTmpList.SelectedItem as LogisticsTemplateDTO;
        }


        /// <summary>
        /// Runs the same template, file and printer checks as printing, but saves no settings and
        /// leaves the lock state unchanged.
        /// </summary>
        private void btnLogisticsPre_Click(object sender, EventArgs e)
        {
            if (null == _selectedLogisticsTemplateDTO)
            {
                MessageBox.Show("请选择快递单模板");
                return;
            }
            string path = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + @"Report\\" + _selectedLogisticsTemplateDTO.LogisticsCode + ".grf";
            if (File.Exists(path))
            {
                _logisticsReport.LoadFromFile(path);
            }
            else
            {
                MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
                return;
            }

            if (string.IsNullOrEmpty(txtLogisticsPrinter.Text))
            {
                MessageBox.Show("请选择快递单打印机");
                return;
            }

            _logisticsReport.Printer.PrinterName = txtLogisticsPrinter.Text;
            if (robLogisticsTransverse.Checked)
            {
                _logisticsReport.Printer.PaperOrientation = GRPaperOrientation.grpoLandscape;
            }
            else
            {
                _logisticsReport.Printer.PaperOrientation = GRPaperOrientation.grpoPortrait;
            }
            // The viewer is modal and shows the report with the printer and orientation just
            // applied.
            ReportPrintViewer viewer = new ReportPrintViewer();
            viewer.AttachReport(_logisticsReport);
            viewer.ShowDialog();
           
        }

        /// <summary>
        /// Uses the same system-id template choice as printing, but does not save orders, create
        /// sale records or change button states.
        /// </summary>
        private void btnDeliveryPre_Click(object sender, EventArgs e)
        {
            string path;
            if(_sysId == 5)
            {
                path = AppConfig.CurrentDomainDirectory + @"Report\\" + "亚马逊发货单.grf";
            }
            else
            {
                path = AppConfig.CurrentDomainDirectory + @"Report\\" + "发货单.grf";
            }
            if (File.Exists(path))
            {
                _deliveryReport.LoadFromFile(path);
            }
            else
            {
                MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
                return;
            }

            if (string.IsNullOrEmpty(txtDeliveryPrinter.Text))
            {
                MessageBox.Show("请选择发货单打印机");
                return;
            }

            _deliveryReport.Printer.PrinterName = txtDeliveryPrinter.Text;
            if (robDeliverytTransverse.Checked)
            {
                _deliveryReport.Printer.PaperOrientation = GRPaperOrientation.grpoLandscape;
            }
            else
            {
                _deliveryReport.Printer.PaperOrientation = GRPaperOrientation.grpoPortrait;
            }
            ReportPrintViewer viewer = new ReportPrintViewer();
            viewer.AttachReport(_deliveryReport);
            viewer.ShowDialog();
        }
    }
}
