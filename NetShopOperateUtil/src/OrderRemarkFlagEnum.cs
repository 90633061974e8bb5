using System.Collections.Generic;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 卖家备注的旗帜颜色（淘宝的 seller_flag：1 红 2 黄 3 绿 4 蓝 5 紫）
    /// </summary>
    public enum OrderRemarkFlagEnum
    {
        /// <summary>
        /// 全部（查询时不按旗帜筛选）
        /// </summary>
        全部 = -1,
        All = -1,
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 红色
        /// </summary>
        红色 = 1,
        Red = 1,
        /// <summary>
        /// 黄色
        /// </summary>
        黄色 = 2,
        Yellow = 2,
        /// <summary>
        /// 绿色
        /// </summary>
        绿色 = 3,
        Green = 3,
        /// <summary>
        /// 蓝色
        /// </summary>
        蓝色 = 4,
        Blue = 4,
        /// <summary>
        /// 紫色
        /// </summary>
        紫色 = 5,
        Purple = 5,
    }
}
