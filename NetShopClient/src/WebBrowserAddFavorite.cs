/*
 * Dialog for adding a browser favorite or editing one, held as an Entity with "name" and "url"
 * fields. A null entity means add mode; otherwise Load fills the text boxes and changes the title.
 * Confirm checks the title, then the address, and stops at the first failure with a message in
 * lblMsg and focus on that box. It then passes the data to WebBrowserFavoriteController and
 * returns the entity through Tag with DialogResult OK.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    public partial class WebBrowserAddFavorite : Form
    {
        /// <summary>
        /// Both limits are compared with UTF-16 byte counts, not character counts: each common
        /// character takes 2 bytes, so 30 allows at most 15 characters.
        /// </summary>
        private readonly int MAX_TITAL_LEN = 30;       // 标题最大长度
        /// <summary>
        /// 255 bytes allows at most 127 characters, since 128 characters take 256 bytes.
        /// </summary>
        private readonly int MAX_URL_LEN = 255;         // url最大长度

        private Entity favorite;
        private WebBrowserFavoriteController controller;
        
        /// <summary>
        /// Chains with a null entity, which puts the form in add mode.
        /// </summary>
        public WebBrowserAddFavorite():this(null)
        {
        
        }

        public WebBrowserAddFavorite(Entity favorite)
        {
            InitializeComponent();

            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
            this.favorite = favorite;

            this.lblMsg.Text = "";

            controller = new WebBrowserFavoriteController();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                string name = this.txtName.Text.Trim();
                if (string.IsNullOrEmpty(name))
                {
                    this.lblMsg.Text = "标题不能为空";
                    this.txtName.Focus();
                    return;
                }
                // For example, a 16-character title gives 32 bytes and is rejected.
                if (Encoding.Unicode.GetByteCount(name) > MAX_TITAL_LEN)
                {
                    this.lblMsg.Text = "标题长度不能超过" + MAX_TITAL_LEN + "个字符";
                    this.txtName.Focus();
                    return;
                }

                string url = this.txtUrl.Text.Trim();
                if (string.IsNullOrEmpty(url))
                {
                    this.lblMsg.Text = "地址不能为空";
                    this.txtUrl.Focus();
                    return;
                }
                if (Encoding.Unicode.GetByteCount(url) > MAX_URL_LEN)
                {
                    this.lblMsg.Text = "地址长度不能超过" + MAX_URL_LEN + "个字符";
                    this.txtUrl.Focus();
                    return;
                }
                if (!controller.IsValidUrl(url))
                {
                    this.lblMsg.Text = "请将地址设为正确的网址";
                    this.txtUrl.Focus();
                    return;
                }

                // Add mode first looks up a logo image file for the URL, then keeps the entity
                // that AddFavorite returns.
                if (favorite == null)
                {
                    string imgFile = controller.GetSiteLogoImageFileByUrl(url);
                    favorite = controller.AddFavorite(name, url, imgFile);
                }
                else
                {
                    // Edit mode changes the passed entity in place before saving. If
                    // UpdateFavorite returns false, the form stays open with no message set here,
                    // and the entity keeps the new values.
                    favorite["name"] = name;
                    favorite["url"] = url;
                    bool isSuccess = controller.UpdateFavorite(favorite);
                    if (!isSuccess)
                    {
                        this.txtName.Focus();
                        return;
                    }
                }

                // Tag carries the added or updated entity back to the caller.
                this.Tag = favorite;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception from validation or the controller is shown and logged, and the
                // form stays open.
                MessageBox.Show(this.Text + "失败，" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                NetShopEngine.ExceptionLog.WriteLog(this.Text + "失败，" + ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void WebBrowserAddFavorite_Load(object sender, EventArgs e)
        {
            // At design time, skip filling the boxes from the entity.
            if (this.DesignMode)
            {
                return;            
            }

            if (favorite != null)
            {
                this.Text = "编辑收藏项";
                this.txtName.Text = favorite.GetString("name");
                this.txtUrl.Text = favorite.GetString("url");
            }
        }
    }
}
