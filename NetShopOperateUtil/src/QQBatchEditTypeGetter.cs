/*
 * Resolves an integer or loosely typed value to a QQBatchEditTypeEnum member; the object overload
 * screens out blank input, then delegates to the int overload.
 */
using System;

namespace NetShop.OperateUtil
{
    public class QQBatchEditTypeGetter
    {
        public static QQBatchEditTypeEnum GetBatchEditType(int stateId)
        {
            // Scans every defined member linearly, so the first whose value equals stateId wins.
            Array arrayStates = System.Enum.GetValues(typeof(QQBatchEditTypeEnum));
            foreach (QQBatchEditTypeEnum state in arrayStates)
            {
                if (stateId == (int)state)
                {
                    return state;
                }
            }
            // Undefined ids map here instead of throwing.
            return QQBatchEditTypeEnum.BatchEdit_None;
        }

        public static QQBatchEditTypeEnum GetBatchEditType(object stateId)
        {
            // Null or empty-text input skips numeric conversion entirely.
            if (stateId == null || stateId.ToString() == "")
            {
                return QQBatchEditTypeEnum.BatchEdit_None;
            }
            return GetBatchEditType(Renrafen.CommonUtil.DataConvert.ToInt(stateId));
        }

    }
}
