/*
 * Shows a dialog of checkboxes, one per label of a LogisticsTemplateDTO, so the user can choose
 * which labels print and set the text of three free-text "直接打印" slots. The constructor builds the
 * controls and then Initialize copies each known label's Show flag (and Remark for the free-text
 * slots) into the matching checkbox or text box. It wires change handlers only after that copy.
 * From then on, every user change is recorded in a name-to-state dictionary keyed by label name.
 * On OK the recorded states and the trimmed slot texts are written back into the same DTO, and the
 * "商品信息" label's Show is recomputed from the product checkboxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// 设置物流单打印内容
    /// </summary>
    public class SetPrintContentForm : Form
    {
        /// <summary>
        /// Designer container; InitializeComponent never assigns it, so Dispose only disposes it if
        /// something else sets it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Group box holding the sender-side label checkboxes.
        /// </summary>
        private MyGroupBox grpSend;
        private MyCheckBox chkZDY3S;
        private MyCheckBox chkZDY2S;
        private MyCheckBox chkWriteS;
        private MyCheckBox chkDataS;
        private MyCheckBox chkZipCodeS;
        private MyCheckBox chkAddressS;
        private MyCheckBox chkMobileS;
        private MyCheckBox chkPhoneS;
        private MyCheckBox chkZDY1S;
        private MyCheckBox chkStarS;
        private MyCheckBox chkUnitNameS;
        private MyCheckBox ckbNameS;
        /// <summary>
        /// Group box holding the receiver-side checkboxes; it also holds chkProvince, chkCounty and
        /// chkTag.
        /// </summary>
        private MyGroupBox grpReceive;
        private MyCheckBox chkZDY3R;
        private MyCheckBox chkbuyNameR;
        private MyCheckBox chkZipCodeR;
        private MyCheckBox chkAddressR;
        private MyCheckBox chkMobileR;
        private MyCheckBox chkPhoneR;
        private MyCheckBox chkZDY2R;
        private MyCheckBox chkCityR;
        private MyCheckBox chkUnitNameR;
        private MyCheckBox chkNameR;
        private MyButton btnOk;
        private MyButton btnCancel;
        private MyCheckBox chkZDY1R;
        private MyPanel myPanel1;
        /// <summary>
        /// Group box with the three free-text print slots, each a checkbox paired with a text box.
        /// </summary>
        private MyGroupBox grpPrint;
        private MyCheckBox chkPrintOne;
        private MyCheckBox chkPrintThree;
        private MyCheckBox chkPrintTwo;
        private MyTextBox txtPrintTwo;
        private MyTextBox txtPrintOne;
        private MyTextBox txtPrintThree;
        /// <summary>
        /// Product group; apart from chkNums, these checkboxes also decide the "商品信息" label's Show
        /// when OK is pressed.
        /// </summary>
        private MyGroupBox grpPrdItem;
        private MyGroupBox grpOthers;
        private MyCheckBox chkTag;
        private MyCheckBox chkNums;
        private MyCheckBox chkSellProperty;
        private MyCheckBox chkPrdCode;
        private MyCheckBox chkPrdShortName;
        private MyCheckBox chkPrdName;
        private MyCheckBox chkSellerTag;
        private MyCheckBox chkBuyerTag;
        private MyCheckBox chkOrderCode;
        private MyCheckBox chkCounty;
        private MyCheckBox chkProvince;

        /// <summary>
        /// The template being edited; btnOk writes into this same object, and the caller sees the
        /// result through its own reference.
        /// </summary>
        LogisticsTemplateDTO lgstTmpDTO = null;
        /// <summary>
        /// Keyed by label name, which is the checkbox Tag; the value is the latest checked state.
        /// It only holds labels the user changed, or slots whose text was edited while enabled,
        /// after loading.
        /// </summary>
        Dictionary<string, bool> fieldName2printState = null; //物流单Label标签

        /// <summary>
        /// Order matters: the controls must exist before Initialize touches them, and the
        /// dictionary must exist first because setting slot text inside Initialize can already
        /// reach AddOrUpdateDic.
        /// </summary>
        public SetPrintContentForm(LogisticsTemplateDTO logisticsTemplateDTO)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            fieldName2printState = new Dictionary<string, bool>();
            this.lgstTmpDTO = logisticsTemplateDTO;
            Initialize(lgstTmpDTO);
        }

        /// <summary>
        /// 初始化Text
        /// </summary>
        /// <param name="logisticsTemplateDTO"></param>
        private void Initialize(LogisticsTemplateDTO logisticsTemplateDTO)
        {
            // With a null label list no checkbox is preset or wired, so the dictionary stays empty
            // and btnOk writes nothing back.
            if (logisticsTemplateDTO.ListLabels != null)
            {
                // Labels whose Name matches no case, such as "商品信息", get no checkbox; btnOk
                // derives that one instead. If a name repeats, its handler is attached twice, and
                // the same entry is simply written twice.
                foreach (LablesDTO item in logisticsTemplateDTO.ListLabels)
                {
                    // Matching is exact string comparison, so the ASCII parentheses in "所在地区(县)"
                    // and the full-width ones in "销售属性（仅显示值）" must match the label names exactly.
                    switch (item.Name)
                    {
                        case "发货日期":         // 发货日期
                            // Checked is set before the handler is attached below, so loading the
                            // saved state does not land in the dictionary; only later changes do.
                            // The same order is kept in every case.
                            this.chkDataS.Checked = item.Show;
                            // The Tag must equal the label Name: AddOrUpdateDic uses it as the
                            // key, and btnOk looks labels up by Name.
                            this.chkDataS.Tag = "发货日期";
                            this.chkDataS.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "发货地址":      // 发货地址
                            this.chkAddressS.Checked = item.Show;
                            this.chkAddressS.Tag = "发货地址";
                            this.chkAddressS.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "始发城市": // 始发城市
                            this.chkStarS.Checked = item.Show;
                            this.chkStarS.Tag = "始发城市";
                            this.chkStarS.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "发货人公司名称":    // 发货人公司名称
                            this.chkUnitNameS.Checked = item.Show;
                            this.chkUnitNameS.Tag = "发货人公司名称";
                            this.chkUnitNameS.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "发货人手机":      // 发货人手机
                            this.chkMobileS.Checked = item.Show;
                            this.chkMobileS.Tag = "发货人手机";
                            this.chkMobileS.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "发货人"://　发货人
                            // Replaces the empty Tag the designer gives this checkbox.
                            this.ckbNameS.Checked = item.Show;
                            this.ckbNameS.Tag = "发货人";
                            this.ckbNameS.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "发货人邮编":    // 发货人邮编
                            this.chkZipCodeS.Checked = item.Show;
                            this.chkZipCodeS.Tag = "发货人邮编";
                            this.chkZipCodeS.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "发货人签名":    // 发货人签名
                            this.chkWriteS.Checked = item.Show;
                            this.chkWriteS.Tag = "发货人签名";
                            this.chkWriteS.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "发货人电话":        // 发货人电话
                            this.chkPhoneS.Checked = item.Show;
                            this.chkPhoneS.Tag = "发货人电话";
                            this.chkPhoneS.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "卖家自定义1":// 自定义1
                            this.chkZDY1S.Checked = item.Show;
                            this.chkZDY1S.Tag = "卖家自定义1";
                            this.chkZDY1S.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "卖家自定义2":// 自定义2
                            this.chkZDY2S.Checked = item.Show;
                            this.chkZDY2S.Tag = "卖家自定义2";
                            this.chkZDY2S.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "卖家自定义3":// 自定义3
                            this.chkZDY3S.Checked = item.Show;
                            this.chkZDY3S.Tag = "卖家自定义3";
                            this.chkZDY3S.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;

                        case "收货人地址":    // 收货人地址
                            this.chkAddressR.Checked = item.Show;
                            this.chkAddressR.Tag = "收货人地址";
                            this.chkAddressR.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "所在城市":         // 所在城市
                            this.chkCityR.Checked = item.Show;
                            this.chkCityR.Tag = "所在城市";
                            this.chkCityR.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "所在省":         // 所在省
                            // chkProvince sits in the receiver group box but is handled exactly
                            // like the other receiver fields.
                            this.chkProvince.Checked = item.Show;
                            this.chkProvince.Tag = "所在省";
                            this.chkProvince.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "所在地区(县)":         // 所在区县
                            this.chkCounty.Checked = item.Show;
                            this.chkCounty.Tag = "所在地区(县)";
                            this.chkCounty.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "收货人单位名称":  // 收货人单位名称
                            this.chkUnitNameR.Checked = item.Show;
                            this.chkUnitNameR.Tag = "收货人单位名称";
                            this.chkUnitNameR.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "收货人手机":    // 收货人手机
                            this.chkMobileR.Checked = item.Show;
                            this.chkMobileR.Tag = "收货人手机";
                            this.chkMobileR.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "收货人名称"://　收货人
                            this.chkNameR.Checked = item.Show;
                            this.chkNameR.Tag = "收货人名称";
                            this.chkNameR.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "收货人邮编":  // 收货人邮编
                            this.chkZipCodeR.Checked = item.Show;
                            this.chkZipCodeR.Tag = "收货人邮编";
                            this.chkZipCodeR.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "收货人电话":      // 收货人电话
                            this.chkPhoneR.Checked = item.Show;
                            this.chkPhoneR.Tag = "收货人电话";
                            this.chkPhoneR.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "买家账号":      // 买家账号
                            this.chkbuyNameR.Checked = item.Show;
                            this.chkbuyNameR.Tag = "买家账号";
                            this.chkbuyNameR.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;

                        case "买家自定义1":// 买家自定义1
                            this.chkZDY1R.Checked = item.Show;
                            this.chkZDY1R.Tag = "买家自定义1";
                            this.chkZDY1R.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "买家自定义2":// 买家自定义2
                            this.chkZDY2R.Checked = item.Show;
                            this.chkZDY2R.Tag = "买家自定义2";
                            this.chkZDY2R.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "买家自定义3":// 买家自定义3
                            this.chkZDY3R.Checked = item.Show;
                            this.chkZDY3R.Tag = "买家自定义3";
                            this.chkZDY3R.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;

                        // Free-text slot: besides the checkbox, its text box is enabled to match
                        // the checkbox and filled from Remark.
                        case "直接打印1":// 直接打印1
                            this.chkPrintOne.Checked = item.Show;
                            // The Tag is set before Text below because assigning Text can run
                            // txtPrintOne_TextChanged, which reads this Tag.
                            this.chkPrintOne.Tag = "直接打印1";
                            // The checkbox handler is not wired yet, so the enabled state has to
                            // be copied by hand here.
                            this.txtPrintOne.Enabled = this.chkPrintOne.Checked;
                            // Assigning Text raises TextChanged when the value actually changes.
                            // If the box is enabled, chkPrintOne's state is recorded, so a slot
                            // that is already checked can enter the dictionary during loading.
                            this.txtPrintOne.Text = item.Remark;
                            // Each slot has its own handler so it toggles its own text box.
                            this.chkPrintOne.CheckedChanged += new EventHandler(ckPrint_CheckedChanged);
                            break;
                        case "直接打印2":// 直接打印2
                            this.chkPrintTwo.Checked = item.Show;
                            this.chkPrintTwo.Tag = "直接打印2";
                            this.txtPrintTwo.Enabled = this.chkPrintTwo.Checked;
                            this.txtPrintTwo.Text = item.Remark;
                            // Same sequence as slot 1: Tag, enabled state and text first, then the
                            // handler.
                            this.chkPrintTwo.CheckedChanged += new EventHandler(chPrintTwo_CheckedChanged);
                            break;
                        case "直接打印3":// 直接打印3
                            this.chkPrintThree.Checked = item.Show;
                            this.chkPrintThree.Tag = "直接打印3";
                            this.txtPrintThree.Enabled = this.chkPrintThree.Checked;
                            this.txtPrintThree.Text = item.Remark;
                            this.chkPrintThree.CheckedChanged += new EventHandler(chPrintThree_CheckedChanged);
                            break;

                        case "数量/总计":         // 数量/总计
                            this.chkNums.Checked = item.Show;
                            this.chkNums.Tag = "数量/总计";
                            this.chkNums.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        // The key uses full-width parentheses and must match the label Name
                        // exactly.
                        case "销售属性（仅显示值）": // 销售属性
                            this.chkSellProperty.Checked = item.Show;
                            this.chkSellProperty.Tag = "销售属性（仅显示值）";
                            this.chkSellProperty.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "商家编码":    // 商家编码
                            this.chkPrdCode.Checked = item.Show;
                            this.chkPrdCode.Tag = "商家编码";
                            this.chkPrdCode.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "商品简称":       // 商品简称
                            this.chkPrdShortName.Checked = item.Show;
                            this.chkPrdShortName.Tag = "商品简称";
                            this.chkPrdShortName.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "商品名称":        // 商品名称
                            this.chkPrdName.Checked = item.Show;
                            this.chkPrdName.Tag = "商品名称";
                            this.chkPrdName.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "卖家留言":   // 卖家留言
                            this.chkSellerTag.Checked = item.Show;
                            this.chkSellerTag.Tag = "卖家留言";
                            this.chkSellerTag.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "买家留言":     // 买家留言  
                            this.chkBuyerTag.Checked = item.Show;
                            this.chkBuyerTag.Tag = "买家留言";
                            this.chkBuyerTag.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        // chkTag is laid out in the receiver group box but records under its own
                        // label name.
                        case "便签":           // 便签 
                            this.chkTag.Checked = item.Show;
                            this.chkTag.Tag = "便签";
                            this.chkTag.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                        case "订单编号":    // 订单编号 
                            this.chkOrderCode.Checked = item.Show;
                            this.chkOrderCode.Tag = "订单编号";
                            this.chkOrderCode.CheckedChanged += new EventHandler(ckbNameS_CheckedChanged);
                            break;
                    }
                }
             }
        }

        private void SetPrintContentForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // An enabled box means its slot is checked. Empty or whitespace-only text stops here,
            // leaving the form open and the dictionary as it was. Slots 2 and 3 below repeat the
            // check.
            if (this.txtPrintOne.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtPrintOne.Text.Trim()))
                {
                    MessageBox.Show("请填写直接打印");
                    return;
                }
            }
            if (this.txtPrintTwo.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtPrintTwo.Text.Trim()))
                {
                    MessageBox.Show("请填写直接打印");
                    return;
                }
            }
            if (this.txtPrintThree.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtPrintThree.Text.Trim()))
                {
                    MessageBox.Show("请填写直接打印");
                    return;
                }
            }

            // If nothing was recorded, the DTO is left exactly as it came in, including the slot
            // Remarks and "商品信息".
            if (this.fieldName2printState.Count > 0)
            {
                // ListLabels is non-null here, because entries only come from handlers that
                // Initialize wires while walking a non-null list.
                for (int i = 0; i < lgstTmpDTO.ListLabels.Count; i++)
                {
                    if (this.fieldName2printState.ContainsKey(lgstTmpDTO.ListLabels[i].Name))
                    {
                        // Labels the user never touched keep their original Show value.
                        lgstTmpDTO.ListLabels[i].Show = this.fieldName2printState[lgstTmpDTO.ListLabels[i].Name];
                    }
                    //直接打印
                    if (lgstTmpDTO.ListLabels[i].Name == "直接打印1")
                    {
                        // This runs whether or not the slot is checked, so an unchecked slot (its
                        // disabled box skipped validation) still gets whatever text remains in the
                        // box.
                        lgstTmpDTO.ListLabels[i].Remark = txtPrintOne.Text.Trim();
                    }
                    else if (lgstTmpDTO.ListLabels[i].Name == "直接打印2")
                    {
                        // Slot 2 gets the same write-back, trimmed, checked or not.
                        lgstTmpDTO.ListLabels[i].Remark = txtPrintTwo.Text.Trim();
                    }
                    else if (lgstTmpDTO.ListLabels[i].Name == "直接打印3")
                    {
                        // Slot 3 gets the same write-back, trimmed, checked or not.
                        lgstTmpDTO.ListLabels[i].Remark = txtPrintThree.Text.Trim();
                    }
                    //商品信息
                    if (lgstTmpDTO.ListLabels[i].Name == "商品信息")
                    {
                        // "商品信息" is shown if product name, short name, sale property or merchant
                        // code is checked; chkNums does not count. Example: only chkPrdCode
                        // checked gives true, only chkNums gives false. The current Checked values
                        // are read directly, so untouched boxes count too.
                        bool chkCommoName = chkPrdName.Checked;
                        bool chkMuchNumberShortName = chkPrdShortName.Checked;
                        bool chkCoomonPropertyValueName = chkSellProperty.Checked;
                        bool chkCommoId = chkPrdCode.Checked;

                        if (chkCommoName || chkCommoId || chkCoomonPropertyValueName || chkMuchNumberShortName || chkCommoName)
                        {
                            lgstTmpDTO.ListLabels[i].Show = true;
                        }
                        else
                        {
                            lgstTmpDTO.ListLabels[i].Show = false;
                        }
                    }
                }
            }

            // DialogResult OK tells the caller the DTO now holds the edited states.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The DTO is only written in btnOk_Click, so cancelling leaves it as loaded, whatever
            // was toggled.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 标签控件CheckedChanged事件
        /// </summary>
        private void ckbNameS_CheckedChanged(object sender, EventArgs e)
        {
            // Shared handler for every label checkbox except the three slot checkboxes, which have
            // their own handlers.
            AddOrUpdateDic(sender as CheckBox);
        }

        /// <summary>
        /// 直接打印1  CheckedChanged事件
        /// </summary>
        private void ckPrint_CheckedChanged(object sender, EventArgs e)
        {
            // The text box follows the checkbox first, so the box btnOk validates is exactly the
            // checked slot.
            this.txtPrintOne.Enabled = this.chkPrintOne.Checked;
            AddOrUpdateDic(sender as CheckBox);
        }

        /// <summary>
        /// 直接打印2  CheckedChanged事件
        /// </summary>
        private void chPrintTwo_CheckedChanged(object sender, EventArgs e)
        {
            // Slot 2 counterpart of ckPrint_CheckedChanged.
            this.txtPrintTwo.Enabled = this.chkPrintTwo.Checked;
            AddOrUpdateDic(sender as CheckBox);
        }

        /// <summary>
        /// 直接打印3  CheckedChanged事件
        /// </summary>
        private void chPrintThree_CheckedChanged(object sender, EventArgs e)
        {
            // Slot 3 counterpart of ckPrint_CheckedChanged.
            this.txtPrintThree.Enabled = this.chkPrintThree.Checked;
            AddOrUpdateDic(sender as CheckBox);
        }

        /// <summary>
        ///  增加或更新标签是否打印的信息  用于保存
        /// </summary>
        private void AddOrUpdateDic(CheckBox chk)
        {
            // The Tag (set in Initialize) is the key, so each label has at most one entry and the
            // last toggle wins. Toggling a box back leaves an entry equal to the loaded value,
            // which rewrites the same Show.
            if (fieldName2printState.ContainsKey(chk.Tag.ToString()))
            {
                fieldName2printState[chk.Tag.ToString()] = chk.Checked;
            }
            else
            {
                fieldName2printState.Add(chk.Tag.ToString(), chk.Checked);
            }
        }

        /// <summary>
        /// Editing the text records the slot's state even when its checkbox was never toggled.
        /// Example: the form opens with slot 1 checked, the user only retypes the text, and this
        /// entry makes the dictionary non-empty so btnOk copies the new text into Remark.
        /// </summary>
        private void txtPrintOne_TextChanged(object sender, EventArgs e)
        {
            if (this.txtPrintOne.Enabled)
            {
                AddOrUpdateDic(this.chkPrintOne);
            }
        }

        /// <summary>
        /// Same as txtPrintOne_TextChanged, for slot 2.
        /// </summary>
        private void txtPrintTwo_TextChanged(object sender, EventArgs e)
        {
            if (this.txtPrintTwo.Enabled)
            {
                AddOrUpdateDic(this.chkPrintTwo);
            }
        }

        /// <summary>
        /// Same as txtPrintOne_TextChanged, for slot 3.
        /// </summary>
        private void txtPrintThree_TextChanged(object sender, EventArgs e)
        {
            if (this.txtPrintThree.Enabled)
            {
                AddOrUpdateDic(this.chkPrintThree);
            }
        }

        /// <summary>
        /// Standard dispose: the container, if any, is disposed only on an explicit dispose, then
        /// the base Form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control. The slot text boxes start disabled until Initialize
        /// enables them, and checkbox CheckedChanged is not wired here, so a checkbox whose label
        /// is absent from the template never records anything.
        /// </summary>
        private void InitializeComponent()
        {
            this.myPanel1 = new MyPanel();
            this.grpPrdItem = new MyGroupBox();
            this.chkNums = new MyCheckBox();
            this.chkSellProperty = new MyCheckBox();
            this.chkPrdCode = new MyCheckBox();
            this.chkPrdShortName = new MyCheckBox();
            this.chkPrdName = new MyCheckBox();
            this.grpOthers = new MyGroupBox();
            this.chkOrderCode = new MyCheckBox();
            this.chkSellerTag = new MyCheckBox();
            this.chkBuyerTag = new MyCheckBox();
            this.grpPrint = new MyGroupBox();
            this.txtPrintThree = new MyTextBox();
            this.txtPrintTwo = new MyTextBox();
            this.txtPrintOne = new MyTextBox();
            this.chkPrintThree = new MyCheckBox();
            this.chkPrintTwo = new MyCheckBox();
            this.chkPrintOne = new MyCheckBox();
            this.grpSend = new MyGroupBox();
            this.chkZDY3S = new MyCheckBox();
            this.chkZDY2S = new MyCheckBox();
            this.chkWriteS = new MyCheckBox();
            this.chkDataS = new MyCheckBox();
            this.chkZipCodeS = new MyCheckBox();
            this.chkAddressS = new MyCheckBox();
            this.chkMobileS = new MyCheckBox();
            this.chkPhoneS = new MyCheckBox();
            this.chkZDY1S = new MyCheckBox();
            this.chkStarS = new MyCheckBox();
            this.chkUnitNameS = new MyCheckBox();
            this.ckbNameS = new MyCheckBox();
            this.grpReceive = new MyGroupBox();
            this.chkCounty = new MyCheckBox();
            this.chkProvince = new MyCheckBox();
            this.chkTag = new MyCheckBox();
            this.chkZDY1R = new MyCheckBox();
            this.chkZDY3R = new MyCheckBox();
            this.chkbuyNameR = new MyCheckBox();
            this.chkZipCodeR = new MyCheckBox();
            this.chkAddressR = new MyCheckBox();
            this.chkMobileR = new MyCheckBox();
            this.chkPhoneR = new MyCheckBox();
            this.chkZDY2R = new MyCheckBox();
            this.chkCityR = new MyCheckBox();
            this.chkUnitNameR = new MyCheckBox();
            this.chkNameR = new MyCheckBox();
            this.btnCancel = new MyButton();
            this.btnOk = new MyButton();
            this.myPanel1.SuspendLayout();
            this.grpPrdItem.SuspendLayout();
            this.grpOthers.SuspendLayout();
            this.grpPrint.SuspendLayout();
            this.grpSend.SuspendLayout();
            this.grpReceive.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.grpPrdItem);
            this.myPanel1.Controls.Add(this.grpOthers);
            this.myPanel1.Controls.Add(this.grpPrint);
            this.myPanel1.Controls.Add(this.grpSend);
            this.myPanel1.Controls.Add(this.grpReceive);
            this.myPanel1.Location = new Point(0, 1);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new Size(531, 512);
            this.myPanel1.TabIndex = 23;
            // 
            // grpPrdItem
            // 
            this.grpPrdItem.Controls.Add(this.chkNums);
            this.grpPrdItem.Controls.Add(this.chkSellProperty);
            this.grpPrdItem.Controls.Add(this.chkPrdCode);
            this.grpPrdItem.Controls.Add(this.chkPrdShortName);
            this.grpPrdItem.Controls.Add(this.chkPrdName);
            this.grpPrdItem.Location = new Point(12, 257);
            this.grpPrdItem.Name = "grpPrdItem";
            this.grpPrdItem.Size = new Size(510, 83);
            this.grpPrdItem.TabIndex = 0;
            this.grpPrdItem.TabStop = false;
            this.grpPrdItem.Text = "商品信息";
            // 
            // chkNums
            // 
            this.chkNums.AutoSize = true;
            this.chkNums.Location = new Point(275, 51);
            this.chkNums.Name = "chkNums";
            this.chkNums.Size = new Size(78, 16);
            this.chkNums.TabIndex = 4;
            this.chkNums.Text = "数量/总计";
            this.chkNums.UseVisualStyleBackColor = true;
            // 
            // chkSellProperty
            // 
            this.chkSellProperty.AutoSize = true;
            this.chkSellProperty.Location = new Point(21, 51);
            this.chkSellProperty.Name = "chkSellProperty";
            this.chkSellProperty.Size = new Size(144, 16);
            this.chkSellProperty.TabIndex = 3;
            this.chkSellProperty.Text = "销售属性（仅显示值）";
            this.chkSellProperty.UseVisualStyleBackColor = true;
            // 
            // chkPrdCode
            // 
            this.chkPrdCode.AutoSize = true;
            this.chkPrdCode.Location = new Point(275, 20);
            this.chkPrdCode.Name = "chkPrdCode";
            this.chkPrdCode.Size = new Size(72, 16);
            this.chkPrdCode.TabIndex = 2;
            this.chkPrdCode.Text = "商家编码";
            this.chkPrdCode.UseVisualStyleBackColor = true;
            // 
            // chkPrdShortName
            // 
            this.chkPrdShortName.AutoSize = true;
            this.chkPrdShortName.Location = new Point(151, 20);
            this.chkPrdShortName.Name = "chkPrdShortName";
            this.chkPrdShortName.Size = new Size(126, 16);
            this.chkPrdShortName.TabIndex = 1;
            this.chkPrdShortName.Text = "商品简称+单品数量";
            this.chkPrdShortName.UseVisualStyleBackColor = true;
            // 
            // chkPrdName
            // 
            this.chkPrdName.AutoSize = true;
            this.chkPrdName.Location = new Point(21, 20);
            this.chkPrdName.Name = "chkPrdName";
            this.chkPrdName.Size = new Size(72, 16);
            this.chkPrdName.TabIndex = 0;
            this.chkPrdName.Text = "商品名称";
            this.chkPrdName.UseVisualStyleBackColor = true;
            // 
            // grpOthers
            // 
            this.grpOthers.Controls.Add(this.chkOrderCode);
            this.grpOthers.Controls.Add(this.chkSellerTag);
            this.grpOthers.Controls.Add(this.chkBuyerTag);
            this.grpOthers.Location = new Point(12, 346);
            this.grpOthers.Name = "grpOthers";
            this.grpOthers.Size = new Size(510, 54);
            this.grpOthers.TabIndex = 30;
            this.grpOthers.TabStop = false;
            this.grpOthers.Text = "订单信息";
            // 
            // chkOrderCode
            // 
            this.chkOrderCode.AutoSize = true;
            this.chkOrderCode.Location = new Point(21, 20);
            this.chkOrderCode.Name = "chkOrderCode";
            this.chkOrderCode.Size = new Size(72, 16);
            this.chkOrderCode.TabIndex = 5;
            this.chkOrderCode.Text = "订单编号";
            this.chkOrderCode.UseVisualStyleBackColor = true;
            // 
            // chkSellerTag
            // 
            this.chkSellerTag.AutoSize = true;
            this.chkSellerTag.Location = new Point(151, 20);
            this.chkSellerTag.Name = "chkSellerTag";
            this.chkSellerTag.Size = new Size(72, 16);
            this.chkSellerTag.TabIndex = 5;
            this.chkSellerTag.Text = "卖家留言";
            this.chkSellerTag.UseVisualStyleBackColor = true;
            // 
            // chkBuyerTag
            // 
            this.chkBuyerTag.AutoSize = true;
            this.chkBuyerTag.Location = new Point(275, 20);
            this.chkBuyerTag.Name = "chkBuyerTag";
            this.chkBuyerTag.Size = new Size(72, 16);
            this.chkBuyerTag.TabIndex = 6;
            this.chkBuyerTag.Text = "买家留言";
            this.chkBuyerTag.UseVisualStyleBackColor = true;
            // 
            // grpPrint
            // 
            this.grpPrint.Controls.Add(this.txtPrintThree);
            this.grpPrint.Controls.Add(this.txtPrintTwo);
            this.grpPrint.Controls.Add(this.txtPrintOne);
            this.grpPrint.Controls.Add(this.chkPrintThree);
            this.grpPrint.Controls.Add(this.chkPrintTwo);
            this.grpPrint.Controls.Add(this.chkPrintOne);
            this.grpPrint.Location = new Point(12, 406);
            this.grpPrint.Name = "grpPrint";
            this.grpPrint.Size = new Size(510, 97);
            this.grpPrint.TabIndex = 13;
            this.grpPrint.TabStop = false;
            this.grpPrint.Text = "直接打印";
            // 
            // txtPrintThree
            // 
            this.txtPrintThree.Enabled = false;
            this.txtPrintThree.Location = new Point(123, 67);
            this.txtPrintThree.Name = "txtPrintThree";
            this.txtPrintThree.ShowWaterMark = false;
            this.txtPrintThree.Size = new Size(163, 21);
            this.txtPrintThree.TabIndex = 29;
            this.txtPrintThree.WaterMarkColor = Color.Gray;
            this.txtPrintThree.WaterMarkText = "";
            this.txtPrintThree.TextChanged += new EventHandler(this.txtPrintThree_TextChanged);
            // 
            // txtPrintTwo
            // 
            this.txtPrintTwo.Enabled = false;
            this.txtPrintTwo.Location = new Point(123, 40);
            this.txtPrintTwo.Name = "txtPrintTwo";
            this.txtPrintTwo.ShowWaterMark = false;
            this.txtPrintTwo.Size = new Size(163, 21);
            this.txtPrintTwo.TabIndex = 27;
            this.txtPrintTwo.WaterMarkColor = Color.Gray;
            this.txtPrintTwo.WaterMarkText = "";
            this.txtPrintTwo.TextChanged += new EventHandler(this.txtPrintTwo_TextChanged);
            // 
            // txtPrintOne
            // 
            this.txtPrintOne.Enabled = false;
            this.txtPrintOne.Location = new Point(123, 13);
            this.txtPrintOne.Name = "txtPrintOne";
            this.txtPrintOne.ShowWaterMark = false;
            this.txtPrintOne.Size = new Size(163, 21);
            this.txtPrintOne.TabIndex = 25;
            this.txtPrintOne.WaterMarkColor = Color.Gray;
            this.txtPrintOne.WaterMarkText = "";
            this.txtPrintOne.TextChanged += new EventHandler(this.txtPrintOne_TextChanged);
            // 
            // chkPrintThree
            // 
            this.chkPrintThree.AutoSize = true;
            this.chkPrintThree.Location = new Point(17, 68);
            this.chkPrintThree.Name = "chkPrintThree";
            this.chkPrintThree.Size = new Size(78, 16);
            this.chkPrintThree.TabIndex = 25;
            this.chkPrintThree.Text = "直接打印3";
            this.chkPrintThree.UseVisualStyleBackColor = true;
            // 
            // chkPrintTwo
            // 
            this.chkPrintTwo.AutoSize = true;
            this.chkPrintTwo.Location = new Point(17, 43);
            this.chkPrintTwo.Name = "chkPrintTwo";
            this.chkPrintTwo.Size = new Size(78, 16);
            this.chkPrintTwo.TabIndex = 24;
            this.chkPrintTwo.Text = "直接打印2";
            this.chkPrintTwo.UseVisualStyleBackColor = true;
            // 
            // chkPrintOne
            // 
            this.chkPrintOne.AutoSize = true;
            this.chkPrintOne.Location = new Point(17, 17);
            this.chkPrintOne.Name = "chkPrintOne";
            this.chkPrintOne.Size = new Size(78, 16);
            this.chkPrintOne.TabIndex = 23;
            this.chkPrintOne.Text = "直接打印1";
            this.chkPrintOne.UseVisualStyleBackColor = true;
            // 
            // grpSend
            // 
            this.grpSend.Controls.Add(this.chkZDY3S);
            this.grpSend.Controls.Add(this.chkZDY2S);
            this.grpSend.Controls.Add(this.chkWriteS);
            this.grpSend.Controls.Add(this.chkDataS);
            this.grpSend.Controls.Add(this.chkZipCodeS);
            this.grpSend.Controls.Add(this.chkAddressS);
            this.grpSend.Controls.Add(this.chkMobileS);
            this.grpSend.Controls.Add(this.chkPhoneS);
            this.grpSend.Controls.Add(this.chkZDY1S);
            this.grpSend.Controls.Add(this.chkStarS);
            this.grpSend.Controls.Add(this.chkUnitNameS);
            this.grpSend.Controls.Add(this.ckbNameS);
            this.grpSend.Location = new Point(12, 9);
            this.grpSend.Name = "grpSend";
            this.grpSend.Size = new Size(510, 106);
            this.grpSend.TabIndex = 0;
            this.grpSend.TabStop = false;
            this.grpSend.Text = "发件人标签";
            // 
            // chkZDY3S
            // 
            this.chkZDY3S.AutoSize = true;
            this.chkZDY3S.Location = new Point(275, 79);
            this.chkZDY3S.Name = "chkZDY3S";
            this.chkZDY3S.Size = new Size(72, 16);
            this.chkZDY3S.TabIndex = 10;
            this.chkZDY3S.Text = "自定义_3";
            this.chkZDY3S.UseVisualStyleBackColor = true;
            // 
            // chkZDY2S
            // 
            this.chkZDY2S.AutoSize = true;
            this.chkZDY2S.Location = new Point(151, 79);
            this.chkZDY2S.Name = "chkZDY2S";
            this.chkZDY2S.Size = new Size(72, 16);
            this.chkZDY2S.TabIndex = 9;
            this.chkZDY2S.Text = "自定义_2";
            this.chkZDY2S.UseVisualStyleBackColor = true;
            // 
            // chkWriteS
            // 
            this.chkWriteS.AutoSize = true;
            this.chkWriteS.Location = new Point(406, 79);
            this.chkWriteS.Name = "chkWriteS";
            this.chkWriteS.Size = new Size(48, 16);
            this.chkWriteS.TabIndex = 11;
            this.chkWriteS.Text = "签名";
            this.chkWriteS.UseVisualStyleBackColor = true;
            // 
            // chkDataS
            // 
            this.chkDataS.AutoSize = true;
            this.chkDataS.Location = new Point(406, 51);
            this.chkDataS.Name = "chkDataS";
            this.chkDataS.Size = new Size(72, 16);
            this.chkDataS.TabIndex = 7;
            this.chkDataS.Text = "发件日期";
            this.chkDataS.UseVisualStyleBackColor = true;
            // 
            // chkZipCodeS
            // 
            this.chkZipCodeS.AutoSize = true;
            this.chkZipCodeS.Location = new Point(275, 51);
            this.chkZipCodeS.Name = "chkZipCodeS";
            this.chkZipCodeS.Size = new Size(48, 16);
            this.chkZipCodeS.TabIndex = 6;
            this.chkZipCodeS.Text = "邮编";
            this.chkZipCodeS.UseVisualStyleBackColor = true;
            // 
            // chkAddressS
            // 
            this.chkAddressS.AutoSize = true;
            this.chkAddressS.Location = new Point(151, 51);
            this.chkAddressS.Name = "chkAddressS";
            this.chkAddressS.Size = new Size(48, 16);
            this.chkAddressS.TabIndex = 5;
            this.chkAddressS.Text = "地址";
            this.chkAddressS.UseVisualStyleBackColor = true;
            // 
            // chkMobileS
            // 
            this.chkMobileS.AutoSize = true;
            this.chkMobileS.Location = new Point(275, 24);
            this.chkMobileS.Name = "chkMobileS";
            this.chkMobileS.Size = new Size(72, 16);
            this.chkMobileS.TabIndex = 2;
            this.chkMobileS.Text = "手机号码";
            this.chkMobileS.UseVisualStyleBackColor = true;
            // 
            // chkPhoneS
            // 
            this.chkPhoneS.AutoSize = true;
            this.chkPhoneS.Location = new Point(151, 24);
            this.chkPhoneS.Name = "chkPhoneS";
            this.chkPhoneS.Size = new Size(48, 16);
            this.chkPhoneS.TabIndex = 1;
            this.chkPhoneS.Text = "电话";
            this.chkPhoneS.UseVisualStyleBackColor = true;
            // 
            // chkZDY1S
            // 
            this.chkZDY1S.AutoSize = true;
            this.chkZDY1S.Location = new Point(21, 79);
            this.chkZDY1S.Name = "chkZDY1S";
            this.chkZDY1S.Size = new Size(72, 16);
            this.chkZDY1S.TabIndex = 8;
            this.chkZDY1S.Text = "自定义_1";
            this.chkZDY1S.UseVisualStyleBackColor = true;
            // 
            // chkStarS
            // 
            this.chkStarS.AutoSize = true;
            this.chkStarS.Location = new Point(406, 24);
            this.chkStarS.Name = "chkStarS";
            this.chkStarS.Size = new Size(72, 16);
            this.chkStarS.TabIndex = 3;
            this.chkStarS.Text = "始发城市";
            this.chkStarS.UseVisualStyleBackColor = true;
            // 
            // chkUnitNameS
            // 
            this.chkUnitNameS.AutoSize = true;
            this.chkUnitNameS.Location = new Point(21, 51);
            this.chkUnitNameS.Name = "chkUnitNameS";
            this.chkUnitNameS.Size = new Size(72, 16);
            this.chkUnitNameS.TabIndex = 4;
            this.chkUnitNameS.Text = "单位名称";
            this.chkUnitNameS.UseVisualStyleBackColor = true;
            // 
            // ckbNameS
            // 
            this.ckbNameS.AutoSize = true;
            this.ckbNameS.Location = new Point(21, 24);
            this.ckbNameS.Name = "ckbNameS";
            this.ckbNameS.Size = new Size(48, 16);
            this.ckbNameS.TabIndex = 0;
            this.ckbNameS.Tag = "";
            this.ckbNameS.Text = "姓名";
            this.ckbNameS.UseVisualStyleBackColor = true;
            // 
            // grpReceive
            // 
            this.grpReceive.Controls.Add(this.chkCounty);
            this.grpReceive.Controls.Add(this.chkProvince);
            this.grpReceive.Controls.Add(this.chkTag);
            this.grpReceive.Controls.Add(this.chkZDY1R);
            this.grpReceive.Controls.Add(this.chkZDY3R);
            this.grpReceive.Controls.Add(this.chkbuyNameR);
            this.grpReceive.Controls.Add(this.chkZipCodeR);
            this.grpReceive.Controls.Add(this.chkAddressR);
            this.grpReceive.Controls.Add(this.chkMobileR);
            this.grpReceive.Controls.Add(this.chkPhoneR);
            this.grpReceive.Controls.Add(this.chkZDY2R);
            this.grpReceive.Controls.Add(this.chkCityR);
            this.grpReceive.Controls.Add(this.chkUnitNameR);
            this.grpReceive.Controls.Add(this.chkNameR);
            this.grpReceive.Location = new Point(12, 121);
            this.grpReceive.Name = "grpReceive";
            this.grpReceive.Size = new Size(510, 130);
            this.grpReceive.TabIndex = 12;
            this.grpReceive.TabStop = false;
            this.grpReceive.Text = "收件人标签";
            // 
            // chkCounty
            // 
            this.chkCounty.AutoSize = true;
            this.chkCounty.Location = new Point(151, 104);
            this.chkCounty.Name = "chkCounty";
            this.chkCounty.Size = new Size(96, 16);
            this.chkCounty.TabIndex = 24;
            this.chkCounty.Text = "所在地区(县)";
            this.chkCounty.UseVisualStyleBackColor = true;
            // 
            // chkProvince
            // 
            this.chkProvince.AutoSize = true;
            this.chkProvince.Location = new Point(21, 104);
            this.chkProvince.Name = "chkProvince";
            this.chkProvince.Size = new Size(72, 16);
            this.chkProvince.TabIndex = 23;
            this.chkProvince.Text = "所在省份";
            this.chkProvince.UseVisualStyleBackColor = true;
            // 
            // chkTag
            // 
            this.chkTag.AutoSize = true;
            this.chkTag.Location = new Point(406, 76);
            this.chkTag.Name = "chkTag";
            this.chkTag.Size = new Size(48, 16);
            this.chkTag.TabIndex = 0;
            this.chkTag.Text = "便签";
            this.chkTag.UseVisualStyleBackColor = true;
            // 
            // chkZDY1R
            // 
            this.chkZDY1R.AutoSize = true;
            this.chkZDY1R.Location = new Point(21, 76);
            this.chkZDY1R.Name = "chkZDY1R";
            this.chkZDY1R.Size = new Size(72, 16);
            this.chkZDY1R.TabIndex = 20;
            this.chkZDY1R.Text = "自定义_1";
            this.chkZDY1R.UseVisualStyleBackColor = true;
            // 
            // chkZDY3R
            // 
            this.chkZDY3R.AutoSize = true;
            this.chkZDY3R.Location = new Point(275, 76);
            this.chkZDY3R.Name = "chkZDY3R";
            this.chkZDY3R.Size = new Size(72, 16);
            this.chkZDY3R.TabIndex = 22;
            this.chkZDY3R.Text = "自定义_3";
            this.chkZDY3R.UseVisualStyleBackColor = true;
            // 
            // chkbuyNameR
            // 
            this.chkbuyNameR.AutoSize = true;
            this.chkbuyNameR.Location = new Point(275, 47);
            this.chkbuyNameR.Name = "chkbuyNameR";
            this.chkbuyNameR.Size = new Size(72, 16);
            this.chkbuyNameR.TabIndex = 18;
            this.chkbuyNameR.Text = "买家账号";
            this.chkbuyNameR.UseVisualStyleBackColor = true;
            // 
            // chkZipCodeR
            // 
            this.chkZipCodeR.AutoSize = true;
            this.chkZipCodeR.Location = new Point(406, 47);
            this.chkZipCodeR.Name = "chkZipCodeR";
            this.chkZipCodeR.Size = new Size(48, 16);
            this.chkZipCodeR.TabIndex = 19;
            this.chkZipCodeR.Text = "邮编";
            this.chkZipCodeR.UseVisualStyleBackColor = true;
            // 
            // chkAddressR
            // 
            this.chkAddressR.AutoSize = true;
            this.chkAddressR.Location = new Point(406, 21);
            this.chkAddressR.Name = "chkAddressR";
            this.chkAddressR.Size = new Size(48, 16);
            this.chkAddressR.TabIndex = 15;
            this.chkAddressR.Text = "地址";
            this.chkAddressR.UseVisualStyleBackColor = true;
            // 
            // chkMobileR
            // 
            this.chkMobileR.AutoSize = true;
            this.chkMobileR.Location = new Point(275, 21);
            this.chkMobileR.Name = "chkMobileR";
            this.chkMobileR.Size = new Size(72, 16);
            this.chkMobileR.TabIndex = 14;
            this.chkMobileR.Text = "手机号码";
            this.chkMobileR.UseVisualStyleBackColor = true;
            // 
            // chkPhoneR
            // 
            this.chkPhoneR.AutoSize = true;
            this.chkPhoneR.Location = new Point(151, 21);
            this.chkPhoneR.Name = "chkPhoneR";
            this.chkPhoneR.Size = new Size(48, 16);
            this.chkPhoneR.TabIndex = 13;
            this.chkPhoneR.Text = "电话";
            this.chkPhoneR.UseVisualStyleBackColor = true;
            // 
            // chkZDY2R
            // 
            this.chkZDY2R.AutoSize = true;
            this.chkZDY2R.Location = new Point(151, 76);
            this.chkZDY2R.Name = "chkZDY2R";
            this.chkZDY2R.Size = new Size(72, 16);
            this.chkZDY2R.TabIndex = 21;
            this.chkZDY2R.Text = "自定义_2";
            this.chkZDY2R.UseVisualStyleBackColor = true;
            // 
            // chkCityR
            // 
            this.chkCityR.AutoSize = true;
            this.chkCityR.Location = new Point(151, 47);
            this.chkCityR.Name = "chkCityR";
            this.chkCityR.Size = new Size(72, 16);
            this.chkCityR.TabIndex = 17;
            this.chkCityR.Text = "所在城市";
            this.chkCityR.UseVisualStyleBackColor = true;
            // 
            // chkUnitNameR
            // 
            this.chkUnitNameR.AutoSize = true;
            this.chkUnitNameR.Location = new Point(21, 47);
            this.chkUnitNameR.Name = "chkUnitNameR";
            this.chkUnitNameR.Size = new Size(72, 16);
            this.chkUnitNameR.TabIndex = 16;
            this.chkUnitNameR.Text = "单位名称";
            this.chkUnitNameR.UseVisualStyleBackColor = true;
            // 
            // chkNameR
            // 
            this.chkNameR.AutoSize = true;
            this.chkNameR.Location = new Point(21, 21);
            this.chkNameR.Name = "chkNameR";
            this.chkNameR.Size = new Size(48, 16);
            this.chkNameR.TabIndex = 12;
            this.chkNameR.Text = "姓名";
            this.chkNameR.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(447, 528);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(366, 528);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 26;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // SetPrintContentForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(534, 563);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetPrintContentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择要打印的标签";
            this.Load += new EventHandler(this.SetPrintContentForm_Load);
            this.myPanel1.ResumeLayout(false);
            this.grpPrdItem.ResumeLayout(false);
            this.grpPrdItem.PerformLayout();
            this.grpOthers.ResumeLayout(false);
            this.grpOthers.PerformLayout();
            this.grpPrint.ResumeLayout(false);
            this.grpPrint.PerformLayout();
            this.grpSend.ResumeLayout(false);
            this.grpSend.PerformLayout();
            this.grpReceive.ResumeLayout(false);
            this.grpReceive.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
