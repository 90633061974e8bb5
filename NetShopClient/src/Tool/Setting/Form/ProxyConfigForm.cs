/*
 * Lets the user turn a proxy on and choose either the IE default settings or an explicit HTTP
 * proxy with its own fields. On Load, LoadConfigInfo deserializes proxyConfig.xml into a
 * ProxyConfigDTO and sets the controls from it. Confirm builds a new DTO from the controls and
 * overwrites the same file. The enable checkbox gates the radio buttons, and the HTTP radio gates
 * the text boxes; the two CheckedChanged handlers keep that hierarchy in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Controls;
using System.IO;
using System.Xml.Serialization;
using NetShop.Client.DTO;
namespace NetShop.Client.Tool.Setting.Form
{
    public class ProxyConfigForm : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private MyButton btnConfirm;
        private MyButton btnCancel;
        private MyGroupBox grpConfig;
        private MyTextBox txtDomain;
        private MyTextBox txtPassword;
        private MyTextBox txtUserName;
        private MyTextBox txtPort;
        private MyTextBox txtAddress;
        private MyLabel lblDomain;
        private MyLabel lblPassword;
        private MyLabel lblUser;
        private MyLabel lblPort;
        private MyLabel lblAddress;
        private MyRadioButton rdoHttpConfig;
        private MyRadioButton rdoIEDefault;
        private MyCheckBox chkIsConfig;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnConfirm = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.grpConfig = new NetShop.Controls.MyGroupBox();
            this.txtDomain = new NetShop.Controls.MyTextBox();
            this.txtPassword = new NetShop.Controls.MyTextBox();
            this.txtUserName = new NetShop.Controls.MyTextBox();
            this.txtPort = new NetShop.Controls.MyTextBox();
            this.txtAddress = new NetShop.Controls.MyTextBox();
            this.lblDomain = new NetShop.Controls.MyLabel();
            this.lblPassword = new NetShop.Controls.MyLabel();
            this.lblUser = new NetShop.Controls.MyLabel();
            this.lblPort = new NetShop.Controls.MyLabel();
            this.lblAddress = new NetShop.Controls.MyLabel();
            this.rdoHttpConfig = new NetShop.Controls.MyRadioButton();
            this.rdoIEDefault = new NetShop.Controls.MyRadioButton();
            this.chkIsConfig = new NetShop.Controls.MyCheckBox();
            this.grpConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(336, 245);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(444, 246);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpConfig
            // 
            this.grpConfig.Controls.Add(this.txtDomain);
            this.grpConfig.Controls.Add(this.txtPassword);
            this.grpConfig.Controls.Add(this.txtUserName);
            this.grpConfig.Controls.Add(this.txtPort);
            this.grpConfig.Controls.Add(this.txtAddress);
            this.grpConfig.Controls.Add(this.lblDomain);
            this.grpConfig.Controls.Add(this.lblPassword);
            this.grpConfig.Controls.Add(this.lblUser);
            this.grpConfig.Controls.Add(this.lblPort);
            this.grpConfig.Controls.Add(this.lblAddress);
            this.grpConfig.Controls.Add(this.rdoHttpConfig);
            this.grpConfig.Controls.Add(this.rdoIEDefault);
            this.grpConfig.Location = new System.Drawing.Point(12, 34);
            this.grpConfig.Name = "grpConfig";
            this.grpConfig.Size = new System.Drawing.Size(520, 196);
            this.grpConfig.TabIndex = 3;
            this.grpConfig.TabStop = false;
            this.grpConfig.Text = "代理配置";
            // 
            // txtDomain
            // 
            this.txtDomain.Location = new System.Drawing.Point(405, 153);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.ShowWaterMark = false;
            this.txtDomain.Size = new System.Drawing.Size(100, 21);
            this.txtDomain.TabIndex = 11;
            this.txtDomain.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtDomain.WaterMarkText = "";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(260, 151);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.ShowWaterMark = false;
            this.txtPassword.Size = new System.Drawing.Size(97, 21);
            this.txtPassword.TabIndex = 10;
            this.txtPassword.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPassword.WaterMarkText = "*";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(64, 151);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ShowWaterMark = false;
            this.txtUserName.Size = new System.Drawing.Size(155, 21);
            this.txtUserName.TabIndex = 9;
            this.txtUserName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtUserName.WaterMarkText = "";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(405, 106);
            this.txtPort.Name = "txtPort";
            this.txtPort.ShowWaterMark = false;
            this.txtPort.Size = new System.Drawing.Size(100, 21);
            this.txtPort.TabIndex = 8;
            this.txtPort.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPort.WaterMarkText = "";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(64, 106);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ShowWaterMark = false;
            this.txtAddress.Size = new System.Drawing.Size(293, 21);
            this.txtAddress.TabIndex = 7;
            this.txtAddress.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtAddress.WaterMarkText = "";
            // 
            // lblDomain
            // 
            this.lblDomain.AutoSize = true;
            this.lblDomain.Location = new System.Drawing.Point(382, 159);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.ShowSuffix = false;
            this.lblDomain.Size = new System.Drawing.Size(17, 12);
            this.lblDomain.SuffixColor = System.Drawing.Color.Red;
            this.lblDomain.SuffixText = "";
            this.lblDomain.TabIndex = 6;
            this.lblDomain.Text = "域";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(225, 156);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.ShowSuffix = false;
            this.lblPassword.Size = new System.Drawing.Size(29, 12);
            this.lblPassword.SuffixColor = System.Drawing.Color.Red;
            this.lblPassword.SuffixText = "";
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "密码";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(15, 157);
            this.lblUser.Name = "lblUser";
            this.lblUser.ShowSuffix = false;
            this.lblUser.Size = new System.Drawing.Size(41, 12);
            this.lblUser.SuffixColor = System.Drawing.Color.Red;
            this.lblUser.SuffixText = "";
            this.lblUser.TabIndex = 4;
            this.lblUser.Text = "用户名";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(370, 109);
            this.lblPort.Name = "lblPort";
            this.lblPort.ShowSuffix = false;
            this.lblPort.Size = new System.Drawing.Size(29, 12);
            this.lblPort.SuffixColor = System.Drawing.Color.Red;
            this.lblPort.SuffixText = "";
            this.lblPort.TabIndex = 3;
            this.lblPort.Text = "端口";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(27, 109);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.ShowSuffix = false;
            this.lblAddress.Size = new System.Drawing.Size(29, 12);
            this.lblAddress.SuffixColor = System.Drawing.Color.Red;
            this.lblAddress.SuffixText = "";
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "地址";
            // 
            // rdoHttpConfig
            // 
            this.rdoHttpConfig.AutoSize = true;
            this.rdoHttpConfig.Location = new System.Drawing.Point(16, 72);
            this.rdoHttpConfig.Name = "rdoHttpConfig";
            this.rdoHttpConfig.Size = new System.Drawing.Size(95, 16);
            this.rdoHttpConfig.TabIndex = 1;
            this.rdoHttpConfig.TabStop = true;
            this.rdoHttpConfig.Text = "使用HTTP代理";
            this.rdoHttpConfig.UseVisualStyleBackColor = true;
            this.rdoHttpConfig.CheckedChanged += new System.EventHandler(this.rdoHttpConfig_CheckedChanged);
            // 
            // rdoIEDefault
            // 
            this.rdoIEDefault.AutoSize = true;
            this.rdoIEDefault.Checked = true;
            this.rdoIEDefault.Location = new System.Drawing.Point(16, 37);
            this.rdoIEDefault.Name = "rdoIEDefault";
            this.rdoIEDefault.Size = new System.Drawing.Size(143, 16);
            this.rdoIEDefault.TabIndex = 0;
            this.rdoIEDefault.TabStop = true;
            this.rdoIEDefault.Text = "使用IE浏览器默认设置";
            this.rdoIEDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.rdoIEDefault.UseVisualStyleBackColor = true;
            // 
            // chkIsConfig
            // 
            this.chkIsConfig.AutoSize = true;
            this.chkIsConfig.Location = new System.Drawing.Point(9, 12);
            this.chkIsConfig.Name = "chkIsConfig";
            this.chkIsConfig.Size = new System.Drawing.Size(96, 16);
            this.chkIsConfig.TabIndex = 4;
            this.chkIsConfig.Text = "启用代理配置";
            this.chkIsConfig.UseVisualStyleBackColor = true;
            this.chkIsConfig.CheckedChanged += new System.EventHandler(this.chkIsConfig_CheckedChanged);
            // 
            // ProxyConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 277);
            this.Controls.Add(this.chkIsConfig);
            this.Controls.Add(this.grpConfig);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Name = "ProxyConfigForm";
            this.Text = "ProxyConfigForm";
            this.Load += new System.EventHandler(this.ProxyConfigForm_Load);
            this.grpConfig.ResumeLayout(false);
            this.grpConfig.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// This is a relative path, so it resolves against the process's current working directory
        /// for both load and save.
        /// </summary>
        string path = "proxyConfig.xml";
        public ProxyConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form stays open when saving fails, so the user can retry or cancel.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (SaveProxyConfig())
            {
                this.Close();
            }
            else
            {
                MessageBox.Show("");
            }
        }

        private void ProxyConfigForm_Load(object sender, EventArgs e)
        {
            LoadConfigInfo();
        }

        private void LoadConfigInfo()
        {
            ProxyConfigDTO dto=null;

            // On first run this creates an empty file. Deserializing an empty file throws, the
            // catch logs it, and dto stays null, so the form falls back to the all-disabled state
            // below.
            if (!File.Exists(path))
            {
                using (File.Create(path))
                {}
            }
            try 
            {
                using (StreamReader reader = File.OpenText(path))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ProxyConfigDTO));

                    dto = (ProxyConfigDTO)serializer.Deserialize(reader);                
                }
            }
            catch(Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(ex);
            }
            // A missing, unreadable or disabled configuration all end the same way: proxy
            // unchecked, with the radio buttons and inputs disabled.
            if (dto != null && dto.IsConfig == true)
            {
                chkIsConfig.Checked = true;
                SetRadioButtonEnabled(true);                
                // Any ConfigType other than 2, including 1 for IE default, selects the IE radio
                // and leaves the HTTP fields disabled and unfilled.
                if (dto.ConfigType == 2)
                {
                    rdoHttpConfig.Checked = true;
                    SetInputEnabled(true);
                    txtAddress.Text = dto.Address;
                    txtDomain.Text = dto.Domain;
                    txtPassword.Text = dto.Password;
                    txtPort.Text = dto.Port;
                    txtUserName.Text = dto.UserNmae;
                }
                else
                {
                    rdoIEDefault.Checked = true;
                    SetInputEnabled(false);
                }
            }
            else
            {
                this.chkIsConfig.Checked = false;
                SetRadioButtonEnabled(false);
                SetInputEnabled(false);
            }
        }

        private bool SaveProxyConfig()
        {
            ProxyConfigDTO dto = new ProxyConfigDTO();
            // With the checkbox off, only IsConfig = false is set. Text typed into the HTTP fields
            // is not copied, so saving then drops any HTTP settings stored before.
            if (chkIsConfig.Checked)
            {
                dto.IsConfig = true;
                if (rdoIEDefault.Checked)
                {
                    dto.ConfigType = 1;
                }
                if (rdoHttpConfig.Checked)
                {
                    dto.ConfigType = 2;
                    dto.Address = txtAddress.Text;
                    dto.Domain = txtDomain.Text;
                    dto.Port = txtPort.Text;
                    dto.UserNmae = txtUserName.Text;
                    dto.Password = txtPassword.Text;
                }
            }
            else
            {
                dto.IsConfig = false;
            }
            try
            {
                if (!File.Exists(path))
                {
                    using (File.Create(path))
                    { }
                }
                // File.CreateText truncates or creates the file, so its previous contents are
                // fully replaced. Any exception is logged and returned as false to
                // btnConfirm_Click.
                using (StreamWriter sw = File.CreateText(path))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ProxyConfigDTO));

                    serializer.Serialize(sw, dto);

                    sw.Flush();
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(ex);
                return false;
            }
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Selecting the IE radio unchecks this one and raises this event, so the inputs are
        /// disabled on that switch too.
        /// </summary>
        private void rdoHttpConfig_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoHttpConfig.Checked)
            {
                SetInputEnabled(true);
            }
            else
            {
                SetInputEnabled(false);                
            }
        }

        private void SetInputEnabled(bool enabled)
        {
            txtAddress.Enabled = enabled;
            txtDomain.Enabled = enabled;
            txtPassword.Enabled = enabled;
            txtPort.Enabled = enabled;
            txtUserName.Enabled = enabled;
        }
        private void SetRadioButtonEnabled(bool enabled)
        {
            rdoHttpConfig.Enabled = enabled;
            rdoIEDefault.Enabled = enabled;
        }

        private void chkIsConfig_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIsConfig.Checked)
            {
                SetRadioButtonEnabled(true);
                // When the proxy is re-enabled, the text boxes come back only if the HTTP radio is
                // still selected.
                SetInputEnabled(this.rdoHttpConfig.Checked);
            }
            else
            {
                SetRadioButtonEnabled(false);
                SetInputEnabled(false);
            }
        }
    }
}
