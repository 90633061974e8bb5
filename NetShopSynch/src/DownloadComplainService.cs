/*
 * Reads complaint dictionaries from the database through DbUtil: the state ('tszt') and source
 * ('tsly') enum items that fill drop-downs, and the system-specific state values linked to a given
 * dictionary value. Exceptions are logged and not rethrown, so callers can receive empty or
 * unchanged tables.
 */
using System;
using System.Linq;
using System.Data;
using Renrafen.CommonUtil;
using NetShopEngine;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    public class DownloadComplainService: BaseService
    {


        /// <summary>
        /// 初始化下拉菜单几个参数
        /// </summary>
        /// <param name="dt_state"></param>
        /// <param name="dt_source"></param>
        public void getComplainInit(ref DataTable dt_state, ref DataTable dt_source)
        {
            try
            {
                // Only rows with del = 0 are returned, and each row carries a display name and its
                // value.
                dt_state = DbUtil.FindDtBySql("select enumItemName,value from sys_enumItem where enumTypeCode='tszt' and  del = 0");

                dt_source = DbUtil.FindDtBySql("select enumItemName,value from sys_enumItem where enumTypeCode='tsly' and del = 0");
              
            }
            catch (Exception eql)
            {
                // If the first query fails, neither ref table is reassigned, so both keep what the
                // caller passed in.
                ExceptionLog.WriteLog(eql, "加载网店信息时出现异常");
            }
        }
        /// <summary>
        /// 根据系统字典的值取得处理方式表的值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="sys_id"></param>
        /// <returns></returns>
        public DataTable getRealState(int value, int sys_id)
        {
            DataTable dt_state = new DataTable();
            try
            {
                // Selects the sys_sysEnumItem values for the given sysid whose ids are linked in
                // sys_enumItemRel to the 'tszt' dictionary item with the input value.
                string sql = @" select value from sys_sysEnumItem where enumTypeCode='tszt' 
                       and  sysid={0} and id in (select sysEnumItemId from sys_enumItemRel inner join sys_enumItem on (
                       sys_enumItemRel.enumItemId=sys_enumItem.id and sys_enumItem.value='{1}' and sys_enumItem.enumTypeCode='tszt'))";
                dt_state= DbUtil.FindDtBySql(string.Format(sql,sys_id,value));
            }
            catch (Exception eql)
            {
                ExceptionLog.WriteLog(eql, "加载网店信息时出现异常");
            }
            // On failure this is the empty DataTable created above, which has no columns.
            return dt_state;
        }
    }
}
