/*
 * Dialog for creating or editing a delivery template. The caller passes a DeliveryTemplateDTO. On
 * Load, the form sets the title and which controls are editable from that DTO's TmpId and
 * IsSystemTmp, then Initialize fills the name and binds the base-template combo to the
 * controller's system template list. Save validates the inputs and writes them back into the same
 * DTO object. It then persists the DTO through DeliveryTmpController and sets DialogResult, which
 * closes the modal dialog.
 */
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.OperateUtil;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.OrderCommon
{
    public partial class AddDelivertyTmpForm : Form
    {
        /// <summary>
        /// Template being created or edited. It comes from the caller and btnOk_Click changes it in
        /// place, so the caller sees the saved values through its own reference.
        /// </summary>
        DeliveryTemplateDTO deliveryTemplateDTO;
        DeliveryTmpController deliveryTmpController;

        /// <summary>
        /// dto must not be null, because Load, Initialize and btnOk_Click all read it. A TmpId of
        /// zero or less marks a new template, and any positive TmpId marks an existing one.
        /// </summary>
        public AddDelivertyTmpForm(DeliveryTemplateDTO dto)
        {
            InitializeComponent();
            this.Icon =NetShop.OperateUtil.LoginOnLine.GetIcon();
            deliveryTmpController = new DeliveryTmpController();
            deliveryTemplateDTO = dto;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtTmpName.Text))
            {
                MessageBox.Show("请填写模板名称");
                return;
            }
            // SelectedIndex is -1 when nothing is chosen, so the check rejects an empty combo
            // selection.
            if (this.cobBaseTmp.SelectedIndex <= -1)
            {
                MessageBox.Show("请选择基础模板");
                return;
            }
            string baseTmpName= this.cobBaseTmp.Text;
            deliveryTemplateDTO.TmpName = txtTmpName.Text;
            // With the combo bound to the template list, SelectedValue is the chosen entry's TmpId
            // (ValueMember), converted to int here.
            deliveryTemplateDTO.BaseTmpId = DataConvert.ToInt( this.cobBaseTmp.SelectedValue);
            deliveryTemplateDTO.BaseTmpName= baseTmpName;
            // Only new templates get these defaults: not a system template, shown, and Del set to
            // 0. Existing templates keep their stored flags.
            if (deliveryTemplateDTO.TmpId <= 0) {
                deliveryTemplateDTO.IsSystemTmp = false;
                deliveryTemplateDTO.Show = true;
                deliveryTemplateDTO.Del = 0;
            }
            deliveryTmpController.OnSave(deliveryTemplateDTO);
            // Setting DialogResult on a modal form closes it. Because this comes after OnSave, an
            // exception thrown by the save never reaches this line.
            this.DialogResult = DialogResult.OK;
        }

        private void AddDelivertyTmpForm_Load(object sender, EventArgs e)
        {
            this.cobBaseTmp.Enabled = true;
            if (deliveryTemplateDTO.TmpId > 0)
            {
                this.Text = "修改发货单模板";
                // Once a template exists its base template is fixed, so the combo is disabled.
                this.cobBaseTmp.Enabled = false;
            }
            else {
                this.Text = "增加发货单模板";
            }
            // System templates keep their name, so the name box becomes read-only for them.
            if (deliveryTemplateDTO.IsSystemTmp)
            {
                this.txtTmpName.ReadOnly = true;
            }
            else {
                this.txtTmpName.ReadOnly = false;
            }
            Initialize();
        }

        private void Initialize() {
            this.txtTmpName.Text = deliveryTemplateDTO.TmpName;
            List<DeliveryTemplateDTO> tmpList = deliveryTmpController.GetSystemTmpList(true);
            if (tmpList != null)
            {
                cobBaseTmp.DisplayMember = "TmpName";
                cobBaseTmp.ValueMember = "TmpId";
                cobBaseTmp.DataSource = tmpList;
                // A BaseTmpId of 0 means no base template is stored yet, so the first list entry
                // is preselected. Otherwise the stored id is looked up as a string value.
                if (deliveryTemplateDTO.BaseTmpId != 0)
                {
                    AppUtil.SelectCobItem(cobBaseTmp, deliveryTemplateDTO.BaseTmpId.ToString());
                }
                else
                {
                    cobBaseTmp.SelectedIndex = 0;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel reports DialogResult.No rather than Cancel, so callers should compare against
            // OK.
            this.DialogResult = DialogResult.No;
        }
    }
}
