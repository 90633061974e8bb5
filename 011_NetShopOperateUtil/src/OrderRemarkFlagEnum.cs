using System.Collections.Generic;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 卖家备注的旗帜颜色（淘宝的 seller_flag：1 红 2 黄 3 绿 4 蓝 5 紫）
    /// </summary>
    public enum OrderRemarkFlagEnum
    {
        /// <summary>
        /// 全部：查询时不按标记过滤
        /// </summary>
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
    /// <summary>
    /// 订单备注标记的中文字典-OrderRemarkFlagEnum
    /// </summary>
    public class OrderRemarkFlagDictionary
    {
        private static Dictionary<OrderRemarkFlagEnum, string> instance;

        public static Dictionary<OrderRemarkFlagEnum, string> Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Dictionary<OrderRemarkFlagEnum, string>();
                    instance[OrderRemarkFlagEnum.All] = "全部";
                    instance[OrderRemarkFlagEnum.None] = "无标记";
                    instance[OrderRemarkFlagEnum.Red] = "红色";
                    instance[OrderRemarkFlagEnum.Yellow] = "黄色";
                    instance[OrderRemarkFlagEnum.Green] = "绿色";
                    instance[OrderRemarkFlagEnum.Blue] = "蓝色";
                    instance[OrderRemarkFlagEnum.Purple] = "紫色";
                }
                return instance;
            }
        }
    }
}
