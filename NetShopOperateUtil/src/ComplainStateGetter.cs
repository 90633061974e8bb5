/*
 * Maps a numeric or boxed state id to a ComplainStateEnum member, and returns
 * ComplainStateEnum.None when nothing matches.
 */
using System;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    public class ComplainStateGetter
    {
       public static  ComplainStateEnum  GetComplainState(int stateId)
        {
           // Scans every defined enum value in turn; an id such as 99 with no matching member ends
           // the loop and yields None.
           Array values = Enum.GetValues(typeof(ComplainStateEnum));
           foreach (ComplainStateEnum en in values)
           {
               if (stateId == (int)en)
               {
                   return en;
               }
           }
            return ComplainStateEnum.None;
        }
        public static ComplainStateEnum GetComplainState(object stateId)
        {
            // A null id or an empty-string id short-circuits to None before any integer
            // conversion.
            if (stateId == null || stateId.ToString() == "")
            {
                return ComplainStateEnum.None;
            }
            return GetComplainState(DataConvert.ToInt(stateId)); 

        }

    }
}
