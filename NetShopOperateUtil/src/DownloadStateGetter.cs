/*
 * Maps an int or boxed state id to the DownloadStateEnum member with the same numeric value. It
 * scans every defined value and returns None when no member matches.
 */
using System;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    public class DownloadStateGetter
    {
        public static DownloadStateEnum GetDownloadState(int stateId)
        {

            Array arrValues = Enum.GetValues(typeof(DownloadStateEnum));

            foreach (DownloadStateEnum state in arrValues)
            {
                if (stateId == (int)state)
                {
                    return state;
                }
            }
            return DownloadStateEnum.None;
        }

        public static DownloadStateEnum GetDownloadState(object stateId)
        {
            // Null or empty text returns None without conversion. Any other value goes through
            // DataConvert.ToInt and then the int overload.
            if (stateId == null || stateId.ToString() == "")
            {
                return DownloadStateEnum.None;
            }
            return GetDownloadState(DataConvert.ToInt(stateId));
        }
    }
}
