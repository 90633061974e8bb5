/*
 * Loads eight boolean user options into check boxes through BaseController.GetUserConfig, tracks
 * whether the user changed any of them, and writes them back with SetUserConfig. LoadSetting must
 * run first: it fills the boxes and only then hooks their CheckedChanged handlers, so filling them
 * does not count as a change. Each handler sets isNeedSave and raises OptionSettingNeedSave(true).
 * SaveSetting writes only when isNeedSave is set, then clears it and raises
 * OptionSettingNeedSave(false), so the host can enable or disable its save button.
 */
using System;
using System.Windows.Forms;
using NetShop.Client.Controller;
using DataUtil;
using Renrafen.CommonUtil;
namespace NetShop.Client
{
    /// <summary>
    /// 常用设置界面(使用方法：先LoadSetting()然后SaveSeting())
    /// </summary>
    public partial class SystemSettingUCL : BaseUC, IOptionSetting
    {
        #region 事件

        /// <summary>
        /// 每次修改项都会触发此事件,用来控制按纽事件
        /// </summary>
        public event OptionSettingNeedSaveEventHandler OptionSettingNeedSave;

        #endregion

        #region 公共属性

        /// <summary>
        /// 配置是否有修改(根据此属性判断保存时是否需要保存)
        /// </summary>
        public bool isNeedSave = false;

        #endregion

        #region 构造方法

        /// <summary>
        /// 创建 SystemSettingUCL 类的新实例
        /// </summary>
        public SystemSettingUCL()
            : base()
        {
            this.InitializeComponent();

            this.baseController = new BaseController();
        }

        #endregion

        #region 私有变量

        /// <summary>
        /// Created once in the constructor; both LoadSetting and SaveSetting read and write every
        /// option through this instance.
        /// </summary>
        private BaseController baseController = null;
        
        #endregion

        #region 公共方法

        /// <summary>
        /// 获取配置信息.
        /// </summary>
        /// <param name="dbHelper">数据库助手.</param>
        public void LoadSetting(IDbHelper dbHelper)
        {
            // Reset before filling the boxes so that a freshly loaded state counts as unchanged.
            this.isNeedSave = false;

            // Each key is read as a string, with the last argument as its fallback, and converted
            // by DataConvert.ToBoolean. For example, with no stored ReminderExist the fallback
            // "true" leaves chkReminder checked.
            this.chkReminder.Checked = DataConvert.ToBoolean(this.baseController.GetUserConfig(dbHelper, "AppConfig", "Login", "ReminderExist", "true"));
            this.chkService.Checked = DataConvert.ToBoolean(this.baseController.GetUserConfig(dbHelper, "NetShopSynch", "Basic", "ExitAsClient", "true")); 

            this.chkAutoDownload.Checked = DataConvert.ToBoolean(this.baseController.GetUserConfig(dbHelper, "NetShopClient", "Basic", "RemainAutoDownloadBasicData", "true"));
            // chkIECheck is hidden in the designer, so the user cannot toggle it; whatever is
            // loaded here is written back unchanged on save.
            this.chkIECheck.Checked = DataConvert.ToBoolean(this.baseController.GetUserConfig(dbHelper, "NetShopClient", "Basic", "RemainIEUpgrade", "true"));
            this.chCloseUpdateOver.Checked = DataConvert.ToBoolean(this.baseController.GetUserConfig(dbHelper, "NetShopClient", "Basic", "CloseAfterUpdated", "false"));
            this.chCloseYinDao.Checked = DataConvert.ToBoolean(this.baseController.GetUserConfig(dbHelper, "NetShopClient", "Basic", "GuideMessage", "false"));
            this.cmbOpenUploadForm.Checked = DataConvert.ToBoolean(this.baseController.GetUserConfig(dbHelper, "NetShopClient", "Upload", "ReminderUpload", "true"));
            // Each handler is attached only after its own box has been assigned, so the
            // programmatic assignments in this method raise no change notification.
            this.cmbOpenUploadForm.CheckedChanged += new EventHandler(this.cmbOpenUploadForm_CheckedChanged);
            this.cmbWriteLog.Checked = DataConvert.ToBoolean(this.baseController.GetUserConfig(dbHelper, "NetShopClient", "Basic", "ReminderWriteLog", "false"));
            this.cmbWriteLog.CheckedChanged += new EventHandler(this.cmbWriteLog_CheckedChanged);
           
            this.chkAutoDownload.CheckedChanged += new EventHandler(this.chkAutoDownload_CheckedChanged);
            this.chkIECheck.CheckedChanged += new EventHandler(this.chkIECheck_CheckedChanged);
            this.chkReminder.CheckedChanged += new EventHandler(this.chkReminder_CheckedChanged);
            this.chkService.CheckedChanged += new EventHandler(this.chkService_CheckedChanged);
            this.chCloseUpdateOver.CheckedChanged += new EventHandler(this.chCloseUpdateOver_CheckedChanged);
            this.chCloseYinDao.CheckedChanged += new EventHandler(this.chCloseYinDao_CheckedChanged);
        }        

        /// <summary>
        /// 获取配置信息.
        /// </summary>
        /// <param name="dbHelper">数据库助手.</param>
        /// <param name="sysId">系统Id.</param>
        public void LoadSetting(IDbHelper dbHelper, int sysId)
        {
        }

        /// <summary>
        /// Every box's CheckedChanged handler follows this pattern: mark the settings dirty and
        /// raise OptionSettingNeedSave(true). The event is raised without a null check, so a
        /// subscriber must be attached before the user can change a box.
        /// </summary>
        private void chkAutoDownload_CheckedChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            this.OptionSettingNeedSave(true);
        }

        /// <summary>
        /// 保存配置信息.
        /// </summary>
        /// <param name="dbHelper">数据库助手.</param>
        /// <returns>错误代码</returns>
        public string SaveSetting(IDbHelper dbHelper)
        {
            // When nothing has changed since the last load or save, no setting is written.
            if(!this.isNeedSave)
            {
                return null;
            }

            //保存配置
            this.baseController.SetUserConfig(dbHelper, "AppConfig", "Login", "ReminderExist", this.chkReminder.Checked.ToString().ToLower());
            // Booleans are stored as lowercase text: true.ToString() gives "True", which is stored
            // as "true", matching the string fallbacks used in LoadSetting.
            this.baseController.SetUserConfig(dbHelper, "NetShopSynch", "Basic", "ExitAsClient", this.chkService.Checked.ToString().ToLower());
            this.baseController.SetUserConfig(dbHelper, "NetShopClient", "Basic", "RemainAutoDownloadBasicData", this.chkAutoDownload.Checked.ToString().ToLower());
            this.baseController.SetUserConfig(dbHelper, "NetShopClient", "Basic", "CloseAfterUpdated", this.chCloseUpdateOver.Checked.ToString().ToLower());
            this.baseController.SetUserConfig(dbHelper, "NetShopClient", "Basic", "RemainIEUpgrade", this.chkIECheck.Checked.ToString().ToLower());
            this.baseController.SetUserConfig(dbHelper, "NetShopClient", "Basic", "GuideMessage", this.chCloseYinDao.Checked.ToString().ToLower());
            this.baseController.SetUserConfig(dbHelper, "NetShopClient", "Upload", "ReminderUpload", this.cmbOpenUploadForm.Checked.ToString().ToLower());
            this.baseController.SetUserConfig(dbHelper, "NetShopClient", "Basic", "ReminderWriteLog", this.cmbWriteLog.Checked.ToString().ToLower());

            // Cleared only after every write has returned, so an exception from SetUserConfig
            // leaves the control still marked as changed.
            this.isNeedSave = false;
            this.OptionSettingNeedSave(false);
            // Null is returned on both paths, whether or not anything was written.
            return null;
        }

        #endregion
        
        private void chkReminder_CheckedChanged(object sender, EventArgs e)
        {
           
            this.isNeedSave = true;
            this.OptionSettingNeedSave(true);
        }

        private void chkIECheck_CheckedChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            this.OptionSettingNeedSave(true);
        }

        private void chCloseYinDao_CheckedChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            this.OptionSettingNeedSave(true);
        }

        private void cmbOpenUploadForm_CheckedChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            this.OptionSettingNeedSave(true);
        }

        private void cmbWriteLog_CheckedChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            this.OptionSettingNeedSave(true);
        }

        private void chkService_CheckedChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            this.OptionSettingNeedSave(true);
        }

        /// <summary>
        /// This is the last of the per-box handlers. A new option box needs a matching handler
        /// subscribed in LoadSetting after its value is loaded, plus a write in SaveSetting.
        /// </summary>
        private void chCloseUpdateOver_CheckedChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            this.OptionSettingNeedSave(true);
        }

    }
}
