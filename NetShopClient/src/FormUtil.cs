/*
 * Provides static helpers shared by the client's windows: they hold the MDI host form, pass
 * combo-box selection on to AppUtil, cache user controls by key and read lookup tables from the
 * database. The system-name and address tables are loaded at most once and then filtered in
 * memory, and each lazy load is guarded by lockObj; GetEnumDt with a code queries again on every
 * call instead. Filtered results are copied into new tables built from the cached table's schema,
 * so callers can change them without touching the cached rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DataUtil;
using NetShop.Common;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// Form上的操作工具类
    /// </summary>
    class FormUtil
    {
        #region 属性

        #region mdiForm:用于获取程序的mdiForm窗口,在打开新的UC的时候，可以找到那个窗口以便对他进行操作
        static Form mdiForm = null;

        /// <summary>
        /// 用于获取程序的mdiForm窗口,在打开新的UC的时候，可以找到那个窗口以便对他进行操作(必须是一个Mdi容器)
        /// </summary>
        internal static Form MdiForm
        {
            get { return FormUtil.mdiForm; }
            set 
            {
                // Only an MDI container is accepted; any other form throws and leaves the previous
                // host in place.
                if (value.IsMdiContainer)
                {
                    FormUtil.mdiForm = value;
                }
                else
                {
                    throw new Exception("该窗体必须是多文档窗体容器");
                }
            } 
        } 
        #endregion

        static ToolStripStatusLabel label = null;

        #endregion

        /// <summary>
        /// 设置combobox当前显示的项
        /// </summary>
        /// <param name="cob"></param>
        /// <param name="itemValue"></param>
        internal static void SelectCobItem(ComboBox cob, string itemValue)
        {
            AppUtil.SelectCobItem(cob, itemValue);
        }

        /// <summary>
        /// 获取下拉框已经选中的项的值
        /// </summary>
        /// <param name="cob"></param>
        /// <returns></returns>
        internal static string GetCobSelectedItemValue(ComboBox cob)
        {
            return AppUtil.GetCobSelectedItemValue(cob);
        }

        #region 获取系统名称id和名称的paire
        static DataTable sysInfoDt = null;
        internal static DataTable GetSysInfoDt()
        {
            lock (lockObj)
            {
                // Loaded on the first call. A null result from the query leaves the field null, so
                // the next call queries again.
                if (sysInfoDt == null)
                {
                    sysInfoDt = DbUtil.FindDtBySql("select id,name from sys_sysInfo where del=0");
                }
            }
            return sysInfoDt;
        }
        #endregion


        /// <summary>
        /// 根据店铺的ID获取店铺信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Entity GetShopInforById(int id)
        {
            // Limits the lookup to shops owned by the logged-in user; single quotes in the user
            // name are doubled so the name stays a single SQL string literal.
            Entity shop = new Entity("sys_Shop").GetFirstByWhere("id=" + id + "and renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "'");
            return shop;
        }

        /// <summary>
        /// 根据网店id返回该网点的名字
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetSysNameByID (int id)
       {
           GetSysInfoDt();
           // Returns null when the table could not be loaded or no system has this id; otherwise
           // returns the name from the first matching row.
           if (sysInfoDt == null ) return null ;
           DataRow[] dr =  sysInfoDt.Select("id=" +id);
           if (dr.Length > 0)
           {
               return dr[0]["name"].ToString();
           }
           return null; 
       }

        #region 窗体操作辅助方法

        internal static BaseUC GetUC(string key)
        {
            // Returns the cached control for the key, creating it on first use only for download
            // or upload; any other uncached key yields null. SetUC stores a control only when the
            // key has no entry yet, so repeated calls hand back the same instance.
            BaseUC target = (BaseUC)htUC[key];
            if (target == null)
            {//如果该UC没有创建过
                if (key == "download")
                {
                    target = new DownloadTaskListUCL();
                }
                if (key == "upload")
                {
                    target = new UploadTaskListUCL();
                }
                
            }
            SetUC(key, target);
            return target;
        }

        static Hashtable htUC = new Hashtable();
        /// <summary>
        /// 保存UC
        /// </summary>
        /// <param name="key"></param>
        /// <param name="uc"></param>
        private static void SetUC(string key, BaseUC uc)
        {
            if (htUC[key] == null)
            {
                htUC.Add(key, uc);
            }
        }
        static Hashtable htForm = new Hashtable();

        #endregion

        /// <summary>
        /// 获取枚举类型枚举项的DataTable
        /// </summary>
        static DataTable enmuDt = null;
        static object lockObj = new object();
        public static DataTable GetEnumDt(string code, int sysId)
        {
            // Queries again on every call and replaces enmuDt. A null code, a failed query or no
            // rows of that type give null; otherwise, for example, three items of the type yield a
            // three-row copy.
            enmuDt = DbUtil.FindDtBySql("select enumTypeCode,enumItemName,value from sys_sysEnumItem where del=0 and sysId="+sysId+"  order by sequence");
            if (enmuDt == null) return null;
            if (code == null) return null;
            DataTable dt = enmuDt.Clone();
            DataRow[] drs = enmuDt.Select("enumTypeCode='" + code + "'");
            if (drs.Length <= 0) return null;
            for (int i = 0; i < drs.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr.ItemArray = drs[i].ItemArray;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        private static void GetEnumDt(int sysId)
        {
            lock (lockObj)
            {
                if (enmuDt == null)
                {
                    // Fills enmuDt only while it is null, using the sysId of the call that loads
                    // it.
                    enmuDt = DbUtil.FindDtBySql("select enumTypeCode,enumItemName,value from sys_sysEnumItem where del=0 and sysId=" + sysId + "  order by sequence");
                }
            }
        }

        static DataTable addrDt = null;
        /// <summary>
        /// 根据地址ParentId获取地址
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        internal static DataTable GetAddrDt(string parentId)
        {
            GetAddrDt();
            if (addrDt == null) return null;
            // Returns the children of one address node sorted by orders ascending, or null when
            // the id is null or empty or the node has no children.
            if (parentId==null||parentId.Length<=0) return null;
            DataTable dt = addrDt.Clone();
            DataRow[] drs = addrDt.Select("parentId='" + parentId + "'","orders asc");
            if (drs.Length <= 0) return null;
            for (int i = 0; i < drs.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr.ItemArray = drs[i].ItemArray;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        private static void GetAddrDt()
        {
            lock (lockObj)
            {
                if (addrDt == null)
                {
                    addrDt = DbUtil.FindDtBySql("select id,parentId,parent,addrCode,address,levels,orders from sys_address where del=0");
                }
            }
        }
    }
}
