/*
 * Maps a stored state number, or a loosely typed value holding one, to a BatchEditTypeEnum member,
 * falling back to None when nothing matches.
 */
using System;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.OperateUtil.CommonService;
namespace NetShop.OperateUtil
{
    public class BatchEditTypeGetter
    {
        /// <summary>
        /// 根据数字标识获取 批量编辑类型 
        /// </summary>
        /// <param name="stateId"></param>
        /// <returns></returns>
        public static BatchEditTypeEnum GetBatchEditType(int stateId)
        {
            // Scans every declared member. For 5 it returns the member whose underlying value is
            // 5, or None if no member has that value.
            Array arr = Enum.GetValues(typeof(BatchEditTypeEnum));
            foreach (BatchEditTypeEnum enumItem in arr)
            {
                if (stateId == (int)enumItem)
                {
                    return enumItem;
                }
            }
            return BatchEditTypeEnum.None;
        }
        public static BatchEditTypeEnum GetBatchEditType(object stateId)
        {
            // Null or an empty string goes straight to None, before any int conversion.
            if (stateId == null || stateId.ToString() == "")
            {
                return BatchEditTypeEnum.None;
            }
            return GetBatchEditType(DataConvert.ToInt(stateId));
        }
    }
}
