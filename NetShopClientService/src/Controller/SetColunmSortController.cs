/*
 * Loads the columns a list can show together with the columns already chosen for it, and saves a
 * new choice, passing each call to one SetColunmSortService created with the controller.
 */
using System;
using System.Data;

using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 列表列设置Controller
    /// </summary>
    public class SetColunmSortController : BaseController
    {
        private SetColunmSortService service;

        public SetColunmSortController()
        {
            this.service = new SetColunmSortService();
        }

        /// <summary>
        /// 加载可显示的列和已设置的列
        /// </summary>
        public void OnLoad(string controlName, string fileName, out DataTable dtColunms, out DataTable dtSortColunms)
        {
            dtColunms = service.GetSortColunms(controlName, fileName);
            dtSortColunms = service.GetSelectSortColunms(controlName, fileName);
        }

        /// <summary>
        /// 保存列设置，返回出现的异常（成功为null）
        /// </summary>
        public Exception OnSave(string[] sortColunms, int gridViewId)
        {
            try
            {
                // Failures are logged and handed back instead of thrown, so the caller tests the
                // return value, where null means the save went through.
                service.Save(sortColunms, gridViewId);
                return null;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "保存列设置失败");
                return ex;
            }
        }
    }
}
