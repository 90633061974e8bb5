/*
 * Dialog that lets the user paste or fetch a Taobao authorization code for a shop, validates it,
 * and stores the resulting expiry data on the shop row. The shop's account name is shown read-only
 * and checked against the nickname parsed from the code. On success the session key is handed back
 * through Tag together with DialogResult.OK. The help link and the fetch-code button share one
 * browser launcher, which falls back step by step when no default browser command is found.
 */
using System;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using Microsoft.Win32;
using NetShop.OperateUtil.Top;

namespace NetShop.OperateUtil.Taobao
{
    public partial class GetAuthCodeForm : Form
    {
        private Entity shop;

        public GetAuthCodeForm(Entity shop)
        {
            InitializeComponent();
            Icon = LoginOnLine.GetIcon();
            txtCode.Text = shop.GetString("username");
            this.shop = shop;
        }

        private void mlkAuthCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenUrlUseDefaultBrowser("http://www.helpcenter.example/Help.aspx?id=2449");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtAuthCode.Text))
            {
                MessageBox.Show("请输入授权码");
                txtAuthCode.Focus();
                return;
            }
            string sessionKey = string.Empty;
            string code = string.Empty;
            string nickName = string.Empty;
            string expiresIn = string.Empty;
            string specialSessionKey = string.Empty;
            // The pasted text is split into session key, nickname and expiry values. An empty
            // session key is treated as a wrong code.
            TopContextFactory.GetParameters(txtAuthCode.Text, out sessionKey, out code, out nickName, out expiresIn,
                                            out specialSessionKey);
            if (string.IsNullOrEmpty(sessionKey))
            {
                MessageBox.Show("淘宝授权码错误");
                txtAuthCode.Focus();
                return;
            }
            // The nickname check runs only when the code carries a nickname. The account text is
            // trimmed and both sides are lowercased, so " Shop " matches "shop".
            if (!string.IsNullOrEmpty(nickName) && txtCode.Text.Trim().ToLower() != (nickName.ToLower()))
            {
                MessageBox.Show("授权码的淘宝帐号与当前网店的淘宝帐号不一致");
                txtAuthCode.Focus();
                return;
            }
            long awsSecret = 0;
            if (!TopContextFactory.IsValid(sessionKey, txtCode.Text.Trim(), out awsSecret))
            {
                MessageBox.Show("淘宝授权码错误");
                txtAuthCode.Focus();
                return;
            }
            if (shop != null)
            {
                // expiresIn counts seconds from now, so a value of 86400 gives an expiresDate one
                // day ahead. Its integer value is stored as well.
                shop["expiresDate"] = DateTime.Now.AddSeconds(DataConvert.ToDouble(expiresIn));
                shop["crtDate"] = DateTime.Now.AddSeconds(DataConvert.ToDouble(specialSessionKey));
                shop["expiresIn"] = DataConvert.ToInt(expiresIn);
                shop["modifyDate"] = DateTime.Now;
                shop["awsSecret"] = awsSecret;
                shop.UpdateByKey();
            }
            DialogResult = DialogResult.OK;
            // Callers read the session key from Tag after the dialog closes with OK.
            Tag = sessionKey;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private static void OpenUrlUseDefaultBrowser(string url)
        {
            try
            {
                string subkey = @"http\shell\open\command";
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(subkey, false);
                if (key != null)
                {
                    //Get(Open command for default browser)
                    object browserCommand = key.GetValue(null, null);
                    if (browserCommand != null)
                    {
                        // The command normally quotes the executable path first. For a value like
                        // "x.exe" "%1", splitting on quotes gives "", x.exe, " ", %1, "", so index
                        // 1 holds the path.
                        string[] strs = browserCommand.ToString().Split('\"');
                        string path = string.Empty;
                        //find out path of default browser exe
                        if (strs.Length >= 2)
                        {
                            path = strs[1];
                            System.Diagnostics.Process.Start(path, url);
                            return;
                        }
                    }
                }
                // Reached when the registry key, its default value or a quoted path is missing.
                System.Diagnostics.Process.Start(new
                                      //That means you do not have registry for opening explorer
                                      System.Diagnostics.ProcessStartInfo("IEXPLORE.EXE", url));
            }
            catch (System.ComponentModel.Win32Exception)
            {
                //Last chance , if some serentio occurs
                try
                {
                    // Only a Win32Exception leads to this shell-execute fallback, and any error
                    // here is swallowed. Other exceptions from the registry or process calls
                    // propagate to the caller.
                    System.Diagnostics.Process.Start(url);
                }
                catch (Exception)
                {
                }
            }
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            // Clearing first means a failed or empty clipboard read leaves the box empty.
            // Clipboard exceptions are swallowed and treated as no data.
            txtAuthCode.Text = "";
            string clipboardText = null;
            try
            {
                clipboardText = Clipboard.GetText();
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(clipboardText))
            {
                txtAuthCode.Text = clipboardText;
            }
            else
            {
                MessageBox.Show("剪切板中无数据。您需要先在网页中复制授权码后，再单击本按钮");
            }
        }

        private void btnCode_Click(object sender, EventArgs e)
        {
            string url = "http://container.api.taobao.com/container?appkey=";
            string key = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "TbAppKey");
            // Removing and then re-adding appkey replaces the empty placeholder parameter with the
            // configured key. The config lookup throws if TbAppKey is absent.
            url = UrlUtil.RemoveParmFromUrl(url, "appkey");
            url = UrlUtil.AddParmToUrl(url, "appkey", key);
            // The container address is appended, as it stands, as the redirectURL parameter of the
            // logout page.
            url = @"http://login.taobao.com/member/logout.jhtml?f=top&out=true&redirectURL=" + url;
            OpenUrlUseDefaultBrowser(url);
        }
    }
}
