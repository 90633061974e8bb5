/*
 * Maps an int or boxed state id to the OrderAppraiseStateEnum member with the same numeric value.
 * It walks all defined values and falls back to None when nothing matches.
 */
using System;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    public class OrderAppraiseStateGetter
    {
        public static OrderAppraiseStateEnum GetOrderAppraiseState(int stateId)
        {

            Array arrValues = Enum.GetValues(typeof(OrderAppraiseStateEnum));

            foreach (OrderAppraiseStateEnum state in arrValues)
            {
                if (stateId == (int)state)
                {
                    return state;
                }
            }
            return OrderAppraiseStateEnum.None;
        }

        public static OrderAppraiseStateEnum GetOrderAppraiseState(object stateId)
        {
            // Null or empty-text input returns None before conversion. Anything else is converted
            // by DataConvert.ToInt and resolved by the int overload.
            if (stateId == null || stateId.ToString() == "")
            {
                return OrderAppraiseStateEnum.None;
            }
            return GetOrderAppraiseState(DataConvert.ToInt(stateId));
        }
    }
}
