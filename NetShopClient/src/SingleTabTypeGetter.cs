/*
 * Converts between SingleTabTypeEnum values, their integer ids and their Chinese tab captions. The
 * object overload returns None for null or empty input, converts anything else to int and hands it
 * to the int overload. The int overload scans every defined enum value, and any id that matches
 * none comes back as None instead of throwing.
 */
using System;


using System.Windows.Forms.Design;

using System.Windows.Forms;
using System.Drawing.Design;

namespace NetShop.Client
{
    #region 不关注
    /// <summary>
    /// 获取页签类型
    /// </summary>
    public class SingleTabTypeGetter
    {
        /// <summary>
        /// 获取页签名
        /// </summary>
        public static string GetSingleTabName(SingleTabTypeEnum singleTabType)
        {
            // Values with no case below, such as OnlineQQ or an undefined number cast to the enum,
            // return this empty string.
            string tabName = string.Empty;
            switch (singleTabType)
            {
                case SingleTabTypeEnum.None:
                    tabName = "无效页";
                    break;
                case SingleTabTypeEnum.StartPage:
                    tabName = "起始页";
                    break;
                case SingleTabTypeEnum.Question:
                    tabName = "问题反馈";
                    break;
                case SingleTabTypeEnum.Course:
                    tabName = "软件教程";
                    break;
                case SingleTabTypeEnum.HelpPro:
                    tabName = "抓取商品";
                    break;
                case SingleTabTypeEnum.MenuContactUs:
                    tabName = "联系我们";
                    break;
                case SingleTabTypeEnum.MenuHome:
                    tabName = "官方网站";
                    break;
                case SingleTabTypeEnum.EMSQuery:
                    tabName = "快递查询";
                    break;
                case SingleTabTypeEnum.MobileLocation:
                    tabName = "手机属地";
                    break;
                case SingleTabTypeEnum.ZipCode:
                    tabName = "邮编/区号";
                    break;
            }
            return tabName;
        }
        public static SingleTabTypeEnum GetSingleTab(int singleTabTypeId)
        {
            // Enum.GetValues lists each defined member once, so at most one can match: 7 returns
            // EMSQuery, while 0 and an undefined id such as 42 both return None.
            Array allSingleTabTypes = Enum.GetValues(typeof(SingleTabTypeEnum));
            foreach (SingleTabTypeEnum singletabtype in allSingleTabTypes)
            {
                if (singleTabTypeId == (int)singletabtype)
                {
                    return singletabtype;
                }
            }

            return SingleTabTypeEnum.None;
        }
        public static SingleTabTypeEnum GetSingleTab(object singleTabTypeId)
        {
            // The null test has to come before ToString, which would throw on null; an object
            // whose ToString is empty also maps to None without reaching the conversion.
            if (singleTabTypeId == null || singleTabTypeId.ToString() == "")
            {
                return SingleTabTypeEnum.None;
            }
            else
            {
                // Other values go through Renrafen.CommonUtil.DataConvert.ToInt first, so the result for
                // text that is not a number depends on that helper.
                return GetSingleTab(Renrafen.CommonUtil.DataConvert.ToInt(singleTabTypeId));
            }
        }
    }
    #endregion
}
