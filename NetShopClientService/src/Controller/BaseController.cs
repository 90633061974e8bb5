/*
 * Provides a base controller that runs long operations for a wait form, passes user settings and
 * lookup data through to one shared BaseService, and writes errors to the engine's exception log.
 * A long operation runs in a fixed order: the caller sets ExcCode and ExcName, then calls
 * BeginExc. BeginExc sets InExc, turns the argument into an array, and sends ExcCode to the
 * virtual Exc method. EndExc then stores an ExcResult and clears InExc. Subclasses override Exc to
 * handle more codes, and the public isBreak flag lets outside code stop the UpdateProperty loop
 * between sorts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DataUtil;
using NetShop.Client.Service;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 基础Controller：用户配置、日志、基础数据，以及由 WaitExcFinishForm 驱动的长操作（IWaitExcFinish）。
    /// 长操作：调用方设置 ExcCode 等后把本对象交给 WaitExcFinishForm.BeginExc，窗体调用 BeginExc(object[])，
    /// 按 ExcCode 交给 Exc 执行，结束时 EndExc 写入 ExcResult。
    /// </summary>
    public class BaseController : IWaitExcFinish
    {
        /// <summary>
        /// Created once in the constructor and used by every config and lookup method here except
        /// GetShopInfoByShopId.
        /// </summary>
        private BaseService baseService;

        /// <summary>
        /// 中断标识：为 true 时正在执行的长操作在下一步之前停止
        /// </summary>
        public bool isBreak;

        public BaseController()
        {
            this.baseService = new BaseService();
        }

        #region IWaitExcFinish 成员
        /// <summary>
        /// 是否正在执行
        /// </summary>
        public bool InExc { get; private set; }
        /// <summary>
        /// 执行结果
        /// </summary>
        public ExcResult ExcResult { get; private set; }
        /// <summary>
        /// 当前进度
        /// </summary>
        public int CurProgress { get; set; }
        /// <summary>
        /// 当前操作信息，根据当前进度自定义描述
        /// </summary>
        public string CurOpereateInfo { get; set; }
        /// <summary>
        /// 最大进度值
        /// </summary>
        public int MaxProgress { get; set; }
        /// <summary>
        /// 是否自动改变进度
        /// </summary>
        public bool AutoChangeProgerss { get; set; }
        /// <summary>
        /// 每次自动改变的间隔
        /// </summary>
        public int TimerInterval { get; set; }
        /// <summary>
        /// 执行代码，用于标识执行方式
        /// </summary>
        public string ExcCode { get; set; }
        /// <summary>
        /// 长操作名称
        /// </summary>
        public string ExcName { get; set; }
        /// <summary>
        /// 正在执行的操作名称
        /// </summary>
        public string ExcText { get; set; }

        /// <summary>
        /// 完成操作
        /// </summary>
        public void EndExc(bool excSuc, Exception ex, IList<object> resultList)
        {
            // ExcResult is set before InExc is cleared, so code that sees InExc become false can
            // already read the result.
            ExcResult = new ExcResult(excSuc, ex, resultList);
            InExc = false;
        }

        /// <summary>
        /// 开始执行：args 为 WaitExcFinishForm 传入的参数数组（单个参数时为该参数）
        /// </summary>
        public void BeginExc(object args)
        {
            InExc = true;
            // An object[] is used as it is, null stays null, and any other single value is
            // wrapped. For example, "abc" becomes { "abc" }, and an object[] of two items passes
            // through unchanged.
            object[] objArgs = args as object[] ?? (args == null ? null : new object[] { args });
            // This list is made before the try block, so the catch block has a non-null list to
            // report; it stays empty if Exc throws.
            IList<object> resultList = new List<object>();
            try
            {
                // Exc always gets an array, empty when no argument was given, and a null return
                // from Exc is turned into an empty list before EndExc records success.
                resultList = Exc(ExcCode, objArgs ?? new object[0]) ?? new List<object>();
                EndExc(true, null, resultList);
            }
            catch (Exception ex)
            {
                // The error is logged with ExcName as its heading, then the operation is marked
                // failed with the exception attached.
                WriteLog(ex, ExcName);
                EndExc(false, ex, resultList);
            }
        }

        /// <summary>
        /// 按执行代码执行长操作，返回结果列表；子类处理各自的执行代码
        /// </summary>
        protected virtual IList<object> Exc(string excCode, object[] args)
        {
            // UpdateProperty is the only code handled at this level. Any other code reaches the
            // NotSupportedException below, and BeginExc catches it and reports it as a failed
            // operation.
            IList<object> resultList = new List<object>();
            if (excCode == "UpdateProperty")
            {
                // 重新下载全部系统类目的属性，可由 isBreak 中断
                PropertyAndValueUpdater updater = new PropertyAndValueUpdater();
                IList<Entity> sorts = updater.GetentPropertyInfoList();
                // Progress counts finished sorts: it starts at 0 and goes up by one after each
                // sort, so after 3 of 5 sorts it reads 3.
                CurProgress = 0;
                foreach (Entity sort in sorts)
                {
                    // isBreak is checked before each sort. When it is set, the method returns the
                    // empty list, and BeginExc still records that as a success with no count.
                    if (isBreak)
                    {
                        return resultList;
                    }
                    // Each sort entity must have a sortId field that can be read as an int.
                    updater.ReDownProperty(sort.GetInt("sortId"));
                    CurProgress++;
                }
                // The result holds one item, the total number of sorts, and it is added only when
                // the loop finishes without a break.
                resultList.Add(sorts.Count);
                return resultList;
            }
            throw new NotSupportedException("未知的执行代码：" + excCode);
        }
        #endregion

        #region 添加Log实体
        /// <summary>
        /// 添加错误日志
        /// </summary>
        public void WriteLog(Exception ex)
        {
            NetShopEngine.ExceptionLog.WriteLog(ex);
        }

        public void WriteLog(string errInfo)
        {
            NetShopEngine.ExceptionLog.WriteLog(errInfo);
        }

        public void WriteLog(Exception ex, string errorHead)
        {
            NetShopEngine.ExceptionLog.WriteLog(ex, errorHead);
        }
        #endregion

        #region 用户配置
        /// <summary>
        /// 获取指定用户配置
        /// </summary>
        public string GetUserConfig(string sectionGroup, string section, string configKey)
        {
            return baseService.GetUserConfig(sectionGroup, section, configKey);
        }

        public string GetUserConfig(string sectionGroup, string section, string configKey, string defaultConfigValue)
        {
            return baseService.GetUserConfig(sectionGroup, section, configKey, defaultConfigValue);
        }

        /// <summary>
        /// Reads the setting for the named user instead of leaving the service to choose the user.
        /// </summary>
        public string GetUserConfig(string sectionGroup, string section, string configKey, string defaultConfigValue, string renrafenUserName)
        {
            return baseService.GetUserConfig(sectionGroup, section, configKey, defaultConfigValue, renrafenUserName);
        }

        /// <summary>
        /// Overloads that take an IDbHelper pass the caller's database helper on to the service,
        /// for example to use an open connection.
        /// </summary>
        public string GetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey)
        {
            return baseService.GetUserConfig(dbHelper, sectionGroup, section, configKey);
        }

        public string GetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey, string defaultConfigValue)
        {
            return baseService.GetUserConfig(dbHelper, sectionGroup, section, configKey, defaultConfigValue);
        }

        /// <summary>
        /// 设置用户配置
        /// </summary>
        public void SetUserConfig(string sectionGroup, string section, string configKey, string configValue)
        {
            baseService.SetUserConfig(sectionGroup, section, configKey, configValue);
        }

        /// <summary>
        /// Writes the setting for the named user instead of leaving the service to choose the user.
        /// </summary>
        public void SetUserConfig(string sectionGroup, string section, string configKey, string configValue, string renrafenUserName)
        {
            baseService.SetUserConfig(sectionGroup, section, configKey, configValue, renrafenUserName);
        }

        public void SetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey, string configValue)
        {
            baseService.SetUserConfig(dbHelper, sectionGroup, section, configKey, configValue);
        }
        #endregion

        #region 基础数据
        public Entity GetShopEntityByShopId(int shopId)
        {
            return baseService.GetShopEntityByShopId(shopId);
        }

        /// <summary>
        /// 按Id获取店铺记录（不限当前用户和删除标记）
        /// </summary>
        public Entity GetShopInfoByShopId(int shopId)
        {
            // Reads the sys_shop table by primary key directly, without going through baseService.
            return new Entity("sys_shop").FindByKey(shopId);
        }

        public IList<Entity> GetShopList()
        {
            return baseService.GetShopList();
        }

        public IList<Entity> GetNoQQShopList()
        {
            return baseService.GetNoQQShopList();
        }

        public DataTable GetAllShopInfo()
        {
            return baseService.GetAllShopInfo();
        }

        public DataTable GetAllSysInfo()
        {
            return baseService.GetAllSysInfo();
        }

        public DataTable GetShopSortDt(int shopId)
        {
            return baseService.GetShopSortDt(shopId);
        }

        public DataTable GetEnumDt(int sysId)
        {
            return baseService.GetEnumDt(sysId);
        }

        public DataTable GetEnumDt(string code, int sysId)
        {
            return baseService.GetEnumDt(code, sysId);
        }

        public DataTable GetAddrDt(string parent, int sysId)
        {
            return baseService.GetAddrDt(parent, sysId);
        }

        public DataTable GetDtValueAndNameOfSysEnum(int sysId, string code)
        {
            return baseService.GetDtValueAndNameOfSysEnum(sysId, code);
        }

        public Entity GetSortInfoBySortId(int sortId)
        {
            return baseService.GetSortInfoBySortId(sortId);
        }

        public DataTable GetSysSortBySysId(int sysId)
        {
            return baseService.GetSysSortBySysId(sysId);
        }

        public DataTable GetSysSortBySortId(int sysSortId, int sysId)
        {
            return baseService.GetSysSortBySortId(sysSortId, sysId);
        }

        public DataTable GetSysPropertyBySortId(int sysid, string sortid)
        {
            return baseService.GetSysPropertyBySortId(sysid, sortid);
        }
        #endregion

        /// <summary>
        /// 在控件的指定位置显示提示信息
        /// </summary>
        public void SetToolTip(string text, Control control, int x, int y)
        {
            // A new ToolTip is created on each call.
            ToolTip toolTip = new ToolTip();
            // The text is shown at x, y relative to the control and disappears after 3000
            // milliseconds.
            toolTip.Show(text, control, x, y, 3000);
        }
    }
}
