/*
 * Maps a platform id, given as an int or as a raw database value, to a SysInfoEnum member, and
 * maps a member back to its display name. The object overload screens out empty values and then
 * hands the rest to the int overload, so an unknown id always ends as 无.
 */
using System;
using Renrafen.CommonUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 平台（系统）枚举的查找：由 sysId 得枚举，由枚举得平台名称
    /// </summary>
    public class SysInfoGetter
    {
        /// <summary>
        /// 根据 sysId 获取平台枚举，未知的 sysId 返回“无”
        /// </summary>
        public static SysInfoEnum GetSysInfo(int sysId)
        {
            // Every member is scanned, so any sysId that no member has falls through to 无 instead
            // of becoming an undefined enum value.
            foreach (SysInfoEnum sysInfo in Enum.GetValues(typeof(SysInfoEnum)))
            {
                if (sysId == (int)sysInfo)
                {
                    return sysInfo;
                }
            }
            return SysInfoEnum.无;
        }

        /// <summary>
        /// 根据 sysId（数据库字段值等）获取平台枚举，空值返回“无”
        /// </summary>
        public static SysInfoEnum GetSysInfo(object sysId)
        {
            // Null, DBNull and empty text all give 无 before DataConvert.ToInt is reached.
            if (sysId == null || sysId == DBNull.Value || sysId.ToString() == "")
            {
                return SysInfoEnum.无;
            }
            return GetSysInfo(DataConvert.ToInt(sysId));
        }

        /// <summary>
        /// 根据平台枚举获取平台名称
        /// </summary>
        public static string GetSysNameByEnum(SysInfoEnum sysInfo)
        {
            switch (sysInfo)
            {
                case SysInfoEnum.淘宝:
                    return "淘宝";
                case SysInfoEnum.拍拍:
                    return "拍拍";
                case SysInfoEnum.有啊:
                    return "有啊";
                case SysInfoEnum.易趣:
                    return "易趣";
                case SysInfoEnum.亚马逊:
                    return "亚马逊";
                case SysInfoEnum.品聚:
                    return "品聚";
                case SysInfoEnum.QQ网购:
                    return "QQ网购";
                case SysInfoEnum.进销存:
                    return "进销存";
                // 无 and any member not listed here get an empty name.
                default:
                    return string.Empty;
            }
        }
    }
}
