/*
 * Batch-edit panel that lets the user pick one shipping method from a combo box and apply it to a
 * list of entities. The constructor builds the product checker and fills the combo box, TrySave
 * checks the selected method and writes its name and value into each item, and Reset returns to
 * the first entry.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DataUtil;
using NetShop.Common;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class AmazonEditShippingMethodUCL : BaseUC,IBatchEditCommonUCL
    {
        private CheckProductOfAmazon checkProduct;

        public AmazonEditShippingMethodUCL(SysInfoEnum sysInfo)
        {
            InitializeComponent();
            // When sysInfo converts to 0, the combo box stays unfilled and no product checker is
            // created.
            if (DataConvert.ToInt(sysInfo ) == 0)
            {
                return;
            }
            checkProduct = new CheckProductOfAmazon();
            InitComboBox(sysInfo);
        }

        private void InitComboBox(SysInfoEnum sysInfo)
        {
            if (cmbShippingMethod != null)
            {
                // Binds the "psfs" enum group for this system; the visible text becomes the method
                // name and SelectedValue becomes the fulfillment value in TrySave.
                BindEnumItem(cmbShippingMethod, "psfs", (int)sysInfo);
            }
        }

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string strShippingMethodName = string.Empty;
            string fulfillment = string.Empty;
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            foreach (EntityCustom item in lstNewBatchEditInfo)
            {
                // The selection is read inside the loop but never changes, so every item gets the
                // same name and value. An empty list leaves checkResult empty and no failed ids.
                strShippingMethodName = cmbShippingMethod.Text;
                fulfillment = DataConvert.ToString(cmbShippingMethod.SelectedValue);
                // A non-empty message means the chosen name failed the check. Because the name is
                // the same for every item, either all items fail or none do.
                string strCheckResult = checkProduct.CheckSpshipWay(strShippingMethodName);
                if (!string.IsNullOrEmpty(strCheckResult))
                {
                    checkResult = strCheckResult;
                    lstCheckFailIds.Add(item.GetInt("id"));
                    // Failed items get an empty name, and their fulfillment field is left
                    // untouched.
                    item["enumItemName"] = string.Empty;
                }
                else
                {
                    item["enumItemName"] = strShippingMethodName;
                    item["fulfillment"] = fulfillment;
                }
            }
        }

        public void Reset()
        {
            // Index 0 must exist, so the combo box needs at least one bound entry.
            cmbShippingMethod.SelectedIndex = 0;
        }
    }
}
