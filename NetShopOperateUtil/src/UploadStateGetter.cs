/*
 * Converts stored integer or object values into UploadStateEnum, falling back to None when no enum
 * member matches.
 */
using System;

namespace NetShop.OperateUtil
{
    public class UploadStateGetter
    {
        public static UploadStateEnum GetUploadState(int stateId)
        {
            // Scans every defined member in turn, so an integer with no matching member, such as
            // an unused code, returns None.
            foreach (UploadStateEnum state in Enum.GetValues(typeof(UploadStateEnum)))
            {
                if (stateId == (int)state)
                    return state;
            }
            return UploadStateEnum.None;
        }

        public static UploadStateEnum GetUploadState(object stateId)
        {
            // Null or an empty string gives None before DataConvert.ToInt is tried.
            if (stateId == null || stateId.ToString() == "")
                return UploadStateEnum.None;
            return GetUploadState(Renrafen.CommonUtil.DataConvert.ToInt(stateId));
        }
    }
}
