/*
 * A user control for batch-setting the city and province on a list of orders. Clicking the button
 * opens an AddressTree dialog for the shop type; only when it returns both a city and a province
 * row are they kept, and the city's address text is shown in the read-only box. TrySave checks
 * that city name with the shop type's checker: on failure every order is listed as failed and its
 * cityName is cleared, otherwise codes and names are copied onto each order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataUtil;
using NetShop.Common;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 批量编辑收货地址
    /// </summary>
    public partial class EditAddressUCL : BaseUC, IBatchEditCommonUCL
    {
        private ICheckProduct checkProduct;

        /// <summary>
        /// 选择的城市
        /// </summary>
        DataRow selectCityRow = null;
        /// <summary>
        /// 选择的省份
        /// </summary>
        DataRow selectProvinceRow = null;

        /// <summary>
        /// 店铺类型
        /// </summary>
        private SysInfoEnum sysInfo;

        public EditAddressUCL(SysInfoEnum sysInfo)
        {
            InitializeComponent();

            this.sysInfo = sysInfo;
            this.txtAddress.Tag = new Control[] { this.txtAddress };

            // The checker is chosen once by shop type and used by TrySave for the city-name check.
            checkProduct = CheckProductFactory.GetCheckProduct(sysInfo);
        }

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string city = string.Empty;
            string cityName = string.Empty;
            string province = string.Empty;
            string provinceName = string.Empty;

            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            cityName = this.txtAddress.Text.Trim();

            // A non-empty result means the city was rejected, and that message is passed back as
            // checkResult.
            string priceCheckResult = checkProduct.CheckSpCity(cityName);
            if (!string.IsNullOrEmpty(priceCheckResult))
            {
                checkResult = priceCheckResult;
                foreach (EntityCustom order in lstNewBatchEditInfo)
                {
                    lstCheckFailIds.Add(order.GetInt("id"));
                    // On rejection each order loses its cityName, and its id is returned as
                    // failed.
                    order["cityName"] = string.Empty;
                }

                return;
            }

            // Codes and the province name come from the rows kept by btnOpenTree_Click, while
            // cityName comes from the trimmed text box.
            city = selectCityRow["addrCode"].ToString();
            province = selectProvinceRow["addrCode"].ToString();
            provinceName = selectProvinceRow["address"].ToString();

            foreach (EntityCustom order in lstNewBatchEditInfo)
            {
                order["city"] = city;
                order["province"] = province;
                order["cityName"] = cityName;
                order["provinceName"] = provinceName;
            }
        }

        private void btnOpenTree_Click(object sender, EventArgs e)
        {
            AddressTree treeAddress = new AddressTree((int)sysInfo);
            treeAddress.ShowDialog();
            DataRow pickedCityRow = treeAddress.SelectedCity;
            DataRow pickedProvinceRow = treeAddress.SelectedProince;
            // The selected rows are read before the dialog is disposed.
            treeAddress.Dispose();

            // The text and rows change only when both rows came back; otherwise the previous ones stay.
            if (pickedCityRow != null && pickedProvinceRow != null)
            {
                selectCityRow = pickedCityRow;
                selectProvinceRow = pickedProvinceRow;
                this.txtAddress.Text = selectCityRow["address"].ToString();
            }
        }

        public void Reset()
        {
            // Only the text is cleared; the kept city and province rows remain set.
            this.txtAddress.Text = string.Empty;
        }
    }
}
