using System.Collections.Generic;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单备注标记(bill_order.orderRemarkFlag)；查询时 -1 为全部
    /// </summary>
    public enum OrderRemarkFlagEnum
    {
        All = -1,
        None = 0,
        Red = 1, 红色 = 1,
        Yellow = 2, 黄色 = 2,
        Green = 3, 绿色 = 3,
        Blue = 4, 蓝色 = 4,
        Purple = 5, 紫色 = 5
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
