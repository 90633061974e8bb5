/*
 * Builds a display table with one row for each shop the service returns, giving the sync process
 * serving it and a label of platform name and shop name. It also relays commands to a sync process
 * through its service. Each shop is looked up through GetProcessByShopId, so stale assignments
 * found along the way are cleared.
 */
using System;
using System.Data;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Watch
{
    /// <summary>
    /// 同步进程管理Controller
    /// </summary>
    internal class SycnProcessManageController:BaseController
    {
        private SycnProcessManageService service;

        /// <summary>
        /// 构造方法。
        /// </summary>
        public SycnProcessManageController() : base()
        {
            this.service = new SycnProcessManageService();
        }
        /// <summary>
        /// 发送命令到同步进程
        /// </summary>
        /// <param name="processId">进程Id</param>
        /// <param name="cmdEnum">命令枚举</param>
        public void SendCmdToSycnProcess(Int32 processId, NetShopEngine.ProcessSycnCmdEnum cmdEnum)
        {
            this.service.SendCmdToSycnProcess(processId, cmdEnum);
        }
        /// <summary>
        /// 获取同步进程表的数据，包括进程Id和进程名称。如果进程未启动，则进程Id为0，进程名称为空。可根据Id和Name
        /// 是否为空来判断进程是否成功启动。
        /// </summary>
        /// <returns>同步进程数据</returns>
        public DataTable GetProcessInfo()
        {
            DataTable processDt = new DataTable();
            DataColumn column = new DataColumn("id", typeof(Int32));
            processDt.Columns.Add(column);
            column = new DataColumn("name", typeof(String));
            processDt.Columns.Add(column);
            column = new DataColumn("shop", typeof(String));
            processDt.Columns.Add(column);
            
            Boolean canDistribute;
            Int32 shopId = 0;
            Int32 sysId = 0;
            System.Diagnostics.Process process = null;
            DataRow processRow = null;

            // One row is produced for each shop, in the same order, whether or not a process was
            // found.
            DataTable shopDt = service.GetShops();
            for (Int32 m = 0; m < shopDt.Rows.Count; m++)
            {
                shopId = DataConvert.ToInt(shopDt.Rows[m]["id"]);
                sysId = DataConvert.ToInt(shopDt.Rows[m]["sysId"]);
                process = this.GetProcessByShopId(shopId, out canDistribute);

                processRow = processDt.NewRow();
                if (process != null)
                {
                    // ".exe" is added for display only. A shop without a live process gets id 0
                    // and an empty name, which is how callers tell it has no running process.
                    processRow["id"] = process.Id;
                    processRow["name"] = NetShopEngine.ProcessUtil.GetProcessName(process) + ".exe";
                }
                else
                {
                    processRow["id"] = 0;
                    processRow["name"] = "";
                }
                // For a sysId whose platform name is X and a shop named Main, the label reads
                // X:Main.
                processRow["shop"] = NetShopEngine.SysInfoGetter.GetSysNameByEnum(NetShopEngine.SysInfoGetter.GetSysInfo(sysId))+":"
                    +shopDt.Rows[m]["name"].ToString();
                processDt.Rows.Add(processRow);
            }
            return processDt;
        }
    }
}
