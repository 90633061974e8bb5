/*
 * Loads, checks and saves a shop's default shipping settings: province and city, who bears the
 * shipping cost, flat fees for three delivery speeds, and a shipping template. Setting ShopId to a
 * positive value runs InitDefaultValueUC, which fills the lists from ShopController and then
 * applies the stored defaults. Setting SysId instead prepares the control for a shop with no id
 * yet, loading only the shipping ways and the provinces for that platform. The selected shipping
 * way decides which panel is shown, the fee boxes or the template picker. Saving runs CheckData
 * first and returns any error as a string instead of throwing. The shopId and sysId fields are
 * shared by every loader, and city lookup reads sysId.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShopEngine;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using System.Data;
using System.Text.RegularExpressions;
using NetShop.Controls;

namespace NetShop.Client
{
    public partial class DefaultValueUC : BaseUC
    {
        

        /// <summary>
        /// One controller instance, created in the constructor, serves every load and save in this
        /// control.
        /// </summary>
        ShopController shopController;

        public DefaultValueUC()
        {
            InitializeComponent();
            shopController = new ShopController();
            // Every province change, whether picked by the user or set in code, reloads the city
            // list through SelectedProvinceChanged.
            cobProvince.SelectedIndexChanged += new EventHandler(cobProvince_SelectedIndexChanged);
            // Defaults to offering the template option ("3"); a caller must set it to false before
            // InitShipWay runs for the option to be left out.
            CanUseTpl = true;
        }

        private int shopId;
        public int ShopId
        {
            get
            {
                return shopId;
            }
            set
            {
                shopId = value;

                // Zero or a negative id only stores the value; a positive id triggers a full
                // reload, so ShowShopCombox and CanUseTpl must be set before ShopId because the
                // reload reads them.
                if (value > 0)
                {
                    InitDefaultValueUC();
                }
            }
        }

        
        private int sysId;
        public int SysId
        {
            set
            {
                // Reloads only when the value changes, so assigning the same platform twice does
                // not clear the user's shipping-way choice. InitDefaultValueUC writes the field
                // directly and bypasses this setter.
                if (sysId != value)
                {
                    sysId = value;
                    InitDefaultValueUCForNewShop();
                }
                 
            }

        }

        public bool CanUseTpl { set; get; }

        /// <summary>
        /// 点击添加店铺时，作为一个控件，那时就没有网店信息可绑定
        /// </summary>
        public void InitDefaultValueUC()
        {
            // A shop that cannot be found gives sysId 0. For the one platform excluded below,
            // nothing is loaded and every list stays empty.
            sysId = ShopGetter.GetShopById(shopId) == null ? 0 : ShopGetter.GetShopById(shopId).GetInt("sysId");
            if (sysId != (int)SysInfoEnum.Amazon)
            {
                if (showShopCombox)
                {
                    InitShopInfo();
                }
                // Order matters: the shipping-way, province and template lists must be bound
                // before InitDefaultValue selects stored values in them by value.
                InitShipWay();
                InitProvince();
                InitShipTpl();
                InitDefaultValue();
            }
        }

        private bool showShopCombox;
        public bool ShowShopCombox
        {
            set
            {
                showShopCombox = value;
                // Only hides the controls; setting true later does not show them again, it only
                // lets InitDefaultValueUC load the shop list.
                if (!value)
                {
                    lblShop.Visible = false;
                    cobShop.Visible = false;
                }
            }
        }

        public string SaveDefaultValue()
        {
            // Saves under the current shopId; the overload below lets a caller supply the id, for
            // example for a shop created after the control was prepared through SysId.
            return OnSave(shopId);
        }

        public string SaveDefaultValue(int shopId)
        {
            return OnSave(shopId);
        }

        /// <summary>
        /// 检查数据，店铺不能为重复
        /// </summary>
        /// <returns></returns>
        public string CheckData()
        {
            // With no shipping way chosen there is nothing to check, and the empty string is
            // treated by OnSave as a pass.
            if (cobShipWay.SelectedValue == null)
            {
                return "";
            }
            int sysId = 0;
            // The local sysId shadows the field; when no shop id is set it falls back to the
            // platform given through SysId.
            if (shopId != 0)
            {
                sysId = ShopGetter.GetShopById(shopId) == null ? 0 : ShopGetter.GetShopById(shopId).GetInt("sysId");
            }
            else
            {
                sysId = this.sysId;
            }

            ICheckProduct item = CheckProductFactory.GetCheckProduct(sysId);
            string msg = "";
            string split = "，";
            // A null checker means the platform has no rules here, so the data passes.
            if (item == null)
            {
                return msg;
            }
            string strTemp = string.Empty;
            // Value "1" (buyer pays) checks the fee boxes only for the three platforms listed; any
            // other platform gets no fee checks. Check appends each non-empty result to msg,
            // joined by the full-width comma.
            if (cobShipWay.SelectedValue.ToString() == "1")
            {
                if (sysId == (int)SysInfoEnum.Taobao)//淘宝时
                {
                    strTemp = item.CheckSpShipSlow(txtShipSlow.Text);
                    msg = item.Check(msg, strTemp, split);
                    strTemp = item.CheckSpShipFast(txtShipFast.Text);
                    msg = item.Check(msg, strTemp, split);
                    strTemp = item.CheckSpShipEMS(txtShipEMS.Text);
                    msg = item.Check(msg, strTemp, split);
                }
                else if (sysId == (int)SysInfoEnum.Ralsavel)//拍拍，快递和EMS只能输入1项
                {
                    // This platform checks all three boxes in a single call, and its result
                    // replaces msg instead of being appended.
                    msg = item.CheckSpRalsaVelShipWay(txtShipEMS.Text, txtShipFast.Text, txtShipSlow.Text);
                }
                else if (sysId == (int)SysInfoEnum.ObdeVio)
                {
                    strTemp = item.CheckSpShipSlow(txtShipSlow.Text);
                    msg = item.Check(msg, strTemp, split);
                    strTemp = item.CheckSpShipFast(txtShipFast.Text);
                    msg = item.Check(msg, strTemp, split);
                    strTemp = item.CheckSpShipEMS(txtShipEMS.Text);
                    msg = item.Check(msg, strTemp, split);
                }
                
            }
            else if (cobShipWay.SelectedValue.ToString() == "3")
            {
                    // Value "3" (template) needs a selected template; value "2" (seller pays) has
                    // no checks.
                    if (cobShipTpl.SelectedValue == null)
                    {
                        msg = "运费模板不能为空";
                    }
            }
            return msg;
        }

        /// <summary>
        /// 初始化LIST时决定不显示ADD开始批量编辑，因此不存在店铺下拉框，且没有直接的店铺ID
        /// </summary>
        private void InitDefaultValueUCForNewShop()
        {
            lblShop.Visible = false;
            cobShop.Visible = false;
            InitShipWay();
            // No shipping way is preselected, so CheckData skips the fee checks until the user
            // chooses one.
            cobShipWay.SelectedIndex = -1;
            
            // Provinces are loaded for the given platform, since shopId may still be 0 here.
            InitProvince(sysId);
        }

        /// <summary>
        /// The parameter shopId shadows the field; it only fills dto.shopId, while CheckData still
        /// reads the field.
        /// </summary>
        private string OnSave(int shopId)
        {
            try
            {
                string checkMsg = CheckData();
                if (string.IsNullOrEmpty(checkMsg))
                {
                    ShopDefaultValueDTO dto = new ShopDefaultValueDTO();
                    dto.shopId = shopId;
                    // Any combo without a selection leaves the matching DTO fields at their
                    // defaults.
                    if (cobProvince.SelectedValue != null)
                    {
                        dto.province = cobProvince.SelectedValue.ToString();
                        dto.provinceName = cobProvince.Text;
                    }

                    if (cobCity.SelectedValue != null)
                    {
                        dto.city = cobCity.SelectedValue.ToString();
                        dto.cityName = cobCity.Text;
                    }



                    if (!string.IsNullOrEmpty(txtShipSlow.Text.Trim()))
                    {
                        dto.shipSlow = DataConvert.ToDouble(txtShipSlow.Text.Trim());
                    }

                    if (!string.IsNullOrEmpty(txtShipFast.Text.Trim()))
                    {
                        dto.shipFast = DataConvert.ToDouble(txtShipFast.Text.Trim());
                    }

                    if (!string.IsNullOrEmpty(txtShipEMS.Text.Trim()))
                    {
                        dto.shipEMS = DataConvert.ToDouble(txtShipEMS.Text.Trim());
                    }

                    if (cobShipWay.SelectedValue != null)
                    {
                        dto.shipWay = DataConvert.ToInt(cobShipWay.SelectedValue.ToString());
                        dto.shipWayName = cobShipWay.Text;
                    }

                    // The template id is stored whenever a template is selected, whatever the
                    // shipping way.
                    if (cobShipTpl.SelectedValue != null)
                    {
                        dto.shipTplId = DataConvert.ToInt(cobShipTpl.SelectedValue.ToString());
                    }

                    // An empty string means saved; any exception is logged and its message
                    // returned, so callers only need to test the string.
                    shopController.OnSaveShopDefaultValue(dto);
                    return "";
                }
                else
                {
                    return checkMsg;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                return ex.Message;
            }
        }

        private bool IsMoney(TextBox txt)
        {
            // Accepts digits with an optional one or two decimal places and rejects exactly "0":
            // "12.5" passes, "12.345" fails, "0" fails but "0.0" passes.
            return Regex.IsMatch(txt.Text.Trim(), @"^[0-9]+(\.[0-9]{1,2})?$") && txt.Text.Trim() != "0";
        }

        private void InitDefaultValue()
        {
            try
            {

                ShopDefaultValueDTO dto = shopController.OnLoadShopDefaultValue(shopId);
                // With no stored defaults the controls keep whatever the list loaders left.
                if (dto == null)
                {
                    return;
                }

                if(string.IsNullOrEmpty(dto.province))
                {
                    cobProvince.SelectedIndex = -1;
                }
                else
                {
                    // The province is selected before the city because that selection fires the
                    // handler that loads the city list the next step searches.
                    FormUtil.SelectCobItem(cobProvince, dto.province.Trim());
                }
                
                if (string.IsNullOrEmpty(dto.city))
                {
                    cobCity.SelectedIndex = -1;
                }
                else
                {
                    FormUtil.SelectCobItem(cobCity, dto.city.Trim());
                }

                string strShipWay = string.Empty;
                // The stored shipping-way name is mapped back to the values "1", "2" and "3"; an
                // unknown name clears the selection.
                switch (dto.shipWayName.Trim())
                {
                    case "买家承担":
                        strShipWay = "1";
                        break;
                    case "卖家承担":
                        strShipWay = "2";
                        break;
                    case "运费模板":
                        strShipWay = "3";
                        break;
                }

                if (string.IsNullOrEmpty(strShipWay))
                {
                    cobShipWay.SelectedIndex = -1;
                }
                else
                {
                    FormUtil.SelectCobItem(cobShipWay, strShipWay);
                }


                if (dto.shipTplId <= 0)
                {
                    cobShipTpl.SelectedIndex = -1;
                }
                else
                {
                    FormUtil.SelectCobItem(cobShipTpl, dto.shipTplId.ToString());
                }

                // The fee boxes are always overwritten, so a stored zero shows as "0".
                txtShipSlow.Text = dto.shipSlow.ToString();
                txtShipFast.Text = dto.shipFast.ToString();
                txtShipEMS.Text = dto.shipEMS.ToString();

                // The selection was set in code, so the panels are refreshed here to match it.
                ChangeControlsEnabledAndVisible();
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void InitShopInfo()
        {
            DataTable dtSys = new DataTable();
            DataTable dtShops = new DataTable();
            // Load fills both tables; only the shop table is bound.
            shopController.Load(out dtSys, out dtShops);
            cobShop.DataSource = dtShops;
            cobShop.DisplayMember = "name";
            cobShop.ValueMember = "id";
            // Preselects the current shop; the designer disables this combo, so it only displays
            // the shop.
            FormUtil.SelectCobItem(cobShop, shopId.ToString());
        }

        private void InitShipWay()
        {
            // The values "1", "2" and "3" are the strings that CheckData, InitDefaultValue and
            // ChangeControlsEnabledAndVisible compare against.
            IList<Bean> lst = new List<Bean>();
            lst.Add(new Bean("买家承担", "1"));
            lst.Add(new Bean("卖家承担", "2"));
            if (CanUseTpl)
            {
                lst.Add(new Bean("运费模板", "3"));
            }
            else
            {
                // When templates are not allowed, a tip label is shown in place of the third
                // option.
                lblCanUseTplTip.Visible = true;
            }
            
            this.cobShipWay.DataSource = lst;
            this.cobShipWay.DisplayMember = "Name";
            this.cobShipWay.ValueMember = "Value";
        }

        private void InitProvince()
        {
            try
            {
                int sysId = ShopGetter.GetShopById(shopId).GetInt("sysId");
                // Parent code "0" fetches the top-level provinces. The blank row at index 0,
                // committed with AcceptChanges, gives a "no province" entry that
                // SelectedProvinceChanged treats as no selection.
                DataTable dt = shopController.GetAddrDt("0", sysId);
                DataRow newRow = dt.NewRow();
                dt.Rows.InsertAt(newRow, 0);
                dt.AcceptChanges();
                cobProvince.DisplayMember = "address";
                cobProvince.ValueMember = "addrCode";
                // DisplayMember and ValueMember are set before the DataSource so the binding uses
                // those columns from the start.
                cobProvince.DataSource = dt;
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 非Form窗口，不能更改ADD开始批量编辑面板店铺下拉框,但要加载省的初始化信息
        /// </summary>
        /// <param name="sysId">ADD开始批量编辑下拉框里店铺的平台类型</param>
        private void InitProvince(int sysId)
        {
            try
            {
                // Clears the cities first so no cities of a previous platform stay listed, then
                // syncs the city list explicitly after binding.
                this.cobCity.DataSource = null;
                DataTable dt = shopController.GetAddrDt("0", sysId);
                DataRow newRow = dt.NewRow();
                dt.Rows.InsertAt(newRow, 0);
                dt.AcceptChanges();
                cobProvince.DisplayMember = "address";
                cobProvince.ValueMember = "addrCode";
                cobProvince.DataSource = dt;
                SelectedProvinceChanged();
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void SelectedProvinceChanged()
        {
            try
            {
                // Index 0 (the blank row) or -1 (nothing selected) empties the city list.
                if (cobProvince.SelectedIndex <= 0)
                {
                    cobCity.DataSource = null;
                    return;
                }

                this.cobCity.DataSource = null;
                // The platform given through the field wins; only when it is SysInfoEnum.无 is it
                // looked up from the stored shop.
                int sysId = this.sysId == (int)SysInfoEnum.无 ? ShopGetter.GetShopById(shopId).GetInt("sysId") : this.sysId;
                // Cities are fetched by the province's display text, not by its code.
                DataTable dt = shopController.GetAddrDt(cobProvince.Text, sysId);
                cobCity.DisplayMember = "address";
                cobCity.ValueMember = "addrCode";
                cobCity.DataSource = dt;
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "选择所在省信息失败");
                MessageBox.Show("选择所在省信息失败," + ex.Message);
            }
        }
        /// <summary>
        /// 初始化运费模板
        /// </summary>   
        private void InitShipTpl()
        {
            try
            {
                // The template list for the current shop; a failure is logged and shown, leaving
                // the combo as it was.
                DataTable dt = shopController.OnGetShipTpl(shopId);
                cobShipTpl.DisplayMember = "name";
                cobShipTpl.ValueMember = "id";
                cobShipTpl.DataSource = dt;
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void cobProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedProvinceChanged();
        }

        /// <summary>
        /// 打开找不到运费模板的帮助链接，链接带上登录用户的secId
        /// </summary>
        private void lkCannotFindTpl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The help address comes from configuration, with the logged-in user's Sequence
                // appended as the secId parameter.
                string url = AppConfig.GetConfig("AppConfig", "FormBrowser", "CannotFindTpl");
                //为想要的URL添加：带上secId
                url = UrlUtil.AddParmToUrl(url, "secId", LoginOnLine.CurLoginUser.Sequence);

                
                // Opens in the system browser when the shop picker is shown or a platform is set;
                // otherwise it opens as a tab in the main window's built-in browser.
                if (showShopCombox || sysId != (int)SysInfoEnum.无)
                {
                    CommonMethod.OpenUrlUseDefaultBrowser(url);
                }
                else
                {
                    MainUCL.GetMainUCL().CreateNewTabOfWebBrowser(url,false);
                }

            }
            catch (Exception ex)
            {
                // Failures are only shown to the user, not logged.
                MessageBox.Show("访问甩手掌柜失败," + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        private void cobShipWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeControlsEnabledAndVisible();
        }

        /// <summary>
        /// 根据不同的“运费承担”更改某些控件是否可用，是否可见
        /// </summary>
        private void ChangeControlsEnabledAndVisible()
        {
            try
            {
                // With no shipping way chosen, the fee panel is shown but disabled and its
                // required-field asterisks are hidden.
                if (cobShipWay.SelectedIndex == -1 || cobShipWay.SelectedValue == null)
                {
                    pannelNonTpl.Visible = true;
                    pannelTpl.Visible = false;
                    foreach (Control ctl in pannelNonTpl.Controls)
                    {
                        ctl.Enabled = false;
                        if (ctl is MyLabel)
                        {
                            ((MyLabel)ctl).ShowSuffix = false;
                        }
                    }
                }
                else
                {
                    string shipWay = cobShipWay.SelectedValue.ToString();
                    // Buyer pays: the fee boxes are enabled, the asterisks shown and focus moved
                    // to the first fee box.
                    if (shipWay == "1")
                    {
                        pannelNonTpl.Visible = true;
                        pannelTpl.Visible = false;
                        foreach (Control ctl in pannelNonTpl.Controls)
                        {
                            ctl.Enabled = true;
                            if (ctl is MyLabel)
                            {
                                ((MyLabel)ctl).ShowSuffix = true;
                            }
                        }
                        txtShipSlow.Focus();
                    }
                    else if (shipWay == "2")
                    {
                        // Seller pays: the fees are shown for reference but cannot be edited.
                        pannelNonTpl.Visible = true;
                        pannelTpl.Visible = false;
                        foreach (Control ctl in pannelNonTpl.Controls)
                        {
                            ctl.Enabled = false;
                            if (ctl is MyLabel)
                            {
                                ((MyLabel)ctl).ShowSuffix = false;
                            }
                        }
                    }
                    else if (shipWay == "3")
                    {
                        // Template: the panels are swapped, and the hidden fee controls keep
                        // whatever enabled state they had.
                        pannelNonTpl.Visible = false;
                        pannelTpl.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "切换运费承担失败");
                MessageBox.Show("切换运费承担失败," + ex.Message);
            }
        }

        private void cobProvince_DataSourceChanged(object sender, EventArgs e)
        {
            
        }
  }
}
