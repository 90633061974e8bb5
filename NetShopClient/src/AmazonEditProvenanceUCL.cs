/*
 * Lets the user pick one country of origin from a drop-down and applies it to every product in a
 * batch edit. The constructor binds the list for the given system. TrySave checks the chosen value
 * with CheckProductOfAmazon, then writes its code and display text into each entity. Reset returns
 * the list to its first entry.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

using NetShop.Common;
using NetShop.Controls;
using NetShopEngine;

using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class AmazonEditProvenanceUCL : BaseUC,IBatchEditCommonUCL
    {
        private CheckProductOfAmazon checkProduct;
        public AmazonEditProvenanceUCL(SysInfoEnum sysInfo)
        {
            InitializeComponent();

            // A system value that converts to 0 returns before checkProduct is created or the list
            // is bound.
            if (DataConvert.ToInt(sysInfo) == 0)
            {
                return;
            }
            checkProduct = new CheckProductOfAmazon();
            this.InitComboBox(sysInfo);
        }

        private void InitComboBox(SysInfoEnum sysInfo)
        {
            if (cmbCountryOfOrigin != null)
            {
                // Fills the list through BaseUC's BindEnumItem with the "ycd" key and the numeric
                // system value.
                this.BindEnumItem(this.cmbCountryOfOrigin, "ycd", DataConvert.ToInt(sysInfo));
            }
        }

        #region IBatchEditCommonUCL 成员

        public void TrySave(IList<DataUtil.EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string countryofoiginDesc = string.Empty;
            string countryoforigin = string.Empty;
          
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
         
            string currentResult;
            // The same combo selection is read and checked for every item, so all items receive
            // one value.
            foreach (EntityCustom item in lstNewBatchEditInfo)
            {

                countryofoiginDesc = this.cmbCountryOfOrigin.Text;
                countryoforigin = DataConvert.ToString(this.cmbCountryOfOrigin.SelectedValue);
               
                // A non-empty message from the check marks the item failed: its id is recorded,
                // enumItemName is cleared and countryoforigin is left untouched. checkResult keeps
                // the last such message.
                currentResult = checkProduct.CheckSpProvenance(countryoforigin);
                if (!string.IsNullOrEmpty(currentResult))
                {
                    checkResult = currentResult;
                    lstCheckFailIds.Add(item.GetInt("id"));
                    item["enumItemName"] = string.Empty;                  
                    continue;
                }
                item["countryoforigin"] = countryoforigin;
                item["enumItemName"] = countryofoiginDesc;              
            }
        }

        public void Reset()
        {
            this.cmbCountryOfOrigin.SelectedIndex = 0;
        }
        #endregion
    }
}
