/*
 * Runs the start-up update sequence. Execute first offers a program update and stops if that
 * update ran and the application was told to exit. Otherwise it runs four steps in order: the
 * database script, the base data download, the last-version data migration and the property
 * refresh. A database failure is rethrown, so the steps after it do not run.
 */
using System;
using System.Windows.Forms;
using NetShopEngine;

namespace NetShop.Common
{
    public class UpdateSystem
    {
        public static void Execute()
        {
            // UpdateVersion is true only when UpdateApp succeeded, so a declined or failed update
            // continues with the data updates.
            if (UpdateVersion()) return;

            UpdateDataBase();
            UpdateBaseData();
            UpdateDataOfLastVersion();
            UpdatePropertyInfo();
        }

        private static void UpdatePropertyInfo()
        {
            PropertyAndValueUpdater propertyDataUpdater = new PropertyAndValueUpdater();
            propertyDataUpdater.StartUpdateAllPropertyInfo();
        }

        private static void UpdateDataOfLastVersion()
        {
            DataUpdateController dataUpdater = new DataUpdateController();
            dataUpdater.OnUpdate();
        }

        public static bool UpdateVersion()
        {
            bool isImportantUpdate = false;
            // NeedUpdate reports through the out parameter whether the pending version is
            // important; an important update gets only an OK prompt and no choice.
            bool isNeedUpdate = UpdateHelper.NeedUpdate(out isImportantUpdate);
            if (!isNeedUpdate) return false;

            if (isImportantUpdate)
            {
                MessageBox.Show("系统检测到有重要升级版本，需要升级后才能正常使用！", "升级提示",MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // If an important update fails, false is returned and Execute carries on with the
                // current version.
                if (UpdateApp()) return true;

                return false;
            }

            DialogResult dr = MessageBox.Show("系统检测到有升级版本，是否立即进行升级？", "升级提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dr == DialogResult.Yes)
            {
                if (UpdateApp()) return true;
                return false;
            }

            return false;
        }

        private static bool UpdateApp()
        {
            try
            {
                UpdateHelper.ExecUpdate();
                // Application.Exit asks the message loops to close, but control still returns here
                // and then to Execute, which is why the caller stops on true.
                Application.Exit();

                return true;
            }
            catch (UpdateUtil.UpdateException sdue)
            {
                MessageBox.Show("升级失败," + sdue.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ge)
            {
                ExceptionLog.WriteLog(ge);
                MessageBox.Show("升级失败,出现意外错误", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return false;
        }

        private static void UpdateDataBase()
        {
            try
            {
                DbOpeUtil.ExcDbUpdateSql();
            }
            catch (Exception ge)
            {
                ExceptionLog.WriteLog(ge);
                MessageBox.Show("升级数据库时出现意外错误");
                // Rethrown after logging and the message, so Execute stops before the base data
                // and later steps.
                throw ge;
            }
        }

        private static void UpdateBaseData()
        {
            try
            {
                UpdateDataForm udf = UpdateDataForm.GetSingleInstance();
                udf.DownloadOrUpdateBaseData();
            }
            catch (Exception ge)
            {
                // Base data failures are only logged; the migration and property steps still run.
                ExceptionLog.WriteLog(ge);
            }
        }
    }
}
