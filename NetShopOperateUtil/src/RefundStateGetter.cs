/*
 * Maps integer or loosely typed state ids onto RefundStateEnum by scanning the enum's defined
 * values. RefundStateEnum.None is the result for any id that matches no member. The key overloads
 * return the member name of that result.
 */
using System;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    public class RefundStateGetter
    {
        public static RefundStateEnum GetRefundState(int stateId)
        {
            Array refundStates = Enum.GetValues(typeof(RefundStateEnum));
            foreach (RefundStateEnum refundstate in refundStates)
            {
                if (stateId == (int)refundstate)
                {
                    return refundstate;
                }
            }
            // This is reached for any id that equals no defined member, for example a value
            // outside the enum's range.
            return RefundStateEnum.None;
        }

        public static RefundStateEnum GetRefundState(object stateId)
        {
            return GetRefundState(DataConvert.ToInt(stateId));
        }

        public static bool IfRightValueInEnum(object state)
        {
            // Input that DataDetect does not accept as an integer is rejected before conversion,
            // so only integers equal to a defined member return true.
            if (!DataDetect.IsInt(state))
                return false;
            int value = DataConvert.ToInt(state);
            Array refundStates = Enum.GetValues(typeof(RefundStateEnum));
            foreach (RefundStateEnum refundstate in refundStates)
            {
                if (value == (int)refundstate)
                {
                    return true;
                }
            }
            return false;
        }

        public static string GetRefundStateKey(object stateId)
        {
            return GetRefundState(stateId).ToString();
        }

        public static string GetRefundStateKey(int stateId)
        {
            return GetRefundState(stateId).ToString();
        }
    }
}
