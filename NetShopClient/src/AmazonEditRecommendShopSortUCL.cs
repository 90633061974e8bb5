/*
 * Lets the user pick up to two recommended browse categories and write them onto every item in a
 * batch. Each Select button opens a category chooser dialog; on OK the name goes into a read-only
 * text box and the key into its Tag. TrySave copies a slot's name and key into the items only when
 * that slot has both. It never reports a check failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Common;
using NetShopEngine;
using DataUtil;
using System.Collections;

namespace NetShop.Client
{
    public partial class AmazonEditRecommendShopSortUCL : BaseUC, IBatchEditCommonUCL
    {
        public AmazonEditRecommendShopSortUCL(SysInfoEnum sysInfo)
        {
            InitializeComponent();
            checkProduct = CheckProductFactory.GetCheckProduct(sysInfo);
        }

        ICheckProduct checkProduct;

        #region IBatchEditCommonUCL 成员

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            string ns1 = txtBroweNode1.Text.Trim();
            string ns2 = txtBroweNode2.Text.Trim();


            // The two slots are independent: an empty slot leaves the items' existing
            // browsenodename and browsenodevalue fields untouched rather than clearing them.
            if (!string.IsNullOrEmpty(ns1) && txtBroweNode1.Tag != null)
            {
                foreach (var item in lstNewBatchEditInfo)
                {
                    item["browsenodename1"] = ns1;
                    item["browsenodevalue1"] = txtBroweNode1.Tag.ToString();
                }
            }

            if (!string.IsNullOrEmpty(ns2) && txtBroweNode2.Tag != null)
            {
                foreach (var item in lstNewBatchEditInfo)
                {
                    item["browsenodename2"] = ns2;
                    item["browsenodevalue2"] = txtBroweNode2.Tag.ToString();
                }
            }
        }

        public void Reset()
        {
            // Tag becomes an empty string rather than null, but the emptied Text alone still makes
            // TrySave skip the slot.
            txtBroweNode1.Text = string.Empty;
            txtBroweNode1.Tag = string.Empty;
            txtBroweNode2.Text = string.Empty;
            txtBroweNode2.Tag = string.Empty;
        }
        #endregion


        private void btnSelect1_Click(object sender, EventArgs e)
        {
            AmazonProductCatalogChoose form = new AmazonProductCatalogChoose();
            if (DialogResult.OK == form.ShowDialog(this))
            {
                this.txtBroweNode1.Text = form.SortName;
                // Tag keeps the chosen category's browse node (its keys), which TrySave stores.
                // Cancelling the dialog keeps the previous choice.
                this.txtBroweNode1.Tag = form.SortKey;
            }

        }

        /// <summary>
        /// Same as btnSelect1_Click, for the second slot.
        /// </summary>
        private void btnSelect2_Click(object sender, EventArgs e)
        {
            AmazonProductCatalogChoose form = new AmazonProductCatalogChoose();
            if (DialogResult.OK == form.ShowDialog(this))
            {
                this.txtBroweNode2.Text = form.SortName;
                this.txtBroweNode2.Tag = form.SortKey;
            }
        }
    }
}
