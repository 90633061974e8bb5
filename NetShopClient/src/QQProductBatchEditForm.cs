/*
 * Hosts one batch-edit control for a set of product records: the constructor picks an
 * IBatchEditUCL implementation by edit type and adds it to palBatchEdit, and the Preview, Reset
 * and Save buttons forward to that control. Save asks for confirmation, takes the edited records
 * the control returns and merges them into the form's Tag, so Tag holds the records from every
 * save made while the form is open. Whether a save also closes the form with OK depends on the
 * edit type and the isEditAttribute flag the control reports. Cancel returns OK instead of Cancel
 * once a save has put records into Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class QQProductBatchEditForm : BaseForm
    {

        #region 内部变量
        /// <summary>
        /// Assigned only in InitializeControls and used by the Preview, Reset and Save handlers; it
        /// stays null for BatchEdit_NULL and for any type the switch does not list.
        /// </summary>
        private IBatchEditUCL batchEditUCL = null;//批量修改内容界面

        /// <summary>
        /// Save uses this to choose which isEditAttribute value closes the form.
        /// </summary>
        private QQBatchEditTypeEnum typeName;//批量修改类型

        //默认参数
        private IList<EntityCustom> lstEditInfo;//默认批量修改信息
        private SysInfoEnum sysInfo;//默认系统信息，腾讯的还是拍拍的
        private int shopId;

        #endregion

        #region 构造函数
        public QQProductBatchEditForm(IList<EntityCustom> lstBatchEditInfo, SysInfoEnum sysInfo, int shopId, QQBatchEditTypeEnum batchEditType)
        {
            // InitializeComponent must run before InitializeControls, because that method adds the
            // edit control to palBatchEdit, which is created here.
            InitializeComponent();

            this.Icon = LoginOnLine.GetIcon();
            this.shopId = shopId;
            //初始化内容修改界面
            this.InitializeControls(lstBatchEditInfo,sysInfo, shopId, batchEditType);
            typeName = batchEditType;
            // Only the sale-property editor loses Preview; every other type keeps it enabled.
            if (typeName == QQBatchEditTypeEnum.BatchEdit_SaleProperty)
            {
                btnPreview.Enabled = false;//QQ拍拍智能版，修改销售属性时，预览功能失效
            }
           
        }
        #endregion

        /// <summary>
        /// 初始化控件，准备要修改的UCL加入主窗体
        /// </summary>
        private void InitializeControls(IList<EntityCustom> lstBatchEditInfo, SysInfoEnum sysInfo, int shopId, QQBatchEditTypeEnum batchEditType)
        {
            // Sets the window title and picks the control: product name, market price, purchase
            // limit, merchant code and custom class share QQBatchEditCommonUCL; the five stock
            // fields share QQBatchEditStockCommonUCL; description and sale property each get their
            // own control, and the description control is not given shopId.
            switch (batchEditType)
            {
                case QQBatchEditTypeEnum.BatchEdit_ProductName://批量修改商品名称

                    this.Text = "批量修改商品名称";
                      batchEditUCL = new QQBatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                    break;
                case QQBatchEditTypeEnum.BatchEdit_ProductPrice://批量修改商品市场价格

                    this.Text = "批量修改商品市场价格";
                      batchEditUCL = new QQBatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                    break;
                case QQBatchEditTypeEnum.BatchEdit_UserLimitNum://批量修改商品限购数量

                    this.Text = "批量修改商品限购数量";
                      batchEditUCL = new QQBatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                    break;
                case QQBatchEditTypeEnum.BatchEdit_OutID://批量修改商家编码

                    this.Text = "批量修改商家编码";
                      batchEditUCL = new QQBatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                    break;



                case QQBatchEditTypeEnum.BatchEdit_ProductDefinedClass://批量修改商品自定义分类

                    this.Text = "批量修改商品自定义分类";
                      batchEditUCL = new QQBatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                    break;
                 
                case QQBatchEditTypeEnum.BatchEdit_StockOutId://批量修改库存编码

                    this.Text = "批量修改库存编码";
                    batchEditUCL = new QQBatchEditStockCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                    break;
                    
                case  QQBatchEditTypeEnum.BatchEdit_Stock_FahuoTime://批量修改库存发货时间

                    this.Text = "批量修改库存发货时间";
                    batchEditUCL = new QQBatchEditStockCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                    break;
                case QQBatchEditTypeEnum.BatchEdit_Stock_Num://批量修改库存数量

                    this.Text = "批量修改库存数量";
                    batchEditUCL = new QQBatchEditStockCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                    break;

                case QQBatchEditTypeEnum.BatchEdit_Stock_Price://批量修改库存价格

                    this.Text = "批量修改库存价格";
                    batchEditUCL = new QQBatchEditStockCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                    break;

                case QQBatchEditTypeEnum.BatchEdit_Stock_SoldOut://批量修改库存状态

                    this.Text = "批量修改库存状态";
                    batchEditUCL = new QQBatchEditStockCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                    break;



                case QQBatchEditTypeEnum.BatchEdit_Description://批量修改商品描述

                    this.Text = "批量修改商品描述";
                   batchEditUCL = new QQEditDescriptionUCL(lstBatchEditInfo, sysInfo, batchEditType);
                    break;
                case QQBatchEditTypeEnum.BatchEdit_SaleProperty://批量修改商品属性
                    {
                        this.Text = "批量修改商品属性";
                        batchEditUCL = new QQEditProductPropertyUCL(lstBatchEditInfo, sysInfo, shopId);
                    }
                    break;
                // For BatchEdit_NULL and unlisted values the title stays as set in the designer.
                case QQBatchEditTypeEnum.BatchEdit_NULL://没有修改类型为非法参数

                    break;
                default:

                    break;
              
            }

            // The as cast gives null when the implementation is not a UserControl.
            palBatchEdit.Controls.Add(batchEditUCL as UserControl);
        }
        #region 控件事件
        private void btnPreview_Click(object sender, EventArgs e)
        {
            batchEditUCL.Preview();
        }

        private void btnReSet_Click(object sender, EventArgs e)
        {
            batchEditUCL.Reset();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
               

                // Button2 is the default, so pressing Enter answers Cancel rather than starting
                // the batch change.
                DialogResult result = MessageBox.Show("您确定要按照当前设定进行批量修改吗？"
               , @"批量修改提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (!result.Equals(System.Windows.Forms.DialogResult.OK))
                {
                    return;
                }
                // Save's out parameters overwrite these, so the instances created here are
                // discarded.
                IList<EntityCustom> lstNewEditInfo = new List<EntityCustom>();
                List<int> lstFailInfo = new List<int>();
                bool isEditAttribute;//用于判断修改的是属性还是SKU信息
                // The two branches below merge results the same way and differ only in which
                // isEditAttribute value closes the form.
                batchEditUCL.Save(out lstNewEditInfo, out lstFailInfo, out isEditAttribute);
                if (typeName == QQBatchEditTypeEnum.BatchEdit_SaleProperty)
                {
                   
                    // New records go first and earlier ones are appended: two saves returning 3
                    // and then 2 records leave Tag holding 5, with the 2 latest at the front.
                    if (lstNewEditInfo != null)
                    {
                        if (this.Tag != null)
                        {
                            IList<EntityCustom> lstNewEditInfoToShow = this.Tag as IList<EntityCustom>;
                            foreach (EntityCustom entityCustom in lstNewEditInfoToShow)
                            {
                                lstNewEditInfo.Add(entityCustom);
                            }
                        }
                        this.Tag = lstNewEditInfo;
                    }
                    // For sale-property edits the form closes with OK only when an attribute was
                    // edited; otherwise it stays open for further saves.
                    if (isEditAttribute)
                    {
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                else
                {
                    if (lstNewEditInfo != null)
                    {
                        if (this.Tag != null)
                        {
                            IList<EntityCustom> lstNewEditInfoToShow = this.Tag as IList<EntityCustom>;
                            foreach (EntityCustom entityCustom in lstNewEditInfoToShow)
                            {
                                lstNewEditInfo.Add(entityCustom);
                            }
                        }
                        this.Tag = lstNewEditInfo;
                    }
                    // Every other edit type closes with OK when isEditAttribute is false and stays
                    // open when it is true.
                    if (!isEditAttribute)
                    {
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {

                // The exception is logged and its message shown; this handler does not close the
                // form itself.
                ExceptionLog.WriteLog(ex, "保存批量修改结果时出现异常");
                MessageBox.Show(ex.Message);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A non-null Tag means a save already merged records, so OK here replaces the Cancel
            // result the designer gives this button.
            if (this.Tag != null)
            {

                DialogResult = DialogResult.OK;
            }
            this.Close();
        }
        #endregion

        /// <summary>
        /// Once disposed on close, this form instance cannot be shown again.
        /// </summary>
        private void ProductBatchEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }

    }
}
