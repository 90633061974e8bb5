/*
 * Asks the user for the public address of one shop record, with an example hint chosen by the
 * shop's system. On confirm it trims the text, rejects empty or invalid addresses, saves the
 * address on the record and opens it in the default browser.
 */
using System;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using NetShop.Common;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class ShopUrlInputForm : Form
    {
        private Entity curShop;

        public ShopUrlInputForm(Entity shop)
        {
            // A null shop throws before InitializeComponent, so no controls are created.
            if (shop == null)
            {
                throw new Exception("参数不能为空");
            }
            curShop = shop;
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            lblTips.Text = "请输入您的店铺【" + shop.GetString("name") + "】的地址";

            // Systems not matched here keep the example text set by the designer.
            switch (SysInfoGetter.GetSysInfo(shop.GetInt("sysId")))
            {
                case SysInfoEnum.Ralsavel:
                    lblExample.Text = "示例：http://shop.ralsavel.com/******";
                    break;
                case SysInfoEnum.Taobao:
                    lblExample.Text = "示例：http://******.taobao.com/";
                    break;
                case SysInfoEnum.Amazon:
                    lblExample.Text = "示例：http://www.amazon.cn/*****";
                    break;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string shopUrl = txtShopUrl.Text.Trim();
            if (string.IsNullOrEmpty(shopUrl))
            {
                System.Windows.Forms.MessageBox.Show("店铺地址不能为空");
                txtShopUrl.Focus();
                return;
            }
            // The record is reloaded by key before the field is set, so the update starts from
            // stored values rather than the copy passed in.
            if (DataDetect.IsValidUrl(shopUrl, true))
            {
                //保存
                curShop = curShop.FindByKey();
                curShop["ShopShowUrl"] = shopUrl;
                curShop.UpdateByKey();
                //打开下链接
                CommonMethod.OpenUrlUseDefaultBrowser(shopUrl);
                // The dialog closes only after the save and the browser launch have run.
                this.Close();
            }
            else
            {
                // The dialog stays open so the user can correct the text.
                System.Windows.Forms.MessageBox.Show("店铺地址不正确");
                txtShopUrl.Focus();
            }
        }
    }
}
