/*
 * Hosts a single batch-edit editor chosen by platform and edit type inside palBatchEdit, and
 * passes the Preview, Reset and Save buttons through to it via IBatchEditUCL. The constructor
 * builds the designer controls, then picks the editor and window title, then records the edit type
 * that the button handlers branch on. Save asks for confirmation except for Price, lets the editor
 * do the work, and gathers each save's result list into Tag so that repeated saves add up. Whether
 * a save closes the form with OK depends on the editor's isFinished flag, read one way for
 * ShopProperty and the other way for all other types. Cancel still returns OK when Tag holds
 * results, so the caller can collect them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NetShop.OperateUtil;
using DataUtil;
using NetShop.Controls;
using Renrafen.CommonUtil;
using System.Web;
using NetShopEngine;
using System.Security.Cryptography;
using System.Xml.XPath;

namespace NetShop.Client
{
    /// <summary>
    /// 商品的批量编辑窗口
    /// </summary>
    public partial class ProductBatchEditForm : BaseForm  //Form
    {
        #region 定义变量
        /// <summary>
        /// 批量编辑分类的内部接口
        /// </summary>
        private IBatchEditUCL batchEditUCL;

        /// <summary>
        /// 批量编辑类型
        /// </summary>
        private BatchEditTypeEnum typeName;

        private System.Collections.Generic.IList<DataUtil.EntityCustom> lstEditInfo;

        private SysInfoEnum sysInfo;

        private int shopId;
        #endregion

        #region 初始化
        /// <summary>
        /// 批量编辑分类的构造函数
        /// </summary>
        /// <param name="lstBatchEditInfo">要批量编辑的商品列表</param>
        /// <param name="sysInfo">系统类型</param>
        /// <param name="shopId">店铺ID</param>
        /// <param name="batchEditType">批量编辑的种类</param>
        public ProductBatchEditForm(IList<EntityCustom> lstBatchEditInfo, SysInfoEnum sysInfo, int shopId, BatchEditTypeEnum batchEditType)
        {
            // This must run first because it creates palBatchEdit, which InitializeControls adds
            // the editor to, and it sets the default title "批量修改", which would otherwise overwrite
            // the title InitializeControls chooses.
            InitializeComponent();

            this.Icon = LoginOnLine.GetIcon();
            // InitializeControls works from its parameters rather than from the fields, so
            // typeName can be set after it.
            InitializeControls(lstBatchEditInfo, sysInfo, shopId, batchEditType);
            this.typeName = batchEditType;
            // The property editor is given no preview, so its Preview button is disabled and
            // btnPreview_Click is never reached for this type.
            if (this.typeName == BatchEditTypeEnum.ShopProperty)
            {
                btnPreview.Enabled = false;
            }
        }
        /// <summary>
        /// 初始化控件数据
        /// </summary>
        /// <param name="lstBatchEditInfo">要批量编辑的商品列表</param>
        /// <param name="sysInfo">系统类型</param>
        /// <param name="shopId">店铺ID</param>
        /// <param name="batchEditType">批量编辑的种类</param>
        private void InitializeControls(IList<EntityCustom> lstBatchEditInfo, SysInfoEnum sysInfo, int shopId, BatchEditTypeEnum batchEditType)
        {
            // Amazon gets its own set of editors and titles. A type missing from the switch for
            // the current platform gets no editor and keeps the designer title.
            if (sysInfo == SysInfoEnum.Amazon)
            {
                // Each of the types listed before the first break is named explicitly, but it ends
                // the same way as a type that is not listed at all: batchEditUCL stays unassigned.
                switch (batchEditType)
                {
                    case BatchEditTypeEnum.Location:
                    case BatchEditTypeEnum.ExpDelivery:
                    case BatchEditTypeEnum.EMSDelivery:
                    case BatchEditTypeEnum.MailDelivery:
                    case BatchEditTypeEnum.FreightPayer:
                    case BatchEditTypeEnum.ValidPeriod:
                    case BatchEditTypeEnum.AutoRepost:
                    case BatchEditTypeEnum.AfterSaleService:
                    case BatchEditTypeEnum.BrandAndModel:
                    case BatchEditTypeEnum.ProductType:
                        break;
                    case BatchEditTypeEnum.Name:
                        this.Text = "批量修改商品名称";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);                        
                        break;
                    // Promotion, Maker, SellerSku, Origin, SellerCids and PromoteDate appear only
                    // in this Amazon branch. The other platforms have no case for them.
                    case BatchEditTypeEnum.Price:
                        this.Text = "批量修改商品价格";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.Promotion:
                        this.Text = "批量修改商品特价";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.Quantity:
                        this.Text = "批量修改商品数量";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.Category:
                        this.Text = "批量修改商品类目";
                        // Amazon category edits drop rows whose parentid is above 0. Removal is
                        // done on the caller's own list, so the caller sees it shrink. The i--
                        // keeps the row that shifts into slot i from being skipped. For example,
                        // after removing index 2, the old index 3 becomes index 2 and must be
                        // checked next.
                        for (int i = 0; i < lstBatchEditInfo.Count; i++)
                        {
                            if (lstBatchEditInfo[i].GetInt("parentid") > 0)
                            {
                                // Remove takes the entity itself, not its index. Because the list
                                // is the one the caller passed in, the editor and the caller both
                                // see the filtered rows.
                                lstBatchEditInfo.Remove(lstBatchEditInfo[i]);
                                i--;
                            }
                        }
                        // The editor is built after the filter, so it only receives rows whose
                        // parentid is 0 or lower.
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.ShopProperty:
                        this.Text = "批量修改商品属性";
                        // The property editor's constructor takes no edit type, unlike
                        // BatchEditCommonUCL.
                        batchEditUCL = new EditProductPropertyUCL(lstBatchEditInfo, sysInfo, shopId);
                        break;
                    case BatchEditTypeEnum.ShopStyle://批量改商品配送方式
                        this.Text = "批量修改商品配送方式";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.Description:
                        this.Text = "批量修改商品描述";
                        // Same child-row filter as for Category. Only these two Amazon types apply
                        // it, and every other type keeps child rows.
                        for (int i = 0; i < lstBatchEditInfo.Count; i++)
                        {
                            if (lstBatchEditInfo[i].GetInt("parentid") > 0)
                            {
                                lstBatchEditInfo.Remove(lstBatchEditInfo[i]);
                                i--;
                            }
                        }
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.Maker:
                        this.Text = "批量修改商品制造商";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.SellerSku:
                        this.Text = "批量修改卖家SKU";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.StuffStatus:
                        this.Text = "批量修改商品新旧程度";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.Origin:
                        this.Text = "批量修改商品原产地";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.SellerCids:
                        this.Text = "批量修改商品推荐分类";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.PromoteDate:
                        this.Text = "批量修改商品特价及特价日期";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                }
            }
            else
            {
                // This branch covers every platform other than Amazon. It adds OuterId, PostDate,
                // ShopCategory, ListingType, VirtualDelivery, Refund, InventoryCount and
                // StuffStatusForH5, and it applies no parentid filter.
                switch (batchEditType)
                {
                    case BatchEditTypeEnum.Name:
                        this.Text = "批量修改商品名称";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);                        
                        break;
                    case BatchEditTypeEnum.Price:
                        this.Text = "批量修改商品价格";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.Quantity:
                        this.Text = "批量修改商品数量";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.OuterId:
                        this.Text = "批量修改商家编码";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.Category:
                        this.Text = "批量修改商品类目";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.PostDate:
                        this.Text = "批量修改商品上架时间";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.ShopCategory://批量改自定义分类
                        this.Text = "批量修改商品自定义分类";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.ValidPeriod:
                        this.Text = "批量修改商品有效期";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.Location:
                        this.Text = "批量修改商品所在地";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.StuffStatus:
                        this.Text = "批量修改商品新旧程度";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);                        
                        break;
                    case BatchEditTypeEnum.ListingType:
                        this.Text = "批量修改商品出售方式";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.EMSDelivery:
                        this.Text = "批量修改商品EMS邮费";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.ExpDelivery:
                        this.Text = "批量修改商品快递邮费";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.MailDelivery:
                        this.Text = "批量修改商品平邮邮费";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.VirtualDelivery:
                        this.Text = "批量修改商品加价程度";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.Description:
                        this.Text = "批量修改商品描述";
                        // Outside Amazon, descriptions use EditDescription, which takes no shopId.
                        // Amazon uses the common editor instead.
                        batchEditUCL = new EditDescription(lstBatchEditInfo, sysInfo, batchEditType);
                        break;
                    case BatchEditTypeEnum.ShopProperty:
                        this.Text = "批量修改商品属性";
                        batchEditUCL = new EditProductPropertyUCL(lstBatchEditInfo, sysInfo, shopId);
                        break;
                    case BatchEditTypeEnum.FreightPayer://批量修改运费承担
                        this.Text = "批量修改运费承担";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.Refund:
                        this.Text = "批量修改商品返点比例";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.AfterSaleService:
                        this.Text = "批量修改售后说明";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;                        
                    case BatchEditTypeEnum.InventoryCount:
                        this.Text = "批量修改库存计数";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                    case BatchEditTypeEnum.StuffStatusForH5:
                        this.Text = "批量修改食品相关";
                        batchEditUCL = new BatchEditCommonUCL(lstBatchEditInfo, sysInfo, shopId, batchEditType);
                        break;
                }
            }
            // The as cast produces null if the chosen editor is not a UserControl. Once added, the
            // editor is a child of the panel and is disposed along with the form.
            palBatchEdit.Controls.Add(batchEditUCL as UserControl);
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 预览(列出要修改的内容)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Only the editor decides what a preview shows. The form adds nothing to it.
            batchEditUCL.Preview();
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReSet_Click(object sender, EventArgs e)
        {
            // Reset is handled entirely by the editor. Results already stored in Tag stay in
            // place.
            batchEditUCL.Reset();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Price edits skip the confirmation. Every other type asks first, and Button2
                // (Cancel) is the default, so pressing Enter backs out without saving.
                if (this.typeName != BatchEditTypeEnum.Price)
                {
                    DialogResult result = MessageBox.Show("您确定要按照当前设定进行批量修改吗？", "批量修改提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (!result.Equals(DialogResult.OK))
                    {
                        return;
                    }
                }
                //批量操作 需要连接网络
                IList<EntityCustom> lstPrdResult = new List<EntityCustom>();
                List<int> lstPrdIds = new List<int>();
                bool isFinished;
                //条用公共方法保存 得到产品的提交结果列表
                batchEditUCL.Save(out lstPrdResult, out lstPrdIds, out isFinished);
                // The two branches merge results the same way. They differ only in that
                // ShopProperty closes when isFinished is true, while every other type closes when
                // it is false.
                if (this.typeName == BatchEditTypeEnum.ShopProperty)
                {
                    if (lstPrdResult != null)
                    {
                        if (Tag != null)
                        {
                            // Results from earlier saves are added after the new ones. For
                            // example, a first save of [A,B] leaves Tag = [A,B], and a second save
                            // of [C] makes Tag = [C,A,B].
                            IList<EntityCustom> lstOldResult = Tag as IList<EntityCustom>;
                            foreach (EntityCustom entCustom in lstOldResult)
                            {
                                lstPrdResult.Add(entCustom);
                            }
                        }
                        // Tag is only replaced when the editor returned a list. A null result
                        // leaves earlier results untouched.
                        Tag = lstPrdResult;
                    }
                    if (isFinished)
                    {
                        // Setting DialogResult to OK before closing makes the caller's dialog call
                        // return OK, which tells it to read the accumulated results from Tag.
                        this.DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    if (lstPrdResult != null)
                    {
                        if (Tag != null)
                        {
                            // This is the same accumulation as in the ShopProperty branch: the new
                            // results first, then whatever earlier saves left in Tag.
                            IList<EntityCustom> lstOldResult = Tag as IList<EntityCustom>;
                            foreach (EntityCustom entCustom in lstOldResult)
                            {
                                lstPrdResult.Add(entCustom);
                            }
                        }
                        Tag = lstPrdResult;
                    }
                    // For types other than ShopProperty, the form stays open when isFinished is
                    // true and closes with OK when it is false.
                    if (!isFinished)
                    {
                        this.DialogResult = DialogResult.OK;
                        Close();
                    }
                }  
            }
            catch (Exception err)
            {
                // A failure is logged and its message shown. The form stays open and Tag keeps the
                // results from earlier successful saves.
                ExceptionLog.WriteLog(err, "保存批量修改结果时出现异常");
                MessageBox.Show(err.Message);
            }

        }

        #region 私有方法(验证)
        /// <summary>
        /// Checks a product against its shipping template and returns an empty string when it
        /// passes or when no template row is found, otherwise an error message. Valuation 0 needs
        /// nothing, 1 needs a positive weight and 3 needs a positive volume. Any other valuation
        /// also returns an empty string.
        /// </summary>
        public string CheckShipTemplate(Entity entPrd)
        {
            string shipTplId = entPrd.GetString("shipTplId");
            // Single quotes in the template id are doubled before it goes into the where clause,
            // and a null id becomes an empty string, so the lookup finds nothing and the method
            // returns an empty string.
            Entity entShip = new Entity("sys_shopship").GetFirstByWhere("id = '" + (shipTplId ?? string.Empty).Replace("'", "''") + "'");

            if (entShip != null)
            {
                int valuation = entShip.GetInt("valuation");
                string prdWeight = entPrd.GetString("weight");
                string prdSize = entPrd.GetString("size");
                decimal length = 0;
                if (!string.IsNullOrEmpty(prdSize))
                {
                    // Size is read as text followed by a number after the first colon. For
                    // example, "bulk:2.5" gives 2.5. With no colon, IndexOf returns -1, so the +1
                    // makes Substring start at 0 and the whole string is converted.
                    length = DataConvert.ToDecimal(prdSize.Substring(prdSize.IndexOf(":") + 1));
                }
                if (valuation == 0)//按件数收费 (除了校验上述的基本信息  不会要求重量和体积)
                {
                    return "";
                }
                else if (valuation == 1)//按重量收费
                {
                    // Weight fails when it is empty, the literal "0", or converts to zero or less.
                    // For example, "0.0" gets past the "0" comparison but is still caught by the
                    // conversion.
                    if (string.IsNullOrEmpty(prdWeight) || "0".Equals(prdWeight) || DataConvert.ToDecimal(prdWeight) <= 0)
                    {
                        return "运费模板按照重量收费，重量必须填写且大于0";
                    }
                }
                else if (valuation == 3)
                {
                    // Both "bulk:0" and an empty "bulk:" are rejected outright before the parsed
                    // length is compared with zero.
                    if (string.IsNullOrEmpty(prdSize) || "bulk:0".Equals(prdSize) || "bulk:".Equals(prdSize) || length <= 0)
                    {
                        return "运费模板按照体积收费，体积必须填写且大于0";
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clicking this button first applies its designer DialogResult of Cancel. This handler
            // then changes it to OK when a save has stored results in Tag, so those results are
            // not lost. Escape reaches this handler too, because btnCancel is the form's
            // CancelButton.
            if (Tag != null)
            {
                this.DialogResult = DialogResult.OK;
            }
            Close();
        }


        #endregion

        /// <summary>
        /// 窗口关闭之后的事件
        /// </summary>
        private void ProductBatchEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form disposes itself, together with the hosted editor, as soon as it closes, so
            // an instance cannot be shown again.
            Dispose();
        }
        #endregion
    }
}
