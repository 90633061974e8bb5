/*
 * Option pages load settings through an IDbHelper, optionally for one sysId, and return a string
 * when saving.
 */
using DataUtil;

namespace NetShop.Client
{
    public delegate void OptionSettingNeedSaveEventHandler(bool isNeedSave);

    internal interface IOptionSetting
    {
        void LoadSetting(IDbHelper dbHelper);

        void LoadSetting(IDbHelper dbHelper, int sysId);

        string SaveSetting(IDbHelper dbHelper);
    }
}
