/*
 * A user control for one logistics group in a batch shipment: it edits the carrier, waybill
 * number, expected arrival in days, receiver text and sender address, and stacks one BatchOrderUCL
 * per order id below those fields. The constructor loads the carrier list, fills the fields from a
 * BatchLogisticsUclDTO and builds the order list, and GetValue reads the fields back into a new
 * DTO. Ids travel in control Tags: the carrier id in cmbLogisticsCompanyChd.Tag, the district id
 * in txtReceiverInfo.Tag, the sender address id in txtDeliveryAddress.Tag and the shop id in
 * btnModifyDeliveryAddress.Tag. The logistics-type combo's handler switches the other inputs
 * between editable and locked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.OrderCommon;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class BatchLogisticsUCL : BaseUC
    {
        /// <summary>
        /// Sender address id taken from the DTO in SetValue; the address dialog is opened with this
        /// value, and no other method here changes it.
        /// </summary>
        private int deliveryAddressId;
        /// <summary>
        /// DTO passed to the constructor; ChangeLogisticsCompany writes IsLogistics back into it.
        /// </summary>
        private BatchLogisticsUclDTO dto;
        /// <summary>
        /// Set only by cmbLogisticsType_SelectedValueChanged: true for index 0, false for index 1;
        /// it stays false until that handler runs.
        /// </summary>
        private bool isLogistics;
        private string SysId;
        /// <summary>
        /// The constructor replaces this initial object with dto.dto; the receiver dialog may
        /// replace it again, and GetValue returns whatever it holds then.
        /// </summary>
        DeliveryProductDTO addrDto = new DeliveryProductDTO();   //修改收货人信息传过来的Dto

       
        /// <summary>
        /// logistics.Value lists the order ids shown beneath the fields; sysId selects the carrier
        /// list and the receiver-text format.
        /// </summary>
        public BatchLogisticsUCL(KeyValuePair<string, ArrayList> logistics, BatchLogisticsUclDTO dto,string sysId)
        {
            InitializeComponent();
            // SysId must be set first, because the carrier binding and the order controls both
            // read it.
            SysId = sysId;
            // Binding must come before SetValue, which picks the carrier by SelectedValue and so
            // needs the bound rows to find it.
            BindLogisticsCompanyChd();
            SetValue(dto);
            InitializeOrderUcl(logistics);
            this.dto = dto;
            addrDto = dto.dto;
            addrDto.ShopID = dto.ShopId;
            // Exposes the carrier combo, carrier text box, waybill box and sender address box to
            // code that reads this control's Tag.
            this.Tag = new System.Windows.Forms.Control[] { cmbLogisticsCompanyChd, txtLogisticsCompany, txtLogisticsNo,txtDeliveryAddress };
        }

        /// <summary>
        /// Fills the fields from dto and, through cmbLogisticsType, sets which inputs are editable;
        /// dto.ReceiverInfo is changed in place.
        /// </summary>
        public void SetValue(BatchLogisticsUclDTO dto)
        {
            string lastSegment = null;
            // Splits on the full-width comma used when the text is built in
            // btnModifyReceiverInfo_Click. Split always returns at least one element, so lastSegment is
            // always set.
            string[] dsss = dto.ReceiverInfo.Split('，');
            if (dsss.Length > 0)
            {
                lastSegment = dsss[dsss.Length - 1].ToString();
            }
            // Removes the last segment and keeps it in label3.Tag. For example "A，B，C" gives lastSegment
            // "C" and text "A，B". Replace drops every "，C" in the text, not only the last one.
            // With no comma, nothing matches and the text stays whole.
            dto.ReceiverInfo = dto.ReceiverInfo.Replace("，" + lastSegment, "");
            txtReceiverInfo.Text = dto.ReceiverInfo;
            txtReceiverInfo.Tag = dto.DistrictId;
            label3.Tag = lastSegment;
            // A waybill number of "0" is shown as an empty box.
            if (dto.LogisticsNumber == "0")
            {
                txtLogisticsNo.Text = "";
            }
            else
            {
                txtLogisticsNo.Text = dto.LogisticsNumber;
            }
           
            // Days map to list positions: ExpectedArriveTime 3 gives index 2, the "3天" item; 0
            // gives -1, which clears the selection.
            cmbExpectedArriveTime.SelectedIndex = dto.ExpectedArriveTime - 1;



            // The Tag carries the carrier id that GetValue returns, even while no carrier row is
            // selected.
            cmbLogisticsCompanyChd.Tag = dto.ShipCompanyId;
            if (dto.ShipCompanyId == 0)
            {
                cmbLogisticsCompanyChd.SelectedIndex = -1;
            }
            else
            {
                cmbLogisticsCompanyChd.SelectedValue = dto.ShipCompanyId;
            }
            txtLogisticsCompany.Text = dto.LogisticsCompany;

            // The free-text carrier box is shown only when the selected row's name is "其他".
            if (cmbLogisticsCompanyChd.SelectedItem != null)
            {

                if (((System.Data.DataRowView)(cmbLogisticsCompanyChd.SelectedItem))["name"].ToString() == "其他")
                {

                    this.txtLogisticsCompany.Visible = true;

                }

                else
                {
                    this.txtLogisticsCompany.Visible = false;
                }
            }
            else
            {
                this.txtLogisticsCompany.Visible = false;
            }

            // Setting cmbLogisticsType.SelectedIndex fires its handler, which sets isLogistics and
            // enables or locks the inputs; the false branch does the same through
            // SetButtonFlaseValue.
            if (dto.IsLogistics == true)
            {
                cmbLogisticsType.SelectedIndex = 0;
            }
            else
            {
                this.SetButtonFlaseValue();
            }
           
           //发货地址
            txtDeliveryAddress.Text = dto.DeliveryAddress;
            // GetValue reads the sender address id from this Tag.
            txtDeliveryAddress.Tag = dto.DeliveryAddressId;
            //其他信息
            btnModifyDeliveryAddress.Tag = dto.ShopId;
            deliveryAddressId = dto.DeliveryAddressId;
        }


        /// <summary>
        /// 设置IsLogistics为TRUE时，控件所处的状态
        /// 
        private void SetButtonTrueValue()
        {
            // Leaves the visibility of the free-text carrier box as it is; that box follows the
            // carrier selection.
            cmbLogisticsType.SelectedIndex = 0;
            this.cmbLogisticsCompanyChd.Enabled = true;
            this.txtLogisticsNo.ReadOnly = false;               //运单号设为可编辑
            cmbExpectedArriveTime.Enabled = true;

            this.btnModifyReceiverInfo.Enabled = true;
            this.btnModifyDeliveryAddress.Enabled = true;
        }

        /// <summary>
        /// 设置IsLogistics为FALSE时，控件所处的状态
        /// 
        private void SetButtonFlaseValue()
        {
            // Also hides the free-text carrier box, whatever carrier is selected.
            cmbLogisticsType.SelectedIndex = 1;
            this.cmbLogisticsCompanyChd.Enabled = false;
            this.txtLogisticsNo.ReadOnly = true;    //运单号设为不可编辑
            this.txtLogisticsCompany.Visible = false;
            cmbExpectedArriveTime.Enabled = false;

            this.btnModifyReceiverInfo.Enabled = false;
            this.btnModifyDeliveryAddress.Enabled = false;
        }



        /// <summary>
        /// 获取输入的值
        /// 
        /// <returns>设置好的BatchLogisticsUclDTO类型的实体</returns>
        public BatchLogisticsUclDTO GetValue()
        {
            // Builds a fresh DTO from the controls, so later edits in the form are not reflected
            // in the constructor's DTO.
            BatchLogisticsUclDTO dto = new BatchLogisticsUclDTO();
            dto.ShopId = Convert.ToInt32(btnModifyDeliveryAddress.Tag);
            dto.ReceiverInfo = txtReceiverInfo.Text;
            dto.DistrictId = Convert.ToInt32(txtReceiverInfo.Tag);
            dto.LogisticsNumber = txtLogisticsNo.Text;
            dto.ExpectedArriveTime = cmbExpectedArriveTime.SelectedIndex + 1;
            // The carrier id comes from the Tag, not from SelectedValue; Convert.ToInt32 on a null
            // Tag gives 0.
            dto.ShipCompanyId = Convert.ToInt32(cmbLogisticsCompanyChd.Tag);
            // LogisticsCompany is left unset when no carrier is selected; for "其他" it is the
            // trimmed free text, otherwise the row's name.
            if (cmbLogisticsCompanyChd.SelectedIndex != -1)
            {
                dto.LogisticsCompany = ((System.Data.DataRowView)(cmbLogisticsCompanyChd.SelectedItem))["name"].ToString() == "其他" ?
                txtLogisticsCompany.Text.Trim() : ((System.Data.DataRowView)(cmbLogisticsCompanyChd.SelectedItem))["name"].ToString();
            }
            

            // Always OwnLogistics, whatever the logistics-type combo shows; that choice is
            // reported only through IsLogistics.
            dto.LogisticsType = LogisticsTypeEnum.OwnLogistics;

            dto.DeliveryAddressId = Convert.ToInt32(txtDeliveryAddress.Tag);
            dto.DeliveryAddress = txtDeliveryAddress.Text;
           
            // Index 0 ("自己联系物流") means logistics is used; index 1 or no selection gives false.
            if (cmbLogisticsType.SelectedIndex.ToString() == "0")
            {
                dto.IsLogistics = true;
            }
            else
            {
                dto.IsLogistics = false;
            }

            dto.dto = addrDto;  //修改收货人信息传过来DTO

            return dto;
        }


        /// <summary>
        /// 初始化订单控件：只显示商品控件,不显示物流控件
        /// 
      
        private void InitializeOrderUcl(KeyValuePair<string, ArrayList> logistics)
        {
            // Each element is cast to string in the loop below and used as an order id.
            ArrayList aList = logistics.Value;
            TableLayoutPanel tbl = new TableLayoutPanel();
            tbl.ColumnCount = 1;
            // Y = 115 puts the order list just below the 110-pixel-high block of fields.
            tbl.Location = new System.Drawing.Point(0, 115);
            tbl.RowCount = aList.Count;
            tbl.AutoSize = true;
            foreach (string i in aList)
            {
               
                    BatchOrderUCL order = new BatchOrderUCL(i, SysId);
                    order.Name = "batchOrderUcl";

                    //添加订单控件：只显示商品控件,不显示物流控件
                    OrderBatchPostPrdController controller = new OrderBatchPostPrdController();
                    DataTable dt = controller.GetOrderProduct(i);
                    // Fixed space plus 50 pixels per product row: an order with 3 products gets
                    // 145 + 150 + 25 = 320.
                    order.Height = 145 + dt.Rows.Count * 50 + 25;
                    order.AutoSize = true;
                    tbl.Controls.Add(order);
                
                
            }

            this.Controls.Add(tbl);
        }


        /// <summary>
        /// 绑定物流公司
        /// 
        private void BindLogisticsCompanyChd()
        {
            OrderBatchPostPrdController controller = new OrderBatchPostPrdController();
            // Loads the carrier table for the system id; rows need "name" and "id" columns, which
            // serve as display and value.
            DataTable dt = controller.GetShipCompany(Renrafen.CommonUtil.DataConvert.ToInt(SysId));
            cmbLogisticsCompanyChd.DataSource = dt;
            cmbLogisticsCompanyChd.DisplayMember = "name";
            cmbLogisticsCompanyChd.ValueMember = "id";
            // Starts with no carrier selected, so SetValue decides the selection.
            cmbLogisticsCompanyChd.SelectedIndex = -1;
        }

        /// <summary>
        /// 物流公司下拉变化
        /// 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLogisticsCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection keeps the previous carrier id in the Tag.
            if (cmbLogisticsCompanyChd.SelectedIndex == -1)
            {
                return;
            }

            // Records the chosen carrier id for GetValue.
            cmbLogisticsCompanyChd.Tag = Convert.ToInt32(((DataRowView)(cmbLogisticsCompanyChd.SelectedItem))["id"]);

            if (((System.Data.DataRowView)(cmbLogisticsCompanyChd.SelectedItem))["name"].ToString() == "其他")
            {

                this.txtLogisticsCompany.Visible = true;

            }

            else
            {
                this.txtLogisticsCompany.Visible = false;
            }
        }

        /// <summary>
        /// 改变已有控件物流公司的值
        /// 
        /// <param name="index"></param>
        public void ChangeLogisticsCompany(int index)
        {
            // Copies the current logistics-type state into the stored DTO; the carrier changes
            // only when logistics is on, and the index change fires the carrier handler, which
            // also updates the text box visibility.
            dto.IsLogistics = isLogistics;
            if (dto.IsLogistics == true)
            {
                cmbLogisticsCompanyChd.SelectedIndex = index;
                cmbLogisticsCompanyChd.Tag = Convert.ToInt32(((DataRowView)(cmbLogisticsCompanyChd.SelectedItem))["id"]);
            }
        }

        /// <summary>
        /// 改变已有控件物流公司文本框的值
        /// 
        /// <param name="text"></param>
        public void ChangeLogisticsCompanyText(string text)
        {
            this.txtLogisticsCompany.Text = text;
        }



        /// <summary>
        /// 修改收货信息
        /// 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyReceiverInfo_Click(object sender, EventArgs e)
        {
            // The dialog receives the current receiver text, district id and receiver DTO; on OK
            // it hands back the edited DTO through its Tag.
            using (EditReciverInfoFrom d = new EditReciverInfoFrom(txtReceiverInfo.Text, Convert.ToInt32(txtReceiverInfo.Tag), addrDto))
            {
                DialogResult result = d.ShowDialog();
                if (result == DialogResult.OK)
                {
                    addrDto = d.Tag as DeliveryProductDTO;

                    string str = null;
                    OrderBatchPostPrdController controller = new OrderBatchPostPrdController();
                    // Fills str with the address text for the chosen district.
                    controller.GetAddressInfo(addrDto.receiverDistrictID, ref str);
                    int sysID = Renrafen.CommonUtil.DataConvert.ToInt(SysId);
                    // The Amazon format uses the DTO's own district text, omits the mobile number
                    // and leaves the district id Tag unchanged.
                    if (sysID == (int)SysInfoEnum.Amazon)
                    {
                        // Full-width commas match the split in SetValue, so the last part (the
                        // phone) is the segment SetValue strips off.
                        txtReceiverInfo.Text = addrDto.receiverDistrict + " " + addrDto.receiverAddress + "，" + addrDto.receiverZip + "，" + addrDto.receiverName + "，" + addrDto.receiverPhone;
                    }
                    else
                    {
                        // Other systems use the looked-up district text and include both mobile
                        // and phone numbers.
                        txtReceiverInfo.Text = str + " " + addrDto.receiverAddress + "，" + addrDto.receiverZip + "，" + addrDto.receiverName + "，" + addrDto.receiverMobile + "，" + addrDto.receiverPhone;


                        txtReceiverInfo.Tag = addrDto.receiverDistrictID; ;
                    }
                }
            }
    
        }

        /// <summary>
        /// 修改发货信息
        /// 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyDeliveryAddress_Click(object sender, EventArgs e)
        {
            // Opened with the address id from SetValue, the shop id and the system id; the
            // dialog's result comes back through its Tag.
            using (EditDeliveryAddressFrom frm = new EditDeliveryAddressFrom(deliveryAddressId, Convert.ToInt32(btnModifyDeliveryAddress.Tag),SysId))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {

                    DeliveryAddressDTO DTO = new DeliveryAddressDTO();
                    DTO = frm.Tag as DeliveryAddressDTO;
                    // OK with no address returned clears the text but leaves the address id in the
                    // Tag.
                    if (DTO == null)
                    {
                         txtDeliveryAddress.Text = null;
                         return;
                    }
                    OrderBatchPostPrdController controller = new OrderBatchPostPrdController();
                    string str = controller.GetDetailAddressInfo(DTO.ID);

                    // Text and id change together, and only when the lookup returns non-empty
                    // text.
                    if (!string.IsNullOrEmpty(str))
                    {
                        txtDeliveryAddress.Text = str;
                        txtDeliveryAddress.Tag = Convert.ToInt32(DTO.ID);
                    }


                }
                else
                {
                    // The dialog's Tag is applied even when it closes without OK, by the same
                    // rules as the OK branch.
                    DeliveryAddressDTO DTO = new DeliveryAddressDTO();
                    DTO = frm.Tag as DeliveryAddressDTO;
                    if (DTO == null)
                    {
                        txtDeliveryAddress.Text = null;
                         
                    }
                    else
                    {
                        OrderBatchPostPrdController controller = new OrderBatchPostPrdController();
                        string str = controller.GetDetailAddressInfo(DTO.ID);

                        if (!string.IsNullOrEmpty(str))
                        {
                            txtDeliveryAddress.Text = str;
                            txtDeliveryAddress.Tag = Convert.ToInt32(DTO.ID);
                        }
                        

                    }
                    
                }
            }

        }


        private void cmbLogisticsType_SelectedValueChanged(object sender, EventArgs e)
        {

            // Fires when the index is set from code as well, as SetValue and the two state methods
            // do.
            if (cmbLogisticsType.SelectedIndex == -1)
            {
                return;
            }
            if (cmbLogisticsType.SelectedIndex == 0)
            {
                isLogistics = true;
                SetButtonTrueValue();
            } 
            if(cmbLogisticsType.SelectedIndex==1)
            {
                isLogistics = false;
                SetButtonFlaseValue();
            }
        }
    }
}
