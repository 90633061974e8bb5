using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Client.DTO.ObdeVio.Product;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class DefaultValue2ObdeVioUC : BaseUC
    {
        private int shopId;
        private BaseController baseController;
        private DefaultSet defaultSet = new DefaultSet();
        public DefaultValue2ObdeVioUC()
        {
            InitializeComponent();
            this.baseController = new BaseController();
            List<Bean> stockStates = new List<Bean>();
            stockStates.Add(new Bean() { Name = "在售", Value = "STOCK_STATE_SELLING" });
            stockStates.Add(new Bean() { Name = "存货", Value = "STOCK_STATE_INSTOCK" });
            this.StockState.DataSource = stockStates;
            this.StockState.DisplayMember = "Name";
            this.StockState.ValueMember = "Value";
            this.StockState.SelectedIndex = 0;
            this.PlainInvoice.Checked = true;
            this.BuyLimit.Text = "0";
            this.Weight.Text = "0";
            this.EstimateDispatch.Text = "2-3";
        }
        public void SaveData(int shopId)
        {
            defaultSet.VatInvoice = this.VatInvoice.Checked ? "true" : "false";
            defaultSet.PlainInvoice = this.PlainInvoice.Checked ? "true" : "false";
            defaultSet.CannotReturned = this.CannotReturned.Checked ? "true" : "false";
            defaultSet.EstimateDispatch = this.EstimateDispatch.Text;
            defaultSet.BuyLimit = this.BuyLimit.Text;
            defaultSet.Weight = this.Weight.Text;
            defaultSet.StockState = Renrafen.CommonUtil.DataConvert.ToString(this.StockState.SelectedValue);
            baseController.SetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "VatInvoice", defaultSet.VatInvoice);
            baseController.SetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "PlainInvoice", defaultSet.PlainInvoice);
            baseController.SetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "CannotReturned", defaultSet.CannotReturned);
            baseController.SetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "BuyLimit", defaultSet.BuyLimit);
            baseController.SetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "Weight", defaultSet.Weight);
            baseController.SetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "StockState", defaultSet.StockState);
            baseController.SetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "EstimateDispatch", defaultSet.EstimateDispatch);
        }
        public DefaultSet getDefaultSetData(int shopId)
        {
            string VatInvoice = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "VatInvoice", "");
            string PlainInvoice = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "PlainInvoice", "");
            string CannotReturned = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "CannotReturned", "");
            string BuyLimit = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "BuyLimit", "");
            string Weight = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "Weight", "");
            string StockState = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "StockState", "");
            string EstimateDispatch = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "EstimateDispatch", "");

            defaultSet.VatInvoice = VatInvoice;
            defaultSet.PlainInvoice = PlainInvoice;
            defaultSet.CannotReturned = CannotReturned;
            defaultSet.StockState = StockState;
            defaultSet.BuyLimit = BuyLimit;
            defaultSet.Weight = Weight;
            defaultSet.EstimateDispatch = EstimateDispatch;
            return defaultSet;

        }
        public void getDefaultSet(int shopId)
        {
            string VatInvoice = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "VatInvoice", defaultSet.VatInvoice);
            string PlainInvoice = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "PlainInvoice", defaultSet.PlainInvoice);
            string CannotReturned = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "CannotReturned", defaultSet.CannotReturned);
            string BuyLimit = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "BuyLimit", defaultSet.BuyLimit);
            string Weight = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "Weight", defaultSet.Weight);
            string StockState = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "StockState", defaultSet.StockState);
            string EstimateDispatch = baseController.GetUserConfig("NetShopQQ", Renrafen.CommonUtil.DataConvert.ToString(shopId), "EstimateDispatch", defaultSet.EstimateDispatch);
            if (!string.IsNullOrEmpty(VatInvoice) && VatInvoice.Equals("true"))
            {
                this.VatInvoice.CheckState = CheckState.Checked;
            }
            else
            {
                this.VatInvoice.CheckState = CheckState.Unchecked;
            }
            if (!string.IsNullOrEmpty(PlainInvoice) && PlainInvoice.Equals("true"))
            {
                this.PlainInvoice.CheckState = CheckState.Checked;
            }
            else
            {
                this.PlainInvoice.CheckState = CheckState.Unchecked;
            }
            if (!string.IsNullOrEmpty(CannotReturned) && CannotReturned.Equals("true"))
            {
                this.CannotReturned.CheckState = CheckState.Checked;
            }
            else
            {
                this.CannotReturned.CheckState = CheckState.Unchecked;
            }
            this.BuyLimit.Text = BuyLimit;
            this.Weight.Text = Weight;
            this.EstimateDispatch.Text = EstimateDispatch;
            if (!string.IsNullOrEmpty(StockState) && StockState == "STOCK_STATE_SELLING")
            {
                this.StockState.SelectedIndex = 0;
            }
            else
            {
                this.StockState.SelectedIndex = 1;
            }
        }
    }
}
